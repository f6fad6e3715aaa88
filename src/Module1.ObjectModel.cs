/*
 * Low-level helpers work directly on raw object layouts at fixed byte offsets. They include
 * constructors and destructors that zero a leading word, free a held string or tear down a tree,
 * plus reference-count adjusters and scope guards that set a flag on construction and clear it on
 * destruction. COM-style method bodies return HRESULTs: many return E_NOTIMPL, and others forward
 * to the GObject embedded in a CFsObject at offset 260 or 268. The file also holds predicates that
 * sort MxAttributeCategory values, a mutex guard that waits on construction and releases on
 * destruction, and clamping rules for lock durations.
 */
using System.Runtime.InteropServices;


namespace AlbeRo
{
    internal unsafe partial class Module1
    {
        /// <summary>
        /// Builds a case-insensitive hash of the key's string for the CI_HASH container, to pair
        /// with Less below. It reads at most 10 evenly spaced characters rather than the whole
        /// string.
        /// </summary>
        internal static unsafe uint Hash(CI_HASH* self, AAComBSTR* key)
        {
            uint nStrLen;
            // FNV-1 style hash with the standard 32-bit offset basis; the loop multiplies by the
            // FNV prime before the xor, so the order of the two steps must stay as written for
            // equal keys to keep equal hashes.
            uint res = 2166136261u;
            // The key's first 32-bit word is the BSTR pointer. Zero stands for a null BSTR, which
            // is given length 0, so a null key and an empty key both hash to the starting basis
            // value.
            uint bstr = *(uint*) key;
            if (bstr == 0u)
            {
                nStrLen = 0u;
            }
            else
            {
                nStrLen = Module1.SysStringLen(bstr);
            }
            // The step grows with the length so that at most 10 characters are read. Length 9
            // gives step 1 and reads all 9 characters. Length 19 gives step 2 and reads indexes
            // 0,2,…,18 (10 characters). Length 25 gives step 3 and reads indexes 0,3,…,24 (9
            // characters).
            uint nStep = nStrLen / 10u + 1u;
            for (uint idx = 0u; idx < nStrLen; idx += nStep)
            {
                // The string pointer is re-read from the key on every pass, not cached before the
                // loop.
                char* chars = (char*) (*(uint*) key);
                // Lower-casing each sampled character makes keys that differ only in case hash
                // alike. This agrees with the _wcsicmp ordering used by Less.
                res = (uint) Module1.tolower(chars[idx]) ^ res * 16777619u;
            }
            return res;
        }
        /// <summary>
        /// Orders two keys by case-insensitive wide-string comparison of the BSTR pointers held in
        /// their first words. This gives the same notion of key equality that Hash relies on.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool Less(CI_HASH* self, AAComBSTR* str1, AAComBSTR* str2)
        {
            return Module1._wcsicmp((char*) (*(uint*) str1), (char*) (*(uint*) str2)) < 0;
        }
        /// <summary>
        /// Packs three 16-bit ids into consecutive shorts at offsets 0, 2 and 4 and returns the
        /// same pointer, so the call can be chained.
        /// </summary>
        internal static unsafe prim_attr_key* Construct(prim_attr_key* self, short prim, short attrib, short prop)
        {
            *(short*) self = prim;
            *(short*) ((byte*) self + 2) = attrib;
            *(short*) ((byte*) self + 4) = prop;
            return self;
        }
        /// <summary>
        /// Returns the interface pointer located 4 bytes into the object. jss below computes the
        /// same address.
        /// </summary>
        internal static unsafe IUnknown* jsr(CFsObject* self)
        {
            return (IUnknown*) ((byte*) self + 4);
        }
        internal static unsafe IUnknown* jss(CFsObject* self)
        {
            return (IUnknown*) ((byte*) self + 4);
        }
        /// <summary>
        /// Adjusts the counter at offset 12 by one. Nothing here frees the object or reports the
        /// new count; the matching DecrementRefCount must balance each call.
        /// </summary>
        internal static unsafe void IncrementRefCount(CFsObject.CPrimitiveShapeCol* self)
        {
            *(int*) ((byte*) self + 12) += 1;
        }
        internal static unsafe void DecrementRefCount(CFsObject.CPrimitiveShapeCol* self)
        {
            *(int*) ((byte*) self + 12) += -1;
        }
        /// <summary>
        /// Tears down only the member that starts 4 bytes into the object.
        /// </summary>
        internal static unsafe void Destroy(ATL.oy* self)
        {
            Module1.Destroy((std.pm*) ((byte*) self + 4));
        }
        /// <summary>
        /// Scope guard: it stores the object pointer in its first word, then turns on set-attribute
        /// inhibition on the GObject at offset 268. Destroy reads the stored pointer back, so it
        /// must run on the same guard instance that Construct filled.
        /// </summary>
        internal static unsafe InhibitSetAttributeFlag* Construct(InhibitSetAttributeFlag* self, CFsObject* rFsObject)
        {
            *(uint*) self = (uint) rFsObject;
            Module1.SetInhibitSetAttribute((GObject*) ((byte*) rFsObject + 268), true);
            return self;
        }
        /// <summary>
        /// Clears the inhibition through the pointer saved by Construct. This ends the window in
        /// which set-attribute calls are held off.
        /// </summary>
        internal static unsafe void Destroy(InhibitSetAttributeFlag* self)
        {
            Module1.SetInhibitSetAttribute((GObject*) (*(uint*) self + 268u), false);
        }
        /// <summary>
        /// Stores the object pointer and sets the byte flag at offset 4908 to 1. No null check is
        /// made on fsObject.
        /// </summary>
        internal static unsafe ObjectBeingValidatedFlag* Construct(ObjectBeingValidatedFlag* self, CFsObject* fsObject)
        {
            *(uint*) self = (uint) fsObject;
            *((sbyte*) fsObject + 4908) = 1;
            return self;
        }
        /// <summary>
        /// The pointer is stored even when it is null. The byte flag at offset 61 is set only for a
        /// non-null object and only for the checking-in or checked-in package events; all other
        /// events leave it untouched.
        /// </summary>
        internal static unsafe AllowPrimitivePackageWriteOnCheckedInPackageForEvent* Construct(AllowPrimitivePackageWriteOnCheckedInPackageForEvent* self, CFsObject* fsObject, PackageNotify @event)
        {
            *(uint*) self = (uint) fsObject;
            if (fsObject != null)
            {
                if (@event == PackageNotify.ePackageCheckedIn || @event == PackageNotify.ePackageCheckingIn)
                {
                    *((sbyte*) fsObject + 61) = 1;
                }
            }
            return self;
        }
        /// <summary>
        /// Has no effect. jto and jtp below simply forward to tep and teq.
        /// </summary>
        internal static unsafe void jtn(CPrimitivePackageProxy* self)
        {
        }
        internal static unsafe void jto(CPrimitivePackageProxy* self)
        {
            Module1.tep(self);
        }
        internal static unsafe void jtp(CPrimitivePackageProxy* self)
        {
            Module1.teq(self);
        }
        /// <summary>
        /// Zeroes the first 32-bit word, the only initialization this type gets here.
        /// </summary>
        internal static unsafe ATL.ko* Construct(ATL.ko* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        /// <summary>
        /// Interface-typed constructors like this one do no initialization and return the pointer
        /// unchanged. Any setup of the interface part is left to the containing object.
        /// </summary>
        internal static unsafe IPrimitivePackageSiteSupport* Construct(IPrimitivePackageSiteSupport* self)
        {
            return self;
        }
        internal static unsafe IPrimitivePackageSiteInternal* Construct(IPrimitivePackageSiteInternal* self)
        {
            return self;
        }
        internal static unsafe IPrimitivePackageSiteInternal2* Construct(IPrimitivePackageSiteInternal2* self)
        {
            return self;
        }
        internal static unsafe IPrimitivePackageSite7* Construct(IPrimitivePackageSite7* self)
        {
            return self;
        }
        internal static unsafe IPrimitivePackageSite6* Construct(IPrimitivePackageSite6* self)
        {
            return self;
        }
        internal static unsafe IPrimitivePackageSite5* Construct(IPrimitivePackageSite5* self)
        {
            return self;
        }
        internal static unsafe IPrimitivePackageSite4* Construct(IPrimitivePackageSite4* self)
        {
            return self;
        }
        internal static unsafe IPrimitivePackageSite3* Construct(IPrimitivePackageSite3* self)
        {
            return self;
        }
        internal static unsafe IPrimitivePackageSite2* Construct(IPrimitivePackageSite2* self)
        {
            return self;
        }
        internal static unsafe IPrimitivePackageSite* Construct(IPrimitivePackageSite* self)
        {
            return self;
        }
        /// <summary>
        /// Counter for this type lives at offset 8 and is changed by exactly one per call.
        /// </summary>
        internal static unsafe void IncrementRefCount(CFxSecurityAccess* self)
        {
            *(int*) ((byte*) self + 8) += 1;
        }
        internal static unsafe void DecrementRefCount(CFxSecurityAccess* self)
        {
            *(int*) ((byte*) self + 8) += -1;
        }
        internal static unsafe IFxSecurityAccess* Construct(IFxSecurityAccess* self)
        {
            return self;
        }
        internal static unsafe IFxSecurityAccessInternal* Construct(IFxSecurityAccessInternal* self)
        {
            return self;
        }
        /// <summary>
        /// CPrimitiveShape keeps its counter at offset 4. Increment and decrement must be paired by
        /// the caller.
        /// </summary>
        internal static unsafe void IncrementRefCount(CPrimitiveShape* self)
        {
            *(int*) ((byte*) self + 4) += 1;
        }
        internal static unsafe void DecrementRefCount(CPrimitiveShape* self)
        {
            *(int*) ((byte*) self + 4) += -1;
        }
        /// <summary>
        /// Returns the COM HRESULT E_NOTIMPL without reading value. The other stubs through jvc
        /// below do the same and leave their out-parameters unwritten.
        /// </summary>
        internal static unsafe int jur(CPrimitiveShape* self, short value)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int jus(CPrimitiveShape* self, short* pValue)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int jut(CPrimitiveShape* self, short value)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int juu(CPrimitiveShape* self, short* pValue)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int juv(CPrimitiveShape* self, short value)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int juw(CPrimitiveShape* self, _GUID* pGuid)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int jux(CPrimitiveShape* self, _GUID* pGuid)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int juy(CPrimitiveShape* self, _GUID* pGuid)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int juz(CPrimitiveShape* self, _GUID* pGuid)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int jva(CPrimitiveShape* self, _GUID* pGuid)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int jvb(CPrimitiveShape* self, _GUID* pGuid)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int jvc(CPrimitiveShape* self, char* bstr)
        {
            return unchecked((int) 0x80004001);
        }
        /// <summary>
        /// Copies the 16-bit id stored at offset 44 and always reports S_OK. SetId writes the same
        /// slot.
        /// </summary>
        internal static unsafe int GetId(CPrimitiveShape* self, short* pId)
        {
            *pId = *(short*) ((byte*) self + 44);
            return 0;
        }
        internal static unsafe void SetId(CPrimitiveShape* self, short Id)
        {
            *(short*) ((byte*) self + 44) = Id;
        }
        /// <summary>
        /// Stores the name in the BSTR wrapper at offset 40 through Assign, so string ownership is
        /// handled by that wrapper.
        /// </summary>
        internal static unsafe void SetName(CPrimitiveShape* self, char* bstr)
        {
            Module1.Assign((AAComBSTR*) ((byte*) self + 40), bstr);
        }
        /// <summary>
        /// Writes offset 46, a slot separate from the id at offset 44.
        /// </summary>
        internal static unsafe void jvh(CPrimitiveShape* self, short Id)
        {
            *(short*) ((byte*) self + 46) = Id;
        }
        internal static unsafe IPrimitiveShape* Construct(IPrimitiveShape* self)
        {
            return self;
        }
        internal static unsafe ISupportErrorInfo* Construct(ISupportErrorInfo* self)
        {
            return self;
        }
        internal static unsafe IFsObject* Construct(IFsObject* self)
        {
            return self;
        }
        internal static unsafe IFsObjectSupport* Construct(IFsObjectSupport* self)
        {
            return self;
        }
        internal static unsafe IFsObjectIdentity3* Construct(IFsObjectIdentity3* self)
        {
            return self;
        }
        internal static unsafe IFsObjectIdentity2* Construct(IFsObjectIdentity2* self)
        {
            return self;
        }
        internal static unsafe IFsObjectIdentity1* Construct(IFsObjectIdentity1* self)
        {
            return self;
        }
        internal static unsafe IFsObjectIdentity* Construct(IFsObjectIdentity* self)
        {
            return self;
        }
        internal static unsafe IObjectManage* Construct(IObjectManage* self)
        {
            return self;
        }
        internal static unsafe IConfigurationClientSite* Construct(IConfigurationClientSite* self)
        {
            return self;
        }
        internal static unsafe IConfigurationEditorSite7* Construct(IConfigurationEditorSite7* self)
        {
            return self;
        }
        internal static unsafe IConfigurationEditorSite6* Construct(IConfigurationEditorSite6* self)
        {
            return self;
        }
        internal static unsafe IConfigurationEditorSite5* Construct(IConfigurationEditorSite5* self)
        {
            return self;
        }
        internal static unsafe IConfigurationEditorSite4* Construct(IConfigurationEditorSite4* self)
        {
            return self;
        }
        internal static unsafe IConfigurationEditorSite3* Construct(IConfigurationEditorSite3* self)
        {
            return self;
        }
        internal static unsafe IConfigurationEditorSite2* Construct(IConfigurationEditorSite2* self)
        {
            return self;
        }
        internal static unsafe IConfigurationEditorSite* Construct(IConfigurationEditorSite* self)
        {
            return self;
        }
        internal static unsafe IFailOverConfiguration* Construct(IFailOverConfiguration* self)
        {
            return self;
        }
        internal static unsafe IFsObjectTest* Construct(IFsObjectTest* self)
        {
            return self;
        }
        internal static unsafe IPersistStream* Construct(IPersistStream* self)
        {
            return self;
        }
        internal static unsafe IPersist* Construct(IPersist* self)
        {
            return self;
        }
        internal static unsafe IInternalFsObject* Construct(IInternalFsObject* self)
        {
            return self;
        }
        /// <summary>
        /// Passes the same object to DestroyTree under two pointer types, as the container and as
        /// its node allocator. The Destroy overloads that follow repeat this pattern with their own
        /// type pairs.
        /// </summary>
        internal static unsafe void Destroy(std.ban* self)
        {
            Module1.DestroyTree((std.boh*) self, (std.brn*) self);
        }
        internal static unsafe void Destroy(std.baq* self)
        {
            Module1.DestroyTree((std.bof*) self, (std.brk*) self);
        }
        internal static unsafe void Destroy(std.bar* self)
        {
            Module1.DestroyTree((std.bod*) self, (std.brj*) self);
        }
        internal static unsafe void Destroy(std.bas* self)
        {
            Module1.DestroyTree((std.bob*) self, (std.bri*) self);
        }
        internal static unsafe void Destroy(std.bat* self)
        {
            Module1.DestroyTree((std.bnz*) self, (std.brh*) self);
        }
        internal static unsafe void Destroy(std.bau* self)
        {
            Module1.DestroyTree((std.bnx*) self, (std.brg*) self);
        }
        internal static unsafe void Destroy(std.bav* self)
        {
            Module1.DestroyTree((std.bnv*) self, (std.bre*) self);
        }
        internal static unsafe void Destroy(std.baw* self)
        {
            Module1.DestroyTree((std.bnt*) self, (std.brc*) self);
        }
        internal static unsafe void Destroy(std.bay* self)
        {
            Module1.DestroyTree((std.bnr*) self, (std.bqy*) self);
        }
        internal static unsafe void Destroy(std.bbc* self)
        {
            Module1.DestroyTree((std.bnp*) self, (std.bqu*) self);
        }
        /// <summary>
        /// Zeroes only the first 32-bit word and leaves the rest of the object as it was.
        /// </summary>
        internal static unsafe bbi* Construct(bbi* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe bbj* Construct(bbj* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        /// <summary>
        /// Not implemented: returns E_NOTIMPL and writes none of newPrimitiveID, peStatus or
        /// pbstrStatusMsg.
        /// </summary>
        internal static unsafe int jxv(CFsObject* self, short virtualPrimitiveID, char* internalName, char* externalName, short* newPrimitiveID, EPRIMITIVEOPSTATUS* peStatus, char** pbstrStatusMsg)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int jxw(CFsObject* self, short sparentPrimitiveID, short virtualPrimitiveID, char* internalName, char* externalName, short* newPrimitiveID, EPRIMITIVEOPSTATUS* peStatus, char** pbstrStatusMsg)
        {
            return unchecked((int) 0x80004001);
        }
        /// <summary>
        /// Zeroes the two shorts at offsets 24 and 26 and the leading word. The bytes between
        /// offsets 4 and 23 are not touched.
        /// </summary>
        internal static unsafe ax.__l3.AttributeInfoExWithIds* Construct(ax.__l3.AttributeInfoExWithIds* self)
        {
            *(short*) ((byte*) self + 24) = 0;
            *(short*) ((byte*) self + 26) = 0;
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe void Destroy(std.bbk* self)
        {
            Module1.DestroyTree((std.bnj*) self, (std.bqs*) self);
        }
        internal static unsafe std.bbl* Construct(std.bbl* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.bbm* Construct(std.bbm* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.rr* Construct(std.rr* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.ru* Construct(std.ru* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.bbn* Construct(std.bbn* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        /// <summary>
        /// Zeroing the leading BSTR word means Destroy on an unused instance hands a null pointer
        /// to SysFreeString, which does nothing for null.
        /// </summary>
        internal static unsafe AddPrimitiveInfo* Construct(AddPrimitiveInfo* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe void Destroy(AddPrimitiveInfo* self)
        {
            Module1.SysFreeString(*(uint*) self);
        }
        /// <summary>
        /// Releases the data behind the _bstr_t at offset 4 and then zeroes the pointer. A second
        /// call therefore finds zero and releases nothing.
        /// </summary>
        internal static unsafe void Destroy(CFsObject.Exceptioninfo* self)
        {
            _bstr_t* bstr = (_bstr_t*) ((byte*) self + 4);
            uint data = *(uint*) bstr;
            if (data != 0u)
            {
                Module1.Release(data);
                *(uint*) bstr = 0u;
            }
        }
        internal static unsafe std.bbq* Construct(std.bbq* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.bbr* Construct(std.bbr* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        /// <summary>
        /// Returns E_NOTIMPL and leaves both stream out-pointers unwritten.
        /// </summary>
        internal static unsafe int GetMessages(CFsObject* self, IStream** ppErrMsgs, IStream** ppWarnMsgs)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe tc* Construct(tc* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        /// <summary>
        /// Puts primitiveId in the high 16 bits and attributeId in the low 16 bits. For example,
        /// primitive 3 with attribute 7 gives 3*65536+7 = 196615 (0x00030007). A negative
        /// attributeId borrows from the high half: primitive 3 with attribute -1 gives 196607
        /// (0x0002FFFF).
        /// </summary>
        internal static unsafe uint PackAttributeKey(CFsObject* self, short primitiveId, short attributeId)
        {
            return (uint) (primitiveId * 65536 + attributeId);
        }
        /// <summary>
        /// The parameters arrive as object, engine, platform but are stored in reverse, with
        /// platform at 1206, engine at 1208 and object at 1210. The method writes the CFsObject
        /// fields directly and always returns S_OK.
        /// </summary>
        internal static unsafe int SetMxIds(CFsObject* self, short mx_object_id, short mx_engine_id, short mx_platform_id)
        {
            *(short*) ((byte*) self + 1206) = mx_platform_id;
            *(short*) ((byte*) self + 1208) = mx_engine_id;
            *(short*) ((byte*) self + 1210) = mx_object_id;
            return 0;
        }
        /// <summary>
        /// Unlike SetMxIds, clearing and reading the ids go through the GObject at offset 260.
        /// </summary>
        internal static unsafe int ClearMxIds(CFsObject* self)
        {
            Module1.ClearMxIds((GObject*) ((byte*) self + 260));
            return 0;
        }
        internal static unsafe int GetMxIds(CFsObject* self, short* mxEngineId, short* mxPlatformId, short* mxObjectId)
        {
            return Module1.GetMxIds((GObject*) ((byte*) self + 260), mxEngineId, mxPlatformId, mxObjectId);
        }
        internal static unsafe std.bcg* Construct(std.bcg* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        /// <summary>
        /// Sets the byte flag at offset 52 and reports success.
        /// </summary>
        internal static unsafe int kdk(CFsObject* self)
        {
            *((sbyte*) self + 52) = 1;
            return 0;
        }
        internal static unsafe int GetParentPrimitiveId(CFsObject* self, short* psParentPrimitiveId)
        {
            return unchecked((int) 0x80004001);
        }
        /// <summary>
        /// The return value depends on both the lookup result and the out value afterwards. A
        /// failed lookup with *primitiveid still 0 gives 1 (S_FALSE); every other case gives 0
        /// (S_OK). For example, lookup true with id 5 gives 0, and lookup false with id 0 gives 1.
        /// </summary>
        internal static unsafe int GetPrimitiveId(CFsObject* self, char* primitivename, short* primitiveid)
        {
            bool exists = Module1.LookupPrimitiveId((GObject*) ((byte*) self + 260), primitivename, primitiveid);
            if (exists && *primitiveid == 0)
            {
                return 0;
            }
            if (*primitiveid == 0)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Empties the container at offset 204 and always reports success.
        /// </summary>
        internal static unsafe int ClearPrimitiveMap(CFsObject* self)
        {
            Module1.Clear((std.azj*) ((byte*) self + 204));
            return 0;
        }
        internal static unsafe std.bcn* Construct(std.bcn* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.bco* Construct(std.bco* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe void Destroy(std.bcp* self)
        {
            Module1.DestroyTree((std.bmz*) self, (std.bqj*) self);
        }
        internal static unsafe void Destroy(std.bct* self)
        {
            Module1.DestroyTree((std.bmx*) self, (std.bqg*) self);
        }
        internal static unsafe std.bcy* Construct(std.bcy* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.bcz* Construct(std.bcz* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        /// <summary>
        /// Copies five BSTR fields at offsets 0, 4, 8, 12 and 16, then a byte at 20 and an int at
        /// 24. A string is freed and re-copied only when the pointers differ, so self-assignment or
        /// already-shared pointers never free a string before it would be copied.
        /// </summary>
        internal static unsafe UDAInfo* Assign(UDAInfo* self, UDAInfo* source)
        {
            uint current = *(uint*) self;
            if ((int) current != *(int*) source)
            {
                // The old string is freed before Copy runs. The field is then overwritten with the
                // new pointer returned by Copy.
                Module1.SysFreeString(current);
                *(int*) self = Module1.Copy((AAComBSTR*) source);
            }
            AAComBSTR* ptr = (AAComBSTR*) ((byte*) source + 4);
            uint current2 = *(uint*) ((byte*) self + 4);
            if ((int) current2 != *(int*) ptr)
            {
                Module1.SysFreeString(current2);
                *(int*) ((byte*) self + 4) = Module1.Copy(ptr);
            }
            AAComBSTR* ptr2 = (AAComBSTR*) ((byte*) source + 8);
            uint current3 = *(uint*) ((byte*) self + 8);
            if ((int) current3 != *(int*) ptr2)
            {
                Module1.SysFreeString(current3);
                *(int*) ((byte*) self + 8) = Module1.Copy(ptr2);
            }
            AAComBSTR* ptr3 = (AAComBSTR*) ((byte*) source + 12);
            uint current4 = *(uint*) ((byte*) self + 12);
            if ((int) current4 != *(int*) ptr3)
            {
                Module1.SysFreeString(current4);
                *(int*) ((byte*) self + 12) = Module1.Copy(ptr3);
            }
            AAComBSTR* ptr4 = (AAComBSTR*) ((byte*) source + 16);
            uint current5 = *(uint*) ((byte*) self + 16);
            if ((int) current5 != *(int*) ptr4)
            {
                Module1.SysFreeString(current5);
                *(int*) ((byte*) self + 16) = Module1.Copy(ptr4);
            }
            *((byte*) self + 20) = *((byte*) source + 20);
            *(int*) ((byte*) self + 24) = *(int*) ((byte*) source + 24);
            return self;
        }
        internal static unsafe int kha(CFsObject* self, IUnknown* subscription, int attributeCookie, short propertyId)
        {
            return unchecked((int) 0x80004001);
        }
        /// <summary>
        /// Returns E_NOTIMPL and does not write pIsValid.
        /// </summary>
        internal static unsafe int IsObjectValid(CFsObject* self, int objectID, short* pIsValid)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int khl(CFsObject* self, IGObjectOperationStatus2* operationStatus, char** errorString, EPACKAGEOPERATIONSTATUS* pSuccess)
        {
            return unchecked((int) 0x80004001);
        }
        internal static unsafe int kig(CFsObject* self)
        {
            return unchecked((int) 0x80004001);
        }
    }

    internal unsafe partial class Module1
    {
        /// <summary>
        /// Returns true only for the eight categories listed in the switch; any other value,
        /// including ones not named here, falls to false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsAttributeDeployable(MxAttributeCategory sCategory)
        {
            switch (sCategory)
            {
                case MxAttributeCategory.MxExtension:
                case MxAttributeCategory.MxHistorized:
                case MxAttributeCategory.MxProduction:
                case MxAttributeCategory.MxRecauchutage:
                case MxAttributeCategory.MxMessageProtection:
                case MxAttributeCategory.MxDataPackage:
                case MxAttributeCategory.MxDerived:
                case MxAttributeCategory.MxParameter:
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The same set as IsAttributeDeployable minus MxDataPackage, so data-package attributes
        /// are deployable but their security classification is not.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsAttributeSecurityClassificationDeployable(MxAttributeCategory sCategory)
        {
            switch (sCategory)
            {
                case MxAttributeCategory.MxDerived:
                case MxAttributeCategory.MxParameter:
                case MxAttributeCategory.MxExtension:
                case MxAttributeCategory.MxHistorized:
                case MxAttributeCategory.MxProduction:
                case MxAttributeCategory.MxRecauchutage:
                case MxAttributeCategory.MxMessageProtection:
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The same set as IsAttributeDeployable minus MxDerived and MxParameter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsAttributeLockDataTypeValueDeployable(MxAttributeCategory sCategory)
        {
            switch (sCategory)
            {
                case MxAttributeCategory.MxExtension:
                case MxAttributeCategory.MxHistorized:
                case MxAttributeCategory.MxProduction:
                case MxAttributeCategory.MxRecauchutage:
                case MxAttributeCategory.MxMessageProtection:
                case MxAttributeCategory.MxDataPackage:
                    break;
                default:
                    return false;
            }
            return true;
        }
    }

    internal unsafe partial class Module1
    {
        internal static unsafe std.bdd* Construct(std.bdd* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.bde* Construct(std.bde* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.bdf* Construct(std.bdf* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.bdg* Construct(std.bdg* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.bdj* Construct(std.bdj* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe bdk* Construct(bdk* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        /// <summary>
        /// Stores the handle first so that Destroy can release it. It then waits with no timeout
        /// (uint.MaxValue) while pumping messages. A return of uint.MaxValue, the wait-failed code,
        /// is raised as E_FAIL through _com_issue_error, so a constructed guard always holds the
        /// mutex.
        /// </summary>
        internal static unsafe CCaptureMutex* Construct(CCaptureMutex* self, void* mutex)
        {
            *(uint*) self = (uint) mutex;
            if (uint.MaxValue == Module1.WaitWithMessageLoop(mutex, uint.MaxValue))
            {
                Module1._com_issue_error(-2147467259);
            }
            return self;
        }
        /// <summary>
        /// Releases the mutex saved by Construct. On failure the Win32 error is turned into an
        /// HRESULT and raised.
        /// </summary>
        internal static unsafe void Destroy(CCaptureMutex* self)
        {
            if (Module1.ReleaseMutex((void*) (*(uint*) self)) == 0)
            {
                uint lastError = Module1.GetLastError();
                uint result;
                // A value that is zero or negative as an int is passed through as is. A positive
                // error code keeps its low 16 bits and gains the 0x80070000 Win32 facility prefix;
                // for example, error 5 becomes 0x80070005.
                if ((int) lastError <= 0)
                {
                    result = lastError;
                }
                else
                {
                    result = (lastError & 65535u) | 2147942400u;
                }
                Module1._com_issue_error((int) result);
            }
        }
        /// <summary>
        /// A null or zero-length name returns 1 (S_FALSE) without reaching the GObject. Only the
        /// integer 1 counts as true, so any other nonzero value such as -1 is passed on as false.
        /// </summary>
        internal static unsafe int SetSymbolAssociatedWithObjectWizard(CFsObject* self, char* primitiveName, int isSymbolAssociatedWithObjctWizard)
        {
            if (primitiveName == null || Module1.SysStringLen(primitiveName) == 0u)
            {
                return 1;
            }
            return Module1.SetSymbolAssociatedWithObjectWizard((GObject*) ((byte*) self + 260), primitiveName, isSymbolAssociatedWithObjctWizard == 1);
        }
        internal static unsafe int GetSymbolOverrides(CFsObject* self, tagSAFEARRAY** pSymbolOverridesArray, char* localOverridenSymbols, char* parentOverridenSymbols)
        {
            return Module1.GetSymbolOverrides((GObject*) ((byte*) self + 260), pSymbolOverridesArray, localOverridenSymbols, parentOverridenSymbols);
        }
        internal static unsafe int SetApplicableSymbolSettings(CFsObject* self, char* aaplicableSymbolSettings)
        {
            return Module1.SetApplicableSymbolSettings((GObject*) ((byte*) self + 260), aaplicableSymbolSettings);
        }
        internal static unsafe void Destroy(bdq* self)
        {
            Module1.Destroy((CComVectorDataBase*) self);
        }
        /// <summary>
        /// True only when the attribute query succeeds, meaning not uint.MaxValue, and the
        /// directory attribute bit (16) is set. A path to a plain file therefore gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool DoesFolderExist(char* folderName)
        {
            uint fileAttributes = Module1.GetFileAttributesW(folderName);
            return uint.MaxValue != fileAttributes && (fileAttributes & 16u) != 0u;
        }
        internal static unsafe void Destroy(std.bds* self)
        {
            Module1.DestroyTree((std.bmv*) self, (std.bpx*) self);
        }
        /// <summary>
        /// Reports success without writing pcbSize.
        /// </summary>
        internal static unsafe int GetSizeMax(CFsObject* self, _ULARGE_INTEGER* pcbSize)
        {
            return 0;
        }
        internal static unsafe int kkt(CFsObject* self)
        {
            return unchecked((int) 0x80004001);
        }
        /// <summary>
        /// Orders GUIDs by raw byte comparison of all 16 bytes. This is a consistent ordering for
        /// map keys, though not the same as comparing the GUID fields as numbers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool Less(GUIDCmp* self, _GUID* l, _GUID* r)
        {
            return Module1.memcmp(l, r, 16u) < 0;
        }
        /// <summary>
        /// Keeps a copy of the thread id value, not the pointer to it.
        /// </summary>
        internal static unsafe CPrimitivePackageWrapper.PackageClassIdMutexer.LockWithDifferentOwnerThan* Construct(CPrimitivePackageWrapper.PackageClassIdMutexer.LockWithDifferentOwnerThan* self, uint* tid)
        {
            *(uint*) self = *tid;
            return self;
        }
        /// <summary>
        /// Clamps three durations in order, because each fallback depends on the value settled
        /// before it. The results go to max at offset 12, initial at offset 8 and punitive
        /// increment at offset 16.
        /// </summary>
        internal static unsafe void SetDurations(CPrimitivePackageWrapper.PackageClassIdMutexer.Constraint_t* self, [MarshalAs(UnmanagedType.U1)] bool exclusivity_enabled, int max_duration, int initial_duration, int punitive_increment)
        {
            int maxDuration;
            // The unsigned subtraction accepts exactly the range 1000 to 60000 in a single test. A
            // value of 500 wraps to a huge unsigned number and falls back, as does 60001.
            if ((uint) (max_duration - 1000) <= 59000u)
            {
                maxDuration = max_duration;
            }
            else
            {
                // For example, max_duration 0 with exclusivity enabled gives 5000; with it
                // disabled the result is 10000.
                maxDuration = exclusivity_enabled ? 5000 : 10000;
            }
            *(int*) ((byte*) self + 12) = maxDuration;
            int initialDuration;
            // The initial duration must lie between 100 and half the settled maximum. With a
            // maximum of 5000 this is 100 to 2500, and the fallback is 5000/5 = 1000.
            if (initial_duration >= 100 && initial_duration <= maxDuration / 2)
            {
                initialDuration = initial_duration;
            }
            else
            {
                initialDuration = maxDuration / 5;
            }
            *(int*) ((byte*) self + 8) = initialDuration;
            int punitiveIncrement;
            // The punitive increment must lie between 50 and the settled initial duration. With an
            // initial duration of 1000 the fallback is 500.
            if (punitive_increment >= 50 && punitive_increment <= initialDuration)
            {
                punitiveIncrement = punitive_increment;
            }
            else
            {
                punitiveIncrement = initialDuration / 2;
            }
            *(int*) ((byte*) self + 16) = punitiveIncrement;
        }
        /// <summary>
        /// The byte at offset 4 selects an entry from a table of 4-byte string pointers starting at
        /// offset 8; index 2, for example, reads offset 16. The index is not range-checked here.
        /// The chosen string is copied into ret with its wcslen length.
        /// </summary>
        internal static unsafe std.wstring* GetName(CPrimitivePackageWrapper.PackageClassIdMutexer.Feature_t* self, std.wstring* ret)
        {
            byte index = *((byte*) self + 4);
            char* src = (char*) (*(uint*) ((byte*) self + 8 + index * 4));
            uint len = Module1.wcslen(src);
            return Module1.Construct(ret, src, len);
        }
        internal static unsafe std.bdw* Construct(std.bdw* self)
        {
            Module1.Construct((std.bga*) self);
            return self;
        }
        /// <summary>
        /// Works on the member 96 bytes in: it calls lad on that member first and then destroys it
        /// as a std.vo.
        /// </summary>
        internal static unsafe void Destroy(std.bdx* self)
        {
            std.bdx* member = (std.bdx*) ((byte*) self + 96);
            Module1.lad(member);
            Module1.Destroy((std.vo*) member);
        }
        internal static unsafe std.axy* Construct(std.axy* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.bdy* Construct(std.bdy* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe void Destroy(std.bdw* self)
        {
            Module1.Destroy((std.bga*) self);
        }
        /// <summary>
        /// Destroys the std.bdw held 4 bytes into the object and nothing else.
        /// </summary>
        internal static unsafe void Destroy(std.bdz* self)
        {
            std.bdw* value = (std.bdw*) ((byte*) self + 4);
            Module1.Destroy((std.bga*) value);
        }
        internal static unsafe void Destroy(std.bdv* self)
        {
            Module1.DestroyTree((std.bpo*) self, (std.bpp*) self);
        }
        /// <summary>
        /// Tears down the tree-based set located at offset 16.
        /// </summary>
        internal static unsafe void Destroy(std.bea* self)
        {
            std.bdv* set = (std.bdv*) ((byte*) self + 16);
            Module1.DestroyTree((std.bpo*) set, (std.bpp*) set);
        }
        internal static unsafe IPrimitivePackage* Construct(IPrimitivePackage* self)
        {
            return self;
        }
        internal static unsafe IObjectEvent2* Construct(IObjectEvent2* self)
        {
            return self;
        }
        internal static unsafe IObjectEvent* Construct(IObjectEvent* self)
        {
            return self;
        }
        /// <summary>
        /// Always runs the destructor. The 36 bytes are returned to the allocator only when bit 0
        /// of flags is set, and the same pointer value is returned either way.
        /// </summary>
        internal static unsafe void* DeletingDestroy(CPrimitivePackageWrapper* self, uint flags)
        {
            Module1.Destroy(self);
            if ((flags & 1u) != 0u)
            {
                Module1.delete(self, 36u);
            }
            return self;
        }
        internal static unsafe void Destroy(std.bed* self)
        {
            Module1.DestroyTree((std.bmp*) self, (std.bpr*) self);
        }
        internal static unsafe void Destroy(std.bee* self)
        {
            Module1.DestroyTree((std.bmn*) self, (std.bpq*) self);
        }
        internal static unsafe void Destroy(std.bef* self)
        {
            Module1.DestroyTree((std.bmt*) self, (std.bpt*) self);
        }
        internal static unsafe void Destroy(std.beg* self)
        {
            Module1.DestroyTree((std.bmr*) self, (std.bps*) self);
        }
        internal static unsafe void Destroy(std.beh* self)
        {
            Module1.DestroyTree((std.bml*) self, (std.bpk*) self);
        }
        /// <summary>
        /// Builds only the member at offset 4; the first word is left as it was. Destroy below
        /// mirrors this.
        /// </summary>
        internal static unsafe CPrimitivePackageWrapper.PackageClassIdMutexer.ClientId_t* Construct(CPrimitivePackageWrapper.PackageClassIdMutexer.ClientId_t* self)
        {
            Module1.Construct((std.bgm*) ((byte*) self + 4));
            return self;
        }
        internal static unsafe void Destroy(CPrimitivePackageWrapper.PackageClassIdMutexer.ClientId_t* self)
        {
            Module1.Destroy((std.bgm*) ((byte*) self + 4));
        }
        /// <summary>
        /// Returns false for template, reference, port, internal, derived and parameter categories,
        /// and true for the data, extension, historized, production and protection groups plus
        /// MxNotCategorized and MxOperationPhase. Any unlisted category, such as MxAutomatic, gives
        /// false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool kom(CFsObject* self, MxAttributeCategory sCategory)
        {
            switch (sCategory)
            {
                case MxAttributeCategory.MxObjectInternal:
                case MxAttributeCategory.MxTemplateReference:
                case MxAttributeCategory.MxTemplate:
                case MxAttributeCategory.MxObjectHorizontalReference:
                case MxAttributeCategory.MxObjectVerticalReference:
                case MxAttributeCategory.MxObjectVerticalPort:
                case MxAttributeCategory.MxDerived:
                case MxAttributeCategory.MxParameter:
                    return false;
                case MxAttributeCategory.MxDataPackage:
                case MxAttributeCategory.MxNotCategorized:
                case MxAttributeCategory.MxOperationPhase:
                case MxAttributeCategory.MxExtension:
                case MxAttributeCategory.MxHistorized:
                case MxAttributeCategory.MxProduction:
                case MxAttributeCategory.MxRecauchutage:
                case MxAttributeCategory.MxMessageProtection:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Most categories are decided by the switch alone. MxDerived and MxParameter fall through
        /// to the checks below, where the property decides.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool kon(CFsObject* self, MxAttributeCategory sCategory, EATTRIBUTEPROPERTY sProperty)
        {
            switch (sCategory)
            {
                case MxAttributeCategory.MxNotCategorized:
                case MxAttributeCategory.MxOperationPhase:
                case MxAttributeCategory.MxObjectInternal:
                case MxAttributeCategory.MxTemplateReference:
                case MxAttributeCategory.MxTemplate:
                case MxAttributeCategory.MxObjectHorizontalReference:
                case MxAttributeCategory.MxObjectVerticalReference:
                case MxAttributeCategory.MxObjectVerticalPort:
                case MxAttributeCategory.MxAutomatic:
                    return false;
                case MxAttributeCategory.MxExtension:
                case MxAttributeCategory.MxHistorized:
                case MxAttributeCategory.MxProduction:
                case MxAttributeCategory.MxRecauchutage:
                case MxAttributeCategory.MxMessageProtection:
                case MxAttributeCategory.MxDataPackage:
                    return true;
                default:
                    break;
            }
            // For derived and parameter categories, only the derivation-result property or the
            // invalid property gives true. Any other property gives false.
            if (sCategory == MxAttributeCategory.MxDerived)
            {
                if (sProperty == EATTRIBUTEPROPERTY.EATTRIBUTEPROPERTY_DERIVATIONRESULT)
                {
                    return true;
                }
                return sProperty == EATTRIBUTEPROPERTY.EATTRIBUTEPROPERTY_INVALID;
            }
            if (sCategory == MxAttributeCategory.MxParameter)
            {
                if (sProperty == EATTRIBUTEPROPERTY.EATTRIBUTEPROPERTY_DERIVATIONRESULT)
                {
                    return true;
                }
                return sProperty == EATTRIBUTEPROPERTY.EATTRIBUTEPROPERTY_INVALID;
            }
            // Reached only by categories the switch does not name, which always give false.
            return false;
        }
        /// <summary>
        /// Accepts every categorized attribute kind listed, including references, templates and
        /// ports. MxNotCategorized, MxOperationPhase and any value not listed give false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool koo(CFsObject* self, MxAttributeCategory sCategory)
        {
            switch (sCategory)
            {
                case MxAttributeCategory.MxNotCategorized:
                case MxAttributeCategory.MxOperationPhase:
                    return false;
                case MxAttributeCategory.MxObjectInternal:
                case MxAttributeCategory.MxTemplateReference:
                case MxAttributeCategory.MxDerived:
                case MxAttributeCategory.MxTemplate:
                case MxAttributeCategory.MxParameter:
                case MxAttributeCategory.MxExtension:
                case MxAttributeCategory.MxHistorized:
                case MxAttributeCategory.MxProduction:
                case MxAttributeCategory.MxRecauchutage:
                case MxAttributeCategory.MxMessageProtection:
                case MxAttributeCategory.MxObjectHorizontalReference:
                case MxAttributeCategory.MxDataPackage:
                case MxAttributeCategory.MxObjectVerticalReference:
                case MxAttributeCategory.MxObjectVerticalPort:
                    return true;
                default:
                    return false;
            }
        }
    }

    internal unsafe partial class Module1
    {
        /// <summary>
        /// Frees the BSTR held in the first word. The Construct overloads that follow zero that
        /// word so that a fresh object frees nothing.
        /// </summary>
        internal static unsafe void Destroy(std.bem* self)
        {
            Module1.SysFreeString(*(uint*) self);
        }
        internal static unsafe std.ben* Construct(std.ben* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        internal static unsafe std.beo* Construct(std.beo* self)
        {
            *(uint*) self = 0u;
            return self;
        }
        /// <summary>
        /// Hands the message to the GObject at offset 268, the same embedded object used by the
        /// inhibition guard.
        /// </summary>
        internal static unsafe void AddAttributeMessage(CFsObject* self, int AttributeId, char* Message)
        {
            Module1.AddAttributeMessage((GObject*) ((byte*) self + 268), AttributeId, Message);
        }
        /// <summary>
        /// Always returns true without reading either argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool kpx(CFsObject* self, AttributeHandle* pRefHandle, IMxValue* pMxValue)
        {
            return true;
        }
        /// <summary>
        /// Returns false and leaves *type unwritten when no dynamic attribute matches the id pair.
        /// On a match it copies the 32-bit type value from offset 708 of the found record.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool GetDynamicAttributeType(CFsObject* self, short primitiveId, short attributeId, DynamicAttributeTypeEnum* type)
        {
            DynamicAttribute* dynAttr = Module1.FindDynamicAttribute((GObject*) ((byte*) self + 268), primitiveId, attributeId);
            if (dynAttr != null)
            {
                *(int*) type = *(int*) ((byte*) dynAttr + 708);
                return true;
            }
            return false;
        }
        internal static unsafe void Destroy(std.bep* self)
        {
            Module1.DestroyTree((std.bmj*) self, (std.bpi*) self);
        }
        /// <summary>
        /// Frees the BSTR in the first word, in the same way as the std.bem destructor.
        /// </summary>
        internal static unsafe void Destroy(std.beq* self)
        {
            Module1.SysFreeString(*(uint*) self);
        }
    }
}
