/*
 * Raw-memory helpers for objects laid out in 32-bit slots: constructors that zero or fill fixed
 * offsets, pass-throughs that return the pointer they get, linear Find searches, and the bound
 * tests, tree release and sized frees for several node-based trees. The tree helpers share one
 * node layout: pointers at offsets 0 and 8, a byte at offset 13 that ends a walk when nonzero, and
 * the key at offset 16 (14 for the Int16 key). EraseTree walks from a given node and releases each
 * node either inline through delete with the node's byte size or through FreeNode.
 * IsLowerBoundDuplicate returns false for a node whose byte 13 is nonzero and otherwise compares
 * keys.
 */
using System;
using System.Runtime.InteropServices;

namespace AlbeRo;

internal partial class Module1
{
    /// <summary>
    /// Zeroes the two 32-bit slots at offsets 0 and 4 and leaves any later bytes as they were. The
    /// tag argument only selects this overload and is never read. The pointer is returned so the
    /// call can be used as an expression.
    /// </summary>
    internal static unsafe std.brx* Construct(std.brx* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.bry* Construct(std.bry* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.brz* Construct(std.brz* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.bsc* Construct(std.bsc* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.bsf* Construct(std.bsf* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.bsh* Construct(std.bsh* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.bsp* Construct(std.bsp* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.bss* Construct(std.bss* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.bst* Construct(std.bst* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.bsx* Construct(std.bsx* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.bsy* Construct(std.bsy* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.bsz* Construct(std.bsz* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.btb* Construct(std.btb* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.btc* Construct(std.btc* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.btd* Construct(std.btd* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.bte* Construct(std.bte* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }

    internal static unsafe std.btj* Construct(std.btj* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    /// <summary>
    /// Exchanges the 32-bit values stored at the two addresses, holding the left one in _Tmp. If
    /// both arguments are the same address, the value is written back unchanged.
    /// </summary>
    internal static unsafe void Swap(std.acy* *_Left,std.acy* *_Right)
    {
        std.acy* _Tmp=(std.acy*)*(Int32*)_Left;
        *(Int32*)_Left=*(Int32*)_Right;
        *(Int32*)_Right=(Int32)_Tmp;
    }


    /// <summary>
    /// Same zeroing of offsets 0 and 4 as the tag-taking Construct overloads above.
    /// </summary>
    internal static unsafe std.acz* Construct(std.acz* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.ada* Construct(std.ada* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.adb* Construct(std.adb* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }

    internal static unsafe std.adj* Construct(std.adj* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }

    internal static unsafe std.adk* Construct(std.adk* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }

    internal static unsafe std.adm* Construct(std.adm* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }

    internal static unsafe std.adn* Construct(std.adn* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }

    internal static unsafe std.ado* Construct(std.ado* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }

    internal static unsafe std.adp* Construct(std.adp* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }

    internal static unsafe std.adu* Construct(std.adu* _This,std._Zero_then_variadic_args_t _Tag)
    {
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    internal static unsafe std.bth* Construct(std.bth* _This,std.brm* _Src) {
        return _This;
    }


    /// <summary>
    /// Identity pass-through: returns the address it is given, so an argument is handed on by
    /// reference and its value is never copied. The other single-argument methods below that only
    /// return _Arg behave the same way.
    /// </summary>
    internal static unsafe Int16* Forward(Int16* _Arg)
    {
        return _Arg;
    }


    internal static unsafe InstanceAttribute* *ptt(InstanceAttribute* *_Arg)
    {
        return _Arg;
    }


    internal static unsafe std.agy* Forward(std.agy* _Arg)
    {
        return _Arg;
    }


    internal static unsafe UInt32* ptw(UInt32* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.aha* Forward(std.aha* _Arg)
    {
        return _Arg;
    }


    internal static unsafe Int32* ptz(Int32* _Arg)
    {
        return _Arg;
    }


    internal static unsafe TemplateAttribute* *Forward(TemplateAttribute* *_Arg)
    {
        return _Arg;
    }


    internal static unsafe std.btz* Forward(std.btz* _Arg)
    {
        return _Arg;
    }


    internal static unsafe InstancePrimitive* *pue(InstancePrimitive* *_Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bub* Forward(std.bub* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// Reads an Int32 through _Val1 into offset 0 and an Int16 through _Val2 into offset 4. Bytes
    /// from offset 6 on are not written.
    /// </summary>
    internal static unsafe std.bud* Construct(std.bud* _This,Int32* _Val1,Int16* _Val2)
    {
        *(Int32*)_This=*_Val1;
        *(Int16*)((Int64)_This + 4L)=*_Val2;
        return _This;
    }


    internal static unsafe std.bud* Forward(std.bud* _Arg)
    {
        return _Arg;
    }


    internal static unsafe TemplatePrimitive* *puk(TemplatePrimitive* *_Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bug* Forward(std.bug* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// Range check of the iterators a search is handed; it checks nothing in this build.
    /// </summary>
    internal static unsafe void VerifyRange(std.awg* _First,std.awg* _Last)
    {}


    /// <summary>
    /// The key sits at offset 0 of the element, so the key pointer is the element pointer retyped
    /// as Int16*, with no offset added.
    /// </summary>
    internal static unsafe Int16* KeyOf(std.blj* _Val) {
        return (Int16*)_Val;
    }


    /// <summary>
    /// Stores the two pointer values read from _Val1 and _Val2 as 32-bit slots at offsets 0 and 4,
    /// in argument order.
    /// </summary>
    internal static unsafe std.bui* Construct(std.bui* _This,std.bnw* *_Val1,std.bnw* *_Val2)
    {
        *(Int32*)_This=*(Int32*)_Val1;
        *(Int32*)((Int64)_This + 4L)=*(Int32*)_Val2;
        return _This;
    }


    internal static unsafe InstanceAttribute* *pux(InstanceAttribute* *_Arg)
    {
        return _Arg;
    }


    internal static unsafe ATL.CComBSTR* puy(ATL.CComBSTR* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bci* Forward(std.bci* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bcn* Forward(std.bcn* _Arg)
    {
        return _Arg;
    }


    internal static unsafe Boolean* Forward(Boolean* _Arg)
    {
        return _Arg;
    }


    internal static unsafe DynamicAttribute* *pvf(DynamicAttribute* *_Arg)
    {
        return _Arg;
    }


    internal static unsafe std.buk* Forward(std.buk* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// As with the Int16 KeyOf, the Int32 key is at offset 0, so only the pointer type changes.
    /// </summary>
    internal static unsafe Int32* KeyOf(std.rt* _Val) {
        return (Int32*)_Val;
    }


    /// <summary>
    /// Same two-slot pair layout as the std.bui constructor: the value from _Val1 goes to offset 0
    /// and the value from _Val2 to offset 4.
    /// </summary>
    internal static unsafe std.bum* Construct(std.bum* _This,std.ys* *_Val1,std.ys* *_Val2)
    {
        *(Int32*)_This=*(Int32*)_Val1;
        *(Int32*)((Int64)_This + 4L)=*(Int32*)_Val2;
        return _This;
    }


    internal static unsafe std.bun* Forward(std.bun* _Arg)
    {
        return _Arg;
    }


    internal static unsafe Int32* pvm(Int32* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bzc* Forward(std.bzc* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// The copy takes only the first 32-bit slot of _Right. Nothing past offset 4 is copied.
    /// </summary>
    internal static unsafe std.bzc* Construct(std.bzc* _This,std.bzc* _Right)
    {
        *(Int32*)_This=*(Int32*)_Right;
        return _This;
    }


    internal static unsafe void VerifyRange(std.aco* _First,std.aco* _Last)
    {}


    /// <summary>
    /// Moves the iterator to a raw position by copying the 32-bit pointer value held in _UIt into
    /// the iterator's first slot. This is the pair of the Find searches: the position they return
    /// is stored back this way.
    /// </summary>
    internal static unsafe void Seek(std.aco* _It,char* *_UIt)
    {
        *(Int32*)_It=*(Int32*)_UIt;
    }


    internal static unsafe void VerifyRange(std.axg* _First,std.axg* _Last)
    {}


    /// <summary>
    /// Linear search over 24-byte elements for the first one that EqualStrings reports as matching _Val. It
    /// returns _Last when nothing matches, and also when the range is empty. Example: with 3
    /// elements starting at address 1000, the addresses tried are 1000, 1024 and 1048, and _Last is
    /// 1072.
    /// </summary>
    internal static unsafe std.wstring* Find(std.wstring* _First,std.wstring* _Last,std.wstring* _Val)
    {
        std.wstring* _UFirst=_First;
        // An empty range skips the loop, so EqualStrings is never called with _Last.
        if (_First != _Last) {
            while (!EqualStrings(_UFirst,_Val)) {
                // Elements are a fixed 24 bytes apart, so the step does not depend on the string
                // contents. After n steps _UFirst is _First plus 24 times n.
                _UFirst=(std.wstring*)((Int64)_UFirst + 24);
                // This check runs after each step, so the element at _Last is never passed to EqualStrings.
                if (_UFirst == _Last)
                    break;
            }
        }
        return _UFirst;
    }


    /// <summary>
    /// Same 32-bit copy as the other Seek overloads, here for a wstring position such as one
    /// returned by Find.
    /// </summary>
    internal static unsafe void Seek(std.axg* _It,std.wstring* *_UIt)
    {
        *(Int32*)_It=*(Int32*)_UIt;
    }


    internal static unsafe void pvv(std.uq* _First,std.uq* _Last)
    {}


    /// <summary>
    /// Stores the pointer value read from _Val1 at offset 0 and the Int32 read from _Val2 at offset
    /// 4.
    /// </summary>
    internal static unsafe std.buo* Construct(std.buo* _This,char* *_Val1,Int32* _Val2)
    {
        *(Int32*)_This=*(Int32*)_Val1;
        *(Int32*)((Int64)_This + 4L)=*_Val2;
        return _This;
    }


    internal static unsafe std.buo* Forward(std.buo* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// Unlike the pair constructors above, this stores the addresses themselves rather than the
    /// values behind them: _Val's address goes to offset 0 and _This_arg's address to offset 4,
    /// each as a 32-bit value.
    /// </summary>
    internal static unsafe std.buq* Construct(std.buq* _This,std.wstring* _This_arg,Int32* _Val)
    {
        *(Int32*)_This=(Int32)_Val;
        *(Int32*)((Int64)_This + 4L)=(Int32)_This_arg;
        return _This;
    }


    internal static unsafe InstancePrimitive* *pwd(InstancePrimitive* *_Arg)
    {
        return _Arg;
    }


    internal static unsafe TemplatePrimitive* *pwe(TemplatePrimitive* *_Arg)
    {
        return _Arg;
    }


    internal static unsafe prim_attr_key* Forward(prim_attr_key* _Arg)
    {
        return _Arg;
    }


    internal static unsafe Int32* pwi(Int32* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bus* Forward(std.bus* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.vk* Forward(std.vk* _Arg)
    {
        return _Arg;
    }


    internal static unsafe Int64* Forward(Int64* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// The first field takes the 32 bits read through _Val1. The Int64 is written at offset 8, not
    /// 4, so bytes 4 to 7 are left untouched.
    /// </summary>
    internal static unsafe std.buy* Construct(std.buy* _This,UInt32* _Val1,Int64* _Val2)
    {
        *(Int32*)_This=*(Int32*)_Val1;
        *(Int64*)((Int64)_This + 8L)=*_Val2;
        return _This;
    }


    internal static unsafe std.buy* Forward(std.buy* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bdw* Forward(std.bdw* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// Writes the key at offset 0, then copies the source into the slot at offset 4 through
    /// Construct(std.bga*, std.bga*).
    /// </summary>
    internal static unsafe std.bdz* Construct(std.bdz* _This,UInt32* _Val1,std.bdw* _Val2)
    {
        *(Int32*)_This=*(Int32*)_Val1;
        std.bdw* _UPtr=(std.bdw*)((Int64)_This + 4L);
        Construct((std.bga*)_UPtr,(std.bga*)_Val2);
        return _This;
    }


    /// <summary>
    /// Copy construction delegates the whole copy to Construct(std.bga*, std.bga*) and returns the
    /// destination.
    /// </summary>
    internal static unsafe std.bdw* Construct(std.bdw* _This,std.bdw* _Right)
    {
        Construct((std.bga*)_This,(std.bga*)_Right);
        return _This;
    }


    internal static unsafe std.bdz* Forward(std.bdz* _Arg)
    {
        return _Arg;
    }


    internal static unsafe void pwy(std.aya* _First,std.aya* _Last)
    {}


    /// <summary>
    /// Reads an owner id from the Int32 at offset 16 of elem and compares it with the id at the
    /// start of _This. The result is true only when elem's id is nonzero and different from
    /// _This's; id 0 counts as not held. Example: with _This holding 7, ids 0 and 7 give false and
    /// 3 gives true. The result is marshalled as a one-byte boolean.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IsLockedByOtherOwner(CPrimitivePackageWrapper.PackageClassIdMutexer.LockWithDifferentOwnerThan* _This,std.bgh* elem)
    {
        return !(*(Int32*)((Int64)elem + 16L)==0 || *(Int32*)((Int64)elem + 16L)==*(Int32*)_This);
    }


    internal static unsafe _GUID* Forward(_GUID* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bdv* Forward(std.bdv* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bea* Forward(std.bea* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// Same two-slot pair fill: the pointer value from _Val1 goes to offset 0 and the one from
    /// _Val2 to offset 4.
    /// </summary>
    internal static unsafe std.bvd* Construct(std.bvd* _This,std.bpn* *_Val1,std.bpn* *_Val2)
    {
        *(Int32*)_This=*(Int32*)_Val1;
        *(Int32*)((Int64)_This + 4L)=*(Int32*)_Val2;
        return _This;
    }


    internal static unsafe Int32* pxh(Int32* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// Argument order differs from the layout. _Val1, the last argument, is written at offset 0,
    /// _Val2 at offset 4, and the Boolean passed as _This_arg at offset 8.
    /// </summary>
    internal static unsafe std.buw* Construct(std.buw* _This,Boolean* _This_arg,Int32* _Val2,UInt32* _Val1)
    {
        *(Int32*)_This=*(Int32*)_Val1;
        *(Int32*)((Int64)_This + 4L)=*_Val2;
        *(Boolean*)((Int64)_This + 8L)=*_This_arg;
        return _This;
    }


    internal static unsafe std.buw* Forward(std.buw* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bve* Forward(std.bve* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bvg* Forward(std.bvg* _Arg)
    {
        return _Arg;
    }


    internal static unsafe ATL.CComBSTR* pxv(ATL.CComBSTR* _Arg)
    {
        return _Arg;
    }


    internal static unsafe AttributeHandle* Forward(AttributeHandle* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bbq* Forward(std.bbq* _Arg)
    {
        return _Arg;
    }


    internal static unsafe AAComBSTR* Forward(AAComBSTR* _Arg)
    {
        return _Arg;
    }


    internal static unsafe CFsObject.PrimitiveInfoStruct* Forward(CFsObject.PrimitiveInfoStruct* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.beq* Forward(std.beq* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// Same linear search as the wstring Find, over 4-byte elements that each hold a BSTR pointer.
    /// Each element is compared with VarBstrCmp using locale argument 1024 and flags 0, and the
    /// search stops at the first result of 1, VARCMP_EQ. An empty range returns _First without any
    /// comparison; if nothing matches, the result is _Last.
    /// </summary>
    internal static unsafe AAComBSTR* Find(AAComBSTR* _First,AAComBSTR* _Last,AAComBSTR* _Val)
    {
        AAComBSTR* _UFirst=_First;
        if (_First != _Last) {
            // Every result other than equal moves on to the next element. That includes less,
            // greater and the null result.
            while (VarBstrCmp((char*)*(Int32*)_UFirst,(char*)*(Int32*)_Val,1024,0) != 1) {
                _UFirst=(AAComBSTR*)((Int64)_UFirst + 4);
                if (_UFirst == _Last)
                    break;
            }
        }
        return _UFirst;
    }


    internal static unsafe void Seek(std.awg* _It,AAComBSTR* *_UIt)
    {
        *(Int32*)_It=*(Int32*)_UIt;
    }


    /// <summary>
    /// A node counts only when its byte at offset 13 is zero; its key slot at offset 16 holds a
    /// BSTR pointer. VarBstrCmp returns 0, VARCMP_LT, when the search key sorts below the node's
    /// key, so any other result makes this true. The &amp;&amp; skips the comparison for a node
    /// with a nonzero byte 13.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IsLowerBoundDuplicate(std.bfm* _This,std.bmi* _Bound,ATL.CComBSTR* _Keyval)
    {
        return (*(SByte*)((Int64)_Bound + 13L)==0 && VarBstrCmp((char*)*(Int32*)_Keyval,(char*)*(Int32*)((Int64)_Bound + 16),1024,0) != 0);
    }


    /// <summary>
    /// Releases every node reachable from _Rootnode. It recurses into the subtree at offset 8, then
    /// reads the pointer at offset 0 before handing the current node to FreeNode. The loop ends at
    /// the first node whose byte 13 is nonzero. Recursion depth follows the offset-8 links on a
    /// path, while offset-0 links are followed by the loop. If _Rootnode's byte 13 is already
    /// nonzero, nothing is released.
    /// </summary>
    internal static unsafe void EraseTree(std.bmj* _This,std.bpi* _Al,std.bmi* _Rootnode)
    {
        if (*(SByte*)((Int64)_Rootnode + 13L)==0)
        {
            do
            {
                EraseTree(_This,_Al,(std.bmi*)*(Int32*)((Int64)_Rootnode + 8));
                std.bmi* _Target=_Rootnode;
                _Rootnode=(std.bmi*)*(Int32*)_Rootnode;
                FreeNode(_Al,_Target);
            }
            while (*(SByte*)((Int64)_Rootnode + 13L)==0);
        }
    }


    /// <summary>
    /// Frees a single node by passing it to delete together with its byte size of 684.
    /// </summary>
    internal static unsafe void Deallocate(std.bpi* _Al,std.bmi* _Ptr) {
        delete(_Ptr,684);
    }


    /// <summary>
    /// Same bound test with a 16-byte GUID key, ordered by bytes as memcmp orders them. The result
    /// is true for a real node when the search key is not below the node's key.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IsLowerBoundDuplicate(std.bfz* _This,std.bmk* _Bound,_GUID* _Keyval)
    {
        return (*(SByte*)((Int64)_Bound + 13L)==0 && !(memcmp(_Keyval,(_GUID*)((Int64)_Bound + 16),16) < 0));
    }


    /// <summary>
    /// Same walk as the std.bmj overload, with each node handed to FreeNode.
    /// </summary>
    internal static unsafe void EraseTree(std.bml* _This,std.bpk* _Al,std.bmk* _Rootnode)
    {
        if (*(SByte*)((Int64)_Rootnode + 13L)==0)
        {
            do
            {
                EraseTree(_This,_Al,(std.bmk*)*(Int32*)((Int64)_Rootnode + 8));
                std.bmk* _Target=_Rootnode;
                _Rootnode=(std.bmk*)*(Int32*)_Rootnode;
                FreeNode(_Al,_Target);
            }
            while (*(SByte*)((Int64)_Rootnode + 13L)==0);
        }
    }


    internal static unsafe void Deallocate(std.bpk* _Al,std.bmk* _Ptr) {
        delete(_Ptr,40);
    }


    /// <summary>
    /// Frees a container proxy with size 8, which covers the two 32-bit slots that ConstructInPlace
    /// fills.
    /// </summary>
    internal static unsafe void Deallocate(std.ahl* _Al,std._Container_proxy* _Ptr) {
        delete(_Ptr,8);
    }


    internal static unsafe std._Container_proxy* Unfancy(std._Container_proxy* _Ptr) {
        return _Ptr;
    }


    /// <summary>
    /// Sets up a container proxy. The container pointer read from _Mycont goes to offset 0, and the
    /// slot at offset 4 starts at 0.
    /// </summary>
    internal static unsafe void ConstructInPlace(std._Container_proxy* _Obj,std._Container_base12* *_Mycont)
    {
        *(Int32*)_Obj=*(Int32*)_Mycont;
        *(Int32*)((Int64)_Obj + 4L)=0;
    }


    internal static unsafe void pyt(std.ayp* _First,std.ayp* _Last)
    {}


    /// <summary>
    /// Frees a std.bpn node with size 20 through delete.
    /// </summary>
    internal static unsafe void Deallocate(std.bpp* _Al,std.bpn* _Ptr) {
        delete(_Ptr,20);
    }


    /// <summary>
    /// Keys are compared as unsigned 32-bit values, so 0xFFFFFFFF sorts above 1. The result is true
    /// for a node whose byte 13 is zero and whose key is not above the search key. Example: a
    /// search key of 5 against node key 5 or 3 gives true; against 9 it gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IsLowerBoundDuplicate(std.bgg* _This,std.bmm* _Bound,UInt32* _Keyval)
    {
        return (*(SByte*)((Int64)_Bound + 13L)==0 && !(*(UInt32*)_Keyval < *(UInt32*)((Int64)_Bound + 16)));
    }


    /// <summary>
    /// Same walk as the std.bmj overload, but each node is freed inline with delete and 36 bytes,
    /// the same size the std.bpq Deallocate passes. The next pointer at offset 0 is read before
    /// that delete.
    /// </summary>
    internal static unsafe void EraseTree(std.bmn* _This,std.bpq* _Al,std.bmm* _Rootnode)
    {
        if (*(SByte*)((Int64)_Rootnode + 13L)==0)
        {
            do
            {
                EraseTree(_This,_Al,(std.bmm*)*(Int32*)((Int64)_Rootnode + 8));
                std.bmm* _Target=_Rootnode;
                _Rootnode=(std.bmm*)*(Int32*)_Rootnode;
                delete(_Target,36);
            }
            while (*(SByte*)((Int64)_Rootnode + 13L)==0);
        }
    }


    internal static unsafe void Deallocate(std.bpq* _Al,std.bmm* _Ptr) {
        delete(_Ptr,36);
    }


    /// <summary>
    /// Same memcmp test as the std.bfz overload, applied to the key at offset 16 of a std.bmo node.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IsLowerBoundDuplicate(std.bgj* _This,std.bmo* _Bound,_GUID* _Keyval)
    {
        return (*(SByte*)((Int64)_Bound + 13L)==0 && !(memcmp(_Keyval,(_GUID*)((Int64)_Bound + 16),16) < 0));
    }


    /// <summary>
    /// Same inline walk, with 44 bytes per node, matching the std.bpr Deallocate.
    /// </summary>
    internal static unsafe void EraseTree(std.bmp* _This,std.bpr* _Al,std.bmo* _Rootnode)
    {
        if (*(SByte*)((Int64)_Rootnode + 13L)==0)
        {
            do
            {
                EraseTree(_This,_Al,(std.bmo*)*(Int32*)((Int64)_Rootnode + 8));
                std.bmo* _Target=_Rootnode;
                _Rootnode=(std.bmo*)*(Int32*)_Rootnode;
                delete(_Target,44);
            }
            while (*(SByte*)((Int64)_Rootnode + 13L)==0);
        }
    }


    internal static unsafe void Deallocate(std.bpr* _Al,std.bmo* _Ptr) {
        delete(_Ptr,44);
    }


    /// <summary>
    /// Same unsigned comparison as the std.bgg overload, against the UInt32 key at offset 16.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IsLowerBoundDuplicate(std.bgk* _This,std.bmq* _Bound,UInt32* _Keyval)
    {
        return (*(SByte*)((Int64)_Bound + 13L)==0 && !(*(UInt32*)_Keyval < *(UInt32*)((Int64)_Bound + 16)));
    }


    /// <summary>
    /// Same release; the node is handed to FreeNode instead of being freed inline.
    /// </summary>
    internal static unsafe void EraseTree(std.bmr* _This,std.bps* _Al,std.bmq* _Rootnode)
    {
        if (*(SByte*)((Int64)_Rootnode + 13L)==0)
        {
            do
            {
                EraseTree(_This,_Al,(std.bmq*)*(Int32*)((Int64)_Rootnode + 8));
                std.bmq* _Target=_Rootnode;
                _Rootnode=(std.bmq*)*(Int32*)_Rootnode;
                FreeNode(_Al,_Target);
            }
            while (*(SByte*)((Int64)_Rootnode + 13L)==0);
        }
    }


    /// <summary>
    /// Frees a std.bmq node with size 40, the node type that the std.bmr EraseTree hands to
    /// FreeNode.
    /// </summary>
    internal static unsafe void Deallocate(std.bps* _Al,std.bmq* _Ptr) {
        delete(_Ptr,40);
    }


    /// <summary>
    /// Same unsigned comparison as the std.bgg overload.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IsLowerBoundDuplicate(std.bgl* _This,std.bms* _Bound,UInt32* _Keyval)
    {
        return (*(SByte*)((Int64)_Bound + 13L)==0 && !(*(UInt32*)_Keyval < *(UInt32*)((Int64)_Bound + 16)));
    }


    /// <summary>
    /// Same inline walk, freeing 32 bytes per node, matching the std.bpt Deallocate.
    /// </summary>
    internal static unsafe void EraseTree(std.bmt* _This,std.bpt* _Al,std.bms* _Rootnode)
    {
        if (*(SByte*)((Int64)_Rootnode + 13L)==0)
        {
            do
            {
                EraseTree(_This,_Al,(std.bms*)*(Int32*)((Int64)_Rootnode + 8));
                std.bms* _Target=_Rootnode;
                _Rootnode=(std.bms*)*(Int32*)_Rootnode;
                delete(_Target,32);
            }
            while (*(SByte*)((Int64)_Rootnode + 13L)==0);
        }
    }


    internal static unsafe void Deallocate(std.bpt* _Al,std.bms* _Ptr) {
        delete(_Ptr,32);
    }


    internal static unsafe UInt32* pzl(UInt32* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// Copies one 32-bit value from _Val into _Ptr. The allocator argument is not read.
    /// </summary>
    internal static unsafe void ConstructInPlace(std.bpv* _Alloc,UInt32* _Ptr,UInt32* _Val) {
        *(Int32*)_Ptr=*(Int32*)_Val;
    }


    /// <summary>
    /// Only the first 4 bytes of the GOBJECTID are compared, and as a signed Int32, so -1 sorts
    /// below 0, unlike in the UInt32 overloads. Example: a search key of -1 against node key 0
    /// gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IsLowerBoundDuplicate(std.bgr* _This,std.bmu* _Bound,GOBJECTID* _Keyval)
    {
        return (*(SByte*)((Int64)_Bound + 13L)==0 && !(*(Int32*)_Keyval < *(Int32*)((Int64)_Bound + 16)));
    }


    /// <summary>
    /// Same inline walk, freeing 20 bytes per node, matching the std.bpx Deallocate.
    /// </summary>
    internal static unsafe void EraseTree(std.bmv* _This,std.bpx* _Al,std.bmu* _Rootnode)
    {
        if (*(SByte*)((Int64)_Rootnode + 13L)==0)
        {
            do
            {
                EraseTree(_This,_Al,(std.bmu*)*(Int32*)((Int64)_Rootnode + 8));
                std.bmu* _Target=_Rootnode;
                _Rootnode=(std.bmu*)*(Int32*)_Rootnode;
                delete(_Target,20);
            }
            while (*(SByte*)((Int64)_Rootnode + 13L)==0);
        }
    }


    internal static unsafe void Deallocate(std.bpx* _Al,std.bmu* _Ptr) {
        delete(_Ptr,20);
    }


    /// <summary>
    /// Returns the same address typed as void*, with no adjustment.
    /// </summary>
    internal static unsafe void* Voidify(DynamicAttributeInfo2* _It) {
        return _It;
    }


    internal static unsafe void* Voidify(DynamicAttributeInfo* _It) {
        return _It;
    }


    /// <summary>
    /// Bound test that orders keys with Compare, where a negative result means less than.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IsLowerBoundDuplicate(std.bib* _This,std.bmw* _Bound,std.wstring* _Keyval)
    {
        return (*(SByte*)((Int64)_Bound + 13L)==0 && !(Compare(_Keyval,(std.wstring*)((Int64)_Bound + 16))<0));
    }


    /// <summary>
    /// Fills a pair: the node pointer value from _Val1 goes to offset 0 and the Boolean from _Val2
    /// to offset 4. The pzz method below has the same body.
    /// </summary>
    internal static unsafe std.bvp* pzv(std.bvp* _This,std.bmw* *_Val1,Boolean* _Val2)
    {
        *(Int32*)_This=*(Int32*)_Val1;
        *(Boolean*)((Int64)_This + 4L)=*_Val2;
        return _This;
    }


    /// <summary>
    /// Stores the wstring's address, not its contents, as a 32-bit value in the first slot.
    /// </summary>
    internal static unsafe std.cbf* Construct(std.cbf* _This,std.wstring* _Ptr)
    {
        *(Int32*)_This=(Int32)_Ptr;
        return _This;
    }


    internal static unsafe std.ln* Construct(std.ln* _This) {
        return _This;
    }


    internal static unsafe std.bvp* pzz(std.bvp* _This,std.bmw* *_Val1,Boolean* _Val2)
    {
        *(Int32*)_This=*(Int32*)_Val1;
        *(Boolean*)((Int64)_This + 4L)=*_Val2;
        return _This;
    }


    /// <summary>
    /// Same release; each node is handed to FreeNode.
    /// </summary>
    internal static unsafe void EraseTree(std.bmx* _This,std.bqg* _Al,std.bmw* _Rootnode)
    {
        if (*(SByte*)((Int64)_Rootnode + 13L)==0)
        {
            do
            {
                EraseTree(_This,_Al,(std.bmw*)*(Int32*)((Int64)_Rootnode + 8));
                std.bmw* _Target=_Rootnode;
                _Rootnode=(std.bmw*)*(Int32*)_Rootnode;
                FreeNode(_Al,_Target);
            }
            while (*(SByte*)((Int64)_Rootnode + 13L)==0);
        }
    }


    /// <summary>
    /// Frees a std.bmw node with size 68. That is the node type whose tree the std.bmx EraseTree
    /// releases through FreeNode.
    /// </summary>
    internal static unsafe void Deallocate(std.bqg* _Al,std.bmw* _Ptr) {
        delete(_Ptr,68);
    }


    internal static unsafe void* Voidify(std.wstring* _It) {
        return _It;
    }


    /// <summary>
    /// The wstring key sits at offset 0 of the element, so it is found by retyping the pointer.
    /// </summary>
    internal static unsafe std.wstring* KeyOf(std.bhz* _Val) {
        return (std.wstring*)_Val;
    }


    /// <summary>
    /// Saves the old pointer, stores the one read from _New_val, and returns the old one. Because
    /// the old value is read first, passing the same address for both returns that value and leaves
    /// it in place.
    /// </summary>
    internal static unsafe std.bmy* Exchange(std.bmy* *_Val,std.bmy* *_New_val)
    {
        std.bmy* _Result=(std.bmy*)*(Int32*)_Val;
        *(Int32*)_Val=*(Int32*)_New_val;
        return _Result;
    }


    /// <summary>
    /// Frees a std.bmy with size 44, for example a node taken out of its slot with Exchange.
    /// </summary>
    internal static unsafe void Deallocate(std.bqj* _Al,std.bmy* _Ptr) {
        delete(_Ptr,44);
    }


    internal static unsafe void* Voidify(Int16* _It) {
        return _It;
    }


    /// <summary>
    /// Frees a std.bna with size 12 through delete.
    /// </summary>
    internal static unsafe void Deallocate(std.bqm* _Al,std.bna* _Ptr) {
        delete(_Ptr,12);
    }


    internal static unsafe DynamicAttribute* *qaj(DynamicAttribute* *_Arg)
    {
        return _Arg;
    }


    internal static unsafe void* Voidify(AttributeInfoEx* _It) {
        return _It;
    }


    internal static unsafe RenamedPrimitiveInfo* Forward(RenamedPrimitiveInfo* _Arg)
    {
        return _Arg;
    }


    internal static unsafe AddPrimitiveInfo* Forward(AddPrimitiveInfo* _Arg)
    {
        return _Arg;
    }


    internal static unsafe void* Voidify(ax.__l3.AttributeInfoExWithIds* _It) {
        return _It;
    }


    /// <summary>
    /// The key here is an Int16 at offset 14, right after the byte at offset 13, rather than at 16.
    /// It is compared as a signed value. Example: a search key of 4 against node key 4 gives true;
    /// against 10 it gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe Boolean IsLowerBoundDuplicate(std.bkr* _This,std.bni* _Bound,Int16* _Keyval)
    {
        return (*(SByte*)((Int64)_Bound + 13L)==0 && !(*_Keyval < *(Int16*)((Int64)_Bound + 14)));
    }


    /// <summary>
    /// Same pair layout as pzv: the std.bni pointer value goes to offset 0 and the Boolean to
    /// offset 4. The qaw method below repeats it.
    /// </summary>
    internal static unsafe std.bvy* qat(std.bvy* _This,std.bni* *_Val1,Boolean* _Val2)
    {
        *(Int32*)_This=*(Int32*)_Val1;
        *(Boolean*)((Int64)_This + 4L)=*_Val2;
        return _This;
    }


    /// <summary>
    /// Stores the Int16's address as a 32-bit value in the first slot.
    /// </summary>
    internal static unsafe std.cbi* Construct(std.cbi* _This,Int16* _Ptr)
    {
        *(Int32*)_This=(Int32)_Ptr;
        return _This;
    }


    internal static unsafe std.bvy* qaw(std.bvy* _This,std.bni* *_Val1,Boolean* _Val2)
    {
        *(Int32*)_This=*(Int32*)_Val1;
        *(Boolean*)((Int64)_This + 4L)=*_Val2;
        return _This;
    }


    /// <summary>
    /// Same save-then-store exchange as the std.bmy overload, for std.bni pointers.
    /// </summary>
    internal static unsafe std.bni* Exchange(std.bni* *_Val,std.bni* *_New_val)
    {
        std.bni* _Result=(std.bni*)*(Int32*)_Val;
        *(Int32*)_Val=*(Int32*)_New_val;
        return _Result;
    }


    /// <summary>
    /// Frees a std.bni with size 20 through delete. The qaz method below does the same.
    /// </summary>
    internal static unsafe void qay(std.bqs* _Al,std.bni* _Ptr) {
        delete(_Ptr,20);
    }


    internal static unsafe void qaz(std.bqs* _Al,std.bni* _Ptr) {
        delete(_Ptr,20);
    }


    internal static unsafe UDAInfo* Forward(UDAInfo* _Arg)
    {
        return _Arg;
    }


    internal static unsafe std.bqu* Forward(std.bqu* _Arg)
    {
        return _Arg;
    }


    /// <summary>
    /// Zeroes the 32-bit slots at offsets 0 and 4 and returns _This.
    /// </summary>
    internal static unsafe std.btw* Construct(std.btw* _This,std._One_then_variadic_args_t _Tag,std.bqv* _Val1,std._One_then_variadic_args_t* _Args,std.bqu* _Alloc)
    {
        std._One_then_variadic_args_t _Unnamed=*_Args;
        *(Int32*)_This=0;
        *(Int32*)((Int64)_This + 4L)=0;
        return _This;
    }


    /// <summary>
    /// Same save-then-store exchange as above, for std.bno pointers.
    /// </summary>
    internal static unsafe std.bno* Exchange(std.bno* *_Val,std.bno* *_New_val)
    {
        std.bno* _Result=(std.bno*)*(Int32*)_Val;
        *(Int32*)_Val=*(Int32*)_New_val;
        return _Result;
    }


    /// <summary>
    /// Frees a std.bno with size 20 through delete, as qbh below also does.
    /// </summary>
    internal static unsafe void qbg(std.bqu* _Al,std.bno* _Ptr) {
        delete(_Ptr,20);
    }


    internal static unsafe void qbh(std.bqu* _Al,std.bno* _Ptr) {
        delete(_Ptr,20);
    }
}
