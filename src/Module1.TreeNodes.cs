using System.Runtime.InteropServices;

namespace AlbeRo;

internal partial class Module1
{
    /// <summary>
    /// Moves ownership out: the field at offset 4 is returned and then zeroed, so the caller now
    /// owns the buffer and a later release on self frees nothing. Reading must happen before
    /// zeroing or the pointer is lost.
    /// </summary>
    internal static unsafe std.bmq* rxf(std.cfo* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.bmq*)result;
    }

    internal static unsafe uint* rxg(std.bdz* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe void rxh(std.cfq* self)
    {
        sak((std.cfr*)self);
    }

    /// <summary>
    /// Same hand-over as rxf: returns the pointer at offset 4 and leaves zero behind, so the source
    /// no longer releases it.
    /// </summary>
    internal static unsafe std.bms* rxi(std.cfr* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.bms*)result;
    }

    internal static unsafe uint* rxj(std.buy* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe void rxk(std.cft* self)
    {
        sal((std.cfu*)self);
    }

    /// <summary>
    /// Same hand-over pattern: returns the offset-4 pointer and clears it, so only the caller frees
    /// it.
    /// </summary>
    internal static unsafe std.bnq* rxl(std.cfu* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.bnq*)result;
    }

    internal static unsafe prim_attr_key* rxm(std.bus* _Val)
    {
        return (prim_attr_key*)_Val;
    }

    /// <summary>
    /// Same hand-over pattern: returns the offset-4 pointer and clears it, so only the caller frees
    /// it.
    /// </summary>
    internal static unsafe std.bmy* rxo(std.cfx* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.bmy*)result;
    }

    internal static unsafe int* rxp(std.bun* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe void rxq(std.cfz* self)
    {
        san((std.cga*)self);
    }

    /// <summary>
    /// Same hand-over pattern: returns the offset-4 pointer and clears it, so only the caller frees
    /// it.
    /// </summary>
    internal static unsafe std.ys* rxr(std.cga* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.ys*)result;
    }

    internal static unsafe void rxs(std.cgb* self)
    {
        sao((std.cgc*)self);
    }

    /// <summary>
    /// Same hand-over pattern: returns the offset-4 pointer and clears it, so only the caller frees
    /// it.
    /// </summary>
    internal static unsafe std.yk* rxt(std.cgc* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.yk*)result;
    }

    internal static unsafe int* rxu(std.bug* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe void rxv(std.cge* self)
    {
        sap((std.cgf*)self);
    }

    /// <summary>
    /// Same hand-over pattern: returns the offset-4 pointer and clears it, so only the caller frees
    /// it.
    /// </summary>
    internal static unsafe std.ym* rxw(std.cgf* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.ym*)result;
    }

    internal static unsafe int* rxx(std.bub* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe void rxy(std.cgh* self)
    {
        saq((std.cgi*)self);
    }

    /// <summary>
    /// Same hand-over pattern: returns the offset-4 pointer and clears it, so only the caller frees
    /// it.
    /// </summary>
    internal static unsafe std.yq* rxz(std.cgi* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.yq*)result;
    }

    internal static unsafe int* rya(std.btz* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe void ryb(std.amg* self)
    {
        sar((std.amh*)self);
    }

    /// <summary>
    /// Same hand-over pattern: returns the offset-4 pointer and clears it, so only the caller frees
    /// it.
    /// </summary>
    internal static unsafe std.ye* ryc(std.amh* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.ye*)result;
    }

    internal static unsafe uint* ryd(std.aha* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe void rye(std.amj* self)
    {
        sas((std.amk*)self);
    }

    /// <summary>
    /// Same hand-over pattern: returns the offset-4 pointer and clears it, so only the caller frees
    /// it.
    /// </summary>
    internal static unsafe std.yo* ryf(std.amk* self)
    {
        int result = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return (std.yo*)result;
    }

    internal static unsafe int* ryg(std.agy* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe int* rym(std.aza* self)
    {
        // Returns the address 8 bytes past the pointer stored in the first field. Nothing is
        // dereferenced, so a null first field yields the address 8 rather than a failure.
        return (int*)(*(int*)self + 8);
    }

    internal static unsafe void ryo(std.bfz* self)
    {
        // The count at offset 4 is compared with the same limit that sbb returns for this type. If
        // it has reached that limit, sty is called before anything is added. For example, a count
        // of 107374182 calls sty and 107374181 does not.
        if (107374182 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    internal static unsafe void ryq(std.bgg* self)
    {
        // Same limit check, using the value that sbc returns.
        if (119304647 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    internal static unsafe void rys(std.bgj* self)
    {
        // Same limit check, using the value that sbd returns.
        if (97612893 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    internal static unsafe void ryu(std.bgk* self)
    {
        // Same limit check, using the value that sbe returns.
        if (107374182 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    internal static unsafe void ryw(std.bgl* self)
    {
        // Same limit check, using the value that sbf returns.
        if (134217727 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    internal static unsafe void ryy(std.bij* self)
    {
        // Same limit check, using the value that sbi returns.
        if (97612893 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ryz(std.bqv* self, IConfigurationAttributeSubscription** _Left, IConfigurationAttributeSubscription** _Right)
    {
        // Orders two subscriptions by pointer address, not by content. The result is a strict
        // less-than, so two equal pointers compare false in both directions.
        IConfigurationAttributeSubscription* left = (IConfigurationAttributeSubscription*)*(int*)_Left;
        IConfigurationAttributeSubscription* right = (IConfigurationAttributeSubscription*)*(int*)_Right;
        return left < right;
    }

    internal static unsafe IConfigurationAttributeSubscription** rza(IConfigurationAttributeSubscription** _Val)
    {
        return _Val;
    }

    internal static unsafe void rzc(std.blo* self)
    {
        // Same limit check, using the value that sbl returns.
        if (153391689 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    internal static unsafe std.aai* rzd(std.aai* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.aaj* rze(std.aaj* self)
    {
        return self;
    }

    internal static unsafe void rzh(std.qu* self)
    {
        // Same limit check, using the value that sbo returns. The types handled by rzh through rzr
        // all share this limit.
        if (178956970 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    internal static unsafe void rzj(std.re* self)
    {
        if (178956970 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    internal static unsafe void rzl(std.rh* self)
    {
        if (178956970 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    internal static unsafe void rzn(std.rk* self)
    {
        if (178956970 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    internal static unsafe void rzp(std.ro* self)
    {
        if (178956970 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    internal static unsafe void rzr(std.sd* self)
    {
        if (178956970 == *(int*)((byte*)self + 4))
        {
            sty();
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rzs(std.abx* self, std.abx* _Right)
    {
        // Compares only the first field, so two objects whose first fields match count as equal
        // whatever follows. sca is the exact negation.
        int left = *(int*)self;
        int right = *(int*)_Right;
        return left != right;
    }

    internal static unsafe void rzt(std.cgl* self)
    {
        sag((std.cff*)self);
    }

    internal static unsafe void rzu(std.cgm* self)
    {
        sah((std.cfi*)self);
    }

    internal static unsafe void rzv(std.cgn* self)
    {
        sai((std.cfl*)self);
    }

    internal static unsafe void rzw(std.cgo* self)
    {
        saj((std.cfo*)self);
    }

    internal static unsafe void rzx(std.cgp* self)
    {
        sak((std.cfr*)self);
    }

    internal static unsafe void rzy(std.cgq* self)
    {
        sal((std.cfu*)self);
    }

    internal static unsafe void rzz(std.cgr* self)
    {
        sam((std.cfx*)self);
    }

    internal static unsafe void saa(std.cgs* self)
    {
        san((std.cga*)self);
    }

    internal static unsafe void sab(std.cgt* self)
    {
        sao((std.cgc*)self);
    }

    internal static unsafe void sac(std.cgu* self)
    {
        sap((std.cgf*)self);
    }

    internal static unsafe void sad(std.cgv* self)
    {
        saq((std.cgi*)self);
    }

    internal static unsafe void sae(std.amp* self)
    {
        sar((std.amh*)self);
    }

    internal static unsafe void saf(std.amq* self)
    {
        sas((std.amk*)self);
    }

    internal static unsafe void sag(std.cff* self)
    {
        // The field at offset 4 holds a buffer pointer and is only reused as Count. Zero means
        // nothing is owned, so the delete is skipped. The size passed to delete must match the
        // size the buffer was allocated with.
        uint Count = (uint)(*(int*)((byte*)self + 4));
        if (Count != 0)
        {
            delete((void*)Count, 36);
        }
    }

    internal static unsafe void sah(std.cfi* self)
    {
        // Same release rule as sag, with a buffer size of 44.
        uint Count = (uint)(*(int*)((byte*)self + 4));
        if (Count != 0)
        {
            delete((void*)Count, 44);
        }
    }

    internal static unsafe void sai(std.cfl* self)
    {
        uint Count = (uint)(*(int*)((byte*)self + 4));
        if (Count != 0)
        {
            delete((void*)Count, 40);
        }
    }

    internal static unsafe void saj(std.cfo* self)
    {
        uint Count = (uint)(*(int*)((byte*)self + 4));
        if (Count != 0)
        {
            delete((void*)Count, 40);
        }
    }

    internal static unsafe void sak(std.cfr* self)
    {
        uint Count = (uint)(*(int*)((byte*)self + 4));
        // Same release rule as sag, with a buffer size of 32.
        if (Count != 0)
        {
            delete((void*)Count, 32);
        }
    }

    internal static unsafe void sal(std.cfu* self)
    {
        uint Count = (uint)(*(int*)((byte*)self + 4));
        // Same release rule as sag, with a buffer size of 28.
        if (Count != 0)
        {
            delete((void*)Count, 28);
        }
    }

    internal static unsafe void sam(std.cfx* self)
    {
        uint Count = (uint)(*(int*)((byte*)self + 4));
        if (Count != 0)
        {
            delete((void*)Count, 44);
        }
    }

    internal static unsafe void san(std.cga* self)
    {
        uint Count = (uint)(*(int*)((byte*)self + 4));
        // Same release rule as sag, with a buffer size of 24. The functions san through sas all
        // free 24-byte buffers.
        if (Count != 0)
        {
            delete((void*)Count, 24);
        }
    }

    internal static unsafe void sao(std.cgc* self)
    {
        uint Count = (uint)(*(int*)((byte*)self + 4));
        if (Count != 0)
        {
            delete((void*)Count, 24);
        }
    }

    internal static unsafe void sap(std.cgf* self)
    {
        uint Count = (uint)(*(int*)((byte*)self + 4));
        if (Count != 0)
        {
            delete((void*)Count, 24);
        }
    }

    internal static unsafe void saq(std.cgi* self)
    {
        uint Count = (uint)(*(int*)((byte*)self + 4));
        if (Count != 0)
        {
            delete((void*)Count, 24);
        }
    }

    internal static unsafe void sar(std.amh* self)
    {
        uint Count = (uint)(*(int*)((byte*)self + 4));
        if (Count != 0)
        {
            delete((void*)Count, 24);
        }
    }

    internal static unsafe void sas(std.amk* self)
    {
        uint Count = (uint)(*(int*)((byte*)self + 4));
        if (Count != 0)
        {
            delete((void*)Count, 24);
        }
    }

    internal static unsafe void sat(std.ccp* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = oyi(*(int*)self, 1);
    }

    /// <summary>
    /// Stores the allocator pointer at offset 0 and zeroes offset 4. sat later reads offset 0 back
    /// as the argument to oyi.
    /// </summary>
    internal static unsafe std.ccp* sau(std.ccp* self, std.bpp* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void sav(std.ccs* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = oza(*(int*)self, 1);
    }

    internal static unsafe std.ccs* saw(std.ccs* self, std.bpx* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void sax(std.ccv* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = pco(*(int*)self, 1);
    }

    internal static unsafe std.ccv* say(std.ccv* self, std.bqu* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void saz(std.ccy* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = peq(*(int*)self, 1);
    }

    internal static unsafe std.ccy* sba(std.ccy* self, std.brn* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe uint sbb(std.bfz* self)
    {
        return 107374182;
    }

    internal static unsafe uint sbc(std.bgg* self)
    {
        return 119304647;
    }

    internal static unsafe uint sbd(std.bgj* self)
    {
        return 97612893;
    }

    internal static unsafe uint sbe(std.bgk* self)
    {
        return 107374182;
    }

    internal static unsafe uint sbf(std.bgl* self)
    {
        return 134217727;
    }

    internal static unsafe uint sbi(std.bij* self)
    {
        return 97612893;
    }

    internal static unsafe uint sbl(std.blo* self)
    {
        return 153391689;
    }

    internal static unsafe uint sbo(std.qu* self)
    {
        return 178956970;
    }

    internal static unsafe uint sbr(std.re* self)
    {
        return 178956970;
    }

    internal static unsafe uint sbu(std.rh* self)
    {
        return 178956970;
    }

    internal static unsafe uint sbv(std.rk* self)
    {
        return 178956970;
    }

    internal static unsafe uint sby(std.ro* self)
    {
        return 178956970;
    }

    internal static unsafe uint sbz(std.sd* self)
    {
        return 178956970;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool sca(std.abx* self, std.abx* _Right)
    {
        int left = *(int*)self;
        int right = *(int*)_Right;
        return left == right;
    }

    internal static unsafe int* scc(std.abx* self)
    {
        // Same address arithmetic as rym: the pointer in the first field plus 8, with no
        // dereference.
        return (int*)(*(int*)self + 8);
    }

    internal static unsafe std.bpk* yjt(std.bfz* self)
    {
        return (std.bpk*)self;
    }

    internal static unsafe uint scd(std.bpk* allocator)
    {
        return 107374182;
    }

    internal static unsafe std.bpq* yjz(std.bgg* self)
    {
        return (std.bpq*)self;
    }

    internal static unsafe uint scf(std.bpq* allocator)
    {
        return 119304647;
    }

    internal static unsafe std.bpr* ykb(std.bgj* self)
    {
        return (std.bpr*)self;
    }

    internal static unsafe uint sch(std.bpr* allocator)
    {
        return 97612893;
    }

    internal static unsafe std.bps* ykd(std.bgk* self)
    {
        return (std.bps*)self;
    }

    internal static unsafe uint scj(std.bps* allocator)
    {
        return 107374182;
    }

    internal static unsafe std.bpt* ykf(std.bgl* self)
    {
        return (std.bpt*)self;
    }

    internal static unsafe uint scl(std.bpt* allocator)
    {
        return 134217727;
    }

    internal static unsafe std.bqj* ykr(std.bij* self)
    {
        return (std.bqj*)self;
    }

    internal static unsafe uint scn(std.bqj* allocator)
    {
        return 97612893;
    }

    internal static unsafe std.bqy* ylb(std.blo* self)
    {
        return (std.bqy*)self;
    }

    internal static unsafe uint scp(std.bqy* allocator)
    {
        return 153391689;
    }

    internal static unsafe std.abc* ymk(std.qu* self)
    {
        return (std.abc*)self;
    }

    internal static unsafe uint scr(std.abc* allocator)
    {
        return 178956970;
    }

    internal static unsafe std.abg* ymp(std.re* self)
    {
        return (std.abg*)self;
    }

    internal static unsafe uint sct(std.abg* allocator)
    {
        return 178956970;
    }

    internal static unsafe std.abh* ymr(std.rh* self)
    {
        return (std.abh*)self;
    }

    internal static unsafe uint scv(std.abh* allocator)
    {
        return 178956970;
    }

    internal static unsafe std.abi* ymt(std.rk* self)
    {
        return (std.abi*)self;
    }

    internal static unsafe uint scx(std.abi* allocator)
    {
        return 178956970;
    }

    internal static unsafe std.abk* ymv(std.ro* self)
    {
        return (std.abk*)self;
    }

    internal static unsafe uint scz(std.abk* allocator)
    {
        return 178956970;
    }

    internal static unsafe std.abo* yna(std.sd* self)
    {
        return (std.abo*)self;
    }

    internal static unsafe uint sdb(std.abo* allocator)
    {
        return 178956970;
    }

    internal static unsafe std.bpk* ynh(std.brs* self)
    {
        return (std.bpk*)self;
    }

    internal static unsafe std.bpq* ynl(std.brw* self)
    {
        return (std.bpq*)self;
    }

    internal static unsafe std.bpr* ynm(std.brx* self)
    {
        return (std.bpr*)self;
    }

    internal static unsafe std.bps* ynn(std.bry* self)
    {
        return (std.bps*)self;
    }

    internal static unsafe std.bpt* yno(std.brz* self)
    {
        return (std.bpt*)self;
    }

    internal static unsafe std.bqj* ynv(std.bsh* self)
    {
        return (std.bqj*)self;
    }

    internal static unsafe std.bqy* yog(std.bst* self)
    {
        return (std.bqy*)self;
    }

    internal static unsafe std.abc* ypf(std.adj* self)
    {
        return (std.abc*)self;
    }

    internal static unsafe std.abg* yph(std.adm* self)
    {
        return (std.abg*)self;
    }

    internal static unsafe std.abh* ypi(std.adn* self)
    {
        return (std.abh*)self;
    }

    internal static unsafe std.abi* ypj(std.ado* self)
    {
        return (std.abi*)self;
    }

    internal static unsafe std.abk* ypk(std.adp* self)
    {
        return (std.abk*)self;
    }

    internal static unsafe std.abo* ypo(std.adu* self)
    {
        return (std.abo*)self;
    }

    /// <summary>
    /// Both fields are zeroed and _Val1 is never read, so the result is the same whichever
    /// allocator is passed.
    /// </summary>
    internal static unsafe std.brv* sdd(std.brv* self, std._One_then_variadic_args_t tag, std.bpp* _Val1)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void sde(std.bpn** _Left, std.bpn** _Right)
    {
        // Swaps the two stored pointers. A temporary holds the left value so it survives the first
        // write.
        int ptr = *(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = ptr;
    }

    /// <summary>
    /// Builds a pair from the pointer that _Val1 points to, stored at offset 0, and a single bool
    /// byte stored at offset 4. The other pair builders below use the same layout.
    /// </summary>
    internal static unsafe std.alh* sdf(std.alh* self, std.yo** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.alh* sdh(std.alh* self, std.yo** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.hs* sdi(std.hs* _Arg)
    {
        return _Arg;
    }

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

    internal static unsafe std.qv* sdm(std.qv* _Arg)
    {
        return _Arg;
    }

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

    internal static unsafe std.rl* sdq(std.rl* _Arg)
    {
        return _Arg;
    }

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

    internal static unsafe std.op* sdu(std.op* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bvy* sdw(std.bvy* self, std.bni** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }

    internal static unsafe std.bbl* sdx(std.bbl* _Arg)
    {
        return _Arg;
    }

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

    internal static unsafe std.om* seb(std.om* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bog** sec(std.bog** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void see(std.bog** _Obj, std.bog** value)
    {
        *(int*)_Obj = *(int*)value;
    }

    internal static unsafe std.bog** sef(std.bog** _Arg)
    {
        return _Arg;
    }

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

    internal static unsafe std.rr* sej(std.rr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bzc* sel(std.bzc* self, std._Exact_args_t tag, int* _This_arg)
    {
        *(int*)self = *(int*)_This_arg;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nzi(std.fs* _Left, std.fs* _Right)
    {
        return pil(_Left, _Right);
    }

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

    internal static unsafe std.bhy* seq(std.bhy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.fs* ser(std.fs* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bzb* ses(std.bzb* self, std._Exact_args_t tag, int* _This_arg)
    {
        *(int*)self = (int)_This_arg;
        return self;
    }

    internal static unsafe std.cgw* seu(std.cgw* self, std.fs* _Arg)
    {
        *(int*)self = (int)_Arg;
        return self;
    }

    internal static unsafe std.bno** sev(std.bno** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void sew(std.bqu* allocator, IConfigurationAttributeSubscription** _Ptr, IConfigurationAttributeSubscription** value)
    {
        *(int*)_Ptr = *(int*)value;
    }

    internal static unsafe void sex(std.bno** _Obj, std.bno** value)
    {
        *(int*)_Obj = *(int*)value;
    }

    internal static unsafe std.bno** sey(std.bno** _Arg)
    {
        return _Arg;
    }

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

    internal static unsafe std.bdd* sfc(std.bdd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bmu** sfd(std.bmu** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void sff(std.bmu** _Obj, std.bmu** value)
    {
        *(int*)_Obj = *(int*)value;
    }

    internal static unsafe std.bmu** sfg(std.bmu** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void sfh(std.bpp* allocator, uint* _Ptr, uint* value)
    {
        *(int*)_Ptr = *(int*)value;
    }

    internal static unsafe void sfi(std.bpn** _Obj, std.bpn** value)
    {
        *(int*)_Obj = *(int*)value;
    }

    internal static unsafe std.bpn** sfj(std.bpn** _Arg)
    {
        return _Arg;
    }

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

    internal static unsafe std.axz* sfn(std.axz* _Arg)
    {
        return _Arg;
    }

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

    internal static unsafe std.axy* sfr(std.axy* _Arg)
    {
        return _Arg;
    }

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

    internal static unsafe std.ayb* sfv(std.ayb* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cav* sfw(std.cav* self, std._Exact_args_t tag, int* _This_arg, uint* value)
    {
        *(int*)self = *(int*)value;
        *(int*)((byte*)self + 4) = *(int*)_This_arg;
        return self;
    }

    internal static unsafe std.cgx* sfx(std.cgx* self, bool* _Arg)
    {
        *(byte*)self = *(byte*)_Arg;
        return self;
    }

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

    internal static unsafe std.aya* sgb(std.aya* _Arg)
    {
        return _Arg;
    }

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

    internal static unsafe std.ayc* sgg(std.ayc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void sgj(std.bpi* allocator, std.bfk* _Ptr)
    {
        // Frees the string that the first field of _Ptr points to, using SysFreeString. The
        // allocator argument is not used. The field itself is left unchanged, so calling this
        // twice frees the same string twice.
        SysFreeString((char*)(*(int*)_Ptr));
    }

    internal static unsafe std.cbf* sgk(std.cbf* self, std._Exact_args_t tag, std.fs* _This_arg)
    {
        *(int*)self = (int)_This_arg;
        return self;
    }

    internal static unsafe void* sgl(std.bhw* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.bmw** sgn(std.bmw** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* sgo(DynamicAttribute** _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* sgp(RenamedPrimitiveInfo* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* sgq(AddPrimitiveInfo* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.cbi* sgr(std.cbi* self, std._Exact_args_t tag, short* _This_arg)
    {
        *(int*)self = (int)_This_arg;
        return self;
    }

    internal static unsafe void* sgs(std.bkp* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.bni** sgu(std.bni** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* sgv(UDAInfo* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* sgw(ATL.ol* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.cer* sgx(std.cer* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Does nothing for this element type; there is no cleanup to run.
    /// </summary>
    internal static unsafe void sgy(std.bqy* allocator, std.cer* _Ptr)
    {
    }

    internal static unsafe void* sgz(std.bis* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.bis* sha(std.bis* self, std.piecewise_construct_t tag, std.cbi* _Val1, std.ln* _Val2)
    {
        short* ptr = (short*)(*(int*)_Val1);
        *(short*)self = *ptr;
        std.qo* qo = (std.qo*)((byte*)self + 4);
        // The short key is copied from the address held in _Val1, then the value part at offset 4
        // is set up by Construct; nothing is read from _Val2.
        Construct(qo);
        return self;
    }

    internal static unsafe std.bns** shb(std.bns** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bns* shc(std.azj* self, std.bis* _Val, std.azj._Copy_tag copyTag, std.jq tag)
    {
        return ssd((std.brc*)self, *(int*)self, _Val);
    }

    /// <summary>
    /// Frees a tree below _Rootnode. The byte at offset 13 being zero marks a real node; a nonzero
    /// byte ends the walk, so an empty tree frees nothing.
    /// </summary>
    internal static unsafe void shd(std.bnt* self, std.brc* _Al, std.bns* _Rootnode)
    {
        if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                // The subtree linked at offset 8 is freed recursively first, so recursion depth
                // follows the chain of offset-8 links, while the offset-0 links are walked by the
                // loop.
                shd(self, _Al, (std.bns*)(*(int*)((byte*)_Rootnode + 8)));
                std.bns* ptr = _Rootnode;
                // The next node is read before qbx frees the current one; swapping these two steps
                // would read freed memory.
                _Rootnode = (std.bns*)(*(int*)_Rootnode);
                qbx(_Al, ptr);
            } while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
        }
    }

    internal static unsafe std.cbm* she(std.cbm* self, std._Exact_args_t tag, int* _This_arg)
    {
        *(int*)self = (int)_This_arg;
        return self;
    }

    internal static unsafe void* shf(std.bfn* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.bfn* shg(std.bfn* self, std.piecewise_construct_t tag, std.cbm* _Val1, std.ln* _Val2)
    {
        int* num = (int*)(*(int*)_Val1);
        *(int*)self = *num;
        int* num2 = (int*)((byte*)self + 4);
        ATL.ol* ptr = (ATL.ol*)num2;
        *(int*)ptr = 0;
        return self;
    }

    internal static unsafe std.bnu** shh(std.bnu** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* shi(std.blj* _It)
    {
        return (void*)_It;
    }
}
