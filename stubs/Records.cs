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
    internal static unsafe void kzc(std.bga* self)
    {
        for (int i = 0; i < 20; i += 4)
        {
            *(uint*)((byte*)self + i) = 0u;
        }
    }

    internal static unsafe void kzc(std.bga* self, std.bga* source)
    {
        for (int i = 0; i < 20; i += 4)
        {
            *(uint*)((byte*)self + i) = *(uint*)((byte*)source + i);
        }
    }

    internal static unsafe void kzb(std.bga* self)
    {
        HandedToRecords.Add(("kzb", (int)self, 0));
    }

    /// <summary>The value part of a map entry, one 32-bit word here.</summary>
    internal static unsafe void lyp(std.qo* self)
    {
        *(uint*)self = 0u;
    }

    internal static unsafe void lad(std.bdx* self)
    {
        HandedToRecords.Add(("lad", (int)self, 0));
    }

    internal static unsafe void ycx(std.vo* self)
    {
        HandedToRecords.Add(("ycx", (int)self, 0));
    }

    internal static unsafe void jiu(CComVectorDataBase* self)
    {
        HandedToRecords.Add(("jiu", (int)self, 0));
    }

    internal static unsafe void nau(std.pm* self)
    {
        HandedToRecords.Add(("nau", (int)self, 0));
    }

    internal static unsafe void lav(std.bgm* self)
    {
        *(uint*)self = 0u;
        HandedToRecords.Add(("lav", (int)self, 0));
    }

    internal static unsafe void lau(std.bgm* self)
    {
        HandedToRecords.Add(("lau", (int)self, 0));
    }

    internal static unsafe void kmp(CPrimitivePackageWrapper* self)
    {
        HandedToRecords.Add(("kmp", (int)self, 0));
    }

    internal static unsafe void tep(CPrimitivePackageProxy* self)
    {
        HandedToRecords.Add(("tep", (int)self, 0));
    }

    internal static unsafe void teq(CPrimitivePackageProxy* self)
    {
        HandedToRecords.Add(("teq", (int)self, 0));
    }

    internal static unsafe void uqa(OwnedVisualElementData* self)
    {
        HandedToRecords.Add(("uqa", (int)self, 0));
    }

    internal static unsafe void jnv(LockedReferenceData* self)
    {
        HandedToRecords.Add(("jnv", (int)self, 0));
    }

    internal static unsafe void uif(wizard_choice_group_record* record, wizard_data_buffer* buffer)
    {
        HandedToRecords.Add(("uif", (int)record, (int)buffer));
    }

    internal static unsafe void uil(wizard_choice_record* record, wizard_data_buffer* buffer)
    {
        HandedToRecords.Add(("uil", (int)record, (int)buffer));
    }

    internal static unsafe void uis(wizard_option_record* record, wizard_data_buffer* buffer)
    {
        HandedToRecords.Add(("uis", (int)record, (int)buffer));
    }

    internal static unsafe void uiy(wizard_link_record* record, wizard_data_buffer* buffer)
    {
        HandedToRecords.Add(("uiy", (int)record, (int)buffer));
    }

    internal static unsafe void uje(wizard_setting_record* record, wizard_data_buffer* buffer)
    {
        HandedToRecords.Add(("uje", (int)record, (int)buffer));
    }
}
