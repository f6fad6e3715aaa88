// Stands in for the object model behind GObject, the host's inner object: rebuilding it would
// outgrow its callers, so it is kept as plain tables keyed by the GObject's address, which a test
// fills or reads back as the host would.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlbeRo;

internal partial class Module1
{
    internal static class GObjects
    {
        /// <summary>The inhibit-set-attribute flag per object (SetInhibitSetAttribute).</summary>
        internal static readonly Dictionary<int, bool> InhibitSetAttribute = new();

        /// <summary>The messages kept per object, each with its attribute id (AddAttributeMessage).</summary>
        internal static readonly Dictionary<int, List<(int attributeId, string message)>> Messages = new();

        /// <summary>The DynamicAttribute address per (object, primitive id, attribute id) (FindDynamicAttribute).</summary>
        internal static readonly Dictionary<(int gobject, short primitiveId, short attributeId), int> DynamicAttributes = new();

        /// <summary>The primitive id per name, per object (LookupPrimitiveId).</summary>
        internal static readonly Dictionary<int, Dictionary<string, short>> PrimitiveIds = new();

        /// <summary>The primitive name and its object-wizard flag per object (SetSymbolAssociatedWithObjectWizard).</summary>
        internal static readonly Dictionary<int, (string primitiveName, bool isSymbolAssociatedWithObjectWizard)> SymbolAssociations = new();

        /// <summary>The applicable symbol settings per object (SetApplicableSymbolSettings).</summary>
        internal static readonly Dictionary<int, string> ApplicableSymbolSettings = new();

        /// <summary>The local and parent overridden symbols per object (GetSymbolOverrides).</summary>
        internal static readonly Dictionary<int, (string localOverriddenSymbols, string parentOverriddenSymbols)> OverriddenSymbols = new();
    }

    private static unsafe string GObjectString(char* p)
    {
        return p == null ? null : new string(p);
    }

    internal static unsafe void SetInhibitSetAttribute(GObject* g, bool inhibit)
    {
        GObjects.InhibitSetAttribute[(int)g] = inhibit;
    }

    internal static unsafe void AddAttributeMessage(GObject* g, int attributeId, char* message)
    {
        if (!GObjects.Messages.TryGetValue((int)g, out var list))
        {
            list = new List<(int attributeId, string message)>();
            GObjects.Messages[(int)g] = list;
        }
        list.Add((attributeId, GObjectString(message)));
    }

    internal static unsafe DynamicAttribute* FindDynamicAttribute(GObject* g, short primitiveId, short attributeId)
    {
        return GObjects.DynamicAttributes.TryGetValue(((int)g, primitiveId, attributeId), out int address)
            ? (DynamicAttribute*)address
            : null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LookupPrimitiveId(GObject* g, char* name, short* id)
    {
        if (GObjects.PrimitiveIds.TryGetValue((int)g, out var ids) && ids.TryGetValue(new string(name), out short found))
        {
            *id = found;
            return true;
        }
        *id = 0;
        return false;
    }

    /// <summary>
    /// Reads the MX ids where SetMxIds stores them: CFsObject @1206/@1208/@1210, which is g + 946/948/950.
    /// </summary>
    internal static unsafe int GetMxIds(GObject* g, short* engine, short* platform, short* objectId)
    {
        *platform = *(short*)((byte*)g + 946);
        *engine = *(short*)((byte*)g + 948);
        *objectId = *(short*)((byte*)g + 950);
        return 0;
    }

    internal static unsafe void ClearMxIds(GObject* g)
    {
        *(short*)((byte*)g + 946) = 0;
        *(short*)((byte*)g + 948) = 0;
        *(short*)((byte*)g + 950) = 0;
    }

    internal static unsafe int SetSymbolAssociatedWithObjectWizard(GObject* g, char* primitiveName, bool isSymbolAssociatedWithObjectWizard)
    {
        GObjects.SymbolAssociations[(int)g] = (GObjectString(primitiveName), isSymbolAssociatedWithObjectWizard);
        return 0;
    }

    internal static unsafe int SetApplicableSymbolSettings(GObject* g, char* applicableSymbolSettings)
    {
        GObjects.ApplicableSymbolSettings[(int)g] = GObjectString(applicableSymbolSettings);
        return 0;
    }

    /// <summary>Keeps the two strings; no overrides array is handed back.</summary>
    internal static unsafe int GetSymbolOverrides(GObject* g, tagSAFEARRAY** symbolOverridesArray, char* localOverriddenSymbols, char* parentOverriddenSymbols)
    {
        GObjects.OverriddenSymbols[(int)g] = (GObjectString(localOverriddenSymbols), GObjectString(parentOverriddenSymbols));
        if (symbolOverridesArray != null)
        {
            *symbolOverridesArray = null;
        }
        return 0;
    }
}
