/*
 * Drives the container, comparison and record helpers of Module1 directly on raw memory from the
 * low heap: each test lays out keys, nodes, holders or ranges with Block, Bstr and Fs at the
 * offsets the helpers read, calls a helper through a pointer cast and checks the words that come
 * back. Ownership is checked by counting, since HeapBlocksInUse and the HandedToRecords log are
 * shared statics, so tests read them before a call and assert on the difference, not on absolute
 * values. Many cases are tables of lambdas, one row per type sharing a layout, walked by one loop.
 */
using System;
using System.Linq;
using Xunit;
using static AlbeRo.Module1;
using static AlbeRo.Tests.LowHeapInput;

namespace AlbeRo.Tests;

public unsafe class ContainerTests
{
    /// <summary>
    /// Writes one key of a given type at p; rank 0 gives the smaller key of the pair and any other
    /// rank the larger, so a test can put the search key below, equal to or above a node key.
    /// </summary>
    private delegate void Key(byte* p, int rank);

    /// <summary>
    /// U32 pairs 1 with 0xFFFFFFFF and the signed keys pair -1 with 1, so reading an unsigned key
    /// as signed, or a signed key as unsigned, reverses the order and fails the bound checks.
    /// </summary>
    private static readonly Key U32 = (p, r) => *(uint*)p = r == 0 ? 1u : 0xFFFFFFFFu;
    private static readonly Key I32 = (p, r) => *(int*)p = r == 0 ? -1 : 1;
    private static readonly Key I16 = (p, r) => *(short*)p = (short)(r == 0 ? -1 : 1);
    /// <summary>
    /// Rank 0 sets byte 3 and rank 1 byte 0 of an otherwise zero GUID: comparing byte by byte from
    /// the start puts rank 0 first, while reading the first four bytes as a little-endian integer
    /// (0x01000000 against 1) would put it last.
    /// </summary>
    private static readonly Key Guid = (p, r) =>
    {
        new Span<byte>(p, 16).Clear();
        p[r == 0 ? 3 : 0] = 1;
    };
    /// <summary>
    /// A CComBSTR key is just its BSTR pointer, so the 4-byte slot gets one; "ab" is longer than
    /// "b" yet sorts first, so ordering by length fails the checks.
    /// </summary>
    private static readonly Key BstrKey = (p, r) => *(int*)p = (int)Bstr(r == 0 ? "ab" : "b");
    /// <summary>
    /// The same check for a std.wstring built in place, ten characters against one.
    /// </summary>
    private static readonly Key FsKey = (p, r) => Fs(p, r == 0 ? "aaaaaaaaaa" : "b");

    /// <summary>
    /// One row per tree type: the key writer, the key's byte offset in a 40-byte node (14 for
    /// 2-byte keys, 16 for the rest) and the bound call on the node and search key as raw
    /// addresses.
    /// </summary>
    private static readonly (Key key, int at, Func<IntPtr, IntPtr, bool> test)[] Bounds =
    {
        (BstrKey, 16, (n, k) => IsLowerBoundDuplicate(null, (std.bmi*)n, (ATL.CComBSTR*)k)),
        (Guid, 16, (n, k) => IsLowerBoundDuplicate(null, (std.bmk*)n, (_GUID*)k)),
        (U32, 16, (n, k) => IsLowerBoundDuplicate(null, (std.bmm*)n, (uint*)k)),
        (Guid, 16, (n, k) => IsLowerBoundDuplicate(null, (std.bmo*)n, (_GUID*)k)),
        (U32, 16, (n, k) => IsLowerBoundDuplicate(null, (std.bmq*)n, (uint*)k)),
        (U32, 16, (n, k) => IsLowerBoundDuplicate(null, (std.bms*)n, (uint*)k)),
        (I32, 16, (n, k) => IsLowerBoundDuplicate(null, (std.bmu*)n, (GOBJECTID*)k)),
        (FsKey, 16, (n, k) => IsLowerBoundDuplicate(null, (std.bmw*)n, (std.wstring*)k)),
        (I16, 14, (n, k) => IsLowerBoundDuplicate(null, (std.bni*)n, (short*)k)),
        (BstrKey, 16, (n, k) => IsLowerBoundDuplicate(null, (std.xz*)n, (ATL.CComBSTR*)k)),
        (I16, 14, (n, k) => IsLowerBoundDuplicate(null, (std.aii*)n, (short*)k)),
    };

    /// <summary>
    /// Builds a std.wstring in place at p from the characters and length; the managed string is
    /// pinned only for the call, so the built string has to hold its own copy.
    /// </summary>
    private static void Fs(byte* p, string s)
    {
        fixed (char* c = s)
        {
            Construct((std.wstring*)p, c, (uint)s.Length);
        }
    }

    /// <summary>
    /// Lays out a 40-byte node and a 24-byte search key, room for the largest key, a 24-byte
    /// std.wstring; byte 13 is the node's nil flag, and bytes 14 to 39 get 0x7F filler before the
    /// key goes in, so bytes beside the key are nonzero.
    /// </summary>
    private static bool Probe((Key key, int at, Func<IntPtr, IntPtr, bool> test) c, int nodeRank, int searchRank, byte nil = 0)
    {
        byte* node = Block(40), key = Block(24);
        node[13] = nil;
        new Span<byte>(node + 14, 26).Fill(0x7F);
        c.key(node + c.at, nodeRank);
        c.key(key, searchRank);
        return c.test((IntPtr)node, (IntPtr)key);
    }

    /// <summary>
    /// Joins n words as "name:w0,w1,..." so a failing assertion names the row and shows all its
    /// slots in one message.
    /// </summary>
    private static string Words(string name, int* p, int n) => name + ":" + string.Join(",", new Span<int>(p, n).ToArray());

    /// <summary>
    /// Equal values must compare false in both directions.
    /// </summary>
    private static void NeitherLess(Func<IntPtr, IntPtr, bool> less, void* a, void* b)
    {
        Assert.False(less((IntPtr)a, (IntPtr)b));
        Assert.False(less((IntPtr)b, (IntPtr)a));
    }

    [Fact]
    public void OrderedLookups_BoundTestsAndOrderings()
    {
        // For every row, an equal search key is a hit and a search key below the node key is not.
        foreach (var c in Bounds)
        {
            Assert.True(Probe(c, 1, 1));
            Assert.False(Probe(c, 1, 0));
        }

        // The Guid writer's two values: rank 0 must come before rank 1.
        byte* g = Block(32);
        Guid(g, 0);
        Guid(g + 16, 1);
        Assert.True(Less(null, (_GUID*)g, (_GUID*)(g + 16)));
        Assert.False(Less(null, (_GUID*)(g + 16), (_GUID*)g));

        // Three 12-byte LevelHandles: a is (-1, 0, 0xFFFFFFFF), b is (2, 0, 0), t is (-1, 0, 1). a
        // < b although a's last word is larger, so the first word decides first and is signed; t <
        // a, so on a tie the last word decides and is unsigned (1 below 0xFFFFFFFF).
        byte* h = Block(36);
        *(int*)h = -1;
        *(uint*)(h + 8) = 0xFFFFFFFF;
        *(int*)(h + 12) = 2;
        *(int*)(h + 24) = -1;
        *(uint*)(h + 32) = 1;
        LevelHandle* a = (LevelHandle*)h, b = (LevelHandle*)(h + 12), t = (LevelHandle*)(h + 24);
        Assert.True(Less(null, a, b));
        Assert.False(Less(null, b, a));
        Assert.True(Less(null, t, a));
        Assert.False(Less(null, a, t));

        // "apple" is expected before "Banana", which an ordinal order by code unit would reverse,
        // since 'B' (0x42) is below 'a' (0x61).
        int* s = (int*)Block(8);
        s[0] = (int)Bstr("apple");
        s[1] = (int)Bstr("Banana");
        Assert.True(Less((std.cqc*)null, (AAComBSTR*)s, (AAComBSTR*)(s + 1)));
        Assert.False(Less((std.cqc*)null, (AAComBSTR*)(s + 1), (AAComBSTR*)s));

        // Three pairs of words, (5,1), (5,2) and (6,1): the first two count as equal and the first
        // and third do not, so only the first word of a pair is compared.
        int* x = (int*)Block(24);
        x[0] = x[2] = 5;
        x[1] = x[5] = 1;
        x[3] = 2;
        x[4] = 6;
        Assert.True(IsEqual((std.abx*)x, (std.abx*)(x + 2)));
        Assert.False(IsNotEqual((std.abx*)x, (std.abx*)(x + 2)));
        Assert.False(IsEqual((std.abx*)x, (std.abx*)(x + 4)));
        Assert.True(IsNotEqual((std.abx*)x, (std.abx*)(x + 4)));

        // Two live heap addresses stand in for subscriptions; the comparison orders the pointers
        // themselves, so the smaller address comes first.
        int p = (int)Block(4), q = (int)Block(4);
        int* sub = (int*)Block(12);
        sub[0] = sub[2] = Math.Min(p, q);
        sub[1] = Math.Max(p, q);
        var subs = (IConfigurationAttributeSubscription**)sub;
        Assert.True(Less(null, subs, (IConfigurationAttributeSubscription**)(sub + 1)));
        Assert.False(Less(null, (IConfigurationAttributeSubscription**)(sub + 1), subs));
    }

    /// <summary>
    /// The node key is the smaller one here, so an ordinary node would match; only the nil flag in
    /// byte 13 makes the result false.
    /// </summary>
    [Fact]
    public void BoundTests_SentinelNeverMatches()
    {
        foreach (var c in Bounds)
        {
            Assert.False(Probe(c, 0, 1, nil: 1));
        }
    }

    [Fact]
    public void Orderings_EqualKeysFalseBothWays()
    {
        // Each comparer gets two equal values: equal GUIDs, equal LevelHandles (3, 0, 7), two
        // distinct BSTRs with the same text, so text and not address is compared, and one address
        // in every subscription slot.
        byte* g = Block(32);
        Guid(g, 1);
        Guid(g + 16, 1);
        NeitherLess((l, r) => Less(null, (_GUID*)l, (_GUID*)r), g, g + 16);

        int* h = (int*)Block(24);
        h[0] = h[3] = 3;
        h[2] = h[5] = 7;
        NeitherLess((l, r) => Less(null, (LevelHandle*)l, (LevelHandle*)r), h, h + 3);

        int* s = (int*)Block(8);
        s[0] = (int)Bstr("k");
        s[1] = (int)Bstr("k");
        NeitherLess((l, r) => Less((std.cqc*)null, (AAComBSTR*)l, (AAComBSTR*)r), s, s + 1);

        int* sub = (int*)Block(12);
        sub[0] = sub[1] = sub[2] = (int)Block(4);
        NeitherLess((l, r) => Less(null, (IConfigurationAttributeSubscription**)l, (IConfigurationAttributeSubscription**)r), sub, sub + 1);
    }

    [Fact]
    public void SubtreeErase_FreesEveryNode()
    {
        // Each row: the node size handed to Tree, an optional fill for the nodes, and the subtree
        // eraser; the bmi fill puts an allocated BSTR into the node, so the count only balances if
        // erasing frees that key too.
        var erasers = new (int size, Action<IntPtr> fill, Action<IntPtr> erase)[]
        {
            (684, n => BstrKey((byte*)n + 16, 1), r => EraseTree(null, null, (std.bmi*)r)),
            (40, EmptySet, r => EraseTree(null, null, (std.bmk*)r)),
            (36, null, r => EraseTree(null, null, (std.bmm*)r)),
            (44, null, r => EraseTree(null, null, (std.bmo*)r)),
            (40, null, r => EraseTree(null, null, (std.bmq*)r)),
            (32, null, r => EraseTree(null, null, (std.bms*)r)),
            (20, null, r => EraseTree(null, null, (std.bmu*)r)),
            (68, n => FsKey((byte*)n + 16, 0), r => EraseTree(null, null, (std.bmw*)r)),
            (24, null, r => EraseTree(null, null, (std.bns*)r)),
        };
        foreach (var (size, fill, erase) in erasers)
        {
            int before = HeapBlocksInUse;
            // Tree leaves the head's address in its first word; the word at head + 4 goes to the
            // eraser as the root, and the test frees the head and the 8-byte tree itself, so the
            // count returns to its start only if the eraser freed every node below.
            byte* tree = Tree(size, fill);
            byte* head = (byte*)*(int*)tree;
            erase(*(int*)(head + 4));
            delete(head, (uint)size);
            delete(tree, 8);
            Assert.Equal(before, HeapBlocksInUse);
        }
    }

    [Fact]
    public void LinearFind_ReturnsTheMatchOrLast()
    {
        // Three 24-byte std.wstrings "a", "tenletters", "c" form the range; "tenletters" is at
        // index 1 and "b" is absent.
        byte* a = Block(72), val = Block(24), none = Block(24);
        Fs(a, "a");
        Fs(a + 24, "tenletters");
        Fs(a + 48, "c");
        Fs(val, "tenletters");
        Fs(none, "b");
        std.wstring* f = (std.wstring*)a, l = (std.wstring*)(a + 72), m = (std.wstring*)(a + 24);
        // Each overload returns the first element equal to the value, last when none is, and first
        // for an empty range.
        Assert.True(m == Find(f, l, (std.wstring*)val));
        Assert.True(l == Find(f, l, (std.wstring*)none));
        Assert.True(f == Find(f, f, (std.wstring*)val));
        Assert.True(m == Find(f, l, (std.wstring*)val, default));
        Assert.True(l == Find(f, l, (std.wstring*)none, default));
        Assert.True(f == Find(f, f, (std.wstring*)val, default));

        // Here the value is a BSTR pointer compared with the std.wstring elements; cs + 2 holds
        // "b".
        int* cs = (int*)Block(16);
        cs[0] = (int)Bstr("tenletters");
        cs[2] = (int)Bstr("b");
        Assert.True(m == Find(f, l, (char**)cs, default));
        Assert.True(l == Find(f, l, (char**)(cs + 2), default));
        Assert.True(f == Find(f, f, (char**)cs, default));

        // The range is [slots, slots + 3); the value is last itself, whose text matches slots[1],
        // and the result is slots + 1, the first match, not last; slots[4] holds the absent "b".
        int* slots = (int*)Block(20);
        slots[0] = (int)Bstr("a");
        slots[1] = (int)Bstr("tenletters");
        slots[2] = (int)Bstr("c");
        slots[3] = (int)Bstr("tenletters");
        slots[4] = (int)Bstr("b");
        var first = (AAComBSTR*)slots;
        var last = (AAComBSTR*)(slots + 3);
        Assert.True((AAComBSTR*)(slots + 1) == Find(first, last, last));
        Assert.True(last == Find(first, last, (AAComBSTR*)(slots + 4)));
        Assert.True(first == Find(first, first, last));
    }

    /// <summary>
    /// One row per container with a size limit: the check, the reported maximum and the element
    /// size in bytes the maximum is derived from.
    /// </summary>
    private static readonly (Action<IntPtr> check, Func<IntPtr, uint> limit, uint node)[] Limits =
    {
        (p => ThrowIfFull((std.bfz*)p), p => MaxSize((std.bfz*)p), 40),
        (p => ThrowIfFull((std.bgg*)p), p => MaxSize((std.bgg*)p), 36),
        (p => ThrowIfFull((std.bgj*)p), p => MaxSize((std.bgj*)p), 44),
        (p => ThrowIfFull((std.bgk*)p), p => MaxSize((std.bgk*)p), 40),
        (p => ThrowIfFull((std.bgl*)p), p => MaxSize((std.bgl*)p), 32),
        (p => ThrowIfFull((std.bij*)p), p => MaxSize((std.bij*)p), 44),
        (p => ThrowIfFull((std.blo*)p), p => MaxSize((std.blo*)p), 28),
        (p => ThrowIfFull((std.qu*)p), p => MaxSize((std.qu*)p), 24),
        (p => ThrowIfFull((std.re*)p), p => MaxSize((std.re*)p), 24),
        (p => ThrowIfFull((std.rh*)p), p => MaxSize((std.rh*)p), 24),
        (p => ThrowIfFull((std.rk*)p), p => MaxSize((std.rk*)p), 24),
        (p => ThrowIfFull((std.ro*)p), p => MaxSize((std.ro*)p), 24),
        (p => ThrowIfFull((std.sd*)p), p => MaxSize((std.sd*)p), 24),
        (p => ThrowIfFull((std.cnm*)p), p => MaxSize((std.cnm*)p), 64),
        (p => ThrowIfFull((std.qi*)p), p => MaxSize((std.qi*)p), 16),
    };

    [Fact]
    public void LimitChecks_ThrowAtTheReportedLimitAndNotOneBelow()
    {
        // An 8-byte container header whose second word is the element count every check reads.
        byte* tree = Block(8);
        IntPtr t = (IntPtr)tree;
        foreach (var (check, limit, node) in Limits)
        {
            uint max = limit(t);
            // The limit is uint.MaxValue divided by the element size, e.g. 4294967295 / 40 =
            // 107374182 for 40-byte nodes; a count one below passes and a count at the limit
            // throws InvalidOperationException.
            Assert.Equal(uint.MaxValue / node, max);
            *(uint*)(tree + 4) = max - 1;
            check(t);
            *(uint*)(tree + 4) = max;
            Assert.Throws<InvalidOperationException>(() => check(t));
        }
    }

    [Fact]
    public void ByteCounts_LargestCountConvertsOneMoreThrows()
    {
        // 67108863 * 64 = 4294967232 still fits in 32 bits while 67108864 * 64 is 2^32; likewise
        // 82595524 * 52 = 4294967248 fits and one more element gives 4294967300, past
        // uint.MaxValue.
        Assert.Equal(67108863u * 64, SizeOf64ByteElements(67108863));
        Assert.Throws<OverflowException>(() => SizeOf64ByteElements(67108864));
        Assert.Equal(82595524u * 52, SizeOf52ByteElements(82595524));
        Assert.Throws<OverflowException>(() => SizeOf52ByteElements(82595525));
    }

    [Fact]
    public void NodeHolders_AllocateHandOverAndRelease()
    {
        // Allocate puts a new block into the holder's slot; the handOver calls return the slot's
        // node and clear the slot without freeing it; the release calls free the node in the slot
        // and do nothing when the slot is empty.
        Action<IntPtr>[] allocate =
        {
            p => Allocate((std.ccp*)p), p => Allocate((std.ccs*)p), p => Allocate((std.ccv*)p), p => Allocate((std.ccy*)p),
            p => Allocate((std.ctf*)p), p => Allocate((std.ctg*)p), p => Allocate((std.cth*)p), p => Allocate((std.cso*)p),
        };
        Func<IntPtr, IntPtr>[] handOver =
        {
            p => (IntPtr)Release((std.cfo*)p), p => (IntPtr)Release((std.cfr*)p), p => (IntPtr)Release((std.cfu*)p),
            p => (IntPtr)Release((std.cfx*)p), p => (IntPtr)Release((std.cga*)p), p => (IntPtr)Release((std.cgc*)p),
            p => (IntPtr)Release((std.cgf*)p), p => (IntPtr)Release((std.cgi*)p), p => (IntPtr)Release((std.amh*)p),
            p => (IntPtr)Release((std.amk*)p), p => (IntPtr)Release((std.ctw*)p), p => (IntPtr)Release((std.ctz*)p),
        };
        Action<IntPtr>[] release =
        {
            p => Destroy((std.cff*)p), p => Destroy((std.cfi*)p), p => Destroy((std.cfl*)p), p => Destroy((std.cfo*)p),
            p => Destroy((std.cfr*)p), p => Destroy((std.cfu*)p), p => Destroy((std.cfx*)p), p => Destroy((std.cga*)p),
            p => Destroy((std.cgc*)p), p => Destroy((std.cgf*)p), p => Destroy((std.cgi*)p), p => Destroy((std.amh*)p),
            p => Destroy((std.amk*)p), p => Destroy((std.ctw*)p), p => Destroy((std.ctz*)p),
            p => Destroy((std.cfq*)p), p => Destroy((std.cft*)p), p => Destroy((std.cfz*)p), p => Destroy((std.cgb*)p),
            p => Destroy((std.cge*)p), p => Destroy((std.cgh*)p), p => Destroy((std.amg*)p), p => Destroy((std.amj*)p),
            p => Destroy((std.cgl*)p), p => Destroy((std.cgm*)p), p => Destroy((std.cgn*)p), p => Destroy((std.cgo*)p),
            p => Destroy((std.cgp*)p), p => Destroy((std.cgq*)p), p => Destroy((std.cgr*)p), p => Destroy((std.cgs*)p),
            p => Destroy((std.cgt*)p), p => Destroy((std.cgu*)p), p => Destroy((std.cgv*)p), p => Destroy((std.amp*)p),
            p => Destroy((std.amq*)p), p => Destroy((std.cty*)p), p => Destroy((std.cuf*)p), p => Destroy((std.cug*)p),
        };
        // The holder's first word gets the holder's own address and the second word is the node
        // slot every call reads and writes.
        byte* holder = Block(8);
        IntPtr h = (IntPtr)holder;
        int* slot = (int*)(holder + 4);
        *(int*)holder = (int)holder;
        foreach (var a in allocate)
        {
            // Each allocation must add exactly one block and leave it in the slot; delete reads
            // the size class from the block header, so the size argument of 0 does not matter.
            int before = HeapBlocksInUse;
            a(h);
            Assert.Equal(before + 1, HeapBlocksInUse);
            Assert.NotEqual(0, *slot);
            delete((void*)*slot, 0);
        }
        foreach (var give in handOver)
        {
            byte* node = Block(24);
            *slot = (int)node;
            // The node comes back and the slot is zeroed; the test then frees the node itself.
            Assert.Equal((IntPtr)node, give(h));
            Assert.Equal(0, *slot);
            delete(node, 24);
        }
        foreach (var free in release)
        {
            *slot = (int)Block(24);
            // Freeing with a node drops the count by one; a second call on the now empty slot must
            // leave it there.
            int held = HeapBlocksInUse;
            free(h);
            Assert.Equal(held - 1, HeapBlocksInUse);
            *slot = 0;
            free(h);
            Assert.Equal(held - 1, HeapBlocksInUse);
        }
    }

    [Fact]
    public void PairBuilders_StorePointerAndFlagOrKeyAndRecord()
    {
        // v[0] holds v's own address as the pointer and v[1] the flag 1; sdf copies the pointed-to
        // pointer and the flag into the pair's two words, giving "sdf:<v>,1".
        int* v = (int*)Block(8);
        v[0] = (int)v;
        v[1] = 1;
        byte* pair = Block(8);
        sdf((std.alh*)pair, (std.yo**)v, (bool*)(v + 1));
        Assert.Equal("sdf:" + (int)v + ",1", Words("sdf", (int*)pair, 2));

        // Record bytes 1 to 20 are all distinct, so the entry must hold the key 1 in its first
        // word and the record unchanged in bytes 4 to 23.
        byte* record = Block(20), entry = Block(24);
        for (int i = 0; i < 20; i++)
        {
            record[i] = (byte)(i + 1);
        }
        Construct((std.bdz*)entry, (uint*)(v + 1), (std.bdw*)record);
        Assert.Equal(1, *(int*)entry);
        Assert.Equal(new Span<byte>(record, 20).ToArray(), new Span<byte>(entry + 4, 20).ToArray());
    }

    [Fact]
    public void SwapsAndExchanges_TouchOnlyTheir32BitSlots()
    {
        // Two pointer slots, w[0] = 0x1000 and w[2] = 0x2000, each followed by a marker word (1,
        // 2); a swap or exchange that writes more than 32 bits shows up in the markers.
        static int* Slots()
        {
            int* w = (int*)Block(16);
            w[0] = 0x1000;
            w[1] = 1;
            w[2] = 0x2000;
            w[3] = 2;
            return w;
        }

        var swaps = new (string, Action<IntPtr, IntPtr>)[]
        {
            ("acy", (l, r) => Swap((std.acy**)l, (std.acy**)r)),
            ("bpn", (l, r) => Swap((std.bpn**)l, (std.bpn**)r)),
            ("wizard_record", (l, r) => Swap((wizard_record**)l, (wizard_record**)r)),
            ("_Ref_count_base", (l, r) => Swap((std._Ref_count_base**)l, (std._Ref_count_base**)r)),
        };
        foreach (var (name, swap) in swaps)
        {
            int* w = Slots();
            swap((IntPtr)w, (IntPtr)(w + 2));
            // A swap trades 4096 and 8192 and keeps both markers.
            Assert.Equal(name + ":8192,1,4096,2", Words(name, w, 4));
        }

        var exchanges = new (string, Func<IntPtr, IntPtr, IntPtr>)[]
        {
            ("bmy", (v, n) => (IntPtr)Exchange((std.bmy**)v, (std.bmy**)n)),
            ("bni", (v, n) => (IntPtr)Exchange((std.bni**)v, (std.bni**)n)),
            ("bno", (v, n) => (IntPtr)Exchange((std.bno**)v, (std.bno**)n)),
            ("yi", (v, n) => (IntPtr)Exchange((std.yi**)v, (std.yi**)n)),
            ("aij", (v, n) => (IntPtr)Exchange((std.aij**)v, (void**)n)),
            ("cnc", (v, n) => (IntPtr)Exchange((std.cnc**)v, (void**)n)),
        };
        // Exchange stores the second slot's value into the first and returns the old one: it
        // returns 4096, the first slot becomes 8192 and the second slot stays 8192.
        foreach (var (name, exchange) in exchanges)
        {
            int* w = Slots();
            IntPtr old = exchange((IntPtr)w, (IntPtr)(w + 2));
            Assert.Equal(name + ":4096 " + name + ":8192,1,8192,2", name + ":" + old + " " + Words(name, w, 4));
        }
    }

    [Fact]
    public void Moves_EmptyTheirSource()
    {
        // Each row is a move and how many words it takes: the TakeContents overloads move two
        // words and the cod constructor three.
        var moves = new (Action<IntPtr, IntPtr> move, int words)[]
        {
            ((d, s) => TakeContents((std.cqd*)d, (std.cqd*)s), 2), ((d, s) => TakeContents((std.cqe*)d, (std.cqe*)s), 2),
            ((d, s) => TakeContents((std.cqf*)d, (std.cqf*)s), 2), ((d, s) => TakeContents((std.cqg*)d, (std.cqg*)s), 2),
            ((d, s) => TakeContents((std.cqh*)d, (std.cqh*)s), 2), ((d, s) => TakeContents((std.coq*)d, (std.cqh*)s), 2),
            ((d, s) => TakeContents((std.coq*)d, (std.cqg*)s), 2), ((d, s) => TakeContents((std.coq*)d, (std.cqf*)s), 2),
            ((d, s) => TakeContents((std.coq*)d, (std.cqe*)s), 2), ((d, s) => TakeContents((std.coq*)d, (std.cqd*)s), 2),
            ((d, s) => Construct((std.cod*)d, (std.cod*)s), 3),
        };
        // The source words go to a zeroed destination; afterwards the destination holds the first
        // n and zeroes after, and the source keeps only the words past n, e.g. for n = 2 it ends
        // as 0, 0, 0x1020.
        int[] words = { 0x1000, 0x1010, 0x1020 };
        foreach (var (move, n) in moves)
        {
            int* d = (int*)Block(12), s = (int*)Block(12);
            words.CopyTo(new Span<int>(s, 3));
            move((IntPtr)d, (IntPtr)s);
            Assert.Equal(words.Select((w, i) => i < n ? w : 0), new Span<int>(d, 3).ToArray());
            Assert.Equal(words.Select((w, i) => i < n ? 0 : w), new Span<int>(s, 3).ToArray());
        }
    }

    [Fact]
    public void RangeCopies_OverlapAndReturnDestPlusCount()
    {
        // Each copy takes [first, last), a destination and a null last argument, and returns the
        // end of what it wrote.
        Func<IntPtr, IntPtr, IntPtr, IntPtr>[] copies =
        {
            (f, l, d) => (IntPtr)CopyRange((ow_choice_group_asset**)f, (ow_choice_group_asset**)l, (ow_choice_group_asset**)d, null),
            (f, l, d) => (IntPtr)CopyRange((ow_linkable_asset**)f, (ow_linkable_asset**)l, (ow_linkable_asset**)d, null),
            (f, l, d) => (IntPtr)CopyRange((ow_linked_asset**)f, (ow_linked_asset**)l, (ow_linked_asset**)d, null),
            (f, l, d) => (IntPtr)CopyRange((ow_setting_asset**)f, (ow_setting_asset**)l, (ow_setting_asset**)d, null),
        };
        foreach (var copy in copies)
        {
            // a starts as 1, 2, 3, 0, 0 and [a, a + 3) is copied to a + 1, which overlaps: copying
            // back to front gives 1, 1, 2, 3, 0, while front to back would give 1, 1, 1, 1, 0. The
            // result is a + 1 + 3 = a + 4.
            int* a = (int*)Block(20);
            a[0] = 1;
            a[1] = 2;
            a[2] = 3;
            Assert.Equal((IntPtr)(a + 4), copy((IntPtr)a, (IntPtr)(a + 3), (IntPtr)(a + 1)));
            Assert.Equal(new[] { 1, 1, 2, 3, 0 }, new Span<int>(a, 5).ToArray());
        }
    }

    [Fact]
    public void ConstructionGuards_DestroyThePartialRangeUnlessCommitted()
    {
        // After Construct the guard's three words are the first element and the current end, both
        // dest, then the allocator al.
        byte* guard = Block(12), dest = Block(24), al = Block(4);
        Construct((std.ctn*)guard, (LockedReferenceData*)dest, (std.adi*)al);
        Assert.Equal($"ctn:{(int)dest},{(int)dest},{(int)al}", Words("ctn", (int*)guard, 3));
        *(int*)(guard + 4) += 24;
        int logged = HandedToRecords.Count;
        Destroy((std.ctn*)guard);
        Assert.Equal(new[] { ("Destroy", (int)dest, 0), ("Destroy", (int)dest + 12, 0) }, HandedToRecords.Skip(logged));
        // Release hands back the current end, dest + 24, and after it Destroy logs nothing more.
        Assert.True((LockedReferenceData*)(dest + 24) == Release((std.ctn*)guard));
        Destroy((std.ctn*)guard);
        Assert.Equal(logged + 2, HandedToRecords.Count);

        // A cts guard over 72 bytes of zeroed cmz entries with a null allocator; the entries own
        // no blocks, so destroying the range leaves the block count unchanged.
        byte* cmzGuard = Block(12), entries = Block(72);
        Construct((std.cts*)cmzGuard, (std.cmz*)entries, null);
        *(int*)(cmzGuard + 4) += 72;
        int blocks = HeapBlocksInUse;
        Destroy((std.cts*)cmzGuard);
        Assert.Equal(blocks, HeapBlocksInUse);
    }

    [Fact]
    public void WizardRecords_HandTheRecordAndItsBufferOn()
    {
        // buffer is a slot holding the address of a 16-byte block; each ConstructInPlace must pass
        // that block's address, not the slot, to the record constructor, as the five log entries
        // with *buffer show.
        byte* record = Block(8);
        int* buffer = (int*)Block(8);
        *buffer = (int)Block(16);
        var slot = (wizard_data_buffer**)buffer;
        int logged = HandedToRecords.Count;
        ConstructInPlace((wizard_choice_group_record*)record, slot);
        ConstructInPlace((wizard_choice_record*)record, slot);
        ConstructInPlace((wizard_option_record*)record, slot);
        ConstructInPlace((wizard_link_record*)record, slot);
        ConstructInPlace((wizard_setting_record*)record, slot);
        Assert.Equal(Enumerable.Repeat(("Construct", (int)record, *buffer), 5), HandedToRecords.Skip(logged));
    }

    [Fact]
    public void VisualElementData_TornDownAndFreedOnlyWithBit0()
    {
        // FreeNode on a 76-byte node tears down the data at node + 8 and frees the node, one block
        // fewer.
        byte* node = Block(76);
        int logged = HandedToRecords.Count, blocks = HeapBlocksInUse;
        FreeNode(null, (std.cph*)node);
        Assert.Equal(blocks - 1, HeapBlocksInUse);

        // DestroyInPlace only tears down; DeletingDestroy tears down, returns its argument and
        // frees the block only when bit 0 of the flag is set, so the count moves only on the call
        // with 1. The log reads node + 8, then data three times.
        var data = (OwnedVisualElementData*)Block(68);
        DestroyInPlace(null, data);
        Assert.True(data == DeletingDestroy(data, 0));
        Assert.Equal(blocks, HeapBlocksInUse);
        DeletingDestroy(data, 1);
        Assert.Equal(blocks - 1, HeapBlocksInUse);
        Assert.Equal(new[] { ((int)node + 8), (int)data, (int)data, (int)data }.Select(r => ("Destroy", r, 0)), HandedToRecords.Skip(logged));
    }
}
