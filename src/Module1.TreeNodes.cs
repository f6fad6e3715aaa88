/*
 * Unsafe helpers that treat native objects as raw memory made of 4-byte fields, read and written
 * by byte offset. Owner objects keep a buffer pointer at offset 4. Release hands that pointer to
 * the caller and zeroes the field, and Destroy deletes a non-zero buffer with a fixed byte size,
 * so calling Release first stops Destroy from freeing a buffer that has been handed over.
 * Containers keep a count at offset 4, which ThrowIfFull checks against the constant that MaxSize
 * returns, and GetAllocator reuses a container's own address as its allocator. Pair builders,
 * Forward, Voidify and ConstructInPlace copy pointers and flags without taking ownership, and
 * EraseTree frees a linked node structure by recursing through one link and looping along another.
 */
using System.Runtime.InteropServices;

namespace AlbeRo;

internal partial class Module1
{
    /// <summary>
    /// Hands over the 40-byte buffer that Destroy(std.cfo*) would otherwise delete. The 32-bit
    /// value at offset 4 is returned as a node pointer and the field is set to zero, so a later
    /// Destroy on this object sees zero and frees nothing. The caller then owns the buffer. If the
    /// field is already zero, the result is null and nothing changes.
    /// </summary>
    internal static unsafe std.bmq* Release(std.cfo* self)
    {
        // The value must be read before the field is cleared; in the other order the method would
        // always return null and the buffer would be lost.
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.bmq*)result;
    }

    /// <summary>
    /// The key is the first field of the value, so the value's own address is also the key's
    /// address. Nothing is copied, and the returned pointer is valid only as long as the value
    /// itself.
    /// </summary>
    internal static unsafe uint* KeyOf(std.bdz* _Val)
    {
        return (uint*)_Val;
    }

    /// <summary>
    /// The object is read with the std.cfr layout, buffer pointer at offset 4, so this frees a
    /// 32-byte buffer through Destroy(std.cfr*).
    /// </summary>
    internal static unsafe void Destroy(std.cfq* self)
    {
        Destroy((std.cfr*)self);
    }

    /// <summary>
    /// Same hand-over as Release(std.cfo*): returns the pointer at offset 4 and leaves zero behind, so
    /// the source no longer releases it.
    /// </summary>
    internal static unsafe std.bms* Release(std.cfr* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.bms*)result;
    }

    /// <summary>
    /// Same pattern as KeyOf(std.bdz*): the uint key sits at offset 0 of the value.
    /// </summary>
    internal static unsafe uint* KeyOf(std.buy* _Val)
    {
        return (uint*)_Val;
    }

    /// <summary>
    /// Forwards to Destroy(std.cfu*), which frees a 28-byte buffer; Release(std.cfu*) can take that
    /// buffer out first.
    /// </summary>
    internal static unsafe void Destroy(std.cft* self)
    {
        Destroy((std.cfu*)self);
    }

    /// <summary>
    /// Pairs with Destroy(std.cfu*): after this call offset 4 holds zero, so that Destroy skips its
    /// 28-byte delete.
    /// </summary>
    internal static unsafe std.bnq* Release(std.cfu* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.bnq*)result;
    }

    /// <summary>
    /// The key here is a whole prim_attr_key struct at the start of the value, not a single int,
    /// and its address is returned.
    /// </summary>
    internal static unsafe prim_attr_key* KeyOf(std.bus* _Val)
    {
        return (prim_attr_key*)_Val;
    }

    /// <summary>
    /// Pairs with Destroy(std.cfx*), which frees a 44-byte buffer. Taking the pointer here leaves
    /// zero behind, so that Destroy frees nothing.
    /// </summary>
    internal static unsafe std.bmy* Release(std.cfx* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.bmy*)result;
    }

    internal static unsafe int* KeyOf(std.bun* _Val)
    {
        return (int*)_Val;
    }

    /// <summary>
    /// Forwards to Destroy(std.cga*), a 24-byte delete; Release(std.cga*) is the matching
    /// hand-over.
    /// </summary>
    internal static unsafe void Destroy(std.cfz* self)
    {
        Destroy((std.cga*)self);
    }

    /// <summary>
    /// Hand-over counterpart of Destroy(std.cga*) and of the wrappers Destroy(std.cfz*) and
    /// Destroy(std.cgs*), which both reach it.
    /// </summary>
    internal static unsafe std.ys* Release(std.cga* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.ys*)result;
    }

    internal static unsafe void Destroy(std.cgb* self)
    {
        Destroy((std.cgc*)self);
    }

    /// <summary>
    /// Hand-over counterpart of Destroy(std.cgc*), which Destroy(std.cgb*) and Destroy(std.cgt*)
    /// reach.
    /// </summary>
    internal static unsafe std.yk* Release(std.cgc* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.yk*)result;
    }

    internal static unsafe int* KeyOf(std.bug* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe void Destroy(std.cge* self)
    {
        Destroy((std.cgf*)self);
    }

    /// <summary>
    /// Hand-over counterpart of Destroy(std.cgf*), which Destroy(std.cge*) and Destroy(std.cgu*)
    /// reach.
    /// </summary>
    internal static unsafe std.ym* Release(std.cgf* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.ym*)result;
    }

    internal static unsafe int* KeyOf(std.bub* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe void Destroy(std.cgh* self)
    {
        Destroy((std.cgi*)self);
    }

    /// <summary>
    /// Hand-over counterpart of Destroy(std.cgi*), which Destroy(std.cgh*) and Destroy(std.cgv*)
    /// reach.
    /// </summary>
    internal static unsafe std.yq* Release(std.cgi* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.yq*)result;
    }

    internal static unsafe int* KeyOf(std.btz* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe void Destroy(std.amg* self)
    {
        Destroy((std.amh*)self);
    }

    /// <summary>
    /// Hand-over counterpart of Destroy(std.amh*), which Destroy(std.amg*) and Destroy(std.amp*)
    /// reach.
    /// </summary>
    internal static unsafe std.ye* Release(std.amh* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.ye*)result;
    }

    internal static unsafe uint* KeyOf(std.aha* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe void Destroy(std.amj* self)
    {
        Destroy((std.amk*)self);
    }

    /// <summary>
    /// Hand-over counterpart of Destroy(std.amk*), which Destroy(std.amj*) and Destroy(std.amq*)
    /// reach.
    /// </summary>
    internal static unsafe std.yo* Release(std.amk* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.yo*)result;
    }

    internal static unsafe int* KeyOf(std.agy* _Val)
    {
        return (int*)_Val;
    }

    /// <summary>
    /// The first field is read as an address, and 8 is added as a plain integer, so the result is 8
    /// bytes past that address, not 8 ints. For example, a first field of 0x1000 gives 0x1008.
    /// Nothing is read at the resulting address; the caller reads or writes through it.
    /// </summary>
    internal static unsafe int* Dereference(std.aza* self)
    {
        return (int*)(*(int*)self + 8);
    }

    internal static unsafe void ThrowIfFull(std.bfz* self)
    {
        // The count at offset 4 is compared with the same limit that MaxSize returns for this type. If
        // it has reached that limit, ThrowLengthError is called before anything is added. For example, a count
        // of 107374182 calls ThrowLengthError and 107374181 does not.
        if (107374182 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    internal static unsafe void ThrowIfFull(std.bgg* self)
    {
        // Same limit check, using the value that MaxSize returns.
        if (119304647 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    internal static unsafe void ThrowIfFull(std.bgj* self)
    {
        // Same limit check, using the value that MaxSize returns.
        if (97612893 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    /// <summary>
    /// Uses the same limit as ThrowIfFull(std.bfz*). MaxSize(std.bgk*) and MaxSize(std.bps*) return
    /// that same value, so all of them must change together.
    /// </summary>
    internal static unsafe void ThrowIfFull(std.bgk* self)
    {
        // Same limit check, using the value that MaxSize returns.
        if (107374182 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    internal static unsafe void ThrowIfFull(std.bgl* self)
    {
        // Same limit check, using the value that MaxSize returns.
        if (134217727 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    internal static unsafe void ThrowIfFull(std.bij* self)
    {
        // Same limit check, using the value that MaxSize returns.
        if (97612893 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    /// <summary>
    /// Orders subscriptions by pointer value, not by their contents. Two distinct objects are
    /// always distinct keys, even when their data is identical. The order follows memory addresses,
    /// so it can differ from run to run. The self parameter is not used.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Less(std.bqv* self, IConfigurationAttributeSubscription** _Left, IConfigurationAttributeSubscription** _Right)
    {
        // Each argument points to a slot that holds a 32-bit object pointer; the slot is read to
        // get the pointer that is compared.
        IConfigurationAttributeSubscription* left = (IConfigurationAttributeSubscription*)*(int*)_Left;
        IConfigurationAttributeSubscription* right = (IConfigurationAttributeSubscription*)*(int*)_Right;
        return left < right;
    }

    /// <summary>
    /// Returns the slot's own address unchanged; nothing is dereferenced.
    /// </summary>
    internal static unsafe IConfigurationAttributeSubscription** AddressOf(IConfigurationAttributeSubscription** _Val)
    {
        return _Val;
    }

    internal static unsafe void ThrowIfFull(std.blo* self)
    {
        // Same limit check, using the value that MaxSize returns.
        if (153391689 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    /// <summary>
    /// Both 4-byte fields start at zero, so an owner or count check run right after construction
    /// finds nothing stored.
    /// </summary>
    internal static unsafe std.aai* Construct(std.aai* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Writes nothing, so every field keeps whatever bytes were already in memory.
    /// </summary>
    internal static unsafe std.aaj* Construct(std.aaj* self)
    {
        return self;
    }

    internal static unsafe void ThrowIfFull(std.qu* self)
    {
        // Same limit check, using the value that MaxSize returns. This ThrowIfFull and the five that
        // follow all share this limit.
        if (178956970 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    internal static unsafe void ThrowIfFull(std.re* self)
    {
        if (178956970 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    internal static unsafe void ThrowIfFull(std.rh* self)
    {
        if (178956970 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    internal static unsafe void ThrowIfFull(std.rk* self)
    {
        if (178956970 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    internal static unsafe void ThrowIfFull(std.ro* self)
    {
        if (178956970 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    internal static unsafe void ThrowIfFull(std.sd* self)
    {
        if (178956970 == *(int*)((byte*)self + 4))
        {
            ThrowLengthError();
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqual(std.abx* self, std.abx* _Right)
    {
        // Compares only the first field, so two objects whose first fields match count as equal
        // whatever follows. IsEqual is the exact negation.
        int left = *(int*)self;
        int right = *(int*)_Right;
        return left != right;
    }

    /// <summary>
    /// This Destroy and the twelve that follow each reinterpret the object as a type whose buffer
    /// pointer is at offset 4, then forward to that type's Destroy. The delete size therefore comes
    /// from the target type.
    /// </summary>
    internal static unsafe void Destroy(std.cgl* self)
    {
        Destroy((std.cff*)self);
    }

    internal static unsafe void Destroy(std.cgm* self)
    {
        Destroy((std.cfi*)self);
    }

    internal static unsafe void Destroy(std.cgn* self)
    {
        Destroy((std.cfl*)self);
    }

    /// <summary>
    /// Goes through Destroy(std.cfo*), so a buffer already taken by Release(std.cfo*) is not freed
    /// here.
    /// </summary>
    internal static unsafe void Destroy(std.cgo* self)
    {
        Destroy((std.cfo*)self);
    }

    internal static unsafe void Destroy(std.cgp* self)
    {
        Destroy((std.cfr*)self);
    }

    internal static unsafe void Destroy(std.cgq* self)
    {
        Destroy((std.cfu*)self);
    }

    internal static unsafe void Destroy(std.cgr* self)
    {
        Destroy((std.cfx*)self);
    }

    internal static unsafe void Destroy(std.cgs* self)
    {
        Destroy((std.cga*)self);
    }

    internal static unsafe void Destroy(std.cgt* self)
    {
        Destroy((std.cgc*)self);
    }

    internal static unsafe void Destroy(std.cgu* self)
    {
        Destroy((std.cgf*)self);
    }

    internal static unsafe void Destroy(std.cgv* self)
    {
        Destroy((std.cgi*)self);
    }

    internal static unsafe void Destroy(std.amp* self)
    {
        Destroy((std.amh*)self);
    }

    internal static unsafe void Destroy(std.amq* self)
    {
        Destroy((std.amk*)self);
    }

    internal static unsafe void Destroy(std.cff* self)
    {
        // The field at offset 4 holds a buffer pointer. Zero means
        // nothing is owned, so the delete is skipped. The size passed to delete must match the
        // size the buffer was allocated with.
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        if (buffer != 0)
        {
            delete((void*)buffer, 36);
        }
    }

    internal static unsafe void Destroy(std.cfi* self)
    {
        // Same release rule as Destroy(std.cff*), with a buffer size of 44.
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        if (buffer != 0)
        {
            delete((void*)buffer, 44);
        }
    }

    /// <summary>
    /// Same release rule as Destroy(std.cff*), with a buffer size of 40.
    /// </summary>
    internal static unsafe void Destroy(std.cfl* self)
    {
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        if (buffer != 0)
        {
            delete((void*)buffer, 40);
        }
    }

    /// <summary>
    /// Frees only what Release(std.cfo*) has not taken. After that Release, offset 4 holds zero and
    /// the branch below is skipped.
    /// </summary>
    internal static unsafe void Destroy(std.cfo* self)
    {
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        if (buffer != 0)
        {
            delete((void*)buffer, 40);
        }
    }

    internal static unsafe void Destroy(std.cfr* self)
    {
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        // Same release rule as Destroy(std.cff*), with a buffer size of 32.
        if (buffer != 0)
        {
            delete((void*)buffer, 32);
        }
    }

    internal static unsafe void Destroy(std.cfu* self)
    {
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        // Same release rule as Destroy(std.cff*), with a buffer size of 28.
        if (buffer != 0)
        {
            delete((void*)buffer, 28);
        }
    }

    /// <summary>
    /// Same release rule, with a buffer size of 44; Release(std.cfx*) empties the field first when
    /// the buffer has been handed over.
    /// </summary>
    internal static unsafe void Destroy(std.cfx* self)
    {
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        if (buffer != 0)
        {
            delete((void*)buffer, 44);
        }
    }

    internal static unsafe void Destroy(std.cga* self)
    {
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        // Same release rule as Destroy(std.cff*), with a buffer size of 24. This Destroy and the five that follow
        // all free 24-byte buffers.
        if (buffer != 0)
        {
            delete((void*)buffer, 24);
        }
    }

    internal static unsafe void Destroy(std.cgc* self)
    {
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        if (buffer != 0)
        {
            delete((void*)buffer, 24);
        }
    }

    internal static unsafe void Destroy(std.cgf* self)
    {
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        if (buffer != 0)
        {
            delete((void*)buffer, 24);
        }
    }

    internal static unsafe void Destroy(std.cgi* self)
    {
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        if (buffer != 0)
        {
            delete((void*)buffer, 24);
        }
    }

    internal static unsafe void Destroy(std.amh* self)
    {
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        if (buffer != 0)
        {
            delete((void*)buffer, 24);
        }
    }

    internal static unsafe void Destroy(std.amk* self)
    {
        uint buffer = (uint)(*(int*)((byte*)self + 4));
        if (buffer != 0)
        {
            delete((void*)buffer, 24);
        }
    }

    /// <summary>
    /// Construct(std.ccp*) must run first so that offset 0 holds the allocator passed to oyi.
    /// Offset 4 is zeroed before the call, so if oyi does not return, the field holds zero rather
    /// than an earlier value. When oyi returns, its result replaces the zero.
    /// </summary>
    internal static unsafe void Allocate(std.ccp* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = oyi(*(int*)self, 1);
    }

    /// <summary>
    /// Stores the allocator pointer at offset 0 and zeroes offset 4. Allocate later reads offset 0 back
    /// as the argument to oyi.
    /// </summary>
    internal static unsafe std.ccp* Construct(std.ccp* self, std.bpp* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same steps as Allocate(std.ccp*), but the allocator stored by Construct(std.ccs*) is passed
    /// to oza.
    /// </summary>
    internal static unsafe void Allocate(std.ccs* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = oza(*(int*)self, 1);
    }

    /// <summary>
    /// Same layout as Construct(std.ccp*). The allocator stored here is what Allocate(std.ccs*)
    /// later passes to oza.
    /// </summary>
    internal static unsafe std.ccs* Construct(std.ccs* self, std.bpx* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same steps as Allocate(std.ccp*), using pco with the allocator that Construct(std.ccv*)
    /// stored.
    /// </summary>
    internal static unsafe void Allocate(std.ccv* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = pco(*(int*)self, 1);
    }

    internal static unsafe std.ccv* Construct(std.ccv* self, std.bqu* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same steps as Allocate(std.ccp*), using peq with the allocator that Construct(std.ccy*)
    /// stored.
    /// </summary>
    internal static unsafe void Allocate(std.ccy* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = peq(*(int*)self, 1);
    }

    internal static unsafe std.ccy* Construct(std.ccy* self, std.brn* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// This constant must match the one in ThrowIfFull(std.bfz*). If only one of them changes, the
    /// container can grow past the size that MaxSize reports, or be stopped before it.
    /// </summary>
    internal static unsafe uint MaxSize(std.bfz* self)
    {
        return 107374182;
    }

    internal static unsafe uint MaxSize(std.bgg* self)
    {
        return 119304647;
    }

    internal static unsafe uint MaxSize(std.bgj* self)
    {
        return 97612893;
    }

    internal static unsafe uint MaxSize(std.bgk* self)
    {
        return 107374182;
    }

    internal static unsafe uint MaxSize(std.bgl* self)
    {
        return 134217727;
    }

    internal static unsafe uint MaxSize(std.bij* self)
    {
        return 97612893;
    }

    /// <summary>
    /// Must match ThrowIfFull(std.blo*) and MaxSize(std.bqy*), which use the same constant.
    /// </summary>
    internal static unsafe uint MaxSize(std.blo* self)
    {
        return 153391689;
    }

    /// <summary>
    /// This MaxSize and the five that follow return one shared value. Each matches its ThrowIfFull
    /// and the MaxSize of its allocator type.
    /// </summary>
    internal static unsafe uint MaxSize(std.qu* self)
    {
        return 178956970;
    }

    internal static unsafe uint MaxSize(std.re* self)
    {
        return 178956970;
    }

    internal static unsafe uint MaxSize(std.rh* self)
    {
        return 178956970;
    }

    internal static unsafe uint MaxSize(std.rk* self)
    {
        return 178956970;
    }

    internal static unsafe uint MaxSize(std.ro* self)
    {
        return 178956970;
    }

    internal static unsafe uint MaxSize(std.sd* self)
    {
        return 178956970;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqual(std.abx* self, std.abx* _Right)
    {
        int left = *(int*)self;
        int right = *(int*)_Right;
        return left == right;
    }

    internal static unsafe int* Dereference(std.abx* self)
    {
        // Same address arithmetic as Dereference(std.aza*): the pointer in the first field plus 8, with no
        // dereference.
        return (int*)(*(int*)self + 8);
    }

    /// <summary>
    /// The allocator is the container itself, read at offset 0, so no separate object is stored.
    /// MaxSize(std.bpk*) returns the same limit as MaxSize(std.bfz*).
    /// </summary>
    internal static unsafe std.bpk* GetAllocator(std.bfz* self)
    {
        return (std.bpk*)self;
    }

    internal static unsafe uint MaxSize(std.bpk* allocator)
    {
        return 107374182;
    }

    internal static unsafe std.bpq* GetAllocator(std.bgg* self)
    {
        return (std.bpq*)self;
    }

    internal static unsafe uint MaxSize(std.bpq* allocator)
    {
        return 119304647;
    }

    internal static unsafe std.bpr* GetAllocator(std.bgj* self)
    {
        return (std.bpr*)self;
    }

    internal static unsafe uint MaxSize(std.bpr* allocator)
    {
        return 97612893;
    }

    internal static unsafe std.bps* GetAllocator(std.bgk* self)
    {
        return (std.bps*)self;
    }

    internal static unsafe uint MaxSize(std.bps* allocator)
    {
        return 107374182;
    }

    internal static unsafe std.bpt* GetAllocator(std.bgl* self)
    {
        return (std.bpt*)self;
    }

    internal static unsafe uint MaxSize(std.bpt* allocator)
    {
        return 134217727;
    }

    internal static unsafe std.bqj* GetAllocator(std.bij* self)
    {
        return (std.bqj*)self;
    }

    internal static unsafe uint MaxSize(std.bqj* allocator)
    {
        return 97612893;
    }

    internal static unsafe std.bqy* GetAllocator(std.blo* self)
    {
        return (std.bqy*)self;
    }

    internal static unsafe uint MaxSize(std.bqy* allocator)
    {
        return 153391689;
    }

    internal static unsafe std.abc* GetAllocator(std.qu* self)
    {
        return (std.abc*)self;
    }

    internal static unsafe uint MaxSize(std.abc* allocator)
    {
        return 178956970;
    }

    internal static unsafe std.abg* GetAllocator(std.re* self)
    {
        return (std.abg*)self;
    }

    internal static unsafe uint MaxSize(std.abg* allocator)
    {
        return 178956970;
    }

    internal static unsafe std.abh* GetAllocator(std.rh* self)
    {
        return (std.abh*)self;
    }

    internal static unsafe uint MaxSize(std.abh* allocator)
    {
        return 178956970;
    }

    internal static unsafe std.abi* GetAllocator(std.rk* self)
    {
        return (std.abi*)self;
    }

    internal static unsafe uint MaxSize(std.abi* allocator)
    {
        return 178956970;
    }

    internal static unsafe std.abk* GetAllocator(std.ro* self)
    {
        return (std.abk*)self;
    }

    internal static unsafe uint MaxSize(std.abk* allocator)
    {
        return 178956970;
    }

    internal static unsafe std.abo* GetAllocator(std.sd* self)
    {
        return (std.abo*)self;
    }

    internal static unsafe uint MaxSize(std.abo* allocator)
    {
        return 178956970;
    }

    /// <summary>
    /// std.brs also keeps a std.bpk allocator at offset 0, so it shares that allocator's limit with
    /// std.bfz.
    /// </summary>
    internal static unsafe std.bpk* GetAllocator(std.brs* self)
    {
        return (std.bpk*)self;
    }

    internal static unsafe std.bpq* GetAllocator(std.brw* self)
    {
        return (std.bpq*)self;
    }

    internal static unsafe std.bpr* GetAllocator(std.brx* self)
    {
        return (std.bpr*)self;
    }

    internal static unsafe std.bps* GetAllocator(std.bry* self)
    {
        return (std.bps*)self;
    }

    internal static unsafe std.bpt* GetAllocator(std.brz* self)
    {
        return (std.bpt*)self;
    }

    internal static unsafe std.bqj* GetAllocator(std.bsh* self)
    {
        return (std.bqj*)self;
    }

    internal static unsafe std.bqy* GetAllocator(std.bst* self)
    {
        return (std.bqy*)self;
    }

    /// <summary>
    /// std.adj uses the same std.abc allocator as std.qu, so both report the same MaxSize.
    /// </summary>
    internal static unsafe std.abc* GetAllocator(std.adj* self)
    {
        return (std.abc*)self;
    }

    internal static unsafe std.abg* GetAllocator(std.adm* self)
    {
        return (std.abg*)self;
    }

    internal static unsafe std.abh* GetAllocator(std.adn* self)
    {
        return (std.abh*)self;
    }

    internal static unsafe std.abi* GetAllocator(std.ado* self)
    {
        return (std.abi*)self;
    }

    internal static unsafe std.abk* GetAllocator(std.adp* self)
    {
        return (std.abk*)self;
    }

    internal static unsafe std.abo* GetAllocator(std.adu* self)
    {
        return (std.abo*)self;
    }

    /// <summary>
    /// Both fields are zeroed; the tag and _Val1 are not read, so no allocator value is stored in
    /// the object.
    /// </summary>
    internal static unsafe std.brv* Construct(std.brv* self, std._One_then_variadic_args_t tag, std.bpp* _Val1)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Exchanges the two 32-bit pointers through a temporary. Passing the same slot twice leaves it
    /// unchanged.
    /// </summary>
    internal static unsafe void Swap(std.bpn** _Left, std.bpn** _Right)
    {
        int left = *(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = left;
    }

    /// <summary>
    /// Builds a pointer-and-flag pair: the node pointer from _Val1 goes to offset 0 and the flag
    /// byte to offset 4. The raw byte is copied, so any non-zero byte is carried over as it is.
    /// </summary>
    internal static unsafe std.alh* sdf(std.alh* self, std.yo** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    /// <summary>
    /// Byte-for-byte the same as sdf; the two only differ in name.
    /// </summary>
    internal static unsafe std.alh* sdh(std.alh* self, std.yo** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    /// <summary>
    /// Returns the same address: no copy is made and no ownership moves.
    /// </summary>
    internal static unsafe std.hs* Forward(std.hs* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pair layout as sdf, for std.ye node pointers. sdl is identical.
    /// </summary>
    internal static unsafe std.ali* sdj(std.ali* self, std.ye** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.ali* sdl(std.ali* self, std.ye** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.qv* Forward(std.qv* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pair layout as sdf, for std.yq node pointers. sdp is identical.
    /// </summary>
    internal static unsafe std.cdu* sdn(std.cdu* self, std.yq** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.cdu* sdp(std.cdu* self, std.yq** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.rl* Forward(std.rl* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pair layout as sdf, for std.ym node pointers. sdt is identical.
    /// </summary>
    internal static unsafe std.cdv* sdr(std.cdv* self, std.ym** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.cdv* sdt(std.cdv* self, std.ym** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.op* Forward(std.op* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pair layout as sdf, for std.bni pointers.
    /// </summary>
    internal static unsafe std.bvy* sdw(std.bvy* self, std.bni** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.bbl* Forward(std.bbl* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pair layout as sdf, for std.yk node pointers. sea is identical.
    /// </summary>
    internal static unsafe std.cdw* sdy(std.cdw* self, std.yk** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.cdw* sea(std.cdw* self, std.yk** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.om* Forward(std.om* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bog** sec(std.bog** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the 4-byte pointer into _Obj. Whatever _Obj held before is neither read nor released.
    /// </summary>
    internal static unsafe void ConstructInPlace(std.bog** _Obj, std.bog** value)
    {
        *(int*)_Obj = *(int*)value;
    }

    internal static unsafe std.bog** sef(std.bog** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pair layout as sdf, for std.ys node pointers. sei is identical.
    /// </summary>
    internal static unsafe std.cdx* seh(std.cdx* self, std.ys** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.cdx* sei(std.cdx* self, std.ys** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.rr* Forward(std.rr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the int value read through _This_arg. Construct(std.bzb*) instead stores the address
    /// itself.
    /// </summary>
    internal static unsafe std.bzc* Construct(std.bzc* self, std._Exact_args_t tag, int* _This_arg)
    {
        *(int*)self = *(int*)_This_arg;
        return self;
    }

    /// <summary>
    /// Equality depends entirely on EqualStrings; nothing else is compared here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqual(std.wstring* _Left, std.wstring* _Right)
    {
        return EqualStrings(_Left, _Right);
    }

    /// <summary>
    /// Same pair layout as sdf, for std.bmy node pointers, which Release(std.cfx*) produces. sep is
    /// identical.
    /// </summary>
    internal static unsafe std.cdy* seo(std.cdy* self, std.bmy** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.cdy* sep(std.cdy* self, std.bmy** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.bhy* Forward(std.bhy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.wstring* Forward(std.wstring* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Keeps the address, not the value, so the caller's int must outlive this object.
    /// </summary>
    internal static unsafe std.bzb* Construct(std.bzb* self, std._Exact_args_t tag, int* _This_arg)
    {
        *(int*)self = (int)_This_arg;
        return self;
    }

    /// <summary>
    /// Holds a pointer to the caller's wstring rather than a copy of it, so that string must stay
    /// alive while this object is used.
    /// </summary>
    internal static unsafe std.cgw* Construct(std.cgw* self, std.wstring* _Arg)
    {
        *(int*)self = (int)_Arg;
        return self;
    }

    internal static unsafe std.bno** sev(std.bno** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator is not used; the subscription pointer is copied into the slot as a plain
    /// 4-byte value.
    /// </summary>
    internal static unsafe void ConstructInPlace(std.bqu* allocator, IConfigurationAttributeSubscription** _Ptr, IConfigurationAttributeSubscription** value)
    {
        *(int*)_Ptr = *(int*)value;
    }

    internal static unsafe void ConstructInPlace(std.bno** _Obj, std.bno** value)
    {
        *(int*)_Obj = *(int*)value;
    }

    internal static unsafe std.bno** sey(std.bno** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pair layout as sdf, for std.bnq node pointers, which Release(std.cfu*) produces. sfb is
    /// identical.
    /// </summary>
    internal static unsafe std.cea* sez(std.cea* self, std.bnq** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.cea* sfb(std.cea* self, std.bnq** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.bdd* Forward(std.bdd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bmu** sfd(std.bmu** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructInPlace(std.bmu** _Obj, std.bmu** value)
    {
        *(int*)_Obj = *(int*)value;
    }

    internal static unsafe std.bmu** sfg(std.bmu** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator is not used; the 4-byte value is copied into _Ptr.
    /// </summary>
    internal static unsafe void ConstructInPlace(std.bpp* allocator, uint* _Ptr, uint* value)
    {
        *(int*)_Ptr = *(int*)value;
    }

    internal static unsafe void ConstructInPlace(std.bpn** _Obj, std.bpn** value)
    {
        *(int*)_Obj = *(int*)value;
    }

    internal static unsafe std.bpn** Forward(std.bpn** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pair layout as sdf, for std.bms node pointers, which Release(std.cfr*) produces. sfm is
    /// identical.
    /// </summary>
    internal static unsafe std.cec* sfk(std.cec* self, std.bms** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.cec* sfm(std.cec* self, std.bms** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.axz* Forward(std.axz* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pair layout as sdf, for std.bmq node pointers, which Release(std.cfo*) produces. sfq is
    /// identical.
    /// </summary>
    internal static unsafe std.ced* sfo(std.ced* self, std.bmq** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.ced* sfq(std.ced* self, std.bmq** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.axy* Forward(std.axy* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pair layout as sdf, for std.bmk pointers. sfu is identical.
    /// </summary>
    internal static unsafe std.cee* sfs(std.cee* self, std.bmk** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.cee* sfu(std.cee* self, std.bmk** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.ayb* Forward(std.ayb* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The field order is the reverse of the parameter order: the uint from value goes to offset 0
    /// and the int from _This_arg to offset 4. Both values are copied, not referenced.
    /// </summary>
    internal static unsafe std.cav* Construct(std.cav* self, std._Exact_args_t tag, int* _This_arg, uint* value)
    {
        *(int*)self = *(int*)value;
        *(int*)((byte*)self + 4) = *(int*)_This_arg;
        return self;
    }

    /// <summary>
    /// Only one byte is copied, so the object holds the flag by value.
    /// </summary>
    internal static unsafe std.cgx* Construct(std.cgx* self, bool* _Arg)
    {
        *(byte*)self = *(byte*)_Arg;
        return self;
    }

    /// <summary>
    /// Same pair layout as sdf, for std.bmo pointers. sga is identical.
    /// </summary>
    internal static unsafe std.cef* sfy(std.cef* self, std.bmo** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.cef* sga(std.cef* self, std.bmo** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.aya* Forward(std.aya* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pair layout as sdf, for std.bmm pointers. sgf is identical.
    /// </summary>
    internal static unsafe std.ceg* sge(std.ceg* self, std.bmm** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.ceg* sgf(std.ceg* self, std.bmm** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.ayc* Forward(std.ayc* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Passes the string pointer at offset 0 of _Ptr to SysFreeString. The field keeps its old
    /// value afterwards, so the same object must not be destroyed twice.
    /// </summary>
    internal static unsafe void DestroyInPlace(std.bpi* allocator, std.bfk* _Ptr)
    {
        SysFreeString((char*)(*(int*)_Ptr));
    }

    /// <summary>
    /// Stores the address of the caller's wstring, not a copy of it.
    /// </summary>
    internal static unsafe std.cbf* Construct(std.cbf* self, std._Exact_args_t tag, std.wstring* _This_arg)
    {
        *(int*)self = (int)_This_arg;
        return self;
    }

    /// <summary>
    /// Each Voidify returns the same address typed as void*, with no conversion and no change of
    /// value.
    /// </summary>
    internal static unsafe void* Voidify(std.bhw* _It)
    {
        return _It;
    }

    internal static unsafe std.bmw** Forward(std.bmw** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* Voidify(DynamicAttribute** _It)
    {
        return _It;
    }

    internal static unsafe void* Voidify(RenamedPrimitiveInfo* _It)
    {
        return _It;
    }

    internal static unsafe void* Voidify(AddPrimitiveInfo* _It)
    {
        return _It;
    }

    /// <summary>
    /// Stores the address of the short. Construct(std.bis*) later reads the key through this
    /// address, so the short must still be alive at that point.
    /// </summary>
    internal static unsafe std.cbi* Construct(std.cbi* self, std._Exact_args_t tag, short* _This_arg)
    {
        *(int*)self = (int)_This_arg;
        return self;
    }

    internal static unsafe void* Voidify(std.bkp* _It)
    {
        return _It;
    }

    internal static unsafe std.bni** Forward(std.bni** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* Voidify(UDAInfo* _It)
    {
        return _It;
    }

    internal static unsafe void* Voidify(ATL.CComBSTR* _It)
    {
        return _It;
    }

    internal static unsafe std.cer* AddressOf(std.cer* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Does nothing. Destroying a std.cer through this allocator releases nothing.
    /// </summary>
    internal static unsafe void DestroyInPlace(std.bqy* allocator, std.cer* _Ptr)
    {
    }

    internal static unsafe void* Voidify(std.bis* _It)
    {
        return _It;
    }

    internal static unsafe std.bis* Construct(std.bis* self, std.piecewise_construct_t tag, std.cbi* _Val1, std.ln* _Val2)
    {
        // _Val1 holds the address stored by Construct(std.cbi*), and the short is read through it.
        short* key = (short*)(*(int*)_Val1);
        *(short*)self = *key;
        std.qo* value = (std.qo*)((byte*)self + 4);
        // The short key is copied from the address held in _Val1, then the value part at offset 4
        // is set up by Construct(std.qo*); nothing is read from _Val2.
        Construct(value);
        return self;
    }

    internal static unsafe std.bns** Forward(std.bns** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The copy tag and tag are not read. The container's own address serves as the std.brc
    /// allocator, and its first field is passed on together with the value to be copied.
    /// </summary>
    internal static unsafe std.bns* NewNode(std.azj* self, std.bis* _Val, std.azj._Copy_tag copyTag, std.jq tag)
    {
        return NewNode((std.brc*)self, *(int*)self, _Val);
    }

    /// <summary>
    /// Frees every node reachable from _Rootnode. It recurses through the link at offset 8 and
    /// loops along the link at offset 0, so recursion depth grows only along chains of offset-8
    /// links. A node whose byte at offset 13 is non-zero ends the walk and is never freed here. For
    /// example, with root R, its offset-8 node A, and both of their links ending at such a node: A
    /// is freed inside the recursive call, then R is freed.
    /// </summary>
    internal static unsafe void EraseTree(std.bnt* self, std.brc* _Al, std.bns* _Rootnode)
    {
        // If the starting node already has a non-zero byte at offset 13, nothing is freed.
        if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                // The subtree behind offset 8 is freed completely before the current node, while
                // the current node can still be read.
                EraseTree(self, _Al, (std.bns*)(*(int*)((byte*)_Rootnode + 8)));
                std.bns* target = _Rootnode;
                // The next node is read before FreeNode frees the current one; swapping these two steps
                // would read freed memory.
                _Rootnode = (std.bns*)(*(int*)_Rootnode);
                FreeNode(_Al, target);
            } while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
        }
    }

    /// <summary>
    /// Stores the int's address, which Construct(std.bfn*) later reads the key through.
    /// </summary>
    internal static unsafe std.cbm* Construct(std.cbm* self, std._Exact_args_t tag, int* _This_arg)
    {
        *(int*)self = (int)_This_arg;
        return self;
    }

    internal static unsafe void* Voidify(std.bfn* _It)
    {
        return _It;
    }

    internal static unsafe std.bfn* Construct(std.bfn* self, std.piecewise_construct_t tag, std.cbm* _Val1, std.ln* _Val2)
    {
        // _Val1 holds the address stored by Construct(std.cbm*). The key is copied by value from
        // that address, and _Val2 is not read.
        int* key = (int*)(*(int*)_Val1);
        *(int*)self = *key;
        // The CComBSTR value at offset 4 starts empty.
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Returns the same address; nothing is moved or copied.
    /// </summary>
    internal static unsafe std.bnu** Forward(std.bnu** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* Voidify(std.blj* _It)
    {
        return _It;
    }
}
