/*
 * Drives Module1 functions on raw blocks from the low heap and checks what they return, the bytes
 * they write at fixed offsets, the entries they leave in the Module1.GObjects dictionaries (keyed
 * by the object address plus an offset) and the Module1.HandedToRecords log. Leak checks compare
 * Module1.HeapBlocksInUse before and after a call, so an allocation or free that a test does not
 * account for shows up as a count mismatch. The log and the heap count are process-wide, which is
 * why the assembly disables test parallelization: deltas taken in one test must not pick up
 * another test's activity.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;
using static AlbeRo.EATTRIBUTEPROPERTY;
using static AlbeRo.MxAttributeCategory;
using static AlbeRo.Tests.LowHeapInput;
using AllowWrite = AlbeRo.AllowPrimitivePackageWriteOnCheckedInPackageForEvent;
using Mutexer = AlbeRo.CPrimitivePackageWrapper.PackageClassIdMutexer;

namespace AlbeRo.Tests;

public unsafe class ObjectModelTests
{
    /// <summary>
    /// Enum.GetValues returns the values in ascending numeric order, and every set built by Set
    /// keeps that order, so the expected arrays below must be listed in the same order.
    /// </summary>
    private static readonly MxAttributeCategory[] AllCategories = Enum.GetValues<MxAttributeCategory>();

    /// <summary>
    /// Builds a 4-byte slot holding the BSTR pointer, so the AAComBSTR* points at the pointer
    /// rather than the characters. Pointers are cast to int, which only works because low-heap
    /// addresses fit in 32 bits.
    /// </summary>
    private static AAComBSTR* Slot(string s)
    {
        byte* p = Block(4);
        *(int*)p = (int)Bstr(s);
        return (AAComBSTR*)p;
    }

    /// <summary>
    /// Reads the null-terminated UTF-16 text starting at a 32-bit address, as held in a BSTR slot.
    /// </summary>
    private static string Text(int bstr) => new string((char*)bstr);

    /// <summary>
    /// Reads one 32-bit int per byte offset, in the order given; Ints(c, 12, 8, 16) returns the
    /// ints at c+12, c+8 and c+16.
    /// </summary>
    private static int[] Ints(byte* p, params int[] offsets) => offsets.Select(o => *(int*)(p + o)).ToArray();

    /// <summary>
    /// Remembers how many records exist, runs the action and returns only the entries appended
    /// after that, so earlier tests' records do not count.
    /// </summary>
    private static List<(string, int, int)> Logged(Action act)
    {
        int n = Module1.HandedToRecords.Count;
        act();
        return Module1.HandedToRecords.Skip(n).Select(e => (e.member, e.record, e.argument)).ToList();
    }

    /// <summary>
    /// Filters AllCategories without reordering, so the comparisons that follow are
    /// order-sensitive.
    /// </summary>
    private static MxAttributeCategory[] Set(Func<MxAttributeCategory, bool> rule) => AllCategories.Where(rule).ToArray();

    [Fact]
    public void CaseInsensitiveKeys_HashAndOrder()
    {
        // Hash ignores its first argument here; the key is read through the slot built by Slot.
        uint Hash(string s) => Module1.Hash(null, Slot(s));
        Assert.Equal(Hash("Alpha"), Hash("ALPHA"));
        Assert.NotEqual(Hash("Alpha"), Hash("Alphb"));
        string key = new('a', 25);
        // With 25 characters, "ab" + key[2..] differs from key only at index 1 and still hashes
        // equal, while the next line changes index 3 and the hash changes. So at this length the
        // character at index 1 does not reach the hash.
        Assert.Equal(Hash(key), Hash("ab" + key[2..]));
        Assert.NotEqual(Hash(key), Hash("aaab" + key[4..]));
        Assert.True(Module1.Less((CI_HASH*)null, Slot("apple"), Slot("Banana")));
        Assert.False(Module1.Less((CI_HASH*)null, Slot("Banana"), Slot("apple")));
        // Strings that differ only in case are neither less nor greater, so Less returns false in
        // both directions.
        Assert.False(Module1.Less((CI_HASH*)null, Slot("APPLE"), Slot("apple")));
    }

    [Fact]
    public void AttributeCategorySets_DifferExactly()
    {
        // deployable is the baseline; every other set is described by what it lacks from this
        // baseline and what it adds beyond it.
        var deployable = Set(Module1.IsAttributeDeployable);
        Assert.Equal(new[] { MxDerived, MxParameter, MxExtension, MxHistorized, MxProduction, MxRecauchutage, MxMessageProtection, MxDataPackage }, deployable);
        void Differs(MxAttributeCategory[] set, MxAttributeCategory[] missing, MxAttributeCategory[] extra)
        {
            // Except keeps the baseline's order, so missing must be listed in that same order.
            Assert.Equal(missing, deployable.Except(set));
            Assert.Equal(extra, set.Except(deployable));
        }
        // The security-classification set is the baseline without MxDataPackage.
        Differs(Set(Module1.IsAttributeSecurityClassificationDeployable), [MxDataPackage], []);
        Differs(Set(Module1.IsAttributeLockDataTypeValueDeployable), [MxDerived, MxParameter], []);
        // kom drops Derived and Parameter but admits NotCategorized and OperationPhase, which the
        // baseline lacks.
        Differs(Set(c => Module1.kom(null, c)), [MxDerived, MxParameter], [MxNotCategorized, MxOperationPhase]);
        Differs(Set(c => Module1.koo(null, c)), [],
            [MxObjectInternal, MxTemplateReference, MxTemplate, MxObjectHorizontalReference, MxObjectVerticalReference, MxObjectVerticalPort]);
    }

    [Fact]
    public void AttributeCategoryWithProperty_DerivedAndParameterOnlyForDerivationResultOrInvalid()
    {
        var plain = new[] { MxExtension, MxHistorized, MxProduction, MxRecauchutage, MxMessageProtection, MxDataPackage };
        MxAttributeCategory[] Kon(EATTRIBUTEPROPERTY p) => Set(c => Module1.kon(null, c, p));
        // DERIVATIONRESULT and INVALID both admit MxDerived and MxParameter ahead of the plain
        // categories.
        Assert.Equal(new[] { MxDerived, MxParameter }.Concat(plain), Kon(EATTRIBUTEPROPERTY_DERIVATIONRESULT));
        Assert.Equal(new[] { MxDerived, MxParameter }.Concat(plain), Kon(EATTRIBUTEPROPERTY_INVALID));
        // Any other property, 5 in this case, admits only the plain categories.
        Assert.Equal(plain, Kon((EATTRIBUTEPROPERTY)5));
    }

    [Fact]
    public void IdentityKeysAndMxIds_RoundTrip()
    {
        byte* key = Block(6);
        // Construct returns the key pointer it was given and stores the three shorts in argument
        // order.
        Assert.Equal((nint)key, (nint)Module1.Construct((prim_attr_key*)key, 1, 2, 3));
        Assert.Equal(new short[] { 1, 2, 3 }, new ReadOnlySpan<short>(key, 3).ToArray());
        // The first argument lands in the high 16 bits and the second in the low 16, so (2, 5)
        // gives 0x00020005.
        Assert.Equal(0x00020005u, Module1.PackAttributeKey(null, 2, 5));
        var obj = (CFsObject*)Block(5000);
        short* ids = (short*)Block(6);
        // The setter takes its arguments in the order 3, 1, 2, yet the getter reports 1, 2, 3, so
        // the setter's first argument is read back through the getter's third output.
        Assert.Equal(0, Module1.SetMxIds(obj, 3, 1, 2));
        Assert.Equal(0, Module1.GetMxIds(obj, ids, ids + 1, ids + 2));
        Assert.Equal(new short[] { 1, 2, 3 }, new ReadOnlySpan<short>(ids, 3).ToArray());
        Assert.Equal(0, Module1.ClearMxIds(obj));
        Module1.GetMxIds(obj, ids, ids + 1, ids + 2);
        // After ClearMxIds, all three ids read back as zero.
        Assert.Equal(new short[3], new ReadOnlySpan<short>(ids, 3).ToArray());
    }

    [Fact]
    public void GetPrimitiveId_SOkWhenFoundOrIdNonZero_SFalseWhenMissing()
    {
        byte* o = Block(5000);
        // The id registry is keyed by the object address plus 260. "Root" maps to id 0 so that a
        // found name whose id is zero is also covered.
        Module1.GObjects.PrimitiveIds[(int)(o + 260)] = new() { ["Pump"] = 7, ["Root"] = 0 };
        short id;
        Assert.Equal(0, Module1.GetPrimitiveId((CFsObject*)o, Bstr("Pump"), &id));
        Assert.Equal(7, id);
        Assert.Equal(0, Module1.GetPrimitiveId((CFsObject*)o, Bstr("Root"), &id));
        // A name that is not registered returns 1 (S_FALSE) instead of an error.
        Assert.Equal(1, Module1.GetPrimitiveId((CFsObject*)o, Bstr("Valve"), &id));
    }

    [Fact]
    public void ScopedFlags_SetAndClear()
    {
        byte* o = Block(5000);
        var guard = (InhibitSetAttributeFlag*)Block(4);
        // While the guard is alive, the flag keyed by the object address plus 268 is set; Destroy
        // clears it.
        Module1.Construct(guard, (CFsObject*)o);
        Assert.True(Module1.GObjects.InhibitSetAttribute[(int)(o + 268)]);
        Module1.Destroy(guard);
        Assert.False(Module1.GObjects.InhibitSetAttribute[(int)(o + 268)]);
        Module1.Construct((ObjectBeingValidatedFlag*)Block(4), (CFsObject*)o);
        // Constructing the validation flag sets byte 4908 of the object; kdk returns 0 and sets
        // byte 52.
        Assert.Equal(1, o[4908]);
        Assert.Equal(0, Module1.kdk((CFsObject*)o));
        Assert.Equal(1, o[52]);
    }

    [Fact]
    public void AllowWriteFlag_OnlyCheckInEventsAllowWrite_NullObjectLeftAlone()
    {
        // Only the checked-in and checking-in events set byte 61; event value 2 leaves it at 0.
        foreach (var (e, allowed) in new[] { (PackageNotify.ePackageCheckedIn, 1), (PackageNotify.ePackageCheckingIn, 1), ((PackageNotify)2, 0) })
        {
            byte* o = Block(5000);
            Module1.Construct((AllowWrite*)Block(4), (CFsObject*)o, e);
            Assert.Equal(allowed, o[61]);
        }
        // The guard starts as -1 so that the null-object case can show the constructor still
        // zeroes the guard itself.
        byte* guard = Block(4);
        *(int*)guard = -1;
        Module1.Construct((AllowWrite*)guard, null, PackageNotify.ePackageCheckedIn);
        Assert.Equal(0, *(int*)guard);
    }

    [Fact]
    public void CaptureMutex_AcquiresAndReleases()
    {
        // Two handles opened under one name, as two captures would open them.
        void* handle, sameName;
        // A fresh GUID in the name keeps these handles from meeting a mutex left over from an
        // earlier run.
        fixed (char* n = "AlbeRo.Tests." + Guid.NewGuid())
        {
            handle = Module1.CreateMutexW(null, false, n);
            sameName = Module1.CreateMutexW(null, false, n);
        }
        var guard = (CCaptureMutex*)Block(4);
        Module1.Construct(guard, handle);
        Exception error = null;
        // Each thread builds its own guard because a Win32 mutex is owned by the thread that
        // acquires it, so the release has to happen on that same thread.
        var other = new Thread(() =>
        {
            try
            {
                var g = (CCaptureMutex*)Block(4);
                Module1.Construct(g, sameName);
                Module1.Destroy(g);
            }
            catch (Exception e) { error = e; }
        });
        other.Start();
        // The 200 ms join timing out shows the second capture blocks while the first guard holds
        // the mutex.
        Assert.False(other.Join(200));
        Module1.Destroy(guard);
        // Releasing on the main thread lets the other thread acquire and release; 5 seconds is
        // only an upper bound on the wait.
        Assert.True(other.Join(5000));
        Assert.Null(error);
    }

    [Fact]
    public void CaptureMutex_FailuresRaiseComException()
    {
        var guard = (CCaptureMutex*)Block(4);
        // An unnamed mutex is enough here because only one thread uses it.
        Module1.Construct(guard, Module1.CreateMutexW(null, false, null));
        Module1.Destroy(guard);
        // A second Destroy, after the mutex is already released, raises a COMException carrying
        // this HRESULT instead of returning quietly.
        Assert.Equal(unchecked((int)0x80070120), Assert.Throws<COMException>(() => Module1.Destroy(guard)).HResult);
        // Constructing on a value that is not a mutex handle raises E_FAIL.
        Assert.Equal(unchecked((int)0x80004005), Assert.Throws<COMException>(() => Module1.Construct(guard, (void*)0x7FFF0000)).HResult);
    }

    [Fact]
    public void DoesFolderExist_FolderTrueFileAndMissingFalse()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string file = Path.Combine(dir, "file.txt");
        File.WriteAllText(file, "x");
        // The finally block deletes the temp directory even when an assertion fails.
        try
        {
            Assert.True(Module1.DoesFolderExist(Bstr(dir)));
            // A path to an existing file is not a folder, so this returns false as for a missing
            // path.
            Assert.False(Module1.DoesFolderExist(Bstr(file)));
            Assert.False(Module1.DoesFolderExist(Bstr(Path.Combine(dir, "missing"))));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void SymbolSettings_HandedToTheObject()
    {
        byte* o = Block(5000);
        var obj = (CFsObject*)o;
        Assert.Equal(0, Module1.SetSymbolAssociatedWithObjectWizard(obj, Bstr("Pump"), 1));
        // Flag 1 is recorded as true alongside the name, under the object address plus 260.
        Assert.Equal(("Pump", true), Module1.GObjects.SymbolAssociations[(int)(o + 260)]);
        tagSAFEARRAY* overrides = null;
        // The overrides array is left null; the test only checks which names were recorded.
        Assert.Equal(0, Module1.GetSymbolOverrides(obj, &overrides, Bstr("Local"), Bstr("Parent")));
        Assert.Equal(("Local", "Parent"), Module1.GObjects.OverriddenSymbols[(int)(o + 260)]);
        Assert.Equal(0, Module1.SetApplicableSymbolSettings(obj, Bstr("Settings")));
        Assert.Equal("Settings", Module1.GObjects.ApplicableSymbolSettings[(int)(o + 260)]);
    }

    [Fact]
    public void SetSymbolAssociatedWithObjectWizard_NullOrEmptyNameSFalse_OnlyFlagOneIsTrue()
    {
        byte* o = Block(5000);
        // A null name and an empty name both return 1 and record nothing.
        Assert.Equal(1, Module1.SetSymbolAssociatedWithObjectWizard((CFsObject*)o, null, 1));
        Assert.Equal(1, Module1.SetSymbolAssociatedWithObjectWizard((CFsObject*)o, Bstr(""), 1));
        Assert.False(Module1.GObjects.SymbolAssociations.ContainsKey((int)(o + 260)));
        // Any flag other than 1 is recorded as false.
        Module1.SetSymbolAssociatedWithObjectWizard((CFsObject*)o, Bstr("Pump"), 2);
        Assert.Equal(("Pump", false), Module1.GObjects.SymbolAssociations[(int)(o + 260)]);
    }

    [Fact]
    public void UdaInfoAssign_CopiesStringsByteAndInt_SelfAssignmentFreesNothing()
    {
        byte* src = Block(28), dst = Block(28);
        int[] slots = { 0, 4, 8, 12, 16 };
        foreach (int s in slots)
        {
            *(int*)(src + s) = (int)Bstr("s" + s);
        }
        src[20] = 1;
        *(int*)(src + 24) = 42;
        *(int*)dst = (int)Bstr("old");
        int blocks = Module1.HeapBlocksInUse;
        // Assign returns the destination so calls can be chained.
        Assert.Equal((nint)dst, (nint)Module1.Assign((UDAInfo*)dst, (UDAInfo*)src));
        // The count rises by 4 because five string copies are allocated and dst's old string at
        // slot 0 is freed: 5 - 1 = 4.
        Assert.Equal(blocks + 4, Module1.HeapBlocksInUse);
        foreach (int s in slots)
        {
            // Each destination slot gets its own copy, at a different address but with the same
            // text.
            Assert.NotEqual(*(int*)(src + s), *(int*)(dst + s));
            Assert.Equal("s" + s, Text(*(int*)(dst + s)));
        }
        Assert.Equal(new[] { 1, 42 }, new[] { dst[20], *(int*)(dst + 24) });
        int[] held = Ints(src, slots);
        blocks = Module1.HeapBlocksInUse;
        // Self-assignment must not free a string before copying it; the unchanged count and
        // pointers show nothing was freed or reallocated.
        Module1.Assign((UDAInfo*)src, (UDAInfo*)src);
        Assert.Equal(blocks, Module1.HeapBlocksInUse);
        Assert.Equal(held, Ints(src, slots));
        Assert.Equal("s16", Text(*(int*)(src + 16)));
    }

    [Fact]
    public void PackageLock_FeatureNameOwnerTestAndClientId()
    {
        byte* feature = Block(16);
        feature[4] = 1;
        *(int*)(feature + 8) = (int)Bstr("Other");
        *(int*)(feature + 12) = (int)Bstr("ExclusiveFeature");
        byte* name = Block(24);
        // GetName copies the string at feature+12 ("ExclusiveFeature"), not the one at +8, and
        // returns the wstring it filled.
        Assert.Equal((nint)name, (nint)Module1.GetName((Mutexer.Feature_t*)feature, (std.wstring*)name));
        Assert.True(*(uint*)(name + 20) >= 8);
        // The buffer pointer is read from offset 0 and the length from offset 16.
        Assert.Equal("ExclusiveFeature", new string((char*)*(int*)name, 0, *(int*)(name + 16)));

        uint tid = 7;
        var lockTest = (Mutexer.LockWithDifferentOwnerThan*)Block(4);
        Module1.Construct(lockTest, &tid);
        byte* elem = Block(20);
        // An owner of 0 at element+16 counts as not locked by another owner.
        Assert.False(Module1.IsLockedByOtherOwner(lockTest, (std.bgh*)elem));
        *(int*)(elem + 16) = 7;
        // An owner equal to the stored thread id 7 is not another owner; only 9 below is.
        Assert.False(Module1.IsLockedByOtherOwner(lockTest, (std.bgh*)elem));
        *(int*)(elem + 16) = 9;
        Assert.True(Module1.IsLockedByOtherOwner(lockTest, (std.bgh*)elem));

        var client = (Mutexer.ClientId_t*)Block(8);
        // Both construction and destruction hand the member at client+4 to the records, not the
        // client pointer itself.
        int member = (int)client + 4;
        Assert.Equal(new[] { ("Construct", member, 0), ("Destroy", member, 0) }, Logged(() =>
        {
            Module1.Construct(client);
            Module1.Destroy(client);
        }));
    }

    [Fact]
    public void SetDurations_ClampsMaxInitialAndIncrement()
    {
        byte* c = Block(20);
        int[] Clamp(bool exclusive, int max, int initial, int increment)
        {
            Module1.SetDurations((Mutexer.Constraint_t*)c, exclusive, max, initial, increment);
            // The ints are read back in the order max (offset 12), initial (8), increment (16).
            return Ints(c, 12, 8, 16);
        }
        Assert.Equal(new[] { 20000, 4000, 1000 }, Clamp(true, 20000, 4000, 1000));
        // A max, initial and increment of 0 with exclusive set come back as 5000, 1000 and 500.
        Assert.Equal(new[] { 5000, 1000, 500 }, Clamp(true, 0, 0, 0));
        // With exclusive clear, a max of 70000 comes back as 10000, with initial 2000 and
        // increment 1000.
        Assert.Equal(new[] { 10000, 2000, 1000 }, Clamp(false, 70000, 0, 0));
        // An initial of 50 under a max of 20000 is replaced by 4000.
        Assert.Equal(new[] { 20000, 4000, 1000 }, Clamp(true, 20000, 50, 1000));
        // An increment of 30 under a max of 20000 is replaced by 2000.
        Assert.Equal(new[] { 20000, 4000, 2000 }, Clamp(true, 20000, 4000, 30));
    }

    [Fact]
    public void DynamicAttributeTypeAndMessages()
    {
        byte* o = Block(5000);
        var obj = (CFsObject*)o;
        byte* attribute = Block(712);
        *(int*)(attribute + 708) = 3;
        // The registry key is the object address plus 268 together with the two ids, and it maps
        // to the attribute block whose int at 708 holds the type.
        Module1.GObjects.DynamicAttributes[((int)(o + 268), 2, 5)] = (int)attribute;
        int type = 99;
        Assert.True(Module1.GetDynamicAttributeType(obj, 2, 5, (DynamicAttributeTypeEnum*)&type));
        Assert.Equal(3, type);
        type = 99;
        // On a miss the function returns false and leaves the output at its sentinel 99.
        Assert.False(Module1.GetDynamicAttributeType(obj, 2, 6, (DynamicAttributeTypeEnum*)&type));
        Assert.Equal(99, type);
        Module1.AddAttributeMessage(obj, 5, Bstr("Out of range"));
        // Messages are listed under the object address plus 268, as (number, text) pairs.
        Assert.Equal((5, "Out of range"), Assert.Single(Module1.GObjects.Messages[(int)(o + 268)]));
        Assert.True(Module1.kpx(obj, null, null));
    }

    [Fact]
    public void PrimitiveShape_IdsAndName()
    {
        byte* s = Block(48);
        var shape = (CPrimitiveShape*)s;
        Module1.SetId(shape, 12);
        Module1.jvh(shape, 13);
        short id;
        Assert.Equal(0, Module1.GetId(shape, &id));
        // GetId reads back what SetId stored, and jvh writes the short at offset 46.
        Assert.Equal(new short[] { 12, 13 }, new[] { id, *(short*)(s + 46) });
        *(int*)(s + 40) = (int)Bstr("Old");
        char* name = Bstr("New");
        int blocks = Module1.HeapBlocksInUse;
        Module1.SetName(shape, name);
        // The count is unchanged because the old name is freed and a copy of the new one is
        // allocated, one for one.
        Assert.Equal(blocks, Module1.HeapBlocksInUse);
        // The stored pointer differs from the argument, so the shape keeps its own copy and the
        // caller still owns name.
        Assert.NotEqual((int)name, *(int*)(s + 40));
        Assert.Equal("New", Text(*(int*)(s + 40)));
        Assert.Equal(0, Module1.GetSizeMax((CFsObject*)Block(5000), (_ULARGE_INTEGER*)Block(8)));
    }

    [Fact]
    public void NotImplementedMembers_ReturnENotImpl()
    {
        var s = (CPrimitiveShape*)Block(48);
        var o = (CFsObject*)Block(5000);
        var g = (_GUID*)Block(16);
        short v;
        int[] results =
        {
            Module1.jur(s, 1), Module1.jus(s, &v), Module1.jut(s, 1), Module1.juu(s, &v), Module1.juv(s, 1),
            Module1.juw(s, g), Module1.jux(s, g), Module1.juy(s, g), Module1.juz(s, g), Module1.jva(s, g),
            Module1.jvb(s, g), Module1.jvc(s, Bstr("x")), Module1.jxv(o, 1, null, null, &v, null, null),
            Module1.jxw(o, 1, 2, null, null, &v, null, null), Module1.GetMessages(o, null, null), Module1.GetParentPrimitiveId(o, &v),
            Module1.kha(o, null, 1, 1), Module1.IsObjectValid(o, 1, &v), Module1.khl(o, null, null, null),
            Module1.kig(o), Module1.kkt(o),
        };
        // Every listed member returns E_NOTIMPL, whatever its arguments.
        Assert.All(results, r => Assert.Equal(unchecked((int)0x80004001), r));
    }

    [Fact]
    public void ReferenceCounts_IncrementAndDecrement()
    {
        byte* p = Block(16);
        for (int i = 0; i < 3; i++) Module1.IncrementRefCount((CFsObject.CPrimitiveShapeCol*)p);
        Module1.DecrementRefCount((CFsObject.CPrimitiveShapeCol*)p);
        for (int i = 0; i < 2; i++) Module1.IncrementRefCount((CFxSecurityAccess*)p);
        Module1.DecrementRefCount((CFxSecurityAccess*)p);
        for (int i = 0; i < 4; i++) Module1.IncrementRefCount((CPrimitiveShape*)p);
        Module1.DecrementRefCount((CPrimitiveShape*)p);
        // Each type keeps its counter at its own offset: the shape collection at 12 (3 - 1 = 2),
        // the security access at 8 (2 - 1 = 1) and the primitive shape at 4 (4 - 1 = 3). Offset 0
        // is never touched.
        Assert.Equal(new[] { 0, 3, 1, 2 }, Ints(p, 0, 4, 8, 12));
    }

    [Fact]
    public void StringHolders_FreeOnce()
    {
        byte* slot = Block(4);
        *(int*)slot = -1;
        // Construct zeroes the slot, replacing the -1 sentinel.
        Module1.Construct((AddPrimitiveInfo*)slot);
        Assert.Equal(0, *(int*)slot);
        int blocks = Module1.HeapBlocksInUse;
        *(int*)slot = (int)Bstr("a");
        Module1.Destroy((AddPrimitiveInfo*)slot);
        *(int*)slot = (int)Bstr("b");
        Module1.Destroy((std.bem*)slot);
        *(int*)slot = (int)Bstr("c");
        Module1.Destroy((std.beq*)slot);
        // Each of the three holder types frees the string in its slot, so the count returns to
        // where it was before the three strings were made.
        Assert.Equal(blocks, Module1.HeapBlocksInUse);

        byte* info = Block(8);
        // The baseline is taken after info is allocated, so the data block, its string and its
        // inner 8-byte block are the three blocks Destroy must free.
        blocks = Module1.HeapBlocksInUse;
        byte* data = Block(12);
        *(int*)data = (int)Bstr("error");
        *(int*)(data + 4) = (int)Block(8);
        *(int*)(data + 8) = 1;
        *(int*)(info + 4) = (int)data;
        Module1.Destroy((CFsObject.Exceptioninfo*)info);
        Assert.Equal(blocks, Module1.HeapBlocksInUse);
        // Destroy nulls the pointer at info+4, so a second Destroy finds nothing and frees
        // nothing.
        Assert.Equal(0, *(int*)(info + 4));
        Module1.Destroy((CFsObject.Exceptioninfo*)info);
        Assert.Equal(blocks, Module1.HeapBlocksInUse);
    }

    [Fact]
    public void TreeDestructors_FreeEveryNodeAndTheHead()
    {
        // Puts a BSTR key at node+16 that the destructor must free along with the node.
        Action<IntPtr> bstrKey = n => *(int*)((byte*)n + 16) = (int)Bstr("key");
        int heapKeys = 0;
        // Only the first node filled gets a 32-byte heap buffer, with 15 stored 20 bytes into the
        // key; the other nodes get 7 and no buffer. The counter is captured, so it rises only when
        // this fill runs.
        Action<IntPtr> wideKey = n =>
        {
            byte* k = (byte*)n + 16;
            if (heapKeys++ == 0)
            {
                *(int*)k = (int)Block(32);
            }
            *(int*)(k + 20) = heapKeys == 1 ? 15 : 7;
        };
        // 24: the node size of bns and of the trees behind bre..brn is not shown; delete frees by pointer.
        var destructors = new (string name, Action<IntPtr> destroy, int size, Action<IntPtr> fill)[]
        {
            ("ban", t => Module1.Destroy((std.ban*)t), 24, null), ("baq", t => Module1.Destroy((std.baq*)t), 24, null),
            ("bar", t => Module1.Destroy((std.bar*)t), 24, null), ("bas", t => Module1.Destroy((std.bas*)t), 24, null),
            ("bat", t => Module1.Destroy((std.bat*)t), 24, null), ("bau", t => Module1.Destroy((std.bau*)t), 24, null),
            ("bav", t => Module1.Destroy((std.bav*)t), 24, null), ("baw", t => Module1.Destroy((std.baw*)t), 24, null),
            ("bay", t => Module1.Destroy((std.bay*)t), 28, null), ("bbc", t => Module1.Destroy((std.bbc*)t), 20, null),
            ("bbk", t => Module1.Destroy((std.bbk*)t), 20, null), ("bcp", t => Module1.Destroy((std.bcp*)t), 44, null),
            ("bct", t => Module1.Destroy((std.bct*)t), 68, wideKey), ("bds", t => Module1.Destroy((std.bds*)t), 20, null),
            ("bdv", t => Module1.Destroy((std.bdv*)t), 20, null), ("bea", t => Module1.Destroy((std.bea*)((byte*)t - 16)), 20, null),
            ("bed", t => Module1.Destroy((std.bed*)t), 44, null), ("bee", t => Module1.Destroy((std.bee*)t), 36, null),
            ("bef", t => Module1.Destroy((std.bef*)t), 32, null), ("beg", t => Module1.Destroy((std.beg*)t), 40, null),
            ("beh", t => Module1.Destroy((std.beh*)t), 40, EmptySet), ("bep", t => Module1.Destroy((std.bep*)t), 684, bstrKey),
        };
        // Each destructor gets a fresh tree: a head and three nodes of the listed size, plus the
        // 8-byte tree object.
        foreach (var (name, destroy, size, fill) in destructors)
        {
            int blocks = Module1.HeapBlocksInUse;
            byte* tree = Tree(size, fill);
            destroy((IntPtr)tree);
            // The destructors free the nodes and the head but not the tree object, so the test
            // deletes it itself before comparing counts.
            Module1.delete(tree, 8);
            // Putting the name in the tuple makes a failing assertion report which destructor
            // leaked.
            Assert.Equal((name, blocks), (name, Module1.HeapBlocksInUse));
        }
    }

    [Fact]
    public void Teardown_HandsMembersToTheirRecords()
    {
        byte* p = Block(128);
        int a = (int)p;
        // The expected order is the order of the calls below; bdx alone hands two entries for the
        // member at +96 before bdq hands p itself.
        Assert.Equal(new[] { ("lad", a + 96, 0), ("Destroy", a + 96, 0), ("Destroy", a, 0), ("Destroy", a + 4, 0), ("tep", a, 0), ("teq", a, 0) }, Logged(() =>
        {
            Module1.Destroy((std.bdx*)p);
            Module1.Destroy((bdq*)p);
            Module1.Destroy((ATL.oy*)p);
            Module1.jto((CPrimitivePackageProxy*)p);
            Module1.jtp((CPrimitivePackageProxy*)p);
        }));
        var wrapper = (CPrimitivePackageWrapper*)Block(36);
        int blocks = Module1.HeapBlocksInUse;
        // With flag 0, DeletingDestroy only runs the destructor, and the wrapper block stays
        // allocated.
        Assert.Equal(new[] { ("Destroy", (int)wrapper, 0) }, Logged(() => Module1.DeletingDestroy(wrapper, 0)));
        Assert.Equal(blocks, Module1.HeapBlocksInUse);
        Assert.Equal(new[] { ("Destroy", (int)wrapper, 0) }, Logged(() => Module1.DeletingDestroy(wrapper, 1)));
        // With flag 1, it also frees the wrapper, so the count drops by exactly one.
        Assert.Equal(blocks - 1, Module1.HeapBlocksInUse);
    }

    [Fact]
    public void PrimitiveMap_ClearEmptiesIt_NewNodeAndConstructBuildNodesAndValues()
    {
        byte* o = Block(5000);
        // The map starts at offset 204 of the object, as a head pointer followed by the size at
        // +4.
        byte* map = o + 204;
        byte* head = Block(24);
        head[13] = 1;
        *(int*)map = (int)head;
        byte* key = Block(4);
        *(short*)key = 7;
        byte* keyRef = Block(4);
        *(int*)keyRef = (int)key;
        byte* value = Block(8);
        *(int*)(value + 4) = -1;
        // The value is built from a pointer to the key: the short 7 is widened into the first int,
        // and the second int is zeroed over its -1 sentinel.
        Module1.Construct((std.bis*)value, default, (std.cbi*)keyRef, null);
        Assert.Equal(new[] { 7, 0 }, Ints(value, 0, 4));
        int blocks = Module1.HeapBlocksInUse;
        // The baseline is taken before NewNode, so clearing the map must free exactly this node.
        byte* node = (byte*)Module1.NewNode((std.azj*)map, (std.bis*)value, default, default);
        // A new node's three links all point at the head, its value is copied to offset 16, and
        // byte 13 is 0, unlike the head's 1.
        Assert.Equal(new[] { (int)head, (int)head, (int)head, 7 }, Ints(node, 0, 4, 8, 16));
        Assert.Equal(0, node[13]);
        *(int*)head = *(int*)(head + 4) = *(int*)(head + 8) = (int)node;
        *(int*)(map + 4) = 1;

        // Before the clear, the test links the node in by hand as the map's only element with a
        // size of 1.
        Assert.Equal(0, Module1.ClearPrimitiveMap((CFsObject*)o));
        Assert.Equal(blocks, Module1.HeapBlocksInUse);
        // After clearing, the head links back to itself in all three places and the size is 0.
        Assert.Equal(new[] { (int)head, (int)head, (int)head, 0 }, new[] { *(int*)head, *(int*)(head + 4), *(int*)(head + 8), *(int*)(map + 4) });

        byte* intKey = Block(4);
        *(int*)intKey = 42;
        *(int*)keyRef = (int)intKey;
        byte* pair = Block(8);
        *(int*)(pair + 4) = -1;
        // The same pattern with an int key: 42 is copied whole and the second int is zeroed.
        Module1.Construct((std.bfn*)pair, default, (std.cbm*)keyRef, null);
        Assert.Equal(new[] { 42, 0 }, Ints(pair, 0, 4));
    }
}
