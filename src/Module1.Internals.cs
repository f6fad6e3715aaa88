using System;

namespace AlbeRo;

internal partial class Module1
{
    /// <summary>
    /// The node and block size of the allocators whose size this library never shows (the bns map,
    /// the trees behind bre..brn, adg, adc, aba): 16 bytes of tree links and an 8-byte value.
    /// </summary>
    private const uint UnshownNodeSize = 24;

    /// <summary>
    /// A container already holds its maximum count, so one more element cannot be added.
    /// </summary>
    internal static void ThrowLengthError()
    {
        throw new InvalidOperationException("map/set too long");
    }

    /// <summary>
    /// A byte count for the requested number of elements would not fit in 32 bits.
    /// </summary>
    internal static void ThrowBadArrayNewLength()
    {
        throw new OverflowException("array new length");
    }

    /// <summary>
    /// The wide string's units: inline at offset 0 while the capacity at 20 is below 8, else the
    /// heap buffer whose pointer is stored at offset 0.
    /// </summary>
    private static unsafe char* StringData(std.wstring* self)
    {
        return *(uint*)((byte*)self + 20) >= 8 ? (char*)*(int*)self : (char*)self;
    }

    internal static unsafe bool EqualStrings(std.wstring* _Left, std.wstring* _Right)
    {
        uint len = *(uint*)((byte*)_Left + 16);
        return len == *(uint*)((byte*)_Right + 16) && memcmp(StringData(_Left), StringData(_Right), len * 2) == 0;
    }

    internal static unsafe bool EqualStrings(std.wstring* _Left, char* _Right)
    {
        uint len = *(uint*)((byte*)_Left + 16);
        return len == wcslen(_Right) && memcmp(StringData(_Left), _Right, len * 2) == 0;
    }

    /// <summary>
    /// Orders two wide strings unit by unit, then by length: negative when _Left sorts first.
    /// </summary>
    internal static unsafe int Compare(std.wstring* _Left, std.wstring* _Right)
    {
        uint len = *(uint*)((byte*)_Left + 16);
        uint len2 = *(uint*)((byte*)_Right + 16);
        char* left = StringData(_Left);
        char* right = StringData(_Right);
        for (uint i = 0; i < len && i < len2; i++)
        {
            if (left[i] != right[i])
            {
                return left[i] < right[i] ? -1 : 1;
            }
        }
        return len < len2 ? -1 : (len > len2 ? 1 : 0);
    }

    /// <summary>
    /// Builds the string in ret from len units of src: inline up to 7 units, else in a heap buffer
    /// of capacity len | 7.
    /// </summary>
    internal static unsafe std.wstring* Construct(std.wstring* ret, char* src, uint len)
    {
        uint cap = 7;
        char* dest = (char*)ret;
        if (len > 7)
        {
            cap = len | 7;
            dest = (char*)@new((cap + 1) * 2);
            *(int*)ret = (int)dest;
        }
        memmove(dest, src, len * 2);
        dest[len] = '\0';
        *(uint*)((byte*)ret + 16) = len;
        *(uint*)((byte*)ret + 20) = cap;
        return ret;
    }

    internal static unsafe int oyi(int _Al, int _Count)
    {
        return (int)@new((uint)_Count * 20);
    }

    internal static unsafe int oza(int _Al, int _Count)
    {
        return (int)@new((uint)_Count * 20);
    }

    internal static unsafe int pco(int _Al, int _Count)
    {
        return (int)@new((uint)_Count * 20);
    }

    internal static unsafe int peq(int _Al, int _Count)
    {
        return (int)@new((uint)_Count * UnshownNodeSize);
    }

    internal static unsafe std.cph* Allocate(std.cqv* _Al, uint _Count)
    {
        return (std.cph*)@new(_Count * 76);
    }

    internal static unsafe void* Allocate(std.adg* _Al, uint _Count)
    {
        return @new(_Count * UnshownNodeSize);
    }

    internal static unsafe void* Allocate(std.adc* _Al, uint _Count)
    {
        return @new(_Count * UnshownNodeSize);
    }

    internal static unsafe void* Allocate(std.aba* _Al, uint _Count)
    {
        return @new(_Count * UnshownNodeSize);
    }

    /// <summary>
    /// Frees one node of the BSTR-keyed map: the key at offset 16 first, then the node.
    /// </summary>
    internal static unsafe void FreeNode(std.bpi* _Al, std.bmi* _Ptr)
    {
        DestroyInPlace(_Al, (std.bfk*)((byte*)_Ptr + 16));
        Deallocate(_Al, _Ptr);
    }

    /// <summary>
    /// Frees one node whose value is a GUID and a set: the set at offset 16 of the value is
    /// destroyed first.
    /// </summary>
    internal static unsafe void FreeNode(std.bpk* _Al, std.bmk* _Ptr)
    {
        Destroy((std.bea*)((byte*)_Ptr + 16));
        Deallocate(_Al, _Ptr);
    }

    internal static unsafe void FreeNode(std.bps* _Al, std.bmq* _Ptr)
    {
        Destroy((std.bdz*)((byte*)_Ptr + 16));
        Deallocate(_Al, _Ptr);
    }

    /// <summary>
    /// Frees one node keyed by a wide string: its heap buffer, held only from capacity 8 on, then
    /// the node.
    /// </summary>
    internal static unsafe void FreeNode(std.bqg* _Al, std.bmw* _Ptr)
    {
        uint cap = *(uint*)((byte*)_Ptr + 36);
        if (cap >= 8)
        {
            delete((void*)*(int*)((byte*)_Ptr + 16), (cap + 1) * 2);
        }
        Deallocate(_Al, _Ptr);
    }

    internal static unsafe void FreeNode(std.brc* _Al, std.bns* _Ptr)
    {
        delete(_Ptr, UnshownNodeSize);
    }

    /// <summary>
    /// A new node for the value: its links point at the head, it is red and not nil, and the short
    /// key and the value part are copied in at offset 16.
    /// </summary>
    internal static unsafe std.bns* NewNode(std.brc* _Al, int _Head, std.bis* _Val)
    {
        byte* node = (byte*)@new(UnshownNodeSize);
        *(int*)node = _Head;
        *(int*)(node + 4) = _Head;
        *(int*)(node + 8) = _Head;
        *(node + 12) = 0;
        *(node + 13) = 0;
        *(int*)(node + 16) = *(int*)_Val;
        *(int*)(node + 20) = *(int*)((byte*)_Val + 4);
        return (std.bns*)node;
    }

    /// <summary>
    /// Empties the map: every node under the root is freed and the head links back to itself.
    /// </summary>
    internal static unsafe void Clear(std.azj* self)
    {
        int head = *(int*)self;
        EraseTree((std.bnt*)self, (std.brc*)self, (std.bns*)*(int*)((byte*)head + 4));
        *(int*)head = head;
        *(int*)((byte*)head + 4) = head;
        *(int*)((byte*)head + 8) = head;
        *(int*)((byte*)self + 4) = 0;
    }

    /// <summary>
    /// The erase loop of the trees that have none in this library: right subtrees by recursion,
    /// left links by the loop, each node freed after its left link is read.
    /// </summary>
    private static unsafe void EraseTree(int _Rootnode, uint _Size)
    {
        while (*((byte*)_Rootnode + 13) == 0)
        {
            EraseTree(*(int*)((byte*)_Rootnode + 8), _Size);
            int target = _Rootnode;
            _Rootnode = *(int*)_Rootnode;
            delete((void*)target, _Size);
        }
    }

    /// <summary>
    /// Destroys a tree whose nodes have no erase loop here: the nodes under the root, then the head.
    /// </summary>
    private static unsafe void DestroyTree(void* self, uint _Size)
    {
        int head = *(int*)self;
        EraseTree(*(int*)((byte*)head + 4), _Size);
        delete((void*)head, _Size);
    }

    internal static unsafe void DestroyTree(std.bmj* self, std.bpi* _Al)
    {
        std.bmi* head = (std.bmi*)*(int*)self;
        EraseTree(self, _Al, (std.bmi*)*(int*)((byte*)head + 4));
        Deallocate(_Al, head);
    }

    internal static unsafe void DestroyTree(std.bml* self, std.bpk* _Al)
    {
        std.bmk* head = (std.bmk*)*(int*)self;
        EraseTree(self, _Al, (std.bmk*)*(int*)((byte*)head + 4));
        Deallocate(_Al, head);
    }

    internal static unsafe void DestroyTree(std.bmn* self, std.bpq* _Al)
    {
        std.bmm* head = (std.bmm*)*(int*)self;
        EraseTree(self, _Al, (std.bmm*)*(int*)((byte*)head + 4));
        Deallocate(_Al, head);
    }

    internal static unsafe void DestroyTree(std.bmp* self, std.bpr* _Al)
    {
        std.bmo* head = (std.bmo*)*(int*)self;
        EraseTree(self, _Al, (std.bmo*)*(int*)((byte*)head + 4));
        Deallocate(_Al, head);
    }

    internal static unsafe void DestroyTree(std.bmr* self, std.bps* _Al)
    {
        std.bmq* head = (std.bmq*)*(int*)self;
        EraseTree(self, _Al, (std.bmq*)*(int*)((byte*)head + 4));
        Deallocate(_Al, head);
    }

    internal static unsafe void DestroyTree(std.bmt* self, std.bpt* _Al)
    {
        std.bms* head = (std.bms*)*(int*)self;
        EraseTree(self, _Al, (std.bms*)*(int*)((byte*)head + 4));
        Deallocate(_Al, head);
    }

    internal static unsafe void DestroyTree(std.bmv* self, std.bpx* _Al)
    {
        std.bmu* head = (std.bmu*)*(int*)self;
        EraseTree(self, _Al, (std.bmu*)*(int*)((byte*)head + 4));
        Deallocate(_Al, head);
    }

    internal static unsafe void DestroyTree(std.bmx* self, std.bqg* _Al)
    {
        std.bmw* head = (std.bmw*)*(int*)self;
        EraseTree(self, _Al, (std.bmw*)*(int*)((byte*)head + 4));
        Deallocate(_Al, head);
    }

    internal static unsafe void DestroyTree(std.bnt* self, std.brc* _Al)
    {
        std.bns* head = (std.bns*)*(int*)self;
        EraseTree(self, _Al, (std.bns*)*(int*)((byte*)head + 4));
        delete(head, UnshownNodeSize);
    }

    internal static unsafe void DestroyTree(std.bpo* self, std.bpp* _Al)
    {
        DestroyTree(self, 20);
    }

    internal static unsafe void DestroyTree(std.bmz* self, std.bqj* _Al)
    {
        DestroyTree(self, 44);
    }

    internal static unsafe void DestroyTree(std.bnj* self, std.bqs* _Al)
    {
        DestroyTree(self, 20);
    }

    internal static unsafe void DestroyTree(std.bnp* self, std.bqu* _Al)
    {
        DestroyTree(self, 20);
    }

    internal static unsafe void DestroyTree(std.bnr* self, std.bqy* _Al)
    {
        DestroyTree(self, 28);
    }

    internal static unsafe void DestroyTree(std.bnv* self, std.bre* _Al)
    {
        DestroyTree(self, UnshownNodeSize);
    }

    internal static unsafe void DestroyTree(std.bnx* self, std.brg* _Al)
    {
        DestroyTree(self, UnshownNodeSize);
    }

    internal static unsafe void DestroyTree(std.bnz* self, std.brh* _Al)
    {
        DestroyTree(self, UnshownNodeSize);
    }

    internal static unsafe void DestroyTree(std.bob* self, std.bri* _Al)
    {
        DestroyTree(self, UnshownNodeSize);
    }

    internal static unsafe void DestroyTree(std.bod* self, std.brj* _Al)
    {
        DestroyTree(self, UnshownNodeSize);
    }

    internal static unsafe void DestroyTree(std.bof* self, std.brk* _Al)
    {
        DestroyTree(self, UnshownNodeSize);
    }

    internal static unsafe void DestroyTree(std.boh* self, std.brn* _Al)
    {
        DestroyTree(self, UnshownNodeSize);
    }

    /// <summary>
    /// A copy of the held BSTR, or 0 when none is held.
    /// </summary>
    internal static unsafe int Copy(AAComBSTR* self)
    {
        char* str = (char*)*(int*)self;
        return str == null ? 0 : (int)SysAllocStringLen(str, SysStringLen(str));
    }

    /// <summary>
    /// Frees the held string and holds a copy of the new one; assigning the held string itself
    /// changes nothing.
    /// </summary>
    internal static unsafe void Assign(AAComBSTR* self, char* bstr)
    {
        if (*(int*)self != (int)bstr)
        {
            SysFreeString(*(uint*)self);
            *(int*)self = (int)SysAllocString(bstr);
        }
    }

    /// <summary>
    /// Drops one reference of a _bstr_t data block {BSTR, char copy, count}; the last one frees the
    /// BSTR, the char copy and the 12-byte block.
    /// </summary>
    internal static unsafe void Release(uint data)
    {
        if (--*(int*)((byte*)data + 8) == 0)
        {
            SysFreeString(*(uint*)data);
            delete((void*)*(int*)((byte*)data + 4), 0);
            delete((void*)data, 12);
        }
    }

    /// <summary>
    /// Scalar deleting destructor of the 36-byte element: its contents are not shown here, so only
    /// the block is freed, and only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeletingDestroy(std.cmz* self, uint flags)
    {
        if ((flags & 1) != 0)
        {
            delete(self, 36);
        }
        return self;
    }
}
