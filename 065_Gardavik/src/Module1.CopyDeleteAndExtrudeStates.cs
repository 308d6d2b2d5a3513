/*
 * Supplies raw-memory helpers for a set of state-machine states and their events: typed
 * allocators, iterator arithmetic, releases of guard and handle objects, destructors driven by a
 * flag word, and reaction handlers that return a boost.statechart reaction_result. Every allocator
 * follows one pattern: a count whose byte size would not fit in 64 bits leads to a call to mnc, a
 * zero size gives null, and sizes below 4096 bytes go to @new while 4096 and above go to mnd. The
 * Destroy...State functions first run a teardown call, then free the object only when bit 0 of
 * flags is set, with bit 2 choosing between a type-specific call and delete with the object's byte
 * size. Most limit getters return the same element-count cap that the matching allocator enforces.
 * The Point3d and position iterator helpers treat the first 8 bytes of an iterator as an element
 * address.
 */
using System.Runtime.InteropServices;
using Gardavik.Elements.ExternalSystems.WorldBuilder;
using Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry;

internal partial class Module1
{
    internal static unsafe KDTree.KDNode* AllocateKDNodes(NativeStandard.KDNodeAllocator* _this, ulong _Count)
    {
        if (_Count > 329406144173384850UL)
            mnc();
        ulong num = _Count * 56UL;
        return (KDTree.KDNode*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    /// <summary>
    /// Compares only the first 8 bytes of each position, read as a long, so two positions are equal
    /// when they hold the same address; nothing past those 8 bytes takes part.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorPositionEquals(NativeStandard.IteratorPosition* _this, NativeStandard.IteratorPosition* _Right)
    {
        return *(long*)_this == *(long*)_Right;
    }

    /// <summary>
    /// Exact inverse of IteratorPositionEquals, again comparing just the leading 8-byte address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorPositionNotEquals(NativeStandard.IteratorPosition* _this, NativeStandard.IteratorPosition* _Right)
    {
        return *(long*)_this != *(long*)_Right;
    }

    /// <summary>
    /// Subtraction binds tighter than the shift, so this is (left - right) &gt;&gt; 5: the byte gap
    /// divided by 32, an element count for 32-byte elements. Positions 96 bytes apart yield 3; a
    /// negative gap is shifted arithmetically and stays negative, so -96 yields -3.
    /// </summary>
    internal static unsafe long IteratorPositionDistance(NativeStandard.IteratorPosition* _this, NativeStandard.IteratorPosition* _Right)
    {
        return *(long*)_this - *(long*)_Right >> 5;
    }

    /// <summary>
    /// The body is empty: no per-element work runs for this range of 8-byte values, and the
    /// allocator argument is not called.
    /// </summary>
    internal static unsafe void DestroyPointerRange(NativeStandard.NativeBlob8Bytes61* _First, NativeStandard.NativeBlob8Bytes61* _Last, NativeStandard.PointerAllocator* _Al)
    {
    }

    /// <summary>
    /// Also empty; the Point3d range is left as it is and this call frees no memory.
    /// </summary>
    internal static unsafe void DestroyPoint3dRange(Point3d* _First, Point3d* _Last, NativeStandard.Point3dAllocator* _Al)
    {
    }

    /// <summary>
    /// Reads the first 8 bytes as a handle value; zero means nothing is held, so the method returns
    /// without calling rfw.
    /// </summary>
    internal static unsafe void ReleaseBufferHandle(NativeStandard.BufferHandle* _this)
    {
        ulong num = (ulong)*(long*)_this;
        if (num == 0UL)
            return;
        rfw(num);
    }

    internal static unsafe Point3d* AllocatePoint3dArray(NativeStandard.Point3dAllocator* _this, ulong _Count)
    {
        if (_Count > 576460752303423487UL)
            mnc();
        ulong num = _Count * 32UL;
        return (Point3d*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe NativeStandard.NativeBlob8Bytes61* AllocatePointerArray(NativeStandard.PointerAllocator* _this, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        return (NativeStandard.NativeBlob8Bytes61*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    /// <summary>
    /// Delegates the copy to vyl through the shared _Base_iterator view of both iterators, then
    /// returns _this so assignments can be chained.
    /// </summary>
    internal static unsafe KDTree.KDNodeIterator* AssignKDNodeIterator(KDTree.KDNodeIterator* _this, KDTree.KDNodeIterator* _Right)
    {
        vyl((KDTree._Base_iterator*)_this, (KDTree._Base_iterator*)_Right);
        return _this;
    }

    /// <summary>
    /// Moves the stored address forward by 32 bytes, the same per-element stride
    /// AllocatePoint3dArray uses for Point3d, and changes the iterator in place; the returned
    /// pointer is the same iterator.
    /// </summary>
    internal static unsafe NativeStandard.Point3dIterator* AdvancePoint3dIterator(NativeStandard.Point3dIterator* _this)
    {
        *(long*)_this += 32L;
        return _this;
    }

    /// <summary>
    /// The iterator's first 8 bytes are the address of the current Point3d, returned as a typed
    /// pointer.
    /// </summary>
    internal static unsafe Point3d* GetPoint3dIteratorTarget(NativeStandard.Point3dIterator* _this)
    {
        return (Point3d*)*(long*)_this;
    }

    /// <summary>
    /// Context releases like this one only cast to a base type and forward to a release call; the
    /// base type differs per context, so the callee differs too (vys here, and vzr, vfl, wdb or wdz
    /// in the others).
    /// </summary>
    internal static unsafe void ReleaseRootStateContext(boost.statechart.byk.my_context* _this)
    {
        vys((boost.bym*)_this);
    }

    /// <summary>
    /// Hands the event to vzk through its bzo base view.
    /// </summary>
    internal static unsafe void DestroyCopyStartEvent(OgreCAD.CopyStartState.EvCopyStartState* _this)
    {
        vzk((boost.statechart.bzo*)_this);
    }

    internal static unsafe void ReleaseSelectCopyStateContext(boost.statechart.bzi.my_context* _this)
    {
        vzr((boost.bzr*)_this);
    }

    /// <summary>
    /// Fixed cap of 2^61 - 1, the same count limit AllocatePointerArray enforces for 8-byte
    /// elements; the object passed in is not read.
    /// </summary>
    internal static unsafe ulong GetCountLimit(NativeStandard.CountLimits* _this)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// Calls sne only when the guard's first 8 bytes hold a non-zero value; a zero guard returns
    /// early.
    /// </summary>
    internal static unsafe void ReleaseClearGuard(NativeStandard.jc._Clear_guard* _this)
    {
        ulong num = (ulong)*(long*)_this;
        if (num == 0UL)
            return;
        sne(num);
    }

    internal static unsafe void ReleaseAjsStateContext(boost.statechart.byl.my_context* _this)
    {
        vfl((boost.ajs*)_this);
    }

    internal static unsafe void ReleaseBasePointStateContext(boost.statechart.bzj.my_context* _this)
    {
        vzr((boost.bzr*)_this);
    }

    /// <summary>
    /// Empty body; the destroyer object is not touched.
    /// </summary>
    internal static unsafe void DisposeRangeDestroyer(NativeStandard.RangeDestroyer* _this)
    {
    }

    /// <summary>
    /// Returns a fixed constant; the object passed in is not consulted.
    /// </summary>
    internal static unsafe ulong GetNodeSizeLimit(NativeStandard.NodeSizeLimits* _this)
    {
        return 69874030582233150UL;
    }

    /// <summary>
    /// Same zero test as ReleaseClearGuard, forwarding a non-zero stored value to sla.
    /// </summary>
    internal static unsafe void ReleaseDeallocGuard(NativeStandard.DeallocGuard* _this)
    {
        ulong num = (ulong)*(long*)_this;
        if (num == 0UL)
            return;
        sla(num);
    }

    /// <summary>
    /// Returns the 32-byte-element cap used by AllocatePoint3dArray, whatever the instance.
    /// </summary>
    internal static unsafe ulong GetLimit32(NativeStandard.NativeBlock24_20* _this)
    {
        return 576460752303423487UL;
    }

    /// <summary>
    /// Returns the 8-byte-element cap that AllocatePointerArray checks against.
    /// </summary>
    internal static unsafe ulong GetLimit8(NativeStandard.NativeBlock24_55* _this)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe NativeStandard.Point3dHolder* GetPoint3dHolderSelf(NativeStandard.Point3dHolder* _this)
    {
        return _this;
    }

    /// <summary>
    /// The holder's first 8 bytes point at the stored Point3d; soo receives that target and the new
    /// value, so the write goes to the pointed-to point rather than to the holder itself.
    /// </summary>
    internal static unsafe NativeStandard.Point3dHolder* AssignPoint3dHolder(NativeStandard.Point3dHolder* _this, Point3d* _Val)
    {
        soo((Point3d*)*(long*)_this, _Val);
        return _this;
    }

    /// <summary>
    /// Forwards the whole block to sph.
    /// </summary>
    internal static unsafe void ReleaseStateBase(NativeStandard.NativeBlock24_06* _this)
    {
        sph(_this);
    }

    /// <summary>
    /// Empty; the Vector3 range is left untouched.
    /// </summary>
    internal static unsafe void DestroyVector3Range(Ogre.Vector3* _First, Ogre.Vector3* _Last, NativeStandard.Vector3Allocator* _Al)
    {
    }

    /// <summary>
    /// Flag-driven destructor: spe runs first, so teardown always happens before any free. With bit
    /// 0 (value 1) clear, the memory is kept. With bit 0 set, bit 2 (value 4) picks the path: flags
    /// 1 calls vzb, flags 5 calls delete with 88 bytes, the same per-element size
    /// AllocateAddSubfaceStates uses. The pointer is returned in every case, so after a free it
    /// must not be used.
    /// </summary>
    internal static unsafe void* DestroyAddSubfaceState(OgreCAD.AddSubfaceState* _this, uint flags)
    {
        spe(_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                vzb(_this);
            else
                delete(_this, 88UL);
        }
        return _this;
    }

    /// <summary>
    /// Same flag scheme with a 48-byte delete size; teardown goes through the byk base view via vyp
    /// before any free.
    /// </summary>
    internal static unsafe void* DestroyAddSubface2FaceState(OgreCAD.AddSubface2FaceState* _this, uint flags)
    {
        vyp((boost.statechart.byk*)_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                vza(_this);
            else
                delete(_this, 48UL);
        }
        return _this;
    }

    /// <summary>
    /// Accessor that hands back the pointer it was given.
    /// </summary>
    internal static unsafe NativeStandard.AddSubfaceStateAllocator* ReturnStateAllocator(NativeStandard.AddSubfaceStateAllocator* _this)
    {
        return _this;
    }

    internal static unsafe NativeStandard.AddSubface2FaceStateAllocator* ReturnRebindAllocator(NativeStandard.AddSubface2FaceStateAllocator* _this)
    {
        return _this;
    }

    internal static unsafe OgreCAD.AddSubfaceState* AllocateAddSubfaceStates(NativeStandard.AddSubfaceStateAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 209622091746699450UL)
            mnc();
        ulong num = _Count * 88UL;
        return (OgreCAD.AddSubfaceState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe OgreCAD.AddSubface2FaceState* AllocateAddSubface2FaceStates(NativeStandard.AddSubface2FaceStateAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 384307168202282325UL)
            mnc();
        ulong num = _Count * 48UL;
        return (OgreCAD.AddSubface2FaceState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe void ReleaseFinishedStateContext(boost.statechart.bzf.my_context* _this)
    {
        vfl((boost.ajs*)_this);
    }

    internal static unsafe OgreCAD.EvTranslateCancel* AllocateTranslateCancelEvents(NativeStandard.TranslateCancelAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 768614336404564650UL)
            mnc();
        ulong num = _Count * 24UL;
        return (OgreCAD.EvTranslateCancel*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe void ReleaseBzrStateContext(boost.statechart.bzh.my_context* _this)
    {
        vzr((boost.bzr*)_this);
    }

    /// <summary>
    /// The event is not read; the choice rests on sqo applied to what vzz returns for this state.
    /// On true, uhq sets CopyBasePoint on the object from waa before wab's result is returned, so
    /// that setting is in place before the state machine acts on the result; on false wac's result
    /// is returned and uhq is not called.
    /// </summary>
    internal static unsafe boost.statechart.detail.reaction_result ReactCopyStartEvent(OgreCAD.CopyStartState* c, OgreCAD.CopyStartState.EvCopyStartState* ev)
    {
        if (sqo(vzz((boost.statechart.bzs*)c)))
        {
            uhq(waa((boost.statechart.bzs*)c), OgreCAD.HelpTextState.CopyBasePoint);
            return wab((boost.statechart.bzs*)c);
        }
        return wac((boost.statechart.bzs*)c);
    }

    /// <summary>
    /// squ runs on the object from wae before vzi's result is returned, so that call happens on
    /// every accept.
    /// </summary>
    internal static unsafe boost.statechart.detail.reaction_result ReactSelectCopyAccept(OgreCAD.SelectCopyState* c, OgreCAD.EvAccept* ev)
    {
        squ(wae((boost.statechart.bzn*)c));
        return vzi((boost.statechart.bzn*)c);
    }

    /// <summary>
    /// Cancel ignores the event and returns waj's result directly.
    /// </summary>
    internal static unsafe boost.statechart.detail.reaction_result ReactBasePointCancel(OgreCAD.BasePointCopyState* c, OgreCAD.EvCancel* ev)
    {
        return waj((boost.statechart.bzm*)c);
    }

    /// <summary>
    /// squ runs on wah's object first, then sqo tests that same object; true returns wak's result,
    /// false falls back to waj, the same result ReactBasePointCancel gives. Swapping the two calls
    /// would test the object before squ has acted on it.
    /// </summary>
    internal static unsafe boost.statechart.detail.reaction_result ReactBasePointAccept(OgreCAD.BasePointCopyState* c, OgreCAD.EvAccept* ev)
    {
        squ(wah((boost.statechart.bzm*)c));
        if (sqo(wah((boost.statechart.bzm*)c)))
            return wak((boost.statechart.bzm*)c);
        return waj((boost.statechart.bzm*)c);
    }

    /// <summary>
    /// Returns wak's result unconditionally, the same branch ReactBasePointAccept takes when sqo is
    /// true.
    /// </summary>
    internal static unsafe boost.statechart.detail.reaction_result ReactBasePointTranslateCancel(OgreCAD.BasePointCopyState* c, OgreCAD.EvTranslateCancel* ev)
    {
        return wak((boost.statechart.bzm*)c);
    }

    internal static unsafe NativeStandard.TranslateCancelAllocator* ReturnEventAllocator(NativeStandard.TranslateCancelAllocator* _this)
    {
        return _this;
    }

    /// <summary>
    /// Hands the event to vzv through its bzu base view.
    /// </summary>
    internal static unsafe void DestroyTranslateCancelEvent(OgreCAD.EvTranslateCancel* c)
    {
        vzv((boost.statechart.bzu*)c);
    }

    /// <summary>
    /// Self-assignment returns at once; without this check peh would run on the very buffer pfa
    /// then copies from. For distinct buffers peh runs on the target first and pfa fills it from
    /// _Right, in that order.
    /// </summary>
    internal static unsafe NativeStandard.StateBuffer* CopyAssignStateBuffer(NativeStandard.StateBuffer* _this, NativeStandard.StateBuffer* _Right)
    {
        if (_this == _Right)
            return _this;
        peh(_this);
        pfa(_this, _Right);
        return _this;
    }

    /// <summary>
    /// Same 24-byte size, cap and 4096-byte split as AllocateTranslateCancelEvents.
    /// </summary>
    internal static unsafe OgreCAD.CopyStartState.EvCopyStartState* AllocateCopyStartEvents(NativeStandard.CopyStartEventAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 768614336404564650UL)
            mnc();
        ulong num = _Count * 24UL;
        return (OgreCAD.CopyStartState.EvCopyStartState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe NativeStandard.CopyStartEventAllocator* ReturnCopyStartAllocator(NativeStandard.CopyStartEventAllocator* _this)
    {
        return _this;
    }

    /// <summary>
    /// sqa tears down first; bit 0 of flags asks for a free and bit 2 then chooses delete with 88
    /// bytes over wap. Flags 0 frees nothing, 1 calls wap, 5 calls delete.
    /// </summary>
    internal static unsafe void* DestroyCopyState(OgreCAD.CopyState* _this, uint flags)
    {
        sqa(_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                wap(_this);
            else
                delete(_this, 88UL);
        }
        return _this;
    }

    /// <summary>
    /// 48-byte variant of the same scheme, torn down through the bzh base view with vzo.
    /// </summary>
    internal static unsafe void* DestroyCopyStartState(OgreCAD.CopyStartState* _this, uint flags)
    {
        vzo((boost.statechart.bzh*)_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                wao(_this);
            else
                delete(_this, 48UL);
        }
        return _this;
    }

    /// <summary>
    /// 88-byte CopyState elements, the size DestroyCopyState hands to delete; the cap and split
    /// match AllocateAddSubfaceStates.
    /// </summary>
    internal static unsafe OgreCAD.CopyState* AllocateCopyStates(NativeStandard.CopyStateAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 209622091746699450UL)
            mnc();
        ulong num = _Count * 88UL;
        return (OgreCAD.CopyState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    /// <summary>
    /// 48-byte elements, matching DestroyCopyStartState's delete size.
    /// </summary>
    internal static unsafe OgreCAD.CopyStartState* AllocateCopyStartStates(NativeStandard.CopyStartStateAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 384307168202282325UL)
            mnc();
        ulong num = _Count * 48UL;
        return (OgreCAD.CopyStartState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    /// <summary>
    /// Same 48-byte rules; DestroyBasePointCopyState passes 48 to delete.
    /// </summary>
    internal static unsafe OgreCAD.BasePointCopyState* AllocateBasePointCopyStates(NativeStandard.BasePointCopyStateAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 384307168202282325UL)
            mnc();
        ulong num = _Count * 48UL;
        return (OgreCAD.BasePointCopyState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    /// <summary>
    /// Stores _Pnode's address in the holder's first 8 bytes and returns the holder.
    /// </summary>
    internal static unsafe NativeStandard.NodeLinkHolder* LinkNodeHolder(NativeStandard.NodeLinkHolder* _this, NativeStandard.ListNode* _Pnode, NativeStandard.ListHandle* _Plist)
    {
        *(long*)_this = (long)_Pnode;
        return _this;
    }

    internal static unsafe NativeStandard.CopyStateAllocator* ReturnCopyStateAllocator(NativeStandard.CopyStateAllocator* _this)
    {
        return _this;
    }

    internal static unsafe NativeStandard.CopyStartStateAllocator* ReturnCopyStartStateAllocator(NativeStandard.CopyStartStateAllocator* _this)
    {
        return _this;
    }

    internal static unsafe NativeStandard.SelectCopyStateAllocator* ReturnSelectCopyStateAllocator(NativeStandard.SelectCopyStateAllocator* _this)
    {
        return _this;
    }

    internal static unsafe NativeStandard.BasePointCopyStateAllocator* ReturnBasePointAllocator(NativeStandard.BasePointCopyStateAllocator* _this)
    {
        return _this;
    }

    internal static unsafe NativeStandard.OperationStateAllocator* ReturnOperationAllocator(NativeStandard.OperationStateAllocator* _this)
    {
        return _this;
    }

    internal static unsafe void ReleaseCamStateContext(boost.statechart.cam.my_context* _this)
    {
        vzr((boost.bzr*)_this);
    }

    internal static unsafe void ReleaseCanStateContext(boost.statechart.can.my_context* _this)
    {
        vzr((boost.bzr*)_this);
    }

    internal static unsafe void ReleaseCajStateContext(boost.statechart.caj.my_context* _this)
    {
        vzr((boost.bzr*)_this);
    }

    /// <summary>
    /// Teardown through the bzj base view with vzd, then the shared flag scheme with a 48-byte
    /// delete size.
    /// </summary>
    internal static unsafe void* DestroyBasePointCopyState(OgreCAD.BasePointCopyState* _this, uint flags)
    {
        vzd((boost.statechart.bzj*)_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                wam(_this);
            else
                delete(_this, 48UL);
        }
        return _this;
    }

    /// <summary>
    /// Same scheme through the bzi base view; wan is the free path taken when bit 2 is clear.
    /// </summary>
    internal static unsafe void* DestroySelectCopyState(OgreCAD.SelectCopyState* _this, uint flags)
    {
        vzg((boost.statechart.bzi*)_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                wan(_this);
            else
                delete(_this, 48UL);
        }
        return _this;
    }

    /// <summary>
    /// OperationState objects are 120 bytes, the size AllocateOperationStates uses per element; srz
    /// runs before any free.
    /// </summary>
    internal static unsafe void* DestroyOperationState(OgreCAD.OperationState* _this, uint flags)
    {
        srz(_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                wal(_this);
            else
                delete(_this, 120UL);
        }
        return _this;
    }

    /// <summary>
    /// SelectionState is 56 bytes, consistent with AllocateSelectionStates.
    /// </summary>
    internal static unsafe void* DestroySelectionState(OgreCAD.SelectionState* _this, uint flags)
    {
        stk(_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                was(_this);
            else
                delete(_this, 56UL);
        }
        return _this;
    }

    /// <summary>
    /// TransformState shares the 120-byte size with OperationState; stl runs before any free.
    /// </summary>
    internal static unsafe void* DestroyTransformState(OgreCAD.TransformState* _this, uint flags)
    {
        stl(_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                war(_this);
            else
                delete(_this, 120UL);
        }
        return _this;
    }

    /// <summary>
    /// 56-byte elements with the same cap and 4096-byte split as AllocateKDNodes.
    /// </summary>
    internal static unsafe OgreCAD.SelectionState* AllocateSelectionStates(NativeStandard.SelectionStateAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 329406144173384850UL)
            mnc();
        ulong num = _Count * 56UL;
        return (OgreCAD.SelectionState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe OgreCAD.TransformState* AllocateTransformStates(NativeStandard.TransformStateAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 153722867280912930UL)
            mnc();
        ulong num = _Count * 120UL;
        return (OgreCAD.TransformState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe NativeStandard.TransformStateAllocator* ReturnTransformAllocator(NativeStandard.TransformStateAllocator* _this)
    {
        return _this;
    }

    internal static unsafe OgreCAD.SelectCopyState* AllocateSelectCopyStates(NativeStandard.SelectCopyStateAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 384307168202282325UL)
            mnc();
        ulong num = _Count * 48UL;
        return (OgreCAD.SelectCopyState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe OgreCAD.OperationState* AllocateOperationStates(NativeStandard.OperationStateAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 153722867280912930UL)
            mnc();
        ulong num = _Count * 120UL;
        return (OgreCAD.OperationState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    /// <summary>
    /// Identity: the argument comes back unchanged.
    /// </summary>
    internal static unsafe OgreCAD.TranslateWidgetInfo* ReturnTranslateWidgetInfo(OgreCAD.TranslateWidgetInfo* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Moves ownership of a ModelTranslation address from _Right to _this: the address is read, the
    /// source slot is set to zero, then the address is written to the target. Zeroing the source
    /// leaves just one holder with the address.
    /// </summary>
    internal static unsafe NativeStandard.MovableHolder* MoveAssignHolder(NativeStandard.MovableHolder* _this, NativeStandard.NativeBlob8Bytes86* _Right)
    {
        OgreCAD.ModelTranslation* translation = (OgreCAD.ModelTranslation*)*(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)_this = (long)translation;
        return _this;
    }

    internal static unsafe OgreCAD.TranslateWidgetInfo* ReturnTranslateWidgetInfoArg(OgreCAD.TranslateWidgetInfo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeStandard.SelectionStateAllocator* ReturnSelectionAllocator(NativeStandard.SelectionStateAllocator* _this)
    {
        return _this;
    }

    /// <summary>
    /// stz acts on the state before wbj's result is returned, so its work is done before the result
    /// reaches the state machine.
    /// </summary>
    internal static unsafe boost.statechart.detail.reaction_result ReactEndOperationOperation(OgreCAD.OperationState* c, OgreCAD.EvEndOperation* ev)
    {
        stz(c);
        return wbj((boost.statechart.bzl*)c);
    }

    /// <summary>
    /// Same order for the transform state: sul first, then wbr's result.
    /// </summary>
    internal static unsafe boost.statechart.detail.reaction_result ReactEndOperationTransform(OgreCAD.TransformState* c, OgreCAD.EvEndOperation* ev)
    {
        sul(c);
        return wbr((boost.statechart.cah*)c);
    }

    /// <summary>
    /// Returns the 24-byte-element cap used by the 24-byte allocators.
    /// </summary>
    internal static unsafe ulong GetStateLimit(NativeStandard.NativeBlock24_06* _this)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// 24-byte Vector3 elements with the same cap and split as the other 24-byte allocators.
    /// </summary>
    internal static unsafe Ogre.Vector3* AllocateVector3Array(NativeStandard.Vector3Allocator* _this, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
            mnc();
        ulong num = _Count * 24UL;
        return (Ogre.Vector3*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe void ReleaseCbqStateContext(boost.statechart.cbq.my_context* _this)
    {
        vfl((boost.ajs*)_this);
    }

    internal static unsafe void ReleaseCbwStateContext(boost.statechart.cbw.my_context* _this)
    {
        wdb((boost.ccm*)_this);
    }

    internal static unsafe void DestroyStartEvent(OgreCAD.StartDeleteState.EvStart* c)
    {
        wcu((boost.statechart.cck*)c);
    }

    /// <summary>
    /// swh is called with false on the object from wdg before wdh's result is returned; the event
    /// itself is not read.
    /// </summary>
    internal static unsafe boost.statechart.detail.reaction_result ReactStartDeleteEvent(OgreCAD.StartDeleteState* c, OgreCAD.StartDeleteState.EvStart* ev)
    {
        swh(wdg((boost.statechart.ccn*)c), false);
        return wdh((boost.statechart.ccn*)c);
    }

    internal static unsafe void DestroyElementLimitsRange(NativeStandard.ElementLimits* _this)
    {
        syg(_this);
    }

    /// <summary>
    /// Destroys the single buffer through DestroyElementBuffer.
    /// </summary>
    internal static unsafe void DestroyElementBufferRange(NativeStandard.ElementBuffer* _this)
    {
        DestroyElementBuffer(_this);
    }

    internal static unsafe void DestroyElementLimits2Range(NativeStandard.ElementLimits2* _this)
    {
        syk(_this);
    }

    internal static unsafe void DestroyElementBuffer2Range(NativeStandard.ElementBuffer2* _this)
    {
        DestroyElementBuffer2(_this);
    }

    /// <summary>
    /// Each DestroyRangeDestroyer variant forwards its block to its own call, syo through syt, with
    /// no other logic.
    /// </summary>
    internal static unsafe void DestroyRangeDestroyerC(NativeStandard.NativeBlock24_09* _this)
    {
        syo(_this);
    }

    internal static unsafe void DestroyRangeDestroyerE(NativeStandard.NativeBlock24_08* _this)
    {
        syp(_this);
    }

    internal static unsafe void DestroyRangeDestroyerF(NativeStandard.NativeBlock24_07* _this)
    {
        syq(_this);
    }

    internal static unsafe void DestroyRangeDestroyerG(NativeStandard.NativeBlock24_11* _this)
    {
        syr(_this);
    }

    internal static unsafe void DestroyRangeDestroyerH(NativeStandard.NativeBlock24_12* _this)
    {
        sys(_this);
    }

    internal static unsafe void DestroyRangeDestroyerI(NativeStandard.NativeBlock24_13* _this)
    {
        syt(_this);
    }

    /// <summary>
    /// tae receives the buffer, viewed as its allocator, and the block address stored in its first
    /// 8 bytes; only afterwards is that block freed with delete at 24 bytes, the element size of
    /// AllocateNode24Array. The order lets tae work on the block while it is still allocated.
    /// </summary>
    internal static unsafe void DestroyElementBuffer(NativeStandard.ElementBuffer* _this)
    {
        tae((NativeStandard.Node24Allocator*)_this, *(long*)_this);
        delete((void*)*(long*)_this, 24UL);
    }

    /// <summary>
    /// Writes 0.0f into the first 4 bytes only; anything beyond them is left unchanged.
    /// </summary>
    internal static unsafe NativeStandard.ZeroInitValue* ZeroInitValue(NativeStandard.ZeroInitValue* _this)
    {
        *(float*)_this = 0f;
        return _this;
    }

    /// <summary>
    /// Mirror of DestroyElementBuffer using taf and the Node24Buffer view, then a 24-byte delete.
    /// </summary>
    internal static unsafe void DestroyElementBuffer2(NativeStandard.ElementBuffer2* _this)
    {
        taf((NativeStandard.Node24Buffer*)_this, *(long*)_this);
        delete((void*)*(long*)_this, 24UL);
    }

    internal static unsafe NativeStandard.ZeroInitValue2* ZeroInitValue2(NativeStandard.ZeroInitValue2* _this)
    {
        *(float*)_this = 0f;
        return _this;
    }

    /// <summary>
    /// 8-byte elements with the same cap and split as AllocatePointerArray.
    /// </summary>
    internal static unsafe NativeStandard.PointerArrayA* AllocatePointerArrayA(NativeStandard.PointerAllocatorA* _this, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        return (NativeStandard.PointerArrayA*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe NativeStandard.PointerArrayB* AllocatePointerArrayB(NativeStandard.PointerAllocatorB* _this, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        return (NativeStandard.PointerArrayB*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    /// <summary>
    /// 24-byte nodes; DestroyElementBuffer and DestroyElementBuffer2 free blocks of this same size.
    /// </summary>
    internal static unsafe NativeStandard.Node24Array* AllocateNode24Array(NativeStandard.Node24Allocator* _this, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
            mnc();
        ulong num = _Count * 24UL;
        return (NativeStandard.Node24Array*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe NativeStandard.Node24ArrayB* AllocateNode24ArrayB(NativeStandard.Node24Buffer* _this, ulong _Count)
    {
        if (_Count > 768614336404564650UL)
            mnc();
        ulong num = _Count * 24UL;
        return (NativeStandard.Node24ArrayB*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    /// <summary>
    /// DeleteState is 56 bytes, matching AllocateDeleteStates; swg tears down first.
    /// </summary>
    internal static unsafe void* DestroyDeleteState(OgreCAD.DeleteState* _this, uint flags)
    {
        swg(_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                wdn(_this);
            else
                delete(_this, 56UL);
        }
        return _this;
    }

    /// <summary>
    /// 48-byte SelectDeleteState, torn down through the ccj base view with wdl.
    /// </summary>
    internal static unsafe void* DestroySelectDeleteState(OgreCAD.SelectDeleteState* _this, uint flags)
    {
        wdl((boost.statechart.ccj*)_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                wdk(_this);
            else
                delete(_this, 48UL);
        }
        return _this;
    }

    internal static unsafe void DisposeNodeRangeA(NativeStandard.NodeRangeA* _this)
    {
    }

    internal static unsafe void DisposeNodeRangeB(NativeStandard.NodeRangeB* _this)
    {
    }

    /// <summary>
    /// Forwards to tbc through the destroyer view of the same memory.
    /// </summary>
    internal static unsafe void DestroyCdjBuffer(NativeStandard.CdjBuffer* _this)
    {
        tbc((NativeStandard.CdjBufferDestroyer*)_this);
    }

    internal static unsafe void DestroyCdlBuffer(NativeStandard.CdlBuffer* _this)
    {
        tbd((NativeStandard.CdlBufferDestroyer*)_this);
    }

    /// <summary>
    /// 24-byte start events; cap and split as in AllocateTranslateCancelEvents.
    /// </summary>
    internal static unsafe OgreCAD.StartDeleteState.EvStart* AllocateStartDeleteEvents(NativeStandard.StartDeleteEventAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 768614336404564650UL)
            mnc();
        ulong num = _Count * 24UL;
        return (OgreCAD.StartDeleteState.EvStart*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe NativeStandard.StartDeleteEventAllocator* ReturnStartDeleteAllocator(NativeStandard.StartDeleteEventAllocator* _this)
    {
        return _this;
    }

    /// <summary>
    /// Cap for 24-byte elements, matching AllocateNode24Array.
    /// </summary>
    internal static unsafe ulong GetElementBufferLimit(NativeStandard.ElementBuffer* _this)
    {
        return 768614336404564650UL;
    }

    internal static unsafe ulong GetElementBuffer2Limit(NativeStandard.ElementBuffer2* _this)
    {
        return 768614336404564650UL;
    }

    /// <summary>
    /// Same zero check as ReleaseClearGuard; a non-zero value goes to tbp.
    /// </summary>
    internal static unsafe void ReleaseClearGuardCbt(NativeStandard.cbt._Clear_guard* _this)
    {
        ulong num = (ulong)*(long*)_this;
        if (num == 0UL)
            return;
        tbp(num);
    }

    /// <summary>
    /// Same zero check, calling tbo.
    /// </summary>
    internal static unsafe void ReleaseClearGuardCbv(NativeStandard.cbv._Clear_guard* _this)
    {
        ulong num = (ulong)*(long*)_this;
        if (num == 0UL)
            return;
        tbo(num);
    }

    /// <summary>
    /// 8-byte-element cap, 2^61 - 1.
    /// </summary>
    internal static unsafe ulong GetElementLimitsLimit(NativeStandard.ElementLimits* _this)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetElementLimits2Limit(NativeStandard.ElementLimits2* _this)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe NativeStandard.DeleteStateAllocator* ReturnDeleteStateAllocator(NativeStandard.DeleteStateAllocator* _this)
    {
        return _this;
    }

    internal static unsafe NativeStandard.StartDeleteStateAllocator* ReturnStartDeleteStateAllocator(NativeStandard.StartDeleteStateAllocator* _this)
    {
        return _this;
    }

    internal static unsafe NativeStandard.SelectDeleteStateAllocator* ReturnSelectDeleteStateAllocator(NativeStandard.SelectDeleteStateAllocator* _this)
    {
        return _this;
    }

    /// <summary>
    /// Each of the six RangeDestroyer limit getters returns the 8-byte-element cap 2^61 - 1 and
    /// ignores its argument.
    /// </summary>
    internal static unsafe ulong GetRangeDestroyerCLimit(NativeStandard.NativeBlock24_09* _this)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetRangeDestroyerELimit(NativeStandard.NativeBlock24_08* _this)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetRangeDestroyerFLimit(NativeStandard.NativeBlock24_07* _this)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetRangeDestroyerGLimit(NativeStandard.NativeBlock24_11* _this)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetRangeDestroyerHLimit(NativeStandard.NativeBlock24_12* _this)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetRangeDestroyerILimit(NativeStandard.NativeBlock24_13* _this)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// 48-byte elements, matching DestroySelectDeleteState's delete size.
    /// </summary>
    internal static unsafe OgreCAD.SelectDeleteState* AllocateSelectDeleteStates(NativeStandard.SelectDeleteStateAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 384307168202282325UL)
            mnc();
        ulong num = _Count * 48UL;
        return (OgreCAD.SelectDeleteState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    /// <summary>
    /// Allocates pointer slots: each slot holds one 8-byte LayerObjectNode pointer, so no node is
    /// allocated here. 511 slots stay under 4096 bytes; 512 slots reach the threshold and go to
    /// mnd.
    /// </summary>
    internal static unsafe OgreCAD.LayerObjectNode** AllocateLayerObjectNodePointers(NativeStandard.LayerObjectNodeAllocator* _this, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        return (OgreCAD.LayerObjectNode**)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    /// <summary>
    /// Same pointer-slot allocation for other node types; only the result type differs.
    /// </summary>
    internal static unsafe OgreCAD.Image3dNode** AllocateImage3dNodePointers(NativeStandard.Image3dNodeAllocator* _this, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        return (OgreCAD.Image3dNode**)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe OgreCAD.ComfortPointNode** AllocateComfortPointNodePointers(NativeStandard.ComfortPointNodeAllocator* _this, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        return (OgreCAD.ComfortPointNode**)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe OgreCAD.PvPanelNode** AllocatePvPanelNodePointers(NativeStandard.PvPanelNodeAllocator* _this, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        return (OgreCAD.PvPanelNode**)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe OgreCAD.ShadingNode** AllocateShadingNodePointers(NativeStandard.ShadingNodeAllocator* _this, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        return (OgreCAD.ShadingNode**)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe OgreCAD.SubFaceNode** AllocateSubFaceNodePointers(NativeStandard.SubFaceNodeAllocator* _this, ulong _Count)
    {
        if (_Count > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        return (OgreCAD.SubFaceNode**)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    internal static unsafe void ReleaseCdwStateContext(boost.statechart.cdw.my_context* _this)
    {
        vfl((boost.ajs*)_this);
    }

    /// <summary>
    /// uie is called with false on weh's object before wek's result is returned; the mouse event
    /// data is not read.
    /// </summary>
    internal static unsafe boost.statechart.detail.reaction_result ReactMoveExtrudeLeftUp(OgreCAD.MoveExtrudeState* c, OgreCAD.EvMouseLeftUp* ev)
    {
        uie(weh((boost.statechart.cdz*)c), false);
        return wek((boost.statechart.cdz*)c);
    }

    internal static unsafe void ReleaseCdxStateContext(boost.statechart.cdx.my_context* _this)
    {
        wdz((boost.cea*)_this);
    }

    /// <summary>
    /// 56-byte DeleteState elements, matching DestroyDeleteState's delete size.
    /// </summary>
    internal static unsafe OgreCAD.DeleteState* AllocateDeleteStates(NativeStandard.DeleteStateAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 329406144173384850UL)
            mnc();
        ulong num = _Count * 56UL;
        return (OgreCAD.DeleteState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    /// <summary>
    /// 48-byte StartDeleteState elements with the usual cap and split.
    /// </summary>
    internal static unsafe OgreCAD.StartDeleteState* AllocateStartDeleteStates(NativeStandard.StartDeleteStateAllocator* _Al, ulong _Count, void* hint)
    {
        if (_Count > 384307168202282325UL)
            mnc();
        ulong num = _Count * 48UL;
        return (OgreCAD.StartDeleteState*)(num == 0UL ? null : (num < 4096UL ? @new(num) : mnd(num)));
    }

    /// <summary>
    /// Same ownership move as MoveAssignHolder, for a TransformationExtrusion address: the source
    /// is cleared and the target set.
    /// </summary>
    internal static unsafe NativeStandard.MovableHolder* MoveAssignTransformationExtrusion(NativeStandard.MovableHolder* _this, NativeStandard.NativeBlob8Bytes88* _Right)
    {
        OgreCAD.TransformationExtrusion* extrusion = (OgreCAD.TransformationExtrusion*)*(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)_this = (long)extrusion;
        return _this;
    }

    /// <summary>
    /// ExtrudeState is 56 bytes; tfr tears down before any free.
    /// </summary>
    internal static unsafe void* DestroyExtrudeState(OgreCAD.ExtrudeState* _this, uint flags)
    {
        tfr(_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                weo(_this);
            else
                delete(_this, 56UL);
        }
        return _this;
    }

    /// <summary>
    /// 48-byte SelectExtrudeState, torn down through the ceb base view with wen.
    /// </summary>
    internal static unsafe void* DestroySelectExtrudeState(OgreCAD.SelectExtrudeState* _this, uint flags)
    {
        wen((boost.statechart.ceb*)_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                wem(_this);
            else
                delete(_this, 48UL);
        }
        return _this;
    }

    /// <summary>
    /// MoveExtrudeState is the only 80-byte object here; tfv runs before any free.
    /// </summary>
    internal static unsafe void* DestroyMoveExtrudeState(OgreCAD.MoveExtrudeState* _this, uint flags)
    {
        tfv(_this);
        if (((int)flags & 1) != 0)
        {
            if (((int)flags & 4) == 0)
                wel(_this);
            else
                delete(_this, 80UL);
        }
        return _this;
    }

    /// <summary>
    /// Empty body: the range holds node pointers, and no node they point to is destroyed or freed
    /// by this call.
    /// </summary>
    internal static unsafe void DestroyLayerObjectNodeRange(OgreCAD.LayerObjectNode** _First, OgreCAD.LayerObjectNode** _Last, NativeStandard.LayerObjectNodeAllocator* _Al)
    {
    }

    /// <summary>
    /// Likewise empty for each of the other node-pointer kinds.
    /// </summary>
    internal static unsafe void DestroyImage3dNodeRange(OgreCAD.Image3dNode** _First, OgreCAD.Image3dNode** _Last, NativeStandard.Image3dNodeAllocator* _Al)
    {
    }

    internal static unsafe void DestroyComfortPointNodeRange(OgreCAD.ComfortPointNode** _First, OgreCAD.ComfortPointNode** _Last, NativeStandard.ComfortPointNodeAllocator* _Al)
    {
    }

    internal static unsafe void DestroyPvPanelNodeRange(OgreCAD.PvPanelNode** _First, OgreCAD.PvPanelNode** _Last, NativeStandard.PvPanelNodeAllocator* _Al)
    {
    }

    internal static unsafe void DestroyShadingNodeRange(OgreCAD.ShadingNode** _First, OgreCAD.ShadingNode** _Last, NativeStandard.ShadingNodeAllocator* _Al)
    {
    }

    internal static unsafe void DestroySubFaceNodeRange(OgreCAD.SubFaceNode** _First, OgreCAD.SubFaceNode** _Last, NativeStandard.SubFaceNodeAllocator* _Al)
    {
    }
}
