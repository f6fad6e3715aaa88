// Stand-ins for product records whose contents aren't in this library. Each does the plainest
// thing its name and callers show: construct zeroes the bytes callers read, copy copies them,
// destroy releases what the library shows it owns, which here is nothing. The stand-ins that
// otherwise do nothing observable log what was handed to them in HandedToRecords.
using System.Collections.Generic;

namespace AlbeRo;

internal partial class Module1
{
    /// <summary>
    /// Each entry: the stand-in's name, the record's address, and the second pointer it was given
    /// (0 when there is none).
    /// </summary>
    internal static readonly List<(string member, int record, int argument)> HandedToRecords = new();

    /// <summary>The bga/bdw record is 20 bytes: it sits at +20 of a 40-byte tree node, after a 4-byte key.</summary>
    internal static unsafe void Construct(std.bga* self)
    {
        for (int i = 0; i < 20; i += 4)
        {
            *(uint*)((byte*)self + i) = 0u;
        }
    }

    internal static unsafe void Construct(std.bga* self, std.bga* source)
    {
        for (int i = 0; i < 20; i += 4)
        {
            *(uint*)((byte*)self + i) = *(uint*)((byte*)source + i);
        }
    }

    internal static unsafe void Destroy(std.bga* self)
    {
        HandedToRecords.Add(("Destroy", (int)self, 0));
    }

    /// <summary>The value part of a map entry, one 32-bit word here.</summary>
    internal static unsafe void Construct(std.qo* self)
    {
        *(uint*)self = 0u;
    }

    internal static unsafe void lad(std.bdx* self)
    {
        HandedToRecords.Add(("lad", (int)self, 0));
    }

    internal static unsafe void Destroy(std.vo* self)
    {
        HandedToRecords.Add(("Destroy", (int)self, 0));
    }

    internal static unsafe void Destroy(CComVectorDataBase* self)
    {
        HandedToRecords.Add(("Destroy", (int)self, 0));
    }

    internal static unsafe void Destroy(std.pm* self)
    {
        HandedToRecords.Add(("Destroy", (int)self, 0));
    }

    internal static unsafe void Construct(std.bgm* self)
    {
        *(uint*)self = 0u;
        HandedToRecords.Add(("Construct", (int)self, 0));
    }

    internal static unsafe void Destroy(std.bgm* self)
    {
        HandedToRecords.Add(("Destroy", (int)self, 0));
    }

    internal static unsafe void Destroy(CPrimitivePackageWrapper* self)
    {
        HandedToRecords.Add(("Destroy", (int)self, 0));
    }

    internal static unsafe void tep(CPrimitivePackageProxy* self)
    {
        HandedToRecords.Add(("tep", (int)self, 0));
    }

    internal static unsafe void teq(CPrimitivePackageProxy* self)
    {
        HandedToRecords.Add(("teq", (int)self, 0));
    }

    internal static unsafe void Destroy(OwnedVisualElementData* self)
    {
        HandedToRecords.Add(("Destroy", (int)self, 0));
    }

    internal static unsafe void Destroy(LockedReferenceData* self)
    {
        HandedToRecords.Add(("Destroy", (int)self, 0));
    }

    internal static unsafe void Construct(wizard_choice_group_record* record, wizard_data_buffer* buffer)
    {
        HandedToRecords.Add(("Construct", (int)record, (int)buffer));
    }

    internal static unsafe void Construct(wizard_choice_record* record, wizard_data_buffer* buffer)
    {
        HandedToRecords.Add(("Construct", (int)record, (int)buffer));
    }

    internal static unsafe void Construct(wizard_option_record* record, wizard_data_buffer* buffer)
    {
        HandedToRecords.Add(("Construct", (int)record, (int)buffer));
    }

    internal static unsafe void Construct(wizard_link_record* record, wizard_data_buffer* buffer)
    {
        HandedToRecords.Add(("Construct", (int)record, (int)buffer));
    }

    internal static unsafe void Construct(wizard_setting_record* record, wizard_data_buffer* buffer)
    {
        HandedToRecords.Add(("Construct", (int)record, (int)buffer));
    }
}
