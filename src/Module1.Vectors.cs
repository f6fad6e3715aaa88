/*
 * Helpers for container internals that work on raw memory with 32-bit pointers: pointer slots are
 * read and written as ints, and members are reached by fixed byte offsets. Range guards follow one
 * protocol. Construct sets the first and second slots to the destination and stores the allocator
 * third. Destroy, where it has work, tears down the entries from the first slot to the second, and
 * Release moves the first slot up to the second so a later Destroy finds nothing. Single-node
 * holders instead hand over and zero their node slot on Release. Size helpers compare counts with
 * fixed limits and send overflow to ThrowBadArrayNewLength or ThrowLengthError.
 */
using System.Runtime.InteropServices;

namespace AlbeRo;

internal partial class Module1
{
    /// <summary>
    /// Compares only the first 32-bit slot of each operand. Two wrappers holding the same pointer
    /// are therefore unequal never, whatever bytes follow that slot.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqual(std.crw* _Left, std.crw* _Right)
    {
        return *(int*)_Left != *(int*)_Right;
    }

    /// <summary>
    /// Copies the 32-bit pointer in the first slot of _UIt into the first slot of _It. Nothing else
    /// in either object is written.
    /// </summary>
    internal static unsafe void wuf(std.cme* _It, std.crw* _UIt)
    {
        *(int*)_It = *(int*)_UIt;
    }

    /// <summary>
    /// Returns the same address as an untyped pointer and reads no data through it. The other
    /// Voidify overloads behave the same way.
    /// </summary>
    internal static unsafe void* Voidify(ow_linked_asset** _It)
    {
        return _It;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLowerBoundDuplicate(std.jp* self, std.xz* _Bound, ATL.CComBSTR* _Keyval)
    {
        // A node whose byte at offset 13 is nonzero fails at once, so the walk stops there.
        // Otherwise the node counts only when the key text is not below the node's text at offset
        // 16: VarBstrCmp returns VARCMP_LT as 0, so a nonzero result means equal or greater.
        return *((sbyte*)_Bound + 13) == 0
               && VarBstrCmp((char*)*(int*)_Keyval, (char*)*(int*)((byte*)_Bound + 16), 1024u, 0u) != 0;
    }

    /// <summary>
    /// Fills a pair: the pointer read from the slot _Val1 points at goes to offset 0, and the
    /// one-byte flag from _Val2 goes to offset 4. Then it returns self. wum, wup, wur, xcv and xcx
    /// write the same layout.
    /// </summary>
    internal static unsafe std.ahj* wuj(std.ahj* self, std.xz** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    /// <summary>
    /// Unlike the pair builders, this stores the address of value itself, not the pointer held
    /// inside it. The result therefore refers to the caller's object and is only meaningful while
    /// that object lives.
    /// </summary>
    internal static unsafe std.akd* Construct(std.akd* self, ATL.CComBSTR* value)
    {
        *(int*)self = (int)value;
        return self;
    }

    internal static unsafe std.ahj* wum(std.ahj* self, std.xz** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    /// <summary>
    /// This is the numeric form of the check above. A node with a nonzero byte at offset 13 fails.
    /// Otherwise the node counts when the key is not below the short at offset 14. For example, key
    /// 5 against node value 5 gives true, and key 4 against 5 gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLowerBoundDuplicate(std.qi* self, std.aii* _Bound, short* _Keyval)
    {
        return *((sbyte*)_Bound + 13) == 0 && !(*_Keyval < *(short*)((byte*)_Bound + 14));
    }

    internal static unsafe std.crz* wup(std.crz* self, std.aij** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.crz* wur(std.crz* self, std.aij** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static std.ays wus(std.ays _Val)
    {
        return _Val;
    }

    internal static unsafe VisualElementReferenceData_t* Forward(VisualElementReferenceData_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe invalidReferences* Forward(invalidReferences* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* Voidify(LockedReferenceData* _It)
    {
        return _It;
    }

    /// <summary>
    /// Reads the old pointer out of *_Val before storing the one from *_New_val there, so the
    /// returned value is what the slot held before the call.
    /// </summary>
    internal static unsafe std.yi* Exchange(std.yi** _Val, std.yi** _New_val)
    {
        var result = (std.yi*)*(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return result;
    }

    /// <summary>
    /// Frees _Ptr as a 24-byte block through delete. wvb does exactly the same.
    /// </summary>
    internal static unsafe void wva(std.abf* _Al, std.yi* _Ptr)
    {
        delete(_Ptr, 24);
    }

    internal static unsafe void wvb(std.abf* _Al, std.yi* _Ptr)
    {
        delete(_Ptr, 24);
    }

    internal static unsafe std.cpt* Forward(std.cpt* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* Voidify(LevelHandle* _It)
    {
        return _It;
    }

    internal static unsafe std.cdm* Forward(std.cdm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cqc* Forward(std.cqc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cph** AddressOf(std.cph** _Val)
    {
        return _Val;
    }

    internal static unsafe void* Voidify(std.cph** _It)
    {
        return _It;
    }

    internal static unsafe std.cph** Forward(std.cph** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Destroys the payload that starts 8 bytes into the node, then releases the whole node as 76
    /// bytes. The payload has to be torn down first, because once delete runs its storage is gone.
    /// </summary>
    internal static unsafe void FreeNode(std.cqv* _Al, std.cph* _Ptr)
    {
        Destroy((OwnedVisualElementData*)((byte*)_Ptr + 8));
        delete(_Ptr, 76);
    }

    /// <summary>
    /// A bare pointer slot needs no teardown, so this does nothing and leaves the node it points to
    /// alone.
    /// </summary>
    internal static unsafe void DestroyInPlace(std.cph** _Obj)
    {
    }

    internal static unsafe void* Voidify(ow_choice_group_asset** _It)
    {
        return _It;
    }

    internal static unsafe void* Voidify(ow_linkable_asset** _It)
    {
        return _It;
    }

    internal static unsafe void* Voidify(ow_setting_asset** _It)
    {
        return _It;
    }

    /// <summary>
    /// Copies the pointer held in source into the slot _Obj. The ConstructInPlace overloads for
    /// other pointer slots in this class do the same single copy.
    /// </summary>
    internal static unsafe void ConstructInPlace(std.cqn** _Obj, std.cqn** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    /// <summary>
    /// Passes flag 0, so DeletingDestroy tears the entry down but does not free its storage.
    /// Freeing is left to whoever owns the block.
    /// </summary>
    internal static unsafe void DestroyInPlace(std.cpy* allocator, std.cmz* _Ptr)
    {
        DeletingDestroy(_Ptr, 0u);
    }

    internal static unsafe void ConstructInPlace(std.cpd** _Obj, std.cpd** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void ConstructInPlace(std.cpf** _Obj, std.cpf** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void ConstructInPlace(std.xr** _Obj, std.xr** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void ConstructInPlace(std.xt** _Obj, std.xt** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void ConstructInPlace(std.xv** _Obj, std.xv** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void ConstructInPlace(std.yi** _Obj, std.yi** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void ConstructInPlace(std.adh** _Obj, std.adh** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void ConstructInPlace(std.ade** _Obj, std.ade** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    /// <summary>
    /// This is the same exchange as the yi overload, except that the new value arrives through an
    /// untyped slot.
    /// </summary>
    internal static unsafe std.aij* Exchange(std.aij** _Val, void** _New_val)
    {
        var result = (std.aij*)*(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return result;
    }

    internal static unsafe void ConstructInPlace(std.cph** _Obj, std.cph** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void DestroyInPlace(std.cqv* allocator, OwnedVisualElementData* _Ptr)
    {
        Destroy(_Ptr);
    }

    /// <summary>
    /// Converts an element count to a byte size at 64 bytes each. The limit is 67108863 because
    /// 67108863 * 64 = 4294967232, and one more element would overflow 32 bits. Any count above the
    /// limit goes to ThrowBadArrayNewLength instead.
    /// </summary>
    internal static uint SizeOf64ByteElements(uint _Count)
    {
        if (_Count > 67108863)
        {
            ThrowBadArrayNewLength();
        }

        return _Count * 64;
    }

    internal static unsafe LevelHandle* Unwrap(LevelHandle** _It)
    {
        // Dereferences the iterator: reads the 32-bit pointer in its first slot.
        return (LevelHandle*)*(int*)_It;
    }

    internal static unsafe std.cnc* Unwrap(std.cnc** _It)
    {
        return (std.cnc*)*(int*)_It;
    }

    internal static unsafe std.cpx* Forward(std.cpx* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cnc* Exchange(std.cnc** _Val, void** _New_val)
    {
        var result = (std.cnc*)*(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return result;
    }

    /// <summary>
    /// Stores the pointers read from _Val2, _Val3 and _Val4 at offsets 0, 4 and 8. The tag
    /// parameter selects this overload and is not read.
    /// </summary>
    internal static unsafe std.cqr* Construct(std.cqr* self, std._One_then_variadic_args_t tag,
        std.cpx* _Val1, std.cnc** _Val2, std.cnc** _Val3, std.cnc** _Val4)
    {
        *(int*)self = *(int*)_Val2;
        *(int*)((byte*)self + 4) = *(int*)_Val3;
        *(int*)((byte*)self + 8) = *(int*)_Val4;
        return self;
    }

    internal static unsafe std.cmz* Unwrap(std.cmz** _It)
    {
        return (std.cmz*)*(int*)_It;
    }

    internal static unsafe std.cpe* AddressOf(std.cpe* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// This is the same guard as SizeOf64ByteElements, at 52 bytes per element. 82595524 * 52 =
    /// 4294967248 still fits in 32 bits, while 82595525 * 52 = 4294967300 would not. Any larger
    /// count therefore goes to ThrowBadArrayNewLength.
    /// </summary>
    internal static uint SizeOf52ByteElements(uint _Count)
    {
        if (_Count > 82595524)
        {
            ThrowBadArrayNewLength();
        }

        return _Count * 52;
    }

    internal static unsafe std.cpg* AddressOf(std.cpg* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Moves two 32-bit slots from _Right into self and then zeroes them in _Right. Afterwards only
    /// self holds the moved values. The four TakeContents overloads that follow repeat these steps
    /// for other types.
    /// </summary>
    internal static unsafe void TakeContents(std.cqd* self, std.cqd* _Right)
    {
        int* dest = (int*)self;
        int* source = (int*)_Right;
        *dest = *source;
        dest[1] = source[1];
        *source = 0;
        source[1] = 0;
    }

    internal static unsafe void TakeContents(std.cqe* self, std.cqe* _Right)
    {
        int* dest = (int*)self;
        int* source = (int*)_Right;
        *dest = *source;
        dest[1] = source[1];
        *source = 0;
        source[1] = 0;
    }

    internal static unsafe void TakeContents(std.cqf* self, std.cqf* _Right)
    {
        int* dest = (int*)self;
        int* source = (int*)_Right;
        *dest = *source;
        dest[1] = source[1];
        *source = 0;
        source[1] = 0;
    }

    internal static unsafe void TakeContents(std.cqg* self, std.cqg* _Right)
    {
        int* dest = (int*)self;
        int* source = (int*)_Right;
        *dest = *source;
        dest[1] = source[1];
        *source = 0;
        source[1] = 0;
    }

    internal static unsafe void TakeContents(std.cqh* self, std.cqh* _Right)
    {
        int* dest = (int*)self;
        int* source = (int*)_Right;
        *dest = *source;
        dest[1] = source[1];
        *source = 0;
        source[1] = 0;
    }

    internal static unsafe ow_choice_group_asset** CopyRange(ow_choice_group_asset** _First,
        ow_choice_group_asset** _Last, ow_choice_group_asset** _Dest, std.cqw* _Al)
    {
        // Bytes between the bounds are copied with memmove, so the source and destination ranges
        // may overlap. The result points just past the last copied slot. For example, 3 pointers
        // are 12 bytes, and the result is _Dest + 12.
        var bytes = (int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, unchecked((uint)bytes));
        return (ow_choice_group_asset**)((byte*)_Dest + (bytes >> 2) * 4);
    }

    internal static unsafe ow_choice_group_asset** Unwrap(ow_choice_group_asset*** _It)
    {
        return (ow_choice_group_asset**)*(int*)_It;
    }

    internal static unsafe ow_linkable_asset** CopyRange(ow_linkable_asset** _First,
        ow_linkable_asset** _Last, ow_linkable_asset** _Dest, std.cqx* _Al)
    {
        var bytes = (int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, unchecked((uint)bytes));
        return (ow_linkable_asset**)((byte*)_Dest + (bytes >> 2) * 4);
    }

    internal static unsafe ow_linkable_asset** Unwrap(ow_linkable_asset*** _It)
    {
        return (ow_linkable_asset**)*(int*)_It;
    }

    internal static unsafe ow_linked_asset** CopyRange(ow_linked_asset** _First,
        ow_linked_asset** _Last, ow_linked_asset** _Dest, std.cql* _Al)
    {
        var bytes = (int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, unchecked((uint)bytes));
        return (ow_linked_asset**)((byte*)_Dest + (bytes >> 2) * 4);
    }

    internal static unsafe ow_linked_asset** Unwrap(ow_linked_asset*** _It)
    {
        return (ow_linked_asset**)*(int*)_It;
    }

    internal static unsafe ow_setting_asset** CopyRange(ow_setting_asset** _First,
        ow_setting_asset** _Last, ow_setting_asset** _Dest, std.cqz* _Al)
    {
        var bytes = (int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, unchecked((uint)bytes));
        return (ow_setting_asset**)((byte*)_Dest + (bytes >> 2) * 4);
    }

    internal static unsafe ow_setting_asset** Unwrap(ow_setting_asset*** _It)
    {
        return (ow_setting_asset**)*(int*)_It;
    }

    internal static unsafe std.aaw* AddressOf(std.aaw* _Val)
    {
        return _Val;
    }

    internal static unsafe LockedReferenceData* Unwrap(LockedReferenceData** _It)
    {
        return (LockedReferenceData*)*(int*)_It;
    }

    /// <summary>
    /// Returns true for any pair, so any two of these objects compare equal whatever they contain.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqual(std.acd* _Lhs, std.acd* _Rhs)
    {
        return true;
    }

    /// <summary>
    /// Swaps through a saved copy of the left pointer. When both arguments name the same slot, the
    /// value ends up unchanged.
    /// </summary>
    internal static unsafe void Swap(wizard_record** _Left, wizard_record** _Right)
    {
        wizard_record* left = (wizard_record*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)left;
    }

    internal static unsafe void Swap(std._Ref_count_base** _Left, std._Ref_count_base** _Right)
    {
        std._Ref_count_base* left = (std._Ref_count_base*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)left;
    }

    /// <summary>
    /// Always runs Destroy first; bit 0 of flags then decides whether the 68-byte block is also
    /// freed. With flags 0 the object is only torn down, and with flags 1 it is torn down and
    /// released. The same address is returned in both cases.
    /// </summary>
    internal static unsafe void* DeletingDestroy(OwnedVisualElementData* self, uint flags)
    {
        Destroy(self);
        if ((flags & 1) != 0U)
        {
            delete(self, 68);
        }

        return self;
    }

    /// <summary>
    /// Moves the first slot up to the second and returns it. A later Destroy on this guard then
    /// walks an empty range, so the entries already built stay alive.
    /// </summary>
    internal static unsafe LockedReferenceData* Release(std.ctn* self)
    {
        var result = *(int*)((byte*)self + 4);
        *(int*)self = result;
        return (LockedReferenceData*)result;
    }

    /// <summary>
    /// Destroys each 12-byte entry from the first slot up to, but not including, the second. For
    /// example, if the second slot is 36 bytes past the first, the entries at offsets 0, 12 and 24
    /// are destroyed. Equal slots destroy nothing.
    /// </summary>
    internal static unsafe void Destroy(std.ctn* self)
    {
        var end = (LockedReferenceData*)*(int*)((byte*)self + 4);
        var current = (LockedReferenceData*)*(int*)self;
        if (current != end)
        {
            do
            {
                Destroy(current);
                current = (LockedReferenceData*)((byte*)current + 12);
            } while (current != end);
        }
    }

    /// <summary>
    /// Starts the guard with an empty range: both the first and second slots point at _Dest, and
    /// the allocator goes in the third slot.
    /// </summary>
    internal static unsafe std.ctn* Construct(std.ctn* self, LockedReferenceData* _Dest, std.adi* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    internal static unsafe ow_setting_asset** Release(std.cto* self)
    {
        var result = *(int*)((byte*)self + 4);
        *(int*)self = result;
        return (ow_setting_asset**)result;
    }

    /// <summary>
    /// There is nothing to destroy in a range of bare pointers. The Destroy overloads for ctp, ctq,
    /// ctr and ctu are empty as well.
    /// </summary>
    internal static unsafe void Destroy(std.cto* self)
    {
    }

    internal static unsafe std.cto* Construct(std.cto* self, ow_setting_asset** _Dest, std.cqz* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    internal static unsafe ow_linked_asset** Release(std.ctp* self)
    {
        var result = *(int*)((byte*)self + 4);
        *(int*)self = result;
        return (ow_linked_asset**)result;
    }

    internal static unsafe void Destroy(std.ctp* self)
    {
    }

    internal static unsafe std.ctp* Construct(std.ctp* self, ow_linked_asset** _Dest, std.cql* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    internal static unsafe ow_linkable_asset** Release(std.ctq* self)
    {
        var result = *(int*)((byte*)self + 4);
        *(int*)self = result;
        return (ow_linkable_asset**)result;
    }

    internal static unsafe void Destroy(std.ctq* self)
    {
    }

    internal static unsafe std.ctq* Construct(std.ctq* self, ow_linkable_asset** _Dest, std.cqx* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    internal static unsafe ow_choice_group_asset** Release(std.ctr* self)
    {
        var result = *(int*)((byte*)self + 4);
        *(int*)self = result;
        return (ow_choice_group_asset**)result;
    }

    internal static unsafe void Destroy(std.ctr* self)
    {
    }

    internal static unsafe std.ctr* Construct(std.ctr* self, ow_choice_group_asset** _Dest, std.cqw* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    /// <summary>
    /// As with the 12-byte guard, releasing keeps the 36-byte entries built so far. Destroy only
    /// walks from the first slot to the second, and after this call those slots are equal.
    /// </summary>
    internal static unsafe std.cmz* Release(std.cts* self)
    {
        var result = *(int*)((byte*)self + 4);
        *(int*)self = result;
        return (std.cmz*)result;
    }

    /// <summary>
    /// The same cleanup as above for 36-byte entries. Each entry is destroyed with DeletingDestroy and flag 0,
    /// so its storage is not freed here.
    /// </summary>
    internal static unsafe void Destroy(std.cts* self)
    {
        var end = (std.cmz*)*(int*)((byte*)self + 4);
        var current = (std.cmz*)*(int*)self;
        if (current != end)
        {
            do
            {
                DeletingDestroy(current, 0u);
                current = (std.cmz*)((byte*)current + 36);
            } while (current != end);
        }
    }

    internal static unsafe std.cts* Construct(std.cts* self, std.cmz* _Dest, std.cpy* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    internal static unsafe std.cnc* Release(std.ctt* self)
    {
        var result = *(int*)((byte*)self + 4);
        *(int*)self = result;
        return (std.cnc*)result;
    }

    internal static unsafe std.ctt* Construct(std.ctt* self, std.cnc* _Dest, std.cpx* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    internal static unsafe LevelHandle* Release(std.ctu* self)
    {
        var result = *(int*)((byte*)self + 4);
        *(int*)self = result;
        return (LevelHandle*)result;
    }

    internal static unsafe void Destroy(std.ctu* self)
    {
    }

    internal static unsafe std.ctu* Construct(std.ctu* self, LevelHandle* _Dest, std.cqq* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    /// <summary>
    /// Hands over the node held at offset 4 and zeroes that slot. Destroy on the same holder then
    /// sees null and frees nothing.
    /// </summary>
    internal static unsafe std.cqn* Release(std.ctw* self)
    {
        var result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.cqn*)result;
    }

    internal static unsafe std.cnk* AddressOf(std.cnk* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards to the ctz cleanup, which frees the 16-byte node unless Release has already taken
    /// it.
    /// </summary>
    internal static unsafe void Destroy(std.cty* self)
    {
        Destroy((std.ctz*)self);
    }

    /// <summary>
    /// Works like the ctw Release. Here the matching Destroy would free 16 bytes, so releasing is
    /// what keeps the node alive after the holder goes away.
    /// </summary>
    internal static unsafe std.aii* Release(std.ctz* self)
    {
        var result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.aii*)result;
    }

    internal static unsafe short* wyu(short* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Clears the node slot, then allocates one element from the allocator stored at offset 0. If
    /// the allocation throws, the slot stays null. The Allocate overloads for ctg, cth and cso
    /// follow the same sequence.
    /// </summary>
    internal static unsafe void Allocate(std.ctf* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = (int)Allocate((std.adg*)*(int*)self, 1u);
    }

    /// <summary>
    /// Stores the allocator and records that no node is held yet. Allocate has to run afterwards to
    /// fill the second slot.
    /// </summary>
    internal static unsafe std.ctf* Construct(std.ctf* self, std.adg* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void Allocate(std.ctg* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = (int)Allocate((std.adc*)*(int*)self, 1u);
    }

    internal static unsafe std.ctg* Construct(std.ctg* self, std.adc* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// The wrapper's first slot is the pointer itself, so the wrapper's own address serves as the
    /// address of that pointer. wzd and wzh rely on the same layout.
    /// </summary>
    internal static unsafe ow_linkable_asset*** wzb(std.crw* self)
    {
        return (ow_linkable_asset***)self;
    }

    internal static unsafe std.crw* Construct(std.crw* self, ow_linkable_asset** _Right)
    {
        *(int*)self = (int)_Right;
        return self;
    }

    internal static unsafe ow_choice_group_asset*** wzd(std.crv* self)
    {
        return (ow_choice_group_asset***)self;
    }

    internal static unsafe std.crv* Construct(std.crv* self, ow_choice_group_asset** _Right)
    {
        *(int*)self = (int)_Right;
        return self;
    }

    internal static unsafe void Allocate(std.cth* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = (int)Allocate((std.cqv*)*(int*)self, 1u);
    }

    internal static unsafe std.cth* Construct(std.cth* self, std.cqv* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe ow_linked_asset*** wzh(std.crf* self)
    {
        return (ow_linked_asset***)self;
    }

    internal static unsafe std.crf* Construct(std.crf* self, ow_linked_asset** _Right)
    {
        *(int*)self = (int)_Right;
        return self;
    }

    /// <summary>
    /// Starts both 32-bit slots at zero. The xs, xu, xw, yj, cpe and cpg constructors do the same.
    /// The constructors for cps, cqa, cqb, aam, aap, aar, aas and abf leave their objects
    /// untouched.
    /// </summary>
    internal static unsafe std.cpr* Construct(std.cpr* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void ThrowIfFull(std.cnm* self)
    {
        // Fails through ThrowLengthError when the count at offset 4 already equals the maximum size, 67108863,
        // before an insert can push it past that.
        if (67108863 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    internal static unsafe std.cps* Construct(std.cps* self)
    {
        return self;
    }

    /// <summary>
    /// Orders first by the signed int at offset 0, then, when those are equal, by the unsigned
    /// value at offset 8. For example, (4, 9) before (5, 0) is true, and (5, 3) before (5, 7) is
    /// true. Equal pairs give false, as a strict ordering requires.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Less(std.cly* self, LevelHandle* _Left, LevelHandle* _Right)
    {
        var left = *(int*)_Left;
        var right = *(int*)_Right;
        return left < right
               || (left == right && (uint)*(int*)((byte*)_Left + 8) < (uint)*(int*)((byte*)_Right + 8));
    }

    /// <summary>
    /// Stores the three pointers in the order first, last, end at offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe std.crr* Construct(std.crr* self, std.cnc* _First, std.cnc* _Last, std.cnc* _End)
    {
        *(int*)self = (int)_First;
        *(int*)((byte*)self + 4) = (int)_Last;
        *(int*)((byte*)self + 8) = (int)_End;
        return self;
    }

    /// <summary>
    /// Repositions the iterator by storing the raw pointer in its first slot. The clc, clg and cky
    /// overloads do the same.
    /// </summary>
    internal static unsafe void Seek(std.coc* self, std.cmz* _It)
    {
        *(int*)self = (int)_It;
    }

    /// <summary>
    /// Moves all three slots out of _Right, zeroing each one right after reading it. Every value is
    /// read before self is written, so moving an object into itself gives back its original three
    /// values.
    /// </summary>
    internal static unsafe std.cod* Construct(std.cod* self, std.cod* _Right)
    {
        var end = *(int*)((byte*)_Right + 8);
        *(int*)((byte*)_Right + 8) = 0;
        var last = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)_Right + 4) = 0;
        var first = *(int*)_Right;
        *(int*)_Right = 0;
        *(int*)self = first;
        *(int*)((byte*)self + 4) = last;
        *(int*)((byte*)self + 8) = end;
        return self;
    }

    internal static unsafe std.cpe* Construct(std.cpe* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.cdm* wzs(std.coh* self)
    {
        return (std.cdm*)self;
    }

    internal static unsafe std.cqa* Construct(std.cqa* self)
    {
        return self;
    }

    internal static unsafe std.cpg* Construct(std.cpg* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// VarBstrCmp returns 0 only when the left string sorts before the right, so this is a strict
    /// less-than. IsLowerBoundDuplicate passes the same 1024 and 0 arguments, so the ordering and
    /// the bound check compare strings alike.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Less(std.cqc* self, AAComBSTR* _Left, AAComBSTR* _Right)
    {
        return VarBstrCmp((char*)*(int*)_Left, (char*)*(int*)_Right, 1024u, 0u) == 0;
    }

    /// <summary>
    /// The comparator sits at the start of the object, so casting self is enough to reach it. The
    /// cse overload and the GetAllocator overloads rely on the same layout.
    /// </summary>
    internal static unsafe std.cqc* GetComparator(std.cok* self)
    {
        return (std.cqc*)self;
    }

    internal static unsafe std.cqb* Construct(std.cqb* self)
    {
        return self;
    }

    internal static unsafe void Seek(std.clc* self, ow_linkable_asset** _It)
    {
        *(int*)self = (int)_It;
    }

    internal static unsafe void Seek(std.clg* self, ow_linked_asset** _It)
    {
        *(int*)self = (int)_It;
    }

    internal static unsafe void Seek(std.cky* self, ow_setting_asset** _It)
    {
        *(int*)self = (int)_It;
    }

    internal static unsafe std.xs* Construct(std.xs* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.aam* Construct(std.aam* self)
    {
        return self;
    }

    internal static unsafe std.xu* Construct(std.xu* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.aap* Construct(std.aap* self)
    {
        return self;
    }

    internal static unsafe std.xw* Construct(std.xw* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.aar* Construct(std.aar* self)
    {
        return self;
    }

    internal static unsafe std.aas* Construct(std.aas* self)
    {
        return self;
    }

    internal static unsafe std.aay* xal(std.qi* self)
    {
        return (std.aay*)self;
    }

    internal static unsafe void ThrowIfFull(std.qi* self)
    {
        // The limit for this tree is 268435455. An insert at that count is refused through ThrowLengthError.
        if (268435455 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    internal static unsafe short* xan(short* _Val)
    {
        return _Val;
    }

    internal static unsafe std.yj* Construct(std.yj* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.abf* Construct(std.abf* self)
    {
        return self;
    }

    internal static unsafe void Destroy(std.cuf* self)
    {
        Destroy((std.ctw*)self);
    }

    internal static unsafe void Destroy(std.cug* self)
    {
        Destroy((std.ctz*)self);
    }

    /// <summary>
    /// Frees the node in the slot at offset 4 as a 64-byte block. It skips null, so a holder that
    /// has been released frees nothing.
    /// </summary>
    internal static unsafe void Destroy(std.ctw* self)
    {
        var node = (uint)(*(int*)((byte*)self + 4));
        if (node != 0)
        {
            delete((void*)node, 64);
        }
    }

    /// <summary>
    /// This is the 16-byte counterpart. The cty and cug Destroy overloads reach it through a cast.
    /// </summary>
    internal static unsafe void Destroy(std.ctz* self)
    {
        var node = (uint)(*(int*)((byte*)self + 4));
        if (node != 0)
        {
            delete((void*)node, 16);
        }
    }

    internal static unsafe void Allocate(std.cso* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = (int)Allocate((std.aba*)*(int*)self, 1u);
    }

    internal static unsafe std.cso* Construct(std.cso* self, std.aba* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// This is the same 67108863 that ThrowIfFull compares against as a literal. Changing one
    /// without the other would let the check and the reported maximum disagree.
    /// </summary>
    internal static unsafe uint MaxSize(std.cnm* self)
    {
        return 67108863;
    }

    internal static unsafe std.cdm* xbb(std.csd* self)
    {
        return (std.cdm*)self;
    }

    internal static unsafe std.cqc* GetComparator(std.cse* self)
    {
        return (std.cqc*)self;
    }

    internal static unsafe std.aay* xbd(std.ahz* self)
    {
        return (std.aay*)self;
    }

    /// <summary>
    /// This matches the literal 268435455 in the ThrowIfFull overload for the same type, and
    /// MaxSize for its allocator returns the same value.
    /// </summary>
    internal static unsafe uint MaxSize(std.qi* self)
    {
        return 268435455;
    }

    internal static unsafe std.cps* GetAllocator(std.cnm* self)
    {
        return (std.cps*)self;
    }

    internal static unsafe uint MaxSize(std.cps* allocator)
    {
        return 67108863;
    }

    internal static unsafe std.aax* GetAllocator(std.qi* self)
    {
        return (std.aax*)self;
    }

    internal static unsafe uint MaxSize(std.aax* allocator)
    {
        return 268435455;
    }

    internal static unsafe std.cps* GetAllocator(std.cqp* self)
    {
        return (std.cps*)self;
    }

    internal static unsafe std.aax* GetAllocator(std.ada* self)
    {
        return (std.aax*)self;
    }

    /// <summary>
    /// Unlike the Seek overloads that take a raw pointer, this one copies the pointer out of the
    /// first slot of the wrapper _It. The cmb overload and xbn do the same.
    /// </summary>
    internal static unsafe void Seek(std.cla* self, std.crf* _It)
    {
        *(int*)self = *(int*)_It;
    }

    internal static unsafe void Seek(std.cmb* self, std.crv* _It)
    {
        *(int*)self = *(int*)_It;
    }

    internal static unsafe void xbn(std.cme* self, std.crw* _It)
    {
        *(int*)self = *(int*)_It;
    }

    /// <summary>
    /// Moves a different source type into self: both 32-bit slots are copied and then cleared in
    /// _Right. The four overloads that follow accept the other source types with identical steps.
    /// </summary>
    internal static unsafe void TakeContents(std.coq* self, std.cqh* _Right)
    {
        int* first = (int*)self;
        int* second = (int*)self + 1;
        int* sourceFirst = (int*)_Right;
        int* sourceSecond = (int*)_Right + 1;
        *first = *sourceFirst;
        *second = *sourceSecond;
        *sourceFirst = 0;
        *sourceSecond = 0;
    }

    internal static unsafe void TakeContents(std.coq* self, std.cqg* _Right)
    {
        int* first = (int*)self;
        int* second = (int*)self + 1;
        int* sourceFirst = (int*)_Right;
        int* sourceSecond = (int*)_Right + 1;
        *first = *sourceFirst;
        *second = *sourceSecond;
        *sourceFirst = 0;
        *sourceSecond = 0;
    }

    internal static unsafe void TakeContents(std.coq* self, std.cqf* _Right)
    {
        int* first = (int*)self;
        int* second = (int*)self + 1;
        int* sourceFirst = (int*)_Right;
        int* sourceSecond = (int*)_Right + 1;
        *first = *sourceFirst;
        *second = *sourceSecond;
        *sourceFirst = 0;
        *sourceSecond = 0;
    }

    internal static unsafe void TakeContents(std.coq* self, std.cqe* _Right)
    {
        int* first = (int*)self;
        int* second = (int*)self + 1;
        int* sourceFirst = (int*)_Right;
        int* sourceSecond = (int*)_Right + 1;
        *first = *sourceFirst;
        *second = *sourceSecond;
        *sourceFirst = 0;
        *sourceSecond = 0;
    }

    internal static unsafe void TakeContents(std.coq* self, std.cqd* _Right)
    {
        int* first = (int*)self;
        int* second = (int*)self + 1;
        int* sourceFirst = (int*)_Right;
        int* sourceSecond = (int*)_Right + 1;
        *first = *sourceFirst;
        *second = *sourceSecond;
        *sourceFirst = 0;
        *sourceSecond = 0;
    }

    internal static unsafe std.wstring* Find(std.wstring* _First, std.wstring* _Last, std.wstring* _Val, std.jq tag)
    {
        // A linear search over 24-byte elements. It returns _Last when EqualStrings finds no match, and
        // also when the range is empty.
        while (_First != _Last && !EqualStrings(_First, _Val))
        {
            _First = (std.wstring*)((byte*)_First + 24);
        }
        return _First;
    }

    internal static unsafe std.wstring** Forward(std.wstring** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ow_setting_asset*** Forward(ow_setting_asset*** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.crf* Forward(std.crf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ow_linkable_asset*** Forward(ow_linkable_asset*** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ow_linked_asset*** Forward(ow_linked_asset*** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Dereferences _Val once to get the string pointer, then searches the same way as the overload
    /// above. It uses the same 24-byte stride and returns _Last when nothing matches.
    /// </summary>
    internal static unsafe std.wstring* Find(std.wstring* _First, std.wstring* _Last, char** _Val, std.jq tag)
    {
        while (_First != _Last && !EqualStrings(_First, (char*)*(int*)_Val))
        {
            _First = (std.wstring*)((byte*)_First + 24);
        }
        return _First;
    }

    /// <summary>
    /// Reads the buffer pointer out of its slot and builds the record in place on _Obj with it. The
    /// four overloads after this one do the same for other record types.
    /// </summary>
    internal static unsafe void ConstructInPlace(wizard_choice_group_record* _Obj, wizard_data_buffer** buffer)
    {
        Construct(_Obj, (wizard_data_buffer*)*(int*)buffer);
    }

    internal static unsafe void ConstructInPlace(wizard_choice_record* _Obj, wizard_data_buffer** buffer)
    {
        Construct(_Obj, (wizard_data_buffer*)*(int*)buffer);
    }

    internal static unsafe void ConstructInPlace(wizard_option_record* _Obj, wizard_data_buffer** buffer)
    {
        Construct(_Obj, (wizard_data_buffer*)*(int*)buffer);
    }

    internal static unsafe void ConstructInPlace(wizard_link_record* _Obj, wizard_data_buffer** buffer)
    {
        Construct(_Obj, (wizard_data_buffer*)*(int*)buffer);
    }

    internal static unsafe void ConstructInPlace(wizard_setting_record* _Obj, wizard_data_buffer** buffer)
    {
        Construct(_Obj, (wizard_data_buffer*)*(int*)buffer);
    }

    /// <summary>
    /// Copies the pointer held in _UIt into _It, which moves the character iterator to the same
    /// position.
    /// </summary>
    internal static unsafe void Seek(char** _It, char** _UIt)
    {
        *(int*)_It = *(int*)_UIt;
    }

    internal static unsafe std.cmz** Forward(std.cmz** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Uses the same pointer-and-flag layout as the pair builders near the top, here with an aii
    /// pointer at offset 0. xcx is identical.
    /// </summary>
    internal static unsafe std.cti* xcv(std.cti* self, std.aii** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.cti* xcx(std.cti* self, std.aii** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    /// <summary>
    /// Returns its argument unchanged, as each Forward overload in this class does.
    /// </summary>
    internal static unsafe std.cno* Forward(std.cno* _Arg)
    {
        return _Arg;
    }
}
