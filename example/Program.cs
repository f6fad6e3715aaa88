/*
 * Prints the three deployability checks for each attribute category, hashes and orders two BSTR
 * keys that differ only in letter case, then fills one lock constraint block twice through
 * SetDurations and reads three of its fields back. Blocks come from Module1.@new and pointers are
 * held in 32-bit ints, so every address must fit in 32 bits.
 */
using System;
using AlbeRo;

// Builds input in the low heap and runs a few of the library's jobs, as the module's callers do.
unsafe
{
    Console.WriteLine("Attribute categories (deployable, security classification, lock data type):");
    foreach (MxAttributeCategory category in Enum.GetValues<MxAttributeCategory>())
    {
        Console.WriteLine($"  {category,-28} {Module1.IsAttributeDeployable(category),-6} "
            + $"{Module1.IsAttributeSecurityClassificationDeployable(category),-6} "
            + $"{Module1.IsAttributeLockDataTypeValueDeployable(category)}");
    }

    var keys = (int*)Module1.@new(8);
    fixed (char* a = "Tank_Level", b = "TANK_LEVEL")
    {
        // The BSTR pointer is stored as a 32-bit int in its slot, and the AAComBSTR views below
        // read it back from offset 0.
        keys[0] = (int)Module1.SysAllocString(a);
        keys[1] = (int)Module1.SysAllocString(b);
    }
    var first = (AAComBSTR*)keys;
    var second = (AAComBSTR*)(keys + 1);
    Console.WriteLine($"Key hash: Tank_Level 0x{Module1.Hash(null, first):X8}, TANK_LEVEL 0x{Module1.Hash(null, second):X8}");
    Console.WriteLine($"Key less: Tank_Level < TANK_LEVEL {Module1.Less((CI_HASH*)null, first, second)}, "
        + $"TANK_LEVEL < Tank_Level {Module1.Less((CI_HASH*)null, second, first)}");

    var constraint = (byte*)Module1.@new(20);
    foreach (var (exclusive, max, initial, increment) in new[] { (true, 0, 0, 0), (false, 20000, 3000, 400) })
    {
        Module1.SetDurations((CPrimitivePackageWrapper.PackageClassIdMutexer.Constraint_t*)constraint, exclusive, max, initial, increment);
        // The fields are read at offsets 12, 8 and 16, not in the order SetDurations takes them.
        Console.WriteLine($"Lock constraint ({exclusive}, {max}, {initial}, {increment}) -> max {*(int*)(constraint + 12)}, "
            + $"initial {*(int*)(constraint + 8)}, increment {*(int*)(constraint + 16)}");
    }
}
