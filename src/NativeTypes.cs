// The native types the module's functions name. Each is laid out in 32-bit memory that the
// code reaches by byte offset, so each is an empty unmanaged struct; the enums hold only the
// members the code uses.
namespace AlbeRo
{
    /// <summary>
    /// The BSTR pointer sits as a 32-bit value at offset 0: Module1.Copy reads it and returns 0
    /// when it is null, and Assign frees it before storing a fresh SysAllocString copy. Like every
    /// struct here it is empty, so its sizeof is 1 and arithmetic on its pointer steps one byte;
    /// the code takes offsets after a cast to byte*.
    /// </summary>
    internal struct AAComBSTR { }
    internal struct AddPrimitiveInfo { }
    internal struct AllowPrimitivePackageWriteOnCheckedInPackageForEvent { }
    internal struct AttributeHandle { }
    internal struct AttributeInfoEx { }
    internal struct CCaptureMutex { }
    internal struct CComVectorDataBase { }
    internal struct CFxSecurityAccess { }
    /// <summary>
    /// Program passes only a null pointer of this type, as the first argument of Module1.Hash and
    /// Module1.Less.
    /// </summary>
    internal struct CI_HASH { }
    internal struct CPrimitivePackageProxy { }
    internal struct CPrimitiveShape { }
    internal struct DynamicAttribute { }
    internal struct DynamicAttributeInfo { }
    internal struct DynamicAttributeInfo2 { }
    internal struct GOBJECTID { }
    internal struct GObject { }
    internal struct GUIDCmp { }
    internal struct IConfigurationAttributeSubscription { }
    internal struct IConfigurationClientSite { }
    internal struct IConfigurationEditorSite { }
    internal struct IConfigurationEditorSite2 { }
    internal struct IConfigurationEditorSite3 { }
    internal struct IConfigurationEditorSite4 { }
    internal struct IConfigurationEditorSite5 { }
    internal struct IConfigurationEditorSite6 { }
    internal struct IConfigurationEditorSite7 { }
    internal struct IFailOverConfiguration { }
    internal struct IFsObject { }
    internal struct IFsObjectIdentity { }
    internal struct IFsObjectIdentity1 { }
    internal struct IFsObjectIdentity2 { }
    internal struct IFsObjectIdentity3 { }
    internal struct IFsObjectSupport { }
    internal struct IFsObjectTest { }
    internal struct IFxSecurityAccess { }
    internal struct IFxSecurityAccessInternal { }
    internal struct IGObjectOperationStatus2 { }
    internal struct IInternalFsObject { }
    internal struct IMxValue { }
    internal struct IObjectEvent { }
    internal struct IObjectEvent2 { }
    internal struct IObjectManage { }
    internal struct IPersist { }
    internal struct IPersistStream { }
    internal struct IPrimitivePackage { }
    internal struct IPrimitivePackageSite { }
    internal struct IPrimitivePackageSite2 { }
    internal struct IPrimitivePackageSite3 { }
    internal struct IPrimitivePackageSite4 { }
    internal struct IPrimitivePackageSite5 { }
    internal struct IPrimitivePackageSite6 { }
    internal struct IPrimitivePackageSite7 { }
    internal struct IPrimitivePackageSiteInternal { }
    internal struct IPrimitivePackageSiteInternal2 { }
    internal struct IPrimitivePackageSiteSupport { }
    internal struct IPrimitiveShape { }
    internal struct IStream { }
    internal struct ISupportErrorInfo { }
    internal struct IUnknown { }
    internal struct InhibitSetAttributeFlag { }
    internal struct InstanceAttribute { }
    internal struct InstancePrimitive { }
    internal struct LevelHandle { }
    internal struct LockedReferenceData { }
    internal struct ObjectBeingValidatedFlag { }
    internal struct OwnedVisualElementData { }
    internal struct RenamedPrimitiveInfo { }
    internal struct TemplateAttribute { }
    internal struct TemplatePrimitive { }
    internal struct UDAInfo { }
    internal struct VisualElementReferenceData_t { }
    internal struct _GUID { }
    internal struct _ULARGE_INTEGER { }
    internal struct _bstr_t { }
    internal struct bbi { }
    internal struct bbj { }
    internal struct bdk { }
    internal struct bdq { }
    internal struct invalidReferences { }
    internal struct ow_choice_group_asset { }
    internal struct ow_linkable_asset { }
    internal struct ow_linked_asset { }
    internal struct ow_setting_asset { }
    internal struct prim_attr_key { }
    internal struct tagSAFEARRAY { }
    internal struct tc { }
    internal struct wizard_choice_group_record { }
    internal struct wizard_choice_record { }
    internal struct wizard_data_buffer { }
    internal struct wizard_link_record { }
    internal struct wizard_option_record { }
    internal struct wizard_record { }
    internal struct wizard_setting_record { }

    /// <summary>
    /// Has no fields of its own; it only encloses the names of the three nested types.
    /// </summary>
    internal struct CFsObject
    {
        internal struct CPrimitiveShapeCol { }
        internal struct Exceptioninfo { }
        internal struct PrimitiveInfoStruct { }
    }

    internal struct CPrimitivePackageWrapper
    {
        internal struct PackageClassIdMutexer
        {
            internal struct ClientId_t { }
            /// <summary>
            /// Program gives this block 20 bytes, lets SetDurations fill it, then reads 32-bit
            /// fields at offset 8 (initial), 12 (max) and 16 (increment). Offsets 0 to 7 are not
            /// read there, but a caller must still allocate at least 20 bytes for the last field.
            /// </summary>
            internal struct Constraint_t { }
            internal struct Feature_t { }
            internal struct LockWithDifferentOwnerThan { }
        }
    }

    /// <summary>
    /// The members take implicit values 0 through 16 in declaration order, and Program walks them
    /// in that order. Inserting or reordering a member changes the number of every member after it.
    /// </summary>
    internal enum MxAttributeCategory
    {
        MxNotCategorized,
        MxOperationPhase,
        MxObjectInternal,
        MxTemplateReference,
        MxDerived,
        MxTemplate,
        MxParameter,
        MxExtension,
        MxHistorized,
        MxProduction,
        MxRecauchutage,
        MxMessageProtection,
        MxObjectHorizontalReference,
        MxDataPackage,
        MxObjectVerticalReference,
        MxObjectVerticalPort,
        MxAutomatic,
    }

    /// <summary>
    /// The implicit values are 0 and 1, so a zero-filled value reads as
    /// EATTRIBUTEPROPERTY_DERIVATIONRESULT.
    /// </summary>
    internal enum EATTRIBUTEPROPERTY
    {
        EATTRIBUTEPROPERTY_DERIVATIONRESULT,
        EATTRIBUTEPROPERTY_INVALID,
    }

    /// <summary>
    /// The implicit values are 0 and 1, so a zero-filled value reads as ePackageCheckedIn.
    /// </summary>
    internal enum PackageNotify
    {
        ePackageCheckedIn,
        ePackageCheckingIn,
    }

    /// <summary>
    /// Declares no members: a value of this type comes only from a cast or from its default, 0.
    /// </summary>
    internal enum DynamicAttributeTypeEnum { }
    internal enum EPRIMITIVEOPSTATUS { }
    internal enum EPACKAGEOPERATIONSTATUS { }

    namespace ATL
    {
        internal struct ko { }
        internal struct CComBSTR { }
        internal struct oy { }
    }

    namespace ax.__l3
    {
        internal struct AttributeInfoExWithIds { }
    }

    namespace std
    {
        internal struct _Container_base12 { }
        internal struct _Container_proxy { }
        internal struct _Exact_args_t { }
        internal struct _One_then_variadic_args_t { }
        internal struct _Ref_count_base { }
        internal struct _Zero_then_variadic_args_t { }
        internal struct aai { }
        internal struct aaj { }
        internal struct aam { }
        internal struct aap { }
        internal struct aar { }
        internal struct aas { }
        internal struct aaw { }
        internal struct aax { }
        internal struct aay { }
        internal struct aba { }
        internal struct abc { }
        internal struct abf { }
        internal struct abg { }
        internal struct abh { }
        internal struct abi { }
        internal struct abk { }
        internal struct abo { }
        internal struct abx { }
        internal struct acd { }
        internal struct aco { }
        internal struct acy { }
        internal struct acz { }
        internal struct ada { }
        internal struct adb { }
        internal struct adc { }
        internal struct ade { }
        internal struct adg { }
        internal struct adh { }
        internal struct adi { }
        internal struct adj { }
        internal struct adk { }
        internal struct adm { }
        internal struct adn { }
        internal struct ado { }
        internal struct adp { }
        internal struct adu { }
        internal struct agy { }
        internal struct aha { }
        internal struct ahj { }
        internal struct ahl { }
        internal struct ahz { }
        internal struct aii { }
        internal struct aij { }
        internal struct akd { }
        internal struct alh { }
        internal struct ali { }
        internal struct amg { }
        internal struct amh { }
        internal struct amj { }
        internal struct amk { }
        internal struct amp { }
        internal struct amq { }
        internal struct awg { }
        internal struct axg { }
        internal struct axy { }
        internal struct axz { }
        internal struct aya { }
        internal struct ayb { }
        internal struct ayc { }
        internal struct ayp { }
        internal struct ays { }
        internal struct aza { }
        /// <summary>
        /// The first word points at the head node and the element count is at offset 4. Clear reads
        /// the same pointer as a tree of 24-byte nodes, erases from the root link at head + 4, and
        /// then points the head's three links at the head itself and zeroes the count. This leaves
        /// the empty state that the erase loop and later inserts expect.
        /// </summary>
        internal struct azj
        {
            internal struct _Copy_tag { }
        }
        internal struct ban { }
        internal struct baq { }
        internal struct bar { }
        internal struct bas { }
        internal struct bat { }
        internal struct bau { }
        internal struct bav { }
        internal struct baw { }
        internal struct bay { }
        internal struct bbc { }
        internal struct bbk { }
        internal struct bbl { }
        internal struct bbm { }
        internal struct bbn { }
        internal struct bbq { }
        internal struct bbr { }
        internal struct bcg { }
        internal struct bci { }
        internal struct bcn { }
        internal struct bco { }
        internal struct bcp { }
        internal struct bct { }
        internal struct bcy { }
        internal struct bcz { }
        internal struct bdd { }
        internal struct bde { }
        internal struct bdf { }
        internal struct bdg { }
        internal struct bdj { }
        internal struct bds { }
        internal struct bdv { }
        internal struct bdw { }
        internal struct bdx { }
        internal struct bdy { }
        /// <summary>
        /// Destroyed in place at offset 16 of a bmq node before that node is freed.
        /// </summary>
        internal struct bdz { }
        /// <summary>
        /// Destroyed in place at offset 16 of a bmk node before that node is freed.
        /// </summary>
        internal struct bea { }
        internal struct bed { }
        internal struct bee { }
        internal struct bef { }
        internal struct beg { }
        internal struct beh { }
        internal struct bem { }
        internal struct ben { }
        internal struct beo { }
        internal struct bep { }
        internal struct beq { }
        /// <summary>
        /// The key held at offset 16 of a bmi node; FreeNode destroys it through the bpi allocator
        /// before it frees the node.
        /// </summary>
        internal struct bfk { }
        internal struct bfm { }
        internal struct bfn { }
        internal struct bfz { }
        internal struct bga { }
        internal struct bgg { }
        internal struct bgh { }
        internal struct bgj { }
        internal struct bgk { }
        internal struct bgl { }
        internal struct bgm { }
        internal struct bgr { }
        internal struct bhw { }
        internal struct bhy { }
        internal struct bhz { }
        internal struct bib { }
        internal struct bij { }
        /// <summary>
        /// NewNode copies two 32-bit words from it into node offsets 16 and 20, so only its first 8
        /// bytes are read.
        /// </summary>
        internal struct bis { }
        internal struct bkp { }
        internal struct bkr { }
        internal struct blj { }
        internal struct blo { }
        /// <summary>
        /// FreeNode destroys the key at offset 16 before Deallocate; with the steps swapped, the
        /// key would be read from freed memory.
        /// </summary>
        internal struct bmi { }
        /// <summary>
        /// The first word points at the head node. DestroyTree erases the nodes hanging from the
        /// head's offset-4 link, then deallocates the head with the allocator named in its
        /// overload. The trees bml, bmn, bmp, bmr, bmt, bmv and bmx are destroyed the same way,
        /// with bpk, bpq, bpr, bps, bpt, bpx and bqg.
        /// </summary>
        internal struct bmj { }
        internal struct bmk { }
        internal struct bml { }
        internal struct bmm { }
        internal struct bmn { }
        internal struct bmo { }
        internal struct bmp { }
        internal struct bmq { }
        internal struct bmr { }
        internal struct bms { }
        internal struct bmt { }
        internal struct bmu { }
        internal struct bmv { }
        /// <summary>
        /// A wide string sits at offset 16 of this node, so its buffer pointer is at 16 and its
        /// capacity at 36 (16 + 20). FreeNode frees (cap + 1) * 2 bytes only when the capacity is 8
        /// or more, because shorter strings are stored inside the node. For example, a capacity of
        /// 15 frees a 32-byte buffer.
        /// </summary>
        internal struct bmw { }
        internal struct bmx { }
        internal struct bmy { }
        /// <summary>
        /// The size-based DestroyTree frees both the nodes and the head of this tree as 44-byte
        /// blocks.
        /// </summary>
        internal struct bmz { }
        internal struct bna { }
        internal struct bni { }
        internal struct bnj { }
        internal struct bno { }
        internal struct bnp { }
        internal struct bnq { }
        /// <summary>
        /// Its nodes and head are freed as 28-byte blocks.
        /// </summary>
        internal struct bnr { }
        /// <summary>
        /// This 24-byte node keeps three links at offsets 0, 4 and 8 (NewNode points all three at
        /// the head), a colour byte at 12, a flag byte at 13 and 8 bytes of value at 16. The
        /// size-based erase loop walks a node only while the byte at 13 is 0, and that is how it
        /// stops at the head.
        /// </summary>
        internal struct bns { }
        /// <summary>
        /// Its DestroyTree frees the head directly with delete(head, 24) and does not go through
        /// the brc allocator.
        /// </summary>
        internal struct bnt { }
        internal struct bnu { }
        /// <summary>
        /// This tree, like bnx, bnz, bob, bod, bof and boh, is freed by the size-based DestroyTree
        /// with 24-byte nodes. The erase loop recurses into the link at offset 8, moves along the
        /// link at offset 0 in the loop, and frees each node only after reading that link. The
        /// recursion depth grows with the offset-8 steps on a path, not with the node count.
        /// </summary>
        internal struct bnv { }
        internal struct bnw { }
        internal struct bnx { }
        internal struct bnz { }
        internal struct bob { }
        internal struct bod { }
        internal struct bof { }
        internal struct bog { }
        internal struct boh { }
        /// <summary>
        /// Allocator for bmi nodes: DestroyInPlace gets it for the key and Deallocate gets it for
        /// the node.
        /// </summary>
        internal struct bpi { }
        internal struct bpk { }
        internal struct bpn { }
        /// <summary>
        /// Its nodes and head are freed as 20-byte blocks, as are those of bnj and bnp.
        /// </summary>
        internal struct bpo { }
        internal struct bpp { }
        internal struct bpq { }
        internal struct bpr { }
        internal struct bps { }
        internal struct bpt { }
        internal struct bpv { }
        internal struct bpx { }
        internal struct bqg { }
        internal struct bqj { }
        internal struct bqm { }
        internal struct bqs { }
        internal struct bqu { }
        internal struct bqv { }
        internal struct bqy { }
        internal struct brc { }
        internal struct bre { }
        internal struct brg { }
        internal struct brh { }
        internal struct bri { }
        internal struct brj { }
        internal struct brk { }
        internal struct brm { }
        internal struct brn { }
        internal struct brs { }
        internal struct brv { }
        internal struct brw { }
        internal struct brx { }
        internal struct bry { }
        internal struct brz { }
        internal struct bsc { }
        internal struct bsf { }
        internal struct bsh { }
        internal struct bsp { }
        internal struct bss { }
        internal struct bst { }
        internal struct bsx { }
        internal struct bsy { }
        internal struct bsz { }
        internal struct btb { }
        internal struct btc { }
        internal struct btd { }
        internal struct bte { }
        internal struct bth { }
        internal struct btj { }
        internal struct btw { }
        internal struct btz { }
        internal struct bub { }
        internal struct bud { }
        internal struct bug { }
        internal struct bui { }
        internal struct buk { }
        internal struct bum { }
        internal struct bun { }
        internal struct buo { }
        internal struct buq { }
        internal struct bus { }
        internal struct buw { }
        internal struct buy { }
        internal struct bvd { }
        internal struct bve { }
        internal struct bvg { }
        internal struct bvp { }
        internal struct bvy { }
        internal struct bzb { }
        internal struct bzc { }
        internal struct cav { }
        internal struct cbf { }
        internal struct cbi { }
        internal struct cbm { }
        internal struct ccp { }
        internal struct ccs { }
        internal struct ccv { }
        internal struct ccy { }
        internal struct cdm { }
        internal struct cdu { }
        internal struct cdv { }
        internal struct cdw { }
        internal struct cdx { }
        internal struct cdy { }
        internal struct cea { }
        internal struct cec { }
        internal struct ced { }
        internal struct cee { }
        internal struct cef { }
        internal struct ceg { }
        internal struct cer { }
        internal struct cff { }
        internal struct cfi { }
        internal struct cfl { }
        internal struct cfo { }
        internal struct cfq { }
        internal struct cfr { }
        internal struct cft { }
        internal struct cfu { }
        internal struct cfx { }
        internal struct cfz { }
        internal struct cga { }
        internal struct cgb { }
        internal struct cgc { }
        internal struct cge { }
        internal struct cgf { }
        internal struct cgh { }
        internal struct cgi { }
        internal struct cgl { }
        internal struct cgm { }
        internal struct cgn { }
        internal struct cgo { }
        internal struct cgp { }
        internal struct cgq { }
        internal struct cgr { }
        internal struct cgs { }
        internal struct cgt { }
        internal struct cgu { }
        internal struct cgv { }
        internal struct cgw { }
        internal struct cgx { }
        internal struct cky { }
        internal struct cla { }
        internal struct clc { }
        internal struct clg { }
        internal struct cly { }
        internal struct cmb { }
        internal struct cme { }
        /// <summary>
        /// DeletingDestroy frees this 36-byte block only when bit 0 of flags is set. It returns the
        /// same pointer in both cases, so with flags 0 nothing is released.
        /// </summary>
        internal struct cmz { }
        internal struct cnc { }
        internal struct cnk { }
        internal struct cnm { }
        internal struct cno { }
        internal struct coc { }
        internal struct cod { }
        internal struct coh { }
        internal struct cok { }
        internal struct coq { }
        internal struct cpd { }
        internal struct cpe { }
        internal struct cpf { }
        internal struct cpg { }
        /// <summary>
        /// Elements are 76 bytes apart: Allocate for cqv hands back count * 76 bytes, so three
        /// elements take 228 bytes.
        /// </summary>
        internal struct cph { }
        internal struct cpr { }
        internal struct cps { }
        internal struct cpt { }
        internal struct cpx { }
        internal struct cpy { }
        internal struct cqa { }
        internal struct cqb { }
        internal struct cqc { }
        internal struct cqd { }
        internal struct cqe { }
        internal struct cqf { }
        internal struct cqg { }
        internal struct cqh { }
        internal struct cql { }
        internal struct cqn { }
        internal struct cqp { }
        internal struct cqq { }
        internal struct cqr { }
        internal struct cqv { }
        internal struct cqw { }
        internal struct cqx { }
        internal struct cqz { }
        internal struct crf { }
        internal struct crr { }
        internal struct crv { }
        internal struct crw { }
        internal struct crz { }
        internal struct csd { }
        internal struct cse { }
        internal struct cso { }
        internal struct ctf { }
        internal struct ctg { }
        internal struct cth { }
        internal struct cti { }
        internal struct ctn { }
        internal struct cto { }
        internal struct ctp { }
        internal struct ctq { }
        internal struct ctr { }
        internal struct cts { }
        internal struct ctt { }
        internal struct ctu { }
        internal struct ctw { }
        internal struct cty { }
        internal struct ctz { }
        internal struct cuf { }
        internal struct cug { }
        /// <summary>
        /// Module1 reads 24 bytes of this string: the units inline from offset 0, or a buffer
        /// pointer stored there, then the length at 16 and the capacity at 20. Capacity 7 means the
        /// units are inline. Construct raises a longer length with len | 7, so a length of 10 gets
        /// capacity 15 and a 32-byte buffer, and it writes a zero unit after the last unit.
        /// EqualStrings checks the lengths before comparing bytes.
        /// </summary>
        internal struct wstring { }
        internal struct hs { }
        internal struct jp { }
        internal struct jq { }
        internal struct ln { }
        internal struct om { }
        internal struct op { }
        internal struct piecewise_construct_t { }
        internal struct pm { }
        internal struct qi { }
        internal struct qo { }
        internal struct qu { }
        internal struct qv { }
        internal struct re { }
        internal struct rh { }
        internal struct rk { }
        internal struct rl { }
        internal struct ro { }
        internal struct rr { }
        internal struct rt { }
        internal struct ru { }
        internal struct sd { }
        internal struct uq { }
        internal struct vk { }
        internal struct vo { }
        internal struct xr { }
        internal struct xs { }
        internal struct xt { }
        internal struct xu { }
        internal struct xv { }
        internal struct xw { }
        internal struct xz { }
        internal struct ye { }
        internal struct yi { }
        internal struct yj { }
        internal struct yk { }
        internal struct ym { }
        internal struct yo { }
        internal struct yq { }
        internal struct ys { }
    }
}
