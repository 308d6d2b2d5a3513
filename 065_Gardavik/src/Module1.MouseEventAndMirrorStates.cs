/*
 * Holds the native helper routines behind the mouse-event, comfort-point and mirror state
 * machines: sized allocators, teardown and deleting routines, single-owner moves between
 * eight-byte pointer slots, and list and hash iterator helpers. Every allocator follows one
 * pattern: a count whose byte size would not fit in 64 bits goes to mnc, zero gives null, and
 * totals of 4096 bytes or more go to mnd while smaller ones go to @new. Each Delete* method first
 * tears its state down and then frees it according to flag bits. Its sized delete uses the element
 * size of the matching allocator. Move helpers read the pointer, zero the source, then store it.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// _Al and hint are never read; the block size depends only on _Count times the 56-byte event
    /// size.
    /// </summary>
    internal static unsafe OgreCAD.EvMouseMove* AllocateMouseMoveEvents(NativeStandard.auj* _Al, ulong _Count, void* hint)
    {
        // The limit is ulong.MaxValue / 56, so a count that passes this check cannot overflow the
        // multiplication below. For example, 3 events need 168 bytes.
        if (_Count > 329406144173384850ul) mnc();
        ulong size = _Count * 56;
        void* result;
        // A zero count gives null without allocating. Requests of 4096 bytes or more go through
        // mnd and smaller ones through @new, so each block must be freed by the matching path.
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        // The block is returned as allocated; nothing here writes to it.
        return (OgreCAD.EvMouseMove*)(result);
    }
    /// <summary>
    /// Nothing is written to the allocator, and the same pointer is returned so the call can be
    /// used as an expression.
    /// </summary>
    internal static unsafe NativeStandard.auj* InitMouseMoveAllocator(NativeStandard.auj* self)
    {
        return self;
    }
    /// <summary>
    /// Teardown is forwarded to vav with the event viewed as boost.statechart.auk; the pointer cast
    /// changes only the type, not the address.
    /// </summary>
    internal static unsafe void DestroyMouseRightDoubleClickEvent(OgreCAD.EvMouseRightDClick* self)
    {
        vav((boost.statechart.auk*)(self));
    }
    internal static unsafe OgreCAD.EvMouseRightDClick* AllocateMouseRightDoubleClickEvents(NativeStandard.aul* _Al, ulong _Count, void* hint)
    {
        // Same limit as the other 56-byte events: ulong.MaxValue / 56 keeps _Count * 56 within 64
        // bits.
        if (_Count > 329406144173384850ul) mnc();
        ulong size = _Count * 56;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.EvMouseRightDClick*)(result);
    }
    /// <summary>
    /// Returns self unchanged, like every Init*Allocator method in this file.
    /// </summary>
    internal static unsafe NativeStandard.aul* InitMouseRightDoubleClickAllocator(NativeStandard.aul* self)
    {
        return self;
    }
    /// <summary>
    /// Forwards to vaz with the event viewed as boost.statechart.aum.
    /// </summary>
    internal static unsafe void DestroyMouseMiddleDoubleClickEvent(OgreCAD.EvMouseMiddleDClick* self)
    {
        vaz((boost.statechart.aum*)(self));
    }
    /// <summary>
    /// A zero count skips both allocation paths and returns null, so callers get a null block for
    /// an empty request.
    /// </summary>
    internal static unsafe OgreCAD.EvMouseMiddleDClick* AllocateMouseMiddleDoubleClickEvents(NativeStandard.aun* _Al, ulong _Count, void* hint)
    {
        if (_Count > 329406144173384850ul) mnc();
        ulong size = _Count * 56;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.EvMouseMiddleDClick*)(result);
    }
    internal static unsafe NativeStandard.aun* InitMouseMiddleDoubleClickAllocator(NativeStandard.aun* self)
    {
        return self;
    }
    /// <summary>
    /// Each mouse event type has its own teardown routine; this one forwards to vbd.
    /// </summary>
    internal static unsafe void DestroyMouseLeftDoubleClickEvent(OgreCAD.EvMouseLeftDClick* self)
    {
        vbd((boost.statechart.auo*)(self));
    }
    internal static unsafe OgreCAD.EvMouseLeftDClick* AllocateMouseLeftDoubleClickEvents(NativeStandard.aup* _Al, ulong _Count, void* hint)
    {
        if (_Count > 329406144173384850ul) mnc();
        ulong size = _Count * 56;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.EvMouseLeftDClick*)(result);
    }
    internal static unsafe NativeStandard.aup* InitMouseLeftDoubleClickAllocator(NativeStandard.aup* self)
    {
        return self;
    }
    /// <summary>
    /// Forwards to vbh with the event viewed as boost.statechart.auq.
    /// </summary>
    internal static unsafe void DestroyMouseRightUpEvent(OgreCAD.EvMouseRightUp* self)
    {
        vbh((boost.statechart.auq*)(self));
    }
    /// <summary>
    /// The bound check comes before the multiplication, so a count above the limit reaches mnc
    /// before any size is computed.
    /// </summary>
    internal static unsafe OgreCAD.EvMouseRightUp* AllocateMouseRightUpEvents(NativeStandard.aur* _Al, ulong _Count, void* hint)
    {
        if (_Count > 329406144173384850ul) mnc();
        ulong size = _Count * 56;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.EvMouseRightUp*)(result);
    }
    internal static unsafe NativeStandard.aur* InitMouseRightUpAllocator(NativeStandard.aur* self)
    {
        return self;
    }
    /// <summary>
    /// Forwards to vbl with the event viewed as boost.statechart.aus.
    /// </summary>
    internal static unsafe void DestroyMouseMiddleUpEvent(OgreCAD.EvMouseMiddleUp* self)
    {
        vbl((boost.statechart.aus*)(self));
    }
    /// <summary>
    /// Same as the other 56-byte event allocators; only the returned pointer type differs.
    /// </summary>
    internal static unsafe OgreCAD.EvMouseMiddleUp* AllocateMouseMiddleUpEvents(NativeStandard.aut* _Al, ulong _Count, void* hint)
    {
        if (_Count > 329406144173384850ul) mnc();
        ulong size = _Count * 56;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.EvMouseMiddleUp*)(result);
    }
    internal static unsafe NativeStandard.aut* InitMouseMiddleUpAllocator(NativeStandard.aut* self)
    {
        return self;
    }
    /// <summary>
    /// Forwards to vbp with the event viewed as boost.statechart.auu.
    /// </summary>
    internal static unsafe void DestroyMouseLeftUpEvent(OgreCAD.EvMouseLeftUp* self)
    {
        vbp((boost.statechart.auu*)(self));
    }
    internal static unsafe OgreCAD.EvMouseLeftUp* AllocateMouseLeftUpEvents(NativeStandard.auv* _Al, ulong _Count, void* hint)
    {
        if (_Count > 329406144173384850ul) mnc();
        ulong size = _Count * 56;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.EvMouseLeftUp*)(result);
    }
    internal static unsafe NativeStandard.auv* InitMouseLeftUpAllocator(NativeStandard.auv* self)
    {
        return self;
    }
    /// <summary>
    /// Forwards to vbt with the event viewed as boost.statechart.auw.
    /// </summary>
    internal static unsafe void DestroyMouseRightDownEvent(OgreCAD.EvMouseRightDown* self)
    {
        vbt((boost.statechart.auw*)(self));
    }
    /// <summary>
    /// As in the other event allocators, hint is accepted but never read.
    /// </summary>
    internal static unsafe OgreCAD.EvMouseRightDown* AllocateMouseRightDownEvents(NativeStandard.aux* _Al, ulong _Count, void* hint)
    {
        if (_Count > 329406144173384850ul) mnc();
        ulong size = _Count * 56;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.EvMouseRightDown*)(result);
    }
    internal static unsafe NativeStandard.aux* InitMouseRightDownAllocator(NativeStandard.aux* self)
    {
        return self;
    }
    /// <summary>
    /// Forwards to vbx with the event viewed as boost.statechart.auy.
    /// </summary>
    internal static unsafe void DestroyMouseMiddleDownEvent(OgreCAD.EvMouseMiddleDown* self)
    {
        vbx((boost.statechart.auy*)(self));
    }
    internal static unsafe OgreCAD.EvMouseMiddleDown* AllocateMouseMiddleDownEvents(NativeStandard.auz* _Al, ulong _Count, void* hint)
    {
        if (_Count > 329406144173384850ul) mnc();
        ulong size = _Count * 56;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.EvMouseMiddleDown*)(result);
    }
    internal static unsafe NativeStandard.auz* InitMouseMiddleDownAllocator(NativeStandard.auz* self)
    {
        return self;
    }
    /// <summary>
    /// Forwards to vcc with the event viewed as boost.statechart.ava.
    /// </summary>
    internal static unsafe void DestroyMouseLeftDownEvent(OgreCAD.EvMouseLeftDown* self)
    {
        vcc((boost.statechart.ava*)(self));
    }
    /// <summary>
    /// This is the last of the 56-byte mouse event allocators and follows the same bound and size
    /// rules.
    /// </summary>
    internal static unsafe OgreCAD.EvMouseLeftDown* AllocateMouseLeftDownEvents(NativeStandard.avb* _Al, ulong _Count, void* hint)
    {
        if (_Count > 329406144173384850ul) mnc();
        ulong size = _Count * 56;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.EvMouseLeftDown*)(result);
    }
    internal static unsafe NativeStandard.avb* InitMouseLeftDownAllocator(NativeStandard.avb* self)
    {
        return self;
    }
    /// <summary>
    /// Reinterprets the buffer as NativeStandard.ana at the same address, without reading or
    /// copying any data.
    /// </summary>
    internal static unsafe NativeStandard.ana* AsStateBufferData(NativeStandard.StateBuffer* self)
    {
        return (NativeStandard.ana*)(self);
    }
    internal static unsafe void DestroyStateBuffer(NativeStandard.StateBuffer* self)
    {
        // The buffer is passed twice, once under each layout, so oqr receives the same address as
        // both views.
        oqr((NativeStandard.LayoutSize016Slot119*)(self), (NativeStandard.ana*)(self));
    }
    internal static unsafe void DestroyBlob16Bytes64(NativeStandard.NativeBlob16Bytes64* self)
    {
        // This blob shares its layout with StateBuffer, so tearing it down is the same as tearing
        // down the buffer.
        DestroyStateBuffer((NativeStandard.StateBuffer*)(self));
    }
    internal static unsafe void DestroyModelSelection(OgreCAD.ModelSelection* self)
    {
        // ModelSelection is torn down as a StateBuffer with the same layout.
        DestroyStateBuffer((NativeStandard.StateBuffer*)(self));
    }
    /// <summary>
    /// The body is empty, so neither pointer is freed or touched.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, aa.__clr_placement_new_t tag)
    {
    }
    /// <summary>
    /// Tearing down the outer list is the same as DestroyList applied to the same address viewed as
    /// avs.
    /// </summary>
    internal static unsafe void DestroyOuterList(NativeStandard.avr* self)
    {
        DestroyList((NativeStandard.avs*)(self));
    }
    /// <summary>
    /// self is never read; the table to release comes only from vdg.
    /// </summary>
    internal static unsafe void DestroyResourceTableInitializer(Gardavik.Elements.ExternalSystems.WorldBuilder.ResourceTableInitializer* self)
    {
        // vdg may return null, and orb is called only when it does not.
        OgreCAD.ResourceTable* table = vdg();
        if (table != null)
        {
            // The second argument 1 is the same flag value that the Delete methods below test with
            // bit 1.
            orb(table, 1);
        }
    }
    /// <summary>
    /// nux receives the list twice, as akb and as akc, both at the same address.
    /// </summary>
    internal static unsafe void DestroyList(NativeStandard.avs* self)
    {
        nux((NativeStandard.akb*)(self), (NativeStandard.akc*)(self));
    }
    /// <summary>
    /// The list's first eight bytes receive the value that nvp returns when given the list's own
    /// address.
    /// </summary>
    internal static unsafe void ConstructList(NativeStandard.avs* self)
    {
        *(long*)(self) = nvp((NativeStandard.akc*)(self));
    }
    internal static unsafe ulong GetListMaxSize(NativeStandard.avs* self)
    {
        // This fixed value equals ulong.MaxValue / 96.
        return 192153584101141162;
    }
    /// <summary>
    /// Unlike the MoveFrom*Item helpers, this method does not write self directly; osa receives
    /// self together with the detached pointer.
    /// </summary>
    internal static unsafe NativeStandard.NativeBlob8Bytes86* MoveAssignModelTranslation(NativeStandard.NativeBlob8Bytes86* self, NativeStandard.NativeBlob8Bytes86* _Right)
    {
        // The pointer is read and the source cleared before osa takes it, so only self ends up
        // holding it.
        OgreCAD.ModelTranslation* pointer = (OgreCAD.ModelTranslation*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        osa(self, pointer);
        return self;
    }
    /// <summary>
    /// Tearing down this 40-byte blob is the same as releasing its container proxy.
    /// </summary>
    internal static unsafe void DestroyBlob40Bytes60(NativeStandard.NativeBlob40Bytes60* self)
    {
        FreeContainerProxy((NativeStandard.axb*)(self));
    }
    /// <summary>
    /// Forwards to otx without any cast.
    /// </summary>
    internal static unsafe void DestroyPointerVector(NativeStandard.awz* self)
    {
        otx(self);
    }
    /// <summary>
    /// A node tree is torn down by freeing its head through FreeTreeHead.
    /// </summary>
    internal static unsafe void DestroyNodeTree(NativeStandard.axa* self)
    {
        FreeTreeHead(self);
    }
    /// <summary>
    /// The proxy pointer lives in the first eight bytes of self.
    /// </summary>
    internal static unsafe void FreeContainerProxy(NativeStandard.axb* self)
    {
        oub(self);
        // oub runs first, while the proxy is still reachable through self. The slot is then
        // cleared before the 16-byte proxy is freed, so self never holds a freed address.
        NativeStandard._Container_proxy* proxy = (NativeStandard._Container_proxy*)(*(long*)(self));
        *(long*)(self) = 0;
        delete(proxy, 16);
    }
    internal static unsafe void DestroyBlock24_56(NativeStandard.NativeBlock24_56* self)
    {
        ouc(self);
    }
    /// <summary>
    /// Only _Parg is stored; _Pvector is accepted but never read, so the iterator holds just the
    /// element pointer in its first eight bytes.
    /// </summary>
    internal static unsafe NativeStandard.awa* InitNodeIterator(NativeStandard.awa* self, OgreCAD.ModelNode** _Parg, NativeStandard._Container_base0* _Pvector)
    {
        *(long*)(self) = (long)_Parg;
        return self;
    }
    internal static unsafe void FreeTreeHead(NativeStandard.axa* self)
    {
        // ovs walks the nodes reachable from the head first, then the 24-byte head itself is
        // freed. Reversing the order would read freed memory.
        ovs((NativeStandard.axq*)(self), *(long*)(self));
        delete((void*)(*(long*)(self)), 24);
    }
    /// <summary>
    /// Only the first four bytes are written, with 0.0f.
    /// </summary>
    internal static unsafe NativeStandard.axl* InitCompressedFloat(NativeStandard.axl* self)
    {
        *(float*)(self) = 0;
        return self;
    }
    internal static unsafe NativeStandard.awi* AllocateIteratorSlots(NativeStandard.axp* self, ulong _Count)
    {
        // The limit is ulong.MaxValue / 8 (2^61 - 1), the largest slot count whose byte size fits
        // in 64 bits.
        if (_Count > 2305843009213693951ul) mnc();
        // For example, 600 slots need 4800 bytes, which crosses the 4096-byte threshold and goes
        // to mnd.
        ulong size = _Count * 8;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (NativeStandard.awi*)(result);
    }
    internal static unsafe NativeStandard.axr* AllocateTreeNodes(NativeStandard.axq* self, ulong _Count)
    {
        // The limit is ulong.MaxValue / 24, sized for 24-byte tree nodes; 4 nodes need 96 bytes.
        if (_Count > 768614336404564650ul) mnc();
        // 170 nodes need 4080 bytes and use @new, while 171 need 4104 and go to mnd.
        ulong size = _Count * 24;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (NativeStandard.axr*)(result);
    }
    internal static unsafe NativeStandard.NativeBlob8Bytes89* MoveFromCellItem(NativeStandard.NativeBlob8Bytes89* self, NativeStandard.NativeBlob8Bytes90* _Right)
    {
        // The source is zeroed before the pointer lands in self, so ownership passes to a single
        // holder. Every MoveFrom*Item method below follows the same rule.
        OgreCAD.TransformationItemCell* pointer = (OgreCAD.TransformationItemCell*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    /// <summary>
    /// The source and target blob types differ, but each holds a single eight-byte pointer, so the
    /// same read, clear and store sequence applies.
    /// </summary>
    internal static unsafe NativeStandard.NativeBlob8Bytes89* MoveFromFaceItem(NativeStandard.NativeBlob8Bytes89* self, NativeStandard.NativeBlob8Bytes93* _Right)
    {
        OgreCAD.TransformationItemFace* pointer = (OgreCAD.TransformationItemFace*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    internal static unsafe NativeStandard.NativeBlob8Bytes89* MoveFromEdgeItem(NativeStandard.NativeBlob8Bytes89* self, NativeStandard.NativeBlob8Bytes92* _Right)
    {
        OgreCAD.TransformationItemEdge* pointer = (OgreCAD.TransformationItemEdge*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    internal static unsafe NativeStandard.NativeBlob8Bytes89* MoveFromVertexItem(NativeStandard.NativeBlob8Bytes89* self, NativeStandard.NativeBlob8Bytes99* _Right)
    {
        OgreCAD.TransformationItemVertex* pointer = (OgreCAD.TransformationItemVertex*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    internal static unsafe NativeStandard.NativeBlob8Bytes89* MoveFromSubfaceItem(NativeStandard.NativeBlob8Bytes89* self, NativeStandard.NativeBlob8Bytes98* _Right)
    {
        OgreCAD.TransformationItemSubface* pointer = (OgreCAD.TransformationItemSubface*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    internal static unsafe NativeStandard.NativeBlob8Bytes89* MoveFromShadingItem(NativeStandard.NativeBlob8Bytes89* self, NativeStandard.NativeBlob8Bytes97* _Right)
    {
        OgreCAD.TransformationItemShading* pointer = (OgreCAD.TransformationItemShading*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    internal static unsafe NativeStandard.NativeBlob8Bytes89* MoveFromPvPanelItem(NativeStandard.NativeBlob8Bytes89* self, NativeStandard.NativeBlob8Bytes96* _Right)
    {
        OgreCAD.TransformationItemPvPanel* pointer = (OgreCAD.TransformationItemPvPanel*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    internal static unsafe NativeStandard.NativeBlob8Bytes89* MoveFromImage3dItem(NativeStandard.NativeBlob8Bytes89* self, NativeStandard.NativeBlob8Bytes94* _Right)
    {
        OgreCAD.TransformationItemImage3d* pointer = (OgreCAD.TransformationItemImage3d*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    internal static unsafe NativeStandard.NativeBlob8Bytes89* MoveFromLayerObjectItem(NativeStandard.NativeBlob8Bytes89* self, NativeStandard.NativeBlob8Bytes95* _Right)
    {
        OgreCAD.TransformationItemLayerObject* pointer = (OgreCAD.TransformationItemLayerObject*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    /// <summary>
    /// After the move _Right holds zero, so reading it again yields a null comfort-point item
    /// pointer.
    /// </summary>
    internal static unsafe NativeStandard.NativeBlob8Bytes89* MoveFromComfortPointItem(NativeStandard.NativeBlob8Bytes89* self, NativeStandard.NativeBlob8Bytes91* _Right)
    {
        OgreCAD.TransformationItemComfortPoint* pointer = (OgreCAD.TransformationItemComfortPoint*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    /// <summary>
    /// The body is empty; no memory is touched.
    /// </summary>
    internal static unsafe void DestroyEmptyAllocator(NativeStandard.axt* self)
    {
    }
    internal static unsafe NativeStandard._Container_proxy* AllocateContainerProxies(NativeStandard.axs* self, ulong _Count)
    {
        // The limit is ulong.MaxValue / 16 (2^60 - 1) for 16-byte container proxies.
        if (_Count > 1152921504606846975ul) mnc();
        // One proxy needs 16 bytes, so 256 proxies reach exactly 4096 bytes, the smallest count
        // that goes to mnd.
        ulong size = _Count * 16;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (NativeStandard._Container_proxy*)(result);
    }
    internal static unsafe ulong GetBlock24_56MaxSize(NativeStandard.NativeBlock24_56* self)
    {
        // This is the same 8-byte-element limit used by AllocateIteratorSlots.
        return 2305843009213693951ul;
    }
    /// <summary>
    /// The returned slots have the NativeBlob8Bytes89 type that the MoveFrom*Item helpers write
    /// into, and each uses the same 8-byte bound.
    /// </summary>
    internal static unsafe NativeStandard.NativeBlob8Bytes89* AllocateTransformationItemSlots(NativeStandard.axo* self, ulong _Count)
    {
        if (_Count > 2305843009213693951ul) mnc();
        ulong size = _Count * 8;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (NativeStandard.NativeBlob8Bytes89*)(result);
    }
    internal static unsafe NativeStandard.NativeBlob8Bytes89* MoveTransformationItem(NativeStandard.NativeBlob8Bytes89* self, NativeStandard.NativeBlob8Bytes89* _Right)
    {
        // After the move _Right holds zero and self holds the item, so the item is owned exactly
        // once.
        OgreCAD.TransformationItem* pointer = (OgreCAD.TransformationItem*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    /// <summary>
    /// The body is empty, so nothing of the item is freed or reset here.
    /// </summary>
    internal static unsafe void DestroyTransformationItem(OgreCAD.TransformationItem* self)
    {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CellItemCheck(OgreCAD.TransformationItemCell* self)
    {
        // This check always returns false for a cell item.
        return false;
    }
    internal static unsafe void DestroyCellItem(OgreCAD.TransformationItemCell* self)
    {
    }
    internal static unsafe void DestroyVertexItem(OgreCAD.TransformationItemVertex* self)
    {
    }
    /// <summary>
    /// Comfort-point context release goes through vfl, the routine that ReleaseMirrorContext and
    /// ReleaseOuterStateContext also use.
    /// </summary>
    internal static unsafe void ReleaseComfortPointContext(boost.statechart.aye.my_context* self)
    {
        vfl((boost.ajs*)(self));
    }
    /// <summary>
    /// The cell context is released through vfg, with the context viewed as boost.ayi.
    /// </summary>
    internal static unsafe void ReleaseComfortPointCellContext(boost.statechart.ayf.my_context* self)
    {
        vfg((boost.ayi*)(self));
    }
    /// <summary>
    /// Forwards to oxz. AppendDouble and GetDoubleVectorMaxSize work on the same NativeBlock24_44
    /// type.
    /// </summary>
    internal static unsafe void DestroyDoubleVector(NativeStandard.NativeBlock24_44* self)
    {
        oxz(self);
    }
    /// <summary>
    /// A zero node pointer is the default iterator value, so two freshly initialised iterators
    /// compare equal under ConstIteratorsEqual.
    /// </summary>
    internal static unsafe NativeStandard.ayq* InitListIterator(NativeStandard.ayq* self)
    {
        *(long*)(self) = 0;
        return self;
    }
    internal static unsafe NativeStandard.ayr* InitConstListIterator(NativeStandard.ayr* self)
    {
        *(long*)(self) = 0;
        return self;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConstIteratorsEqual(NativeStandard.ayr* self, NativeStandard.ayr* _Right)
    {
        // Iterators compare equal only when they point at the same node. The values they refer to
        // are not compared.
        byte equal = (byte)(*(long*)(self) == *(long*)(_Right) ? 1 : 0);
        return equal != 0;
    }
    /// <summary>
    /// Copies the first eight bytes of the hash table into target. The azb overload with an ayr
    /// target does the same and differs only in its result type.
    /// </summary>
    internal static unsafe NativeStandard.ayq* CopyIterator(NativeStandard.azb* self, NativeStandard.ayq* target)
    {
        *(long*)(target) = *(long*)(self);
        return target;
    }
    internal static unsafe boost.aze* GetListValue(NativeStandard.ayq* self)
    {
        // The list value starts 16 bytes into the node.
        return (boost.aze*)(*(long*)(self) + 16);
    }
    /// <summary>
    /// For example, two iterators on the same node give equal 1, so differ is 0 and the method
    /// returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConstIteratorsDiffer(NativeStandard.ayr* self, NativeStandard.ayr* _Right)
    {
        byte equal = (byte)(*(long*)(self) == *(long*)(_Right) ? 1 : 0);
        // This is the negation of the equality test above and follows the same node-pointer rule.
        byte differ = (byte)((byte)(equal == 0 ? 1 : 0) != 0 ? 1 : 0);
        return differ != 0;
    }
    internal static unsafe NativeStandard.NativeBlob24Bytes55* GetHashIteratorValue(NativeStandard.LayoutSize008Slot051* self)
    {
        // The hash entry value starts 32 bytes into the node, and the const variant below uses the
        // same offset.
        return (NativeStandard.NativeBlob24Bytes55*)(*(long*)(self) + 32);
    }
    internal static unsafe void DestroyHashList(NativeStandard.azh* self)
    {
        ozb((NativeStandard.azi*)(self));
    }
    /// <summary>
    /// Zeroes the node pointer, which gives the same default state as InitListIterator.
    /// </summary>
    internal static unsafe NativeStandard.LayoutSize008Slot004* InitHashConstIterator(NativeStandard.LayoutSize008Slot004* self)
    {
        *(long*)(self) = 0;
        return self;
    }
    internal static unsafe NativeStandard.LayoutSize008Slot051* IncrementHashIterator(NativeStandard.LayoutSize008Slot051* self)
    {
        // Increment is done in place, and self is returned so calls can be chained.
        ozg((NativeStandard.LayoutSize008Slot115*)(self));
        return self;
    }
    /// <summary>
    /// Uses the same node-pointer comparison as ConstIteratorsDiffer, here applied to hash const
    /// iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HashConstIteratorsDiffer(NativeStandard.LayoutSize008Slot004* self, NativeStandard.LayoutSize008Slot004* _Right)
    {
        byte equal = (byte)(*(long*)(self) == *(long*)(_Right) ? 1 : 0);
        byte differ = (byte)((byte)(equal == 0 ? 1 : 0) != 0 ? 1 : 0);
        return differ != 0;
    }
    /// <summary>
    /// The const iterator advances through the same ozg routine as IncrementHashIterator, viewed as
    /// LayoutSize008Slot115, and self is returned.
    /// </summary>
    internal static unsafe NativeStandard.LayoutSize008Slot004* IncrementHashConstIterator(NativeStandard.LayoutSize008Slot004* self)
    {
        ozg((NativeStandard.LayoutSize008Slot115*)(self));
        return self;
    }
    internal static unsafe void DestroyHashTable(NativeStandard.azb* self)
    {
        ozi(self);
    }
    /// <summary>
    /// Returns true only when both iterators hold the same node pointer; HashConstIteratorsDiffer
    /// always returns the opposite for the same pair.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HashConstIteratorsEqual(NativeStandard.LayoutSize008Slot004* self, NativeStandard.LayoutSize008Slot004* _Right)
    {
        byte equal = (byte)(*(long*)(self) == *(long*)(_Right) ? 1 : 0);
        return equal != 0;
    }
    internal static unsafe NativeStandard.NativeBlob24Bytes55* GetHashConstIteratorValue(NativeStandard.LayoutSize008Slot004* self)
    {
        return (NativeStandard.NativeBlob24Bytes55*)(*(long*)(self) + 32);
    }
    internal static unsafe NativeStandard.ayr* CopyIterator(NativeStandard.azb* self, NativeStandard.ayr* target)
    {
        *(long*)(target) = *(long*)(self);
        return target;
    }
    /// <summary>
    /// The body is empty, so the doubles from _First to _Last are not touched and _Al is not read.
    /// </summary>
    internal static unsafe void DestroyDoubleRange(double* _First, double* _Last, NativeStandard.ayw* _Al)
    {
    }
    /// <summary>
    /// Exchanges the two pointers through a temporary; when both arguments are the same address,
    /// the value is left unchanged.
    /// </summary>
    internal static unsafe void SwapLineTrackerNodes(OgreCAD.LineTrackerNode** _Left, OgreCAD.LineTrackerNode** _Right)
    {
        OgreCAD.LineTrackerNode* temp = (OgreCAD.LineTrackerNode*)(*(long*)(_Left));
        *(long*)(_Left) = *(long*)(_Right);
        *(long*)(_Right) = (long)temp;
    }
    /// <summary>
    /// Performs the same temporary-based exchange for ManipulatorNode pointers.
    /// </summary>
    internal static unsafe void SwapManipulatorNodes(OgreCAD.ManipulatorNode** _Left, OgreCAD.ManipulatorNode** _Right)
    {
        OgreCAD.ManipulatorNode* temp = (OgreCAD.ManipulatorNode*)(*(long*)(_Left));
        *(long*)(_Left) = *(long*)(_Right);
        *(long*)(_Right) = (long)temp;
    }
    /// <summary>
    /// Stores the CoreSynchronizeData pointer in the tuple's only slot; GetSynchronizeData reads it
    /// back from the same first eight bytes.
    /// </summary>
    internal static unsafe NativeStandard.NativeBlob8Bytes73* InitSynchronizeDataTuple(NativeStandard.NativeBlob8Bytes73* self, Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry.CoreSynchronizeData* _This_arg)
    {
        *(long*)(self) = (long)_This_arg;
        return self;
    }
    /// <summary>
    /// Exchanges two invocation_state pointers with the same temporary-based swap.
    /// </summary>
    internal static unsafe void SwapInvocationStates(boost.signals2.detail.ayo.invocation_state** _Left, boost.signals2.detail.ayo.invocation_state** _Right)
    {
        boost.signals2.detail.ayo.invocation_state* temp = (boost.signals2.detail.ayo.invocation_state*)(*(long*)(_Left));
        *(long*)(_Left) = *(long*)(_Right);
        *(long*)(_Right) = (long)temp;
    }
    /// <summary>
    /// oxl always runs. With flags 0 the memory stays in place; flags 1 frees it through vgc; flags
    /// 5 (bits 1 and 4) passes it to delete with 56 bytes, matching AllocateComfortPointStates. Bit
    /// 4 alone frees nothing because bit 1 is clear.
    /// </summary>
    internal static unsafe void* DeleteComfortPointState(OgreCAD.ComfortPointState* self, uint flags)
    {
        oxl(self);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                vgc((void*)(self));
            }
            else
            {
                delete(self, 56);
            }
        }
        return (void*)(self);
    }
    internal static unsafe void* DeleteComfortPointCellState(OgreCAD.ComfortPointCellState* self, uint flags)
    {
        // The base state is torn down first, then freed according to flags. The sized delete uses
        // the 48-byte state size.
        vgb((boost.statechart.ayj*)(self));
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                vga((void*)(self));
            }
            else
            {
                delete(self, 48);
            }
        }
        return (void*)(self);
    }
    internal static unsafe void* DeleteComfortPointPointState(OgreCAD.ComfortPointPointState* self, uint flags)
    {
        // The state is torn down first. Bit 4 selects a sized delete of 112 bytes, which matches
        // AllocateComfortPointPointStates.
        oxp(self);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                vfz((void*)(self));
            }
            else
            {
                delete(self, 112);
            }
        }
        return (void*)(self);
    }
    /// <summary>
    /// Forwards to pai; DestroyBucketArray uses the same routine for a different layout type.
    /// </summary>
    internal static unsafe void DestroyBucketStorage(NativeStandard.LayoutSize016Slot090* self)
    {
        pai((NativeStandard.azu*)(self));
    }
    /// <summary>
    /// Appending is forwarded to pau, which receives the vector and the value's address.
    /// </summary>
    internal static unsafe void AppendDouble(NativeStandard.NativeBlock24_44* self, double* _Val)
    {
        pau(self, _Val);
    }
    internal static unsafe void DestroyBucketArray(NativeStandard.LayoutSize016Slot106* self)
    {
        pai((NativeStandard.azu*)(self));
    }
    internal static unsafe ulong GetHashListMaxSize(NativeStandard.azi* self)
    {
        // This equals ulong.MaxValue / 56, the same bound used for 56-byte nodes in
        // AllocateLargeNodes.
        return 329406144173384850ul;
    }
    /// <summary>
    /// The three comfort-point state allocators write nothing during initialisation and return
    /// self.
    /// </summary>
    internal static unsafe NativeStandard.azw* InitComfortPointStateAllocator(NativeStandard.azw* self)
    {
        return self;
    }
    internal static unsafe NativeStandard.azx* InitComfortPointCellStateAllocator(NativeStandard.azx* self)
    {
        return self;
    }
    internal static unsafe NativeStandard.azy* InitComfortPointPointStateAllocator(NativeStandard.azy* self)
    {
        return self;
    }
    internal static unsafe NativeStandard.LayoutSize056Slot072* AllocateLargeNodes(NativeStandard.azn* self, ulong _Count)
    {
        if (_Count > 329406144173384850ul) mnc();
        ulong size = _Count * 56;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (NativeStandard.LayoutSize056Slot072*)(result);
    }
    internal static unsafe NativeStandard.azc* AllocateHashEntries(NativeStandard.azm* self, ulong _Count)
    {
        // The limit is ulong.MaxValue / 32 for 32-byte hash entries.
        if (_Count > 576460752303423487ul) mnc();
        // 128 entries need exactly 4096 bytes and take the mnd path; 127 need 4064 and use @new.
        ulong size = _Count * 32;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (NativeStandard.azc*)(result);
    }
    internal static unsafe OgreCAD.ComfortPointCellState* AllocateComfortPointCellStates(NativeStandard.azx* _Al, ulong _Count, void* hint)
    {
        // The limit is ulong.MaxValue / 48, matching the 48 bytes passed to delete in
        // DeleteComfortPointCellState.
        if (_Count > 384307168202282325ul) mnc();
        ulong size = _Count * 48;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.ComfortPointCellState*)(result);
    }
    internal static unsafe OgreCAD.ComfortPointPointState* AllocateComfortPointPointStates(NativeStandard.azy* _Al, ulong _Count, void* hint)
    {
        // The limit is ulong.MaxValue / 112; 2 states need 224 bytes.
        if (_Count > 164703072086692425ul) mnc();
        ulong size = _Count * 112;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.ComfortPointPointState*)(result);
    }
    /// <summary>
    /// Doubles are 8 bytes, so this is the same bound that AllocateDoubles checks.
    /// </summary>
    internal static unsafe ulong GetDoubleVectorMaxSize(NativeStandard.NativeBlock24_44* self)
    {
        return 2305843009213693951ul;
    }
    /// <summary>
    /// Both DestroyCountedImpl overloads forward to uqa with the object viewed as sp_counted_base.
    /// </summary>
    internal static unsafe void DestroyCountedImpl(boost.detail.bac* self)
    {
        uqa((boost.detail.sp_counted_base*)(self));
    }
    /// <summary>
    /// For example, 512 doubles need exactly 4096 bytes and go to mnd.
    /// </summary>
    internal static unsafe double* AllocateDoubles(NativeStandard.ayw* self, ulong _Count)
    {
        if (_Count > 2305843009213693951ul) mnc();
        ulong size = _Count * 8;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (double*)(result);
    }
    internal static unsafe void DestroyCountedImpl(boost.detail.bae* self)
    {
        uqa((boost.detail.sp_counted_base*)(self));
    }
    /// <summary>
    /// Both DestroyCountedDeleter overloads forward to vgf with the object viewed as
    /// NativeStandard.bai.
    /// </summary>
    internal static unsafe void DestroyCountedDeleter(boost.detail.bag* self)
    {
        vgf((NativeStandard.bai*)(self));
    }
    internal static unsafe void DestroyCountedDeleter(boost.detail.bah* self)
    {
        vgf((NativeStandard.bai*)(self));
    }
    /// <summary>
    /// Reads back the pointer that InitSynchronizeDataTuple stored in the first eight bytes.
    /// </summary>
    internal static unsafe Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry.CoreSynchronizeData* GetSynchronizeData(NativeStandard.NativeBlob8Bytes73* _Tuple)
    {
        return (Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry.CoreSynchronizeData*)(*(long*)(_Tuple));
    }
    /// <summary>
    /// ComfortPointState blocks are 56 bytes each, which matches the sized delete in
    /// DeleteComfortPointState.
    /// </summary>
    internal static unsafe OgreCAD.ComfortPointState* AllocateComfortPointStates(NativeStandard.azw* _Al, ulong _Count, void* hint)
    {
        if (_Count > 329406144173384850ul) mnc();
        ulong size = _Count * 56;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.ComfortPointState*)(result);
    }
    /// <summary>
    /// This second placement delete takes a d.__clr_placement_new_t tag and also has an empty body,
    /// so it frees nothing.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, d.__clr_placement_new_t tag)
    {
    }
    /// <summary>
    /// Mirror context release goes through vfl, as ReleaseComfortPointContext does.
    /// </summary>
    internal static unsafe void ReleaseMirrorContext(boost.statechart.bbi.my_context* self)
    {
        vfl((boost.ajs*)(self));
    }
    /// <summary>
    /// The start, select, plane and copy-move mirror contexts all release through vhv with a
    /// boost.bbu view.
    /// </summary>
    internal static unsafe void ReleaseMirrorStartContext(boost.statechart.bbj.my_context* self)
    {
        vhv((boost.bbu*)(self));
    }
    /// <summary>
    /// Forwards to vho with the event viewed as boost.statechart.bbs.
    /// </summary>
    internal static unsafe void DestroyMirrorStartEvent(OgreCAD.MirrorStartState.EvMirrorStartState* self)
    {
        vho((boost.statechart.bbs*)(self));
    }
    internal static unsafe void ReleaseSelectMirrorContext(boost.statechart.bbk.my_context* self)
    {
        vhv((boost.bbu*)(self));
    }
    internal static unsafe void ReleasePlaneMirrorContext(boost.statechart.bbl.my_context* self)
    {
        vhv((boost.bbu*)(self));
    }
    internal static unsafe void ReleaseCopyMoveMirrorContext(boost.statechart.bbm.my_context* self)
    {
        vhv((boost.bbu*)(self));
    }
    internal static unsafe boost.statechart.detail.reaction_result React(OgreCAD.CopyMoveMirrorState* self, OgreCAD.EvMouseLeftUp* ev)
    {
        // The result of vim is passed to uie with false before the reaction result is produced, so
        // that step is always complete when pdx decides the reaction.
        uie(vim((boost.statechart.bbp*)(self)), false);
        return pdx(self);
    }
    internal static unsafe boost.statechart.detail.reaction_result React(OgreCAD.CopyMoveMirrorState* self, OgreCAD.EvEndOperation* ev)
    {
        // pdy runs before vhf produces the reaction result.
        pdy(self);
        return vhf((boost.statechart.bbp*)(self));
    }
    internal static unsafe void DestroyBlock24_10(NativeStandard.NativeBlock24_10* self)
    {
        pef(self);
    }
    internal static unsafe NativeStandard.StateBuffer* AssignStateBuffer(NativeStandard.StateBuffer* self, NativeStandard.StateBuffer* _Right)
    {
        // When self and _Right are the same buffer, the method returns at once. This keeps peh
        // from running on the source before pei reads it.
        if ((nint)(self) == (nint)(_Right))
        {
            return self;
        }
        peh(self);
        pei(self, _Right);
        return self;
    }
    /// <summary>
    /// The ModelReflection pointer moves into a MovableHolder; the source slot is cleared first, so
    /// only self holds it afterward.
    /// </summary>
    internal static unsafe NativeStandard.MovableHolder* MoveFromModelReflection(NativeStandard.MovableHolder* self, NativeStandard.NativeBlob8Bytes84* _Right)
    {
        OgreCAD.ModelReflection* pointer = (OgreCAD.ModelReflection*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    /// <summary>
    /// When self and _Right are the same slot, the store follows the clear, so the slot ends up
    /// holding the pointer again.
    /// </summary>
    internal static unsafe NativeStandard.MovableHolder* MoveTransformation(NativeStandard.MovableHolder* self, NativeStandard.MovableHolder* _Right)
    {
        OgreCAD.TransformationBase* pointer = (OgreCAD.TransformationBase*)(*(long*)(_Right));
        *(long*)(_Right) = 0;
        *(long*)(self) = (long)pointer;
        return self;
    }
    internal static unsafe void DestroyModelNodeRange(OgreCAD.ModelNode** _First, OgreCAD.ModelNode** _Last, NativeStandard.axm* _Al)
    {
    }
    internal static unsafe void* DeleteMirrorState(OgreCAD.MirrorState* self, uint flags)
    {
        // The destructor body runs first. Bit 1 frees the memory, and bit 4 selects a sized delete
        // of 80 bytes, which matches AllocateMirrorStates.
        pdf(self);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                viu((void*)(self));
            }
            else
            {
                delete(self, 80);
            }
        }
        return (void*)(self);
    }
    /// <summary>
    /// vhs runs first. With bit 1 set, vit frees the state; with bit 4 also set, delete is used
    /// with 48 bytes, matching AllocateMirrorStartStates.
    /// </summary>
    internal static unsafe void* DeleteMirrorStartState(OgreCAD.MirrorStartState* self, uint flags)
    {
        vhs((boost.statechart.bbj*)(self));
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                vit((void*)(self));
            }
            else
            {
                delete(self, 48);
            }
        }
        return (void*)(self);
    }
    /// <summary>
    /// Follows the same flag rule with vhk, vis and a 48-byte sized delete, matching
    /// AllocateSelectMirrorStates.
    /// </summary>
    internal static unsafe void* DeleteSelectMirrorState(OgreCAD.SelectMirrorState* self, uint flags)
    {
        vhk((boost.statechart.bbk*)(self));
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                vis((void*)(self));
            }
            else
            {
                delete(self, 48);
            }
        }
        return (void*)(self);
    }
    /// <summary>
    /// Follows the same flag rule with vhg, vir and a 48-byte sized delete, matching
    /// AllocatePlaneMirrorStates.
    /// </summary>
    internal static unsafe void* DeletePlaneMirrorState(OgreCAD.PlaneMirrorState* self, uint flags)
    {
        vhg((boost.statechart.bbl*)(self));
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                vir((void*)(self));
            }
            else
            {
                delete(self, 48);
            }
        }
        return (void*)(self);
    }
    internal static unsafe void* DeleteCopyMoveMirrorState(OgreCAD.CopyMoveMirrorState* self, uint flags)
    {
        // The sized delete uses 88 bytes, which matches AllocateCopyMoveMirrorStates.
        pdu(self);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                viq((void*)(self));
            }
            else
            {
                delete(self, 88);
            }
        }
        return (void*)(self);
    }
    internal static unsafe OgreCAD.MirrorStartState.EvMirrorStartState* AllocateMirrorStartEvents(NativeStandard.bby* _Al, ulong _Count, void* hint)
    {
        // The limit is ulong.MaxValue / 24 for 24-byte mirror start events.
        if (_Count > 768614336404564650ul) mnc();
        // For example, 3 mirror start events need 72 bytes and come from @new.
        ulong size = _Count * 24;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.MirrorStartState.EvMirrorStartState*)(result);
    }
    internal static unsafe NativeStandard.bby* InitMirrorStartEventAllocator(NativeStandard.bby* self)
    {
        return self;
    }
    /// <summary>
    /// None of these mirror-state allocator initialisers writes anything; each returns self.
    /// </summary>
    internal static unsafe NativeStandard.bbz* InitMirrorStateAllocator(NativeStandard.bbz* self)
    {
        return self;
    }
    internal static unsafe NativeStandard.bca* InitMirrorStartStateAllocator(NativeStandard.bca* self)
    {
        return self;
    }
    internal static unsafe NativeStandard.bcb* InitSelectMirrorStateAllocator(NativeStandard.bcb* self)
    {
        return self;
    }
    internal static unsafe NativeStandard.bcc* InitPlaneMirrorStateAllocator(NativeStandard.bcc* self)
    {
        return self;
    }
    internal static unsafe NativeStandard.bcd* InitCopyMoveMirrorStateAllocator(NativeStandard.bcd* self)
    {
        return self;
    }
    internal static unsafe void DestroyOptionalBlock(NativeStandard.bce* self)
    {
        // A zero slot means there is nothing to destroy, so pef is called only on a non-null
        // block.
        ulong pointer = (ulong)(*(long*)(self));
        if (pointer != 0)
        {
            pef((NativeStandard.NativeBlock24_10*)(pointer));
        }
    }
    /// <summary>
    /// Uses the same 8-byte-element bound as the other block and vector max-size helpers.
    /// </summary>
    internal static unsafe ulong GetBlock24_10MaxSize(NativeStandard.NativeBlock24_10* self)
    {
        return 2305843009213693951ul;
    }
    internal static unsafe void DestroyEmptyHolder(NativeStandard.bcf* self)
    {
    }
    internal static unsafe OgreCAD.SelectMirrorState* AllocateSelectMirrorStates(NativeStandard.bcb* _Al, ulong _Count, void* hint)
    {
        if (_Count > 384307168202282325ul) mnc();
        ulong size = _Count * 48;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.SelectMirrorState*)(result);
    }
    /// <summary>
    /// Same as AllocateSelectMirrorStates except for the returned type; the 48-byte size matches
    /// the sized delete in DeletePlaneMirrorState.
    /// </summary>
    internal static unsafe OgreCAD.PlaneMirrorState* AllocatePlaneMirrorStates(NativeStandard.bcc* _Al, ulong _Count, void* hint)
    {
        if (_Count > 384307168202282325ul) mnc();
        ulong size = _Count * 48;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.PlaneMirrorState*)(result);
    }
    internal static unsafe OgreCAD.CopyMoveMirrorState* AllocateCopyMoveMirrorStates(NativeStandard.bcd* _Al, ulong _Count, void* hint)
    {
        // The limit is ulong.MaxValue / 88; 2 states need 176 bytes.
        if (_Count > 209622091746699450ul) mnc();
        ulong size = _Count * 88;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.CopyMoveMirrorState*)(result);
    }
    /// <summary>
    /// Allocates 8-byte ModelNode pointer slots through the same axm allocator type that
    /// DestroyModelNodeRange takes.
    /// </summary>
    internal static unsafe OgreCAD.ModelNode** AllocateModelNodePointers(NativeStandard.axm* self, ulong _Count)
    {
        if (_Count > 2305843009213693951ul) mnc();
        ulong size = _Count * 8;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.ModelNode**)(result);
    }
    internal static unsafe NativeStandard.LayoutSize040Slot056* InsertModelNode(NativeStandard.StateBuffer* self, OgreCAD.ModelNode** node)
    {
        // The first eight bytes of the buffer are passed to pfz as the offset at which the node is
        // inserted.
        long _Off = *(long*)(self);
        return pfz((NativeStandard.ana*)(self), _Off, node);
    }
    internal static unsafe OgreCAD.MirrorState* AllocateMirrorStates(NativeStandard.bbz* _Al, ulong _Count, void* hint)
    {
        // The limit is ulong.MaxValue / 80 for 80-byte mirror states.
        if (_Count > 230584300921369395ul) mnc();
        // 51 states need 4080 bytes and use @new, while 52 need 4160 and go to mnd.
        ulong size = _Count * 80;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.MirrorState*)(result);
    }
    /// <summary>
    /// Start states are 48 bytes each, the size used by the sized delete in DeleteMirrorStartState.
    /// </summary>
    internal static unsafe OgreCAD.MirrorStartState* AllocateMirrorStartStates(NativeStandard.bca* _Al, ulong _Count, void* hint)
    {
        if (_Count > 384307168202282325ul) mnc();
        ulong size = _Count * 48;
        void* result;
        if (size == 0) result = null;
        else if (size >= 4096) result = mnd(size);
        else result = @new(size);
        return (OgreCAD.MirrorStartState*)(result);
    }
    /// <summary>
    /// Outer state context release also goes through vfl.
    /// </summary>
    internal static unsafe void ReleaseOuterStateContext(boost.statechart.bcx.my_context* self)
    {
        vfl((boost.ajs*)(self));
    }
    /// <summary>
    /// Forwards to pgy without any cast.
    /// </summary>
    internal static unsafe void DestroyBlock24_32(NativeStandard.NativeBlock24_32* self)
    {
        pgy(self);
    }
    /// <summary>
    /// The body is empty, so the Face pointers in the range and the allocator are left untouched.
    /// </summary>
    internal static unsafe void DestroyFaceRange(Gardavik.GeomLib.QEDS.Face** _First, Gardavik.GeomLib.QEDS.Face** _Last, NativeStandard.bdg* _Al)
    {
    }
}
