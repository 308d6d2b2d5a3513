/*
 * Provides low-level helpers for native objects behind the rotate, cross-section, floor-plan and
 * PV panel modes, plus buffer, handle and image helpers. The allocators turn an element count into
 * a byte size and call mnc when that size would not fit in 64 bits. They return null for zero
 * bytes, and send sizes of 4096 bytes or more to mnd and smaller ones to @new. The destroy helpers
 * run a teardown routine first and then free the object according to two flag bits. Managed
 * objects are held as 64-bit GCHandle values in native slots, and world-builder callbacks are
 * forwarded to the shared WorldBuilderManager.Instance.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Runs the teardown pgr first and frees the memory only when bit 0 of flags is set; bit 2 then
    /// chooses between vjr and a sized delete of 48 bytes. For example, flags 0 only tears down,
    /// flags 1 frees through vjr, and flags 5 frees through delete(ptr, 48). The pointer is
    /// returned in every case, so after a freeing call it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroySelectedPvPanelState(
      OgreCAD.SelectedPvPanelState* thisPtr,
      uint flags)
    {
      Module1.pgr(thisPtr);
      if (((int) flags & 1) != 0)
      {
        if (((int) flags & 4) == 0)
          Module1.vjr((void*) thisPtr);
        else
          Module1.delete((void*) thisPtr, 48UL);
      }
      return (void*) thisPtr;
    }

    /// <summary>
    /// Follows the same flag rules as DestroySelectedPvPanelState, with pgq as the teardown, vjs as
    /// the unsized free and 56 bytes for the sized delete, which is the element size
    /// AllocatePvPanelStates uses.
    /// </summary>
    internal static unsafe void* DestroyPvPanelState(OgreCAD.PvPanelState* thisPtr, uint flags)
    {
      Module1.pgq(thisPtr);
      if (((int) flags & 1) != 0)
      {
        if (((int) flags & 4) == 0)
          Module1.vjs((void*) thisPtr);
        else
          Module1.delete((void*) thisPtr, 56UL);
      }
      return (void*) thisPtr;
    }

    /// <summary>
    /// Copies only the first 8 bytes of source, the stored position, into _Cat and returns _Cat so
    /// the call can be chained.
    /// </summary>
    internal static unsafe NativeStandard.bcs* CopyIteratorValue(NativeStandard.NativeBlock24_32* source, NativeStandard.bcs* _Cat)
    {
      *(long*) _Cat = *(long*) source;
      return _Cat;
    }

    /// <summary>
    /// Stores the element pointer _Parg in the first 8 bytes of the iterator; _Pvector is never
    /// read, so the iterator keeps no link to its container.
    /// </summary>
    internal static unsafe NativeStandard.bdd* InitFaceIterator(
      NativeStandard.bdd* iterator,
      Gardavik.GeomLib.QEDS.Face** _Parg,
      NativeStandard._Container_base0* _Pvector)
    {
      *(long*) iterator = (long) _Parg;
      return iterator;
    }

    internal static unsafe Gardavik.GeomLib.QEDS.Face** FindFace(
      Gardavik.GeomLib.QEDS.Face** _First,
      Gardavik.GeomLib.QEDS.Face** _Last,
      Gardavik.GeomLib.QEDS.Face** _Val)
    {
      // Reads the face pointer held at _Val and searches [_First, _Last) for that 8-byte value, so
      // faces match by pointer identity, not by content.
      long num = *(long*) _Val;
      return (Gardavik.GeomLib.QEDS.Face**) Module1.__std_find_trivial_8((void*) _First, (void*) _Last, (ulong) num);
    }

    internal static unsafe Gardavik.GeomLib.QEDS.Edge** FindEdge(
      Gardavik.GeomLib.QEDS.Edge** _First,
      Gardavik.GeomLib.QEDS.Edge** _Last,
      Gardavik.GeomLib.QEDS.Edge** _Val)
    {
      // Searches the edge range the same way FindFace does, matching edges by pointer identity.
      long num = *(long*) _Val;
      return (Gardavik.GeomLib.QEDS.Edge**) Module1.__std_find_trivial_8((void*) _First, (void*) _Last, (ulong) num);
    }

    internal static unsafe NativeStandard.bdh* AsPvPanelAllocator(NativeStandard.bdh* thisPtr)
    {
      // Returns the allocator unchanged; this and the other As* helpers only give a typed view and
      // allocate nothing.
      return thisPtr;
    }

    internal static unsafe NativeStandard.bdi* AsSelectedPvPanelAllocator(NativeStandard.bdi* thisPtr)
    {
      return thisPtr;
    }

    internal static unsafe ulong GetPvPanelMaxCount(NativeStandard.NativeBlock24_32* allocator) => 2305843009213693951;

    /// <summary>
    /// Reserves raw storage for _Count PV panel states of 56 bytes each without constructing them;
    /// hint is not read.
    /// </summary>
    internal static unsafe OgreCAD.PvPanelState* AllocatePvPanelStates(
      NativeStandard.bdh* _Al,
      ulong _Count,
      void* hint)
    {
      // The bound is the largest count whose byte size fits in 64 bits: 329406144173384850 × 56
      // lies just under 2^64, and one more would wrap _Size to a small value.
      if (_Count > 329406144173384850UL)
        Module1.mnc();
      ulong _Size = _Count * 56UL;
      void* _Ptr1;
      // A zero count returns null without calling either routine, so callers must accept null for
      // empty requests. For example, 73 states take 4088 bytes and go to @new, while 74 states
      // take 4144 bytes and go to mnd.
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (OgreCAD.PvPanelState*) _Ptr1;
    }

    internal static unsafe Gardavik.GeomLib.QEDS.Face** AllocateFaces(
      NativeStandard.bdg* allocator,
      ulong _Count)
    {
      // 2305843009213693951 is 2^61 − 1, the largest count of 8-byte face pointers whose size
      // stays below 2^64. Exactly 512 faces make 4096 bytes, which already takes the mnd branch.
      if (_Count > 2305843009213693951UL)
        Module1.mnc();
      ulong _Size = _Count * 8UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (Gardavik.GeomLib.QEDS.Face**) _Ptr1;
    }

    internal static unsafe OgreCAD.SelectedPvPanelState* AllocateSelectedPvPanelStates(
      NativeStandard.bdi* _Al,
      ulong _Count,
      void* hint)
    {
      // 384307168202282325 × 48 is the last multiple of 48 below 2^64, so _Size cannot wrap. With
      // 48 bytes each, 85 states (4080 bytes) go to @new and 86 states (4128 bytes) go to mnd.
      if (_Count > 384307168202282325UL)
        Module1.mnc();
      ulong _Size = _Count * 48UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (OgreCAD.SelectedPvPanelState*) _Ptr1;
    }

    internal static unsafe Gardavik.GeomLib.QEDS.Edge** AllocateEdges(
      NativeStandard.bdj* allocator,
      ulong _Count)
    {
      // Uses the same bound and threshold as AllocateFaces, because edge pointers are also 8 bytes
      // each.
      if (_Count > 2305843009213693951UL)
        Module1.mnc();
      ulong _Size = _Count * 8UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (Gardavik.GeomLib.QEDS.Edge**) _Ptr1;
    }

    /// <summary>
    /// Ignores the allocator and returns 2^61 − 1, the same count bound that AllocateEdges and
    /// AllocateFaces enforce.
    /// </summary>
    internal static unsafe ulong GetMaxCount(NativeStandard.NativeBlock24_30* allocator) => 2305843009213693951;

    /// <summary>
    /// Copies the first 8 bytes the same way CopyIteratorValue does, for a different iterator
    /// layout.
    /// </summary>
    internal static unsafe NativeStandard.gr* CopyIteratorValueAlt(NativeStandard.NativeBlock24_30* source, NativeStandard.gr* _Cat)
    {
      *(long*) _Cat = *(long*) source;
      return _Cat;
    }

    /// <summary>
    /// Stores _Parg as the iterator position and leaves _Pvector unread, just as InitFaceIterator
    /// does.
    /// </summary>
    internal static unsafe NativeStandard.bct* InitEdgeIterator(
      NativeStandard.bct* iterator,
      Gardavik.GeomLib.QEDS.Edge** _Parg,
      NativeStandard._Container_base0* _Pvector)
    {
      *(long*) iterator = (long) _Parg;
      return iterator;
    }

    internal static uint GetZeroFlag() => 0;

    internal static uint GetMaxFlag() => uint.MaxValue;

    internal static unsafe void DeallocateEdges(
      Gardavik.GeomLib.QEDS.Edge** _First,
      Gardavik.GeomLib.QEDS.Edge** _Last,
      NativeStandard.bdj* _Al)
    {
    }

    internal static unsafe void ClearIteratorState(NativeStandard.NativeBlock24_30* state)
    {
      Module1.pjc(state);
    }

    /// <summary>
    /// Each Exit*Context helper casts the context to the base type its shared exit routine expects.
    /// This one and ExitCrossSectionRoot and ExitFloorPlanContext use vfl, while the rotate,
    /// select, axis and transform contexts all share vlb.
    /// </summary>
    internal static unsafe void ExitStateContext(boost.statechart.bdn.my_context* context) => Module1.vfl((boost.ajs*) context);

    internal static unsafe void ExitRotateContext(boost.statechart.bdo.my_context* context) => Module1.vlb((boost.bdy*) context);

    internal static unsafe void DestroyRotateStartEvent(OgreCAD.RotateStartState.EvRotateStartState* ev) => Module1.vku((boost.statechart.bdw*) ev);

    internal static unsafe void ExitSelectRotateContext(boost.statechart.bdp.my_context* context) => Module1.vlb((boost.bdy*) context);

    internal static unsafe void ExitAxisRotateContext(boost.statechart.bdq.my_context* context) => Module1.vlb((boost.bdy*) context);

    internal static unsafe void ExitTransformRotateContext(boost.statechart.bdr.my_context* context) => Module1.vlb((boost.bdy*) context);

    /// <summary>
    /// Calls vlr on the state, passes its result with false to uie, and then returns the reaction
    /// that pkd yields for the same state. The event ev is never read, and uie always runs before
    /// pkd builds the reaction.
    /// </summary>
    internal static unsafe boost.statechart.detail.reaction_result HandleMouseLeftUpInRotate(
      OgreCAD.TransformRotateState* state,
      OgreCAD.EvMouseLeftUp* ev)
    {
      Module1.uie(Module1.vlr((boost.statechart.bdt*) state), false);
      return Module1.pkd(state);
    }

    internal static unsafe NativeStandard.MovableHolder* MoveModelRotation(NativeStandard.MovableHolder* thisPtr, NativeStandard.NativeBlob8Bytes85* source)
    {
      // Moves ownership of the ModelRotation pointer: it is read first, source is then set to
      // zero, and the pointer is written into thisPtr. Because the read comes before the clearing,
      // the pointer is kept even when thisPtr and source are the same slot.
      OgreCAD.ModelRotation* copyFrom = (OgreCAD.ModelRotation*) *(long*) source;
      *(long*) source = 0L;
      *(long*) thisPtr = (long) copyFrom;
      return thisPtr;
    }

    /// <summary>
    /// Tears down with pjl and, under the same flag rules, frees 64 bytes, which matches the
    /// element size in AllocateRotateStates.
    /// </summary>
    internal static unsafe void* DestroyRotateState(OgreCAD.RotateState* thisPtr, uint flags)
    {
      Module1.pjl(thisPtr);
      if (((int) flags & 1) != 0)
      {
        if (((int) flags & 4) == 0)
          Module1.vlz((void*) thisPtr);
        else
          Module1.delete((void*) thisPtr, 64UL);
      }
      return (void*) thisPtr;
    }

    /// <summary>
    /// Tears down through vky on the base view of the object before the flags decide whether to
    /// free its 48 bytes.
    /// </summary>
    internal static unsafe void* DestroyRotateStartState(OgreCAD.RotateStartState* thisPtr, uint flags)
    {
      Module1.vky((boost.statechart.bdo*) thisPtr);
      if (((int) flags & 1) != 0)
      {
        if (((int) flags & 4) == 0)
          Module1.vly((void*) thisPtr);
        else
          Module1.delete((void*) thisPtr, 48UL);
      }
      return (void*) thisPtr;
    }

    /// <summary>
    /// This helper and the axis and transform destroy helpers below keep the same flag rules. The
    /// size each passes to delete (48, 48 and 72) equals the element size in its Allocate*
    /// counterpart.
    /// </summary>
    internal static unsafe void* DestroySelectRotateState(OgreCAD.SelectRotateState* thisPtr, uint flags)
    {
      Module1.vkr((boost.statechart.bdp*) thisPtr);
      if (((int) flags & 1) != 0)
      {
        if (((int) flags & 4) == 0)
          Module1.vlx((void*) thisPtr);
        else
          Module1.delete((void*) thisPtr, 48UL);
      }
      return (void*) thisPtr;
    }

    internal static unsafe void* DestroyAxisRotateState(OgreCAD.AxisRotateState* thisPtr, uint flags)
    {
      Module1.vko((boost.statechart.bdq*) thisPtr);
      if (((int) flags & 1) != 0)
      {
        if (((int) flags & 4) == 0)
          Module1.vlw((void*) thisPtr);
        else
          Module1.delete((void*) thisPtr, 48UL);
      }
      return (void*) thisPtr;
    }

    internal static unsafe void* DestroyTransformRotateState(OgreCAD.TransformRotateState* thisPtr, uint flags)
    {
      Module1.pkb(thisPtr);
      if (((int) flags & 1) != 0)
      {
        if (((int) flags & 4) == 0)
          Module1.vlv((void*) thisPtr);
        else
          Module1.delete((void*) thisPtr, 72UL);
      }
      return (void*) thisPtr;
    }

    internal static unsafe OgreCAD.RotateStartState.EvRotateStartState* AllocateRotateStartEvents(
      NativeStandard.beb* _Al,
      ulong _Count,
      void* hint)
    {
      // 768614336404564650 × 24 stays below 2^64. Events are 24 bytes, so 170 events (4080 bytes)
      // go to @new and 171 events (4104 bytes) go to mnd.
      if (_Count > 768614336404564650UL)
        Module1.mnc();
      ulong _Size = _Count * 24UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (OgreCAD.RotateStartState.EvRotateStartState*) _Ptr1;
    }

    /// <summary>
    /// These allocator helpers return their argument unchanged and only give each state type its
    /// own typed allocator view.
    /// </summary>
    internal static unsafe NativeStandard.beb* AsRotateStartEventAllocator(NativeStandard.beb* allocator) => allocator;

    internal static unsafe NativeStandard.bec* AsRotateStateAllocator(NativeStandard.bec* allocator) => allocator;

    internal static unsafe NativeStandard.bed* AsRotateStartAllocator(NativeStandard.bed* allocator) => allocator;

    internal static unsafe NativeStandard.bee* AsSelectRotateAllocator(NativeStandard.bee* allocator) => allocator;

    internal static unsafe NativeStandard.bef* AsAxisRotateAllocator(NativeStandard.bef* allocator) => allocator;

    internal static unsafe NativeStandard.beg* AsTransformRotateAllocator(NativeStandard.beg* allocator) => allocator;

    internal static unsafe OgreCAD.SelectRotateState* AllocateSelectRotateStates(
      NativeStandard.bee* _Al,
      ulong _Count,
      void* hint)
    {
      if (_Count > 384307168202282325UL)
        Module1.mnc();
      ulong _Size = _Count * 48UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (OgreCAD.SelectRotateState*) _Ptr1;
    }

    internal static unsafe OgreCAD.AxisRotateState* AllocateAxisRotateStates(
      NativeStandard.bef* _Al,
      ulong _Count,
      void* hint)
    {
      if (_Count > 384307168202282325UL)
        Module1.mnc();
      ulong _Size = _Count * 48UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (OgreCAD.AxisRotateState*) _Ptr1;
    }

    internal static unsafe OgreCAD.TransformRotateState* AllocateTransformRotateStates(
      NativeStandard.beg* _Al,
      ulong _Count,
      void* hint)
    {
      // 256204778801521550 is the largest count of 72-byte states whose size fits in 64 bits. For
      // example, 56 states (4032 bytes) go to @new and 57 states (4104 bytes) go to mnd.
      if (_Count > 256204778801521550UL)
        Module1.mnc();
      ulong _Size = _Count * 72UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (OgreCAD.TransformRotateState*) _Ptr1;
    }

    internal static unsafe OgreCAD.RotateState* AllocateRotateStates(
      NativeStandard.bec* _Al,
      ulong _Count,
      void* hint)
    {
      // 288230376151711743 is 2^58 − 1, so count × 64 is at most 2^64 − 64. Exactly 64 states make
      // 4096 bytes and reach the mnd branch.
      if (_Count > 288230376151711743UL)
        Module1.mnc();
      ulong _Size = _Count * 64UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (OgreCAD.RotateState*) _Ptr1;
    }

    internal static unsafe OgreCAD.RotateStartState* AllocateRotateStartStates(
      NativeStandard.bed* _Al,
      ulong _Count,
      void* hint)
    {
      if (_Count > 384307168202282325UL)
        Module1.mnc();
      ulong _Size = _Count * 48UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (OgreCAD.RotateStartState*) _Ptr1;
    }

    internal static unsafe void ExitCrossSectionRoot(boost.statechart.bel.my_context* context) => Module1.vfl((boost.ajs*) context);

    /// <summary>
    /// The normal and distance cross-section contexts share the exit routine vmv, while the
    /// cross-section root uses vfl.
    /// </summary>
    internal static unsafe void ExitCrossSectionNormalContext(boost.statechart.bem.my_context* context) => Module1.vmv((boost.bep*) context);

    internal static unsafe void ExitCrossSectionDistanceContext(boost.statechart.ben.my_context* context) => Module1.vmv((boost.bep*) context);

    internal static unsafe void SwapPlaneTrackerNodes(OgreCAD.PlaneTrackerNode** _Left, OgreCAD.PlaneTrackerNode** _Right)
    {
      // Swaps the two node pointers through a temporary; the nodes they point at are left
      // untouched.
      OgreCAD.PlaneTrackerNode* planeTrackerNodePtr = (OgreCAD.PlaneTrackerNode*) *(long*) _Left;
      *(long*) _Left = *(long*) _Right;
      *(long*) _Right = (long) planeTrackerNodePtr;
    }

    internal static unsafe void* DestroyCrossSectionState(OgreCAD.CrossSectionState* thisPtr, uint flags)
    {
      // Tears down with plp, then frees 88 bytes under the usual flag rules; the size matches
      // AllocateCrossSectionStates.
      Module1.plp(thisPtr);
      if (((int) flags & 1) != 0)
      {
        if (((int) flags & 4) == 0)
          Module1.vnp((void*) thisPtr);
        else
          Module1.delete((void*) thisPtr, 88UL);
      }
      return (void*) thisPtr;
    }

    internal static unsafe void* DestroyCrossSectionNormalState(OgreCAD.CrossSectionNormalState* thisPtr, uint flags)
    {
      Module1.vms((boost.statechart.bem*) thisPtr);
      if (((int) flags & 1) != 0)
      {
        if (((int) flags & 4) == 0)
          Module1.vno((void*) thisPtr);
        else
          Module1.delete((void*) thisPtr, 48UL);
      }
      return (void*) thisPtr;
    }

    internal static unsafe void* DestroyCrossSectionDistanceState(OgreCAD.CrossSectionDistanceState* thisPtr, uint flags)
    {
      Module1.vmp((boost.statechart.ben*) thisPtr);
      if (((int) flags & 1) != 0)
      {
        if (((int) flags & 4) == 0)
          Module1.vnn((void*) thisPtr);
        else
          Module1.delete((void*) thisPtr, 48UL);
      }
      return (void*) thisPtr;
    }

    internal static unsafe NativeStandard.bes* AsCrossSectionAllocator(NativeStandard.bes* allocator) => allocator;

    internal static unsafe NativeStandard.bet* AsCrossSectionNormalAllocator(NativeStandard.bet* allocator) => allocator;

    internal static unsafe NativeStandard.beu* AsCrossSectionDistanceAllocator(NativeStandard.beu* allocator) => allocator;

    internal static unsafe OgreCAD.CrossSectionNormalState* AllocateCrossSectionNormalStates(
      NativeStandard.bet* _Al,
      ulong _Count,
      void* hint)
    {
      if (_Count > 384307168202282325UL)
        Module1.mnc();
      ulong _Size = _Count * 48UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (OgreCAD.CrossSectionNormalState*) _Ptr1;
    }

    internal static unsafe OgreCAD.CrossSectionState* AllocateCrossSectionStates(
      NativeStandard.bes* _Al,
      ulong _Count,
      void* hint)
    {
      // 209622091746699450 × 88 stays below 2^64. For example, 46 states (4048 bytes) go to @new
      // and 47 states (4136 bytes) go to mnd.
      if (_Count > 209622091746699450UL)
        Module1.mnc();
      ulong _Size = _Count * 88UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (OgreCAD.CrossSectionState*) _Ptr1;
    }

    internal static unsafe OgreCAD.CrossSectionDistanceState* AllocateCrossSectionDistanceStates(
      NativeStandard.beu* _Al,
      ulong _Count,
      void* hint)
    {
      if (_Count > 384307168202282325UL)
        Module1.mnc();
      ulong _Size = _Count * 48UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (OgreCAD.CrossSectionDistanceState*) _Ptr1;
    }

    internal static unsafe void ExitFloorPlanContext(boost.statechart.bex.my_context* context) => Module1.vfl((boost.ajs*) context);

    internal static unsafe void* DestroyFloorPlanState(OgreCAD.FloorPlanState* thisPtr, uint flags)
    {
      // Tears down with pmp and, when bit 0 is set, frees 80 bytes, the element size in
      // AllocateFloorPlanStates.
      Module1.pmp(thisPtr);
      if (((int) flags & 1) != 0)
      {
        if (((int) flags & 4) == 0)
          Module1.vnw((void*) thisPtr);
        else
          Module1.delete((void*) thisPtr, 80UL);
      }
      return (void*) thisPtr;
    }

    internal static unsafe NativeStandard.bez* AsFloorPlanAllocator(NativeStandard.bez* allocator) => allocator;

    internal static unsafe OgreCAD.FloorPlanState* AllocateFloorPlanStates(
      NativeStandard.bez* _Al,
      ulong _Count,
      void* hint)
    {
      // 230584300921369395 × 80 stays below 2^64. For example, 51 states (4080 bytes) go to @new
      // and 52 states (4160 bytes) go to mnd.
      if (_Count > 230584300921369395UL)
        Module1.mnc();
      ulong _Size = _Count * 80UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (OgreCAD.FloorPlanState*) _Ptr1;
    }

    internal static unsafe void ClearStringStorage(NativeStandard.bfq* storage) => Module1.pud(storage);

    internal static unsafe void ClearWideStorage(NativeStandard.bfs* storage) => Module1.puf(storage);

    internal static unsafe void ClearBufferStorage(NativeStandard.bfu* storage) => Module1.puh(storage);

    internal static unsafe void NoOpRelease(NativeStandard.avn* storage)
    {
    }

    internal static unsafe void ExitEndState(OgreCAD.EvEndState* ev) => Module1.voj((boost.statechart.bfn*) ev);

    internal static unsafe void NoOpRelease2(NativeStandard.avl._Bxty* storage)
    {
    }

    /// <summary>
    /// Builds the result from four independent bit tests: bit 0 clear adds 4, bit 1 clear adds 2,
    /// bit 3 set adds 8 and bit 2 set adds 16; all higher bits are ignored. For example, mode 0
    /// gives 6, mode 1 gives 2, mode 3 gives 0, and mode 12 gives 4|2|8|16 = 30.
    /// </summary>
    internal static int ComputeOpenModeFlags(int mode)
    {
      int num1 = 0;
      int num2 = ((mode & 1) == 0 ? 4 : 0) | num1;
      int num3 = ((mode & 2) == 0 ? 2 : 0) | num2;
      int num4 = ((mode & 8) != 0 ? 8 : 0) | num3;
      return ((mode & 4) != 0 ? 16 : 0) | num4;
    }

    internal static unsafe ulong GetMaxStringSize(NativeStandard.avm* allocator) => 9223372036854775806;

    internal static unsafe char* AllocateChars(NativeStandard.apk* allocator, ulong _Count)
    {
      // Characters are 2 bytes here, so the bound long.MaxValue keeps the size at most 2^64 − 2.
      // Then 2047 characters go to @new and 2048 characters (4096 bytes) go to mnd.
      if (_Count > long.MaxValue)
        Module1.mnc();
      ulong _Size = _Count * 2UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (char*) _Ptr1;
    }

    /// <summary>
    /// Returns 2^62 − 1, the same count bound AllocateInts enforces for 4-byte elements.
    /// </summary>
    internal static unsafe ulong GetMaxWideSize(NativeStandard.NativeBlock24_47* allocator) => 4611686018427387903;

    internal static unsafe int* AllocateInts(NativeStandard.wt* allocator, ulong _Count)
    {
      // 2^62 − 1 ints at 4 bytes each fit in 64 bits. Exactly 1024 ints make 4096 bytes and take
      // the mnd branch.
      if (_Count > 4611686018427387903UL)
        Module1.mnc();
      ulong _Size = _Count * 4UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (int*) _Ptr1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGcHandle(GcHandleHolder* holder)
    {
      // Rebuilds the GCHandle from the 64-bit value in holder, frees it, and then zeroes the slot
      // so the freed value is not left behind. It must run after AllocGcHandle and after the last
      // GetVariantFromHandle on the same holder.
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) holder);
      gcHandle.Free();
      *(long*) holder = 0L;
    }

    internal static unsafe GcHandleHolder* AllocGcHandle(GcHandleHolder* holder, Gardavik.NuoGui.DomainModel.ProjectManagementModel.Variant t)
    {
      // GCHandle.Alloc(object) creates a normal handle that keeps the Variant from being collected
      // until it is freed. Its value is written over the first 8 bytes of holder, so any handle
      // already stored there is overwritten without being freed.
      IntPtr num = (IntPtr) GCHandle.Alloc((object) t);
      *(long*) holder = (long) num.ToPointer();
      return holder;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGcHandleSlot(GcHandleSlot* slot)
    {
      // Frees the handle in a GcHandleSlot the same way FreeGcHandle does. The slot is read by
      // GetWorldBuilderFromHandle and GetWorldBuilderFromHandleAlt, so those must not run after
      // this call.
      GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) slot);
      gcHandle.Free();
      *(long*) slot = 0L;
    }

    internal static unsafe void ReleaseYtStorage(NativeStandard.yt* storage) => Module1.pvk(storage);

    internal static unsafe void ReleaseVsStorage(NativeStandard.vs* storage) => Module1.pvl(storage);

    /// <summary>
    /// Reads the handle value back from holder and casts its Target to Variant. A target of another
    /// type makes the cast throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Gardavik.NuoGui.DomainModel.ProjectManagementModel.Variant GetVariantFromHandle(GcHandleHolder* holder) => (Gardavik.NuoGui.DomainModel.ProjectManagementModel.Variant) ((GCHandle) new IntPtr(*(long*) holder)).Target;

    internal static unsafe void delete(void* A_0, void* A_1, w.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void ExitSgState(boost.sg* state) => Module1.voz((boost.sh*) state);

    internal static unsafe void ExitBioState(boost.bio* state) => Module1.vpd((boost.bix*) state);

    internal static unsafe void ExitBafState(boost.baf* state) => Module1.vpb((boost.bak*) state);

    internal static unsafe void ExitSfState(boost.sf* state) => Module1.vpa((boost.si*) state);

    internal static unsafe void DisposeBuildingList(DataExchange.buildinglist_t* list) => Module1.vpv((DataExchange.bfj*) list);

    /// <summary>
    /// Only SYNC_INIT and SYNC_READY change the in-progress flag, which lives on the shared
    /// WorldBuilderManager.Instance. Every other value leaves the flag as it is, and impl is never
    /// read.
    /// </summary>
    internal static unsafe void SetWorldBuilderSyncState(
      Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilderImpl* impl,
      OgreCAD.SyncInfoType state)
    {
      if (state == OgreCAD.SyncInfoType.SYNC_INIT)
        Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilderManager.Instance.setSynchInProgress(true);
      else if (state == OgreCAD.SyncInfoType.SYNC_READY)
        Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilderManager.Instance.setSynchInProgress(false);
    }

    internal static unsafe void ExitBiqState(NativeStandard.biq* state) => Module1.voy((NativeStandard.biw*) state);

    internal static unsafe void ExitBirState(NativeStandard.bir* state) => Module1.voy((NativeStandard.biw*) state);

    internal static unsafe void ExitBisState(NativeStandard.bis* state) => Module1.voy((NativeStandard.biw*) state);

    internal static unsafe void ExitBitState(NativeStandard.bit* state) => Module1.voy((NativeStandard.biw*) state);

    internal static unsafe void ExitBiuState(NativeStandard.biu* state) => Module1.voy((NativeStandard.biw*) state);

    internal static unsafe void ExitBivState(NativeStandard.biv* state) => Module1.voy((NativeStandard.biw*) state);

    /// <summary>
    /// Reads the WorldBuilder stored in the slot's handle; GetWorldBuilderFromHandleAlt below does
    /// exactly the same.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilder GetWorldBuilderFromHandle(GcHandleSlot* slot) => (Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilder) ((GCHandle) new IntPtr(*(long*) slot)).Target;

    [SecuritySafeCritical]
    internal static unsafe Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilder GetWorldBuilderFromHandleAlt(GcHandleSlot* slot) => (Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilder) ((GCHandle) new IntPtr(*(long*) slot)).Target;

    /// <summary>
    /// Writes 0.0f into the first 4 bytes of value and returns the same pointer.
    /// </summary>
    internal static unsafe NativeStandard.vl* ZeroFloat(NativeStandard.vl* value)
    {
      *(float*) value = 0.0f;
      return value;
    }

    /// <summary>
    /// Stores the node pointer as the position and leaves _Plist unread.
    /// </summary>
    internal static unsafe NativeStandard.oe* InitNodePointer(
      NativeStandard.oe* nodePointer,
      NativeStandard.ns* _Pnode,
      NativeStandard.nt* _Plist)
    {
      *(long*) nodePointer = (long) _Pnode;
      return nodePointer;
    }

    internal static unsafe NativeStandard.adu* CopyIteratorFromIt(NativeStandard.adu* iterator, NativeStandard.adr* _It)
    {
      *(long*) iterator = *(long*) _It;
      return iterator;
    }

    /// <summary>
    /// Adds 16 bytes to the node pointer stored in the iterator and does not check it for null, so
    /// a zero position yields address 16.
    /// </summary>
    internal static unsafe NativeStandard.afh* GetIteratorNodeAddress(NativeStandard.adu* iterator) => (NativeStandard.afh*) (*(long*) iterator + 16L);

    /// <summary>
    /// Both limits match the count bounds in AllocateMaterials and AllocateBuildings, which are
    /// derived from their 72-byte and 344-byte element sizes.
    /// </summary>
    internal static unsafe ulong GetMaxMaterialCount(NativeStandard.NativeBlock24_03* allocator) => 256204778801521550;

    internal static unsafe ulong GetMaxBuildingCount(NativeStandard.NativeBlock24_01* allocator) => 53624256028225440;

    internal static unsafe void NoOpRangeClear(NativeStandard.adr* _First, NativeStandard.adr* _Last)
    {
    }

    internal static unsafe OgreCAD.ViewFreezer* AsViewFreezer(OgreCAD.ViewFreezer* _Arg) => _Arg;

    internal static unsafe DataExchange.material_t* AllocateMaterials(
      NativeStandard.bgn* allocator,
      ulong _Count)
    {
      if (_Count > 256204778801521550UL)
        Module1.mnc();
      // Materials are 72 bytes each, so 56 materials (4032 bytes) go to @new and 57 materials
      // (4104 bytes) go to mnd.
      ulong _Size = _Count * 72UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (DataExchange.material_t*) _Ptr1;
    }

    internal static unsafe DataExchange.building_t* AllocateBuildings(
      NativeStandard.bgp* allocator,
      ulong _Count)
    {
      // 53624256028225440 × 344 stays below 2^64. For example, 11 buildings (3784 bytes) go to
      // @new and 12 buildings (4128 bytes) go to mnd.
      if (_Count > 53624256028225440UL)
        Module1.mnc();
      ulong _Size = _Count * 344UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (DataExchange.building_t*) _Ptr1;
    }

    /// <summary>
    /// Returns the count bound AllocateCellIndices enforces for its 192-byte elements.
    /// </summary>
    internal static unsafe ulong GetMaxCellCount(NativeStandard.NativeBlock24_02* allocator) => 96076792050570581;

    internal static unsafe void CopyViewFreezer(OgreCAD.ViewFreezer* _Obj, OgreCAD.ViewFreezer* source) => Module1.vpn(_Obj, source);

    internal static unsafe void LogWorldBuilderInfo(
      Gardavik.Elements.ExternalSystems.WorldBuilder.cz.__l2.bij* callback,
      Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry.CoreLoggerInfo* args)
    {
      // The callback object is not read; args go straight to loggerInfo on the shared manager
      // instance.
      Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilderManager.Instance.loggerInfo(args);
    }

    internal static unsafe void ForwardSyncInfo(
      Gardavik.Elements.ExternalSystems.WorldBuilder.cz.__l2.bih* callback,
      OgreCAD.SyncInfoType* args)
    {
      // The first 8 bytes of the callback hold the WorldBuilderImpl pointer, and the sync value is
      // read from args as a 32-bit int before it is handed on.
      Module1.SetWorldBuilderSyncState((Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilderImpl*) *(long*) callback, (OgreCAD.SyncInfoType) (*(int*) args));
    }

    internal static unsafe void ForwardFailure(
      Gardavik.Elements.ExternalSystems.WorldBuilder.cz.__l2.big* callback,
      Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry.Failure* args)
    {
      // Reads the WorldBuilderImpl pointer from the callback the same way and passes it to pwn
      // together with the failure details.
      Module1.pwn((Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilderImpl*) *(long*) callback, args);
    }

    internal static unsafe DataExchange.cellidx_t* AllocateCellIndices(
      NativeStandard.bgr* allocator,
      ulong _Count)
    {
      if (_Count > 96076792050570581UL)
        Module1.mnc();
      // With 192-byte cell indices, 21 elements (4032 bytes) go to @new and 22 elements (4224
      // bytes) go to mnd.
      ulong _Size = _Count * 192UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (DataExchange.cellidx_t*) _Ptr1;
    }

    /// <summary>
    /// These two limits match the bounds in AllocatePolygonIndices (288-byte elements) and
    /// AllocatePointIndices (96-byte elements).
    /// </summary>
    internal static unsafe ulong GetMaxPointCount(NativeStandard.NativeBlock24_05* allocator) => 64051194700380387;

    internal static unsafe ulong GetMaxPointIndexCount(NativeStandard.NativeBlock24_04* allocator) => 192153584101141162;

    internal static unsafe void FreeBufferIfAllocated(NativeStandard.bjd* buffer)
    {
      // A zero in the first 8 bytes makes the helper return without calling qcn. Any other value
      // is passed to qcn as it is.
      ulong num = (ulong) *(long*) buffer;
      if (num == 0UL)
        return;
      Module1.qcn(num);
    }

    internal static unsafe DataExchange.polygonidx_t* AllocatePolygonIndices(
      NativeStandard.bgs* allocator,
      ulong _Count)
    {
      if (_Count > 64051194700380387UL)
        Module1.mnc();
      // With 288-byte elements, 14 polygon indices (4032 bytes) go to @new and 15 polygon indices
      // (4320 bytes) go to mnd.
      ulong _Size = _Count * 288UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (DataExchange.polygonidx_t*) _Ptr1;
    }

    internal static unsafe DataExchange.pointidx_t* AllocatePointIndices(
      NativeStandard.bgt* allocator,
      ulong _Count)
    {
      if (_Count > 192153584101141162UL)
        Module1.mnc();
      // With 96-byte elements, 42 point indices (4032 bytes) go to @new and 43 point indices (4128
      // bytes) go to mnd.
      ulong _Size = _Count * 96UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (DataExchange.pointidx_t*) _Ptr1;
    }

    internal static unsafe void FreeIndexBuffer(NativeStandard.bjg* buffer)
    {
      // Returns without calling qbv when the stored value is zero, just as FreeBufferIfAllocated
      // does.
      ulong num = (ulong) *(long*) buffer;
      if (num == 0UL)
        return;
      Module1.qbv(num);
    }

    internal static unsafe void FreeCellBuffer(NativeStandard.bjh* buffer)
    {
      // Skips qcg when the first 8 bytes are zero, otherwise passes that value on.
      ulong num = (ulong) *(long*) buffer;
      if (num == 0UL)
        return;
      Module1.qcg(num);
    }

    internal static unsafe void FreeGroupBuffer(NativeStandard.bji* buffer)
    {
      // Skips qbz when the first 8 bytes are zero, otherwise passes that value on.
      ulong num = (ulong) *(long*) buffer;
      if (num == 0UL)
        return;
      Module1.qbz(num);
    }

    internal static unsafe ulong* AllocateUlongs(NativeStandard.bgl* allocator, ulong _Count)
    {
      // Uses the 8-byte element bound 2^61 − 1; exactly 512 values make 4096 bytes and go to mnd.
      if (_Count > 2305843009213693951UL)
        Module1.mnc();
      ulong _Size = _Count * 8UL;
      void* _Ptr1;
      if (_Size == 0UL)
        _Ptr1 = (void*) 0L;
      else if (_Size >= 4096UL)
        _Ptr1 = Module1.mnd(_Size);
      else
        _Ptr1 = (void*) Module1.@new(_Size);
      return (ulong*) _Ptr1;
    }

    internal static unsafe ulong GetMaxUlongCount(NativeStandard.NativeBlock24_58* allocator) => 2305843009213693951;

    internal static unsafe void DisposeMaterial(DataExchange.material_t* material) => Module1.vpt((DataExchange.info_t*) material);

    internal static unsafe void DisposePointIndex(DataExchange.pointidx_t* pointIndex) => Module1.vps((DataExchange.point_t*) pointIndex);

    internal static unsafe void ClearPointIndexList(DataExchange.pointidxlist_t* list) => Module1.qbv((NativeStandard.NativeBlock24_04*) list);

    internal static unsafe void NoOpUlongRangeClear(ulong* _First, ulong* _Last, NativeStandard.bgl* _Al)
    {
    }

    internal static unsafe void ReleaseUlongBuffer(NativeStandard.NativeBlock24_58* buffer) => Module1.qbz(buffer);

    internal static unsafe void ReleaseCellBuffer(NativeStandard.NativeBlock24_02* buffer) => Module1.qcn(buffer);

    /// <summary>
    /// Compares the two stored 8-byte values and returns true only when they differ, and false when
    /// they are equal. IsSameIteratorAlt below behaves the same way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameIterator(NativeStandard.bfp* left, NativeStandard.bfp* _Right) => (*(long*) left == *(long*) _Right ? 1 : 0) == 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSameIteratorAlt(NativeStandard.bfo* left, NativeStandard.bfo* _Right) => (*(long*) left == *(long*) _Right ? 1 : 0) == 0;

    internal static unsafe void delete(void* A_0, void* A_1, k.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Lowers the static counter hvb by one on each call; the sentinel argument is not read.
    /// </summary>
    internal static unsafe void DecrementEchoCount(EchoSentinel* sentinel) => Module1.hvb = Module1.hvb + -1;

    internal static void DrawLegendOnView(Gardavik.Elements.Presenters.Plugin.ILegendProvider legendProvider, Image viewImage)
    {
      // A null provider or a null view image returns before anything is created, so no legend
      // image is requested.
      if (object.ReferenceEquals((object) legendProvider, (object) null) || object.ReferenceEquals((object) viewImage, (object) null))
        return;
      // The legend holder sits in the outer try, so it is disposed even when creating the Graphics
      // or drawing throws. The Graphics holder is always disposed first.
      msclr.bjk disposeHelper = new msclr.bjk(legendProvider.CreateLegendImage());
      try
      {
        msclr.bjl disposeHelper1 = new msclr.bjl(Graphics.FromImage(viewImage));
        try
        {
          Size size = viewImage.Size;
          // Centres the legend horizontally with integer division, for example (800 − 201) / 2 =
          // 299. A legend wider than the view gives a negative x and is drawn partly outside. The
          // top edge stays at 0 and the legend keeps its own size.
          int x = (size.Width - disposeHelper.op_MemberSelection().Width) / 2;
          disposeHelper1.op_MemberSelection().DrawImage(disposeHelper.get(), new Rectangle(x, 0, disposeHelper.op_MemberSelection().Width, disposeHelper.op_MemberSelection().Height));
        }
        finally
        {
          ((IDisposable) disposeHelper1).Dispose();
        }
      }
      finally
      {
        ((IDisposable) disposeHelper).Dispose();
      }
    }

    /// <summary>
    /// Expects the leading dot and compares after ToLower, so ".PNG" maps to Png but "png" falls
    /// through. A null or unknown extension also returns Bmp, so callers cannot tell it apart from
    /// a real ".bmp".
    /// </summary>
    internal static ImageFormat GetImageFormatFromExtension(string extension)
    {
      if (!object.ReferenceEquals((object) extension, (object) null))
      {
        string lower = extension.ToLower();
        if (lower.Equals(".bmp"))
          return ImageFormat.Bmp;
        if (lower.Equals(".gif"))
          return ImageFormat.Gif;
        if (lower.Equals(".ico"))
          return ImageFormat.Icon;
        if (lower.Equals(".jpg") || lower.Equals(".jpeg"))
          return ImageFormat.Jpeg;
        if (lower.Equals(".png"))
          return ImageFormat.Png;
        if (lower.Equals(".tif") || lower.Equals(".tiff"))
          return ImageFormat.Tiff;
        if (lower.Equals(".wmf"))
          return ImageFormat.Wmf;
      }
      return ImageFormat.Bmp;
    }

    internal static unsafe void ExitAewState(NativeStandard.aew* state) => Module1.ResetNodePair((NativeStandard.bjz*) state);

    internal static unsafe void ExitAvoState(NativeStandard.avo* state) => Module1.ExitBjyState((NativeStandard.bjy*) state);

    internal static unsafe void ExitAvpState(NativeStandard.avp* state) => Module1.ExitBjxState((NativeStandard.bjx*) state);

    internal static unsafe void ExitAvqState(NativeStandard.avq* state) => Module1.ExitBjwState((NativeStandard.bjw*) state);

    internal static unsafe void ReleaseBjvStorage(NativeStandard.NativeBlock24_14* storage) => Module1.qdw(storage);

    /// <summary>
    /// Passes the same state address twice, as two different typed views, to qet; the next two
    /// helpers do the same with qeu and qev.
    /// </summary>
    internal static unsafe void ExitBjwState(NativeStandard.bjw* state) => Module1.qet((NativeStandard.LayoutSize016Slot130*) state, (NativeStandard.bkd*) state);

    internal static unsafe void ExitBjxState(NativeStandard.bjx* state) => Module1.qeu((NativeStandard.LayoutSize016Slot129*) state, (NativeStandard.bkg*) state);

    internal static unsafe void ExitBjyState(NativeStandard.bjy* state) => Module1.qev((NativeStandard.LayoutSize016Slot128*) state, (NativeStandard.bkj*) state);
}
