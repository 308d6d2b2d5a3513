/*
 * Static helpers over raw native memory. Typed array allocators reject counts whose byte size
 * would overflow and send large requests to a different routine than small ones, and matching
 * max-count getters return the same limits. Release and clear-guard wrappers forward to native
 * teardown routines, and GCHandle slots let native structures hold managed MainFace, Vertex and
 * other objects. A handle slot is an 8-byte field holding the handle's IntPtr: an allocate call
 * must fill it before any get, set or copy, and free zeroes it. Owned pointers follow a
 * zero-means-empty rule, so guards and cell storage skip work on zero.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using OgreCAD;
using OgreCAD.Types;
using NativeStandard;
using Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry;
using Gardavik.GeomLib.QEDS;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Cell = Gardavik.NuoGui.DomainModel.GeometryModel.Cell;

internal partial class Module1
{
    /// <summary>
    /// Passes the same address to qew under two pointer types, so both views see one object's
    /// fields starting at offset zero.
    /// </summary>
    internal static unsafe void ResetNodePair(NativeStandard.bjz* c)
    {
        qew((NativeStandard.LayoutSize016Slot132*)c, (NativeStandard.bkm*)c);
    }

    internal static unsafe void ResetStorage(NativeStandard.bka* c)
    {
        qeb(c);
    }

    internal static unsafe void ReleaseBuffer(NativeStandard.ave* c)
    {
        ReleaseBlock(c);
    }

    /// <summary>
    /// The first 8 bytes of the block hold an owned pointer. qfa gets both the block and that
    /// pointer before the pointer is freed with a size of 32 bytes. The order matters because qfa
    /// may still read through the pointer, which is no longer valid after delete.
    /// </summary>
    internal static unsafe void ReleaseBlock(NativeStandard.ave* c)
    {
        qfa((NativeStandard.bkr*)((NativeStandard.ave*) c), *(long*) ((NativeStandard.ave*) c));
        ulong _Ty = (ulong) 32;
        delete(*(long*) ((NativeStandard.ave*) c), _Ty);
    }

    /// <summary>
    /// Each CreateHeadNode variant calls its allocator on the container and stores the returned
    /// address into the container's first 8 bytes. Any pointer already there is overwritten and not
    /// released.
    /// </summary>
    internal static unsafe void CreateHeadNodeA(NativeStandard.bjw* c)
    {
        *(long*) ((NativeStandard.bjw*) c) = (long) qfb((NativeStandard.bkd*) ((NativeStandard.bjw*) c));
    }

    internal static unsafe void CreateHeadNodeB(NativeStandard.bjx* c)
    {
        *(long*) ((NativeStandard.bjx*) c) = (long) qfc((NativeStandard.bkg*) ((NativeStandard.bjx*) c));
    }

    internal static unsafe void CreateHeadNodeC(NativeStandard.bjy* c)
    {
        *(long*) ((NativeStandard.bjy*) c) = (long) qfd((NativeStandard.bkj*) ((NativeStandard.bjy*) c));
    }

    internal static unsafe void CreateHeadNodeD(NativeStandard.bjz* c)
    {
        *(long*) ((NativeStandard.bjz*) c) = (long) qfe((NativeStandard.bkm*) ((NativeStandard.bjz*) c));
    }

    internal static unsafe NativeStandard.avd* AllocatePointerArray(NativeStandard.bkq* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        // Reading the count through a ulong pointer gives the same value as _Count. The comparison
        // must happen before the multiplication below.
        if (*ptr > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.avd*) buf;
    }

    internal static unsafe NativeStandard.avg* AllocateBlockArray(NativeStandard.bkr* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 576460752303423487UL)
            mnc();
        ulong num = _Count * 32UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.avg*) buf;
    }

    /// <summary>
    /// Calls uyh on the function_base view of the object and returns the same pointer so the caller
    /// can chain. DestroyFunctionHolder does the same for a different holder type.
    /// </summary>
    internal static unsafe boost.aer* DestroyFunctionBase(boost.aer* c)
    {
        uyh((boost.function_base*) ((boost.aer*) c));
        return (boost.aer*) c;
    }

    internal static unsafe boost.ajg* DestroyFunctionHolder(boost.ajg* c)
    {
        uyh((boost.function_base*) ((boost.ajg*) c));
        return (boost.ajg*) c;
    }

    internal static unsafe void NoOpReleaseA(NativeStandard.blf* c)
    {
    }

    /// <summary>
    /// Forwards to qfr on the blh view of the same address; no separate cleanup is done here.
    /// </summary>
    internal static unsafe void DestroyListNode(NativeStandard.blg* c)
    {
        qfr((NativeStandard.blh*) ((NativeStandard.blg*) c));
    }

    /// <summary>
    /// AllocateRecordArrayA, B and C share one shape: 64-byte records, limited to ulong.MaxValue /
    /// 64 = 288230376151711743. With 64 bytes each, 64 records (4096 bytes) is the first count sent
    /// to mnd.
    /// </summary>
    internal static unsafe NativeStandard.LayoutSize064Slot067* AllocateRecordArrayA(NativeStandard.bkd* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 288230376151711743UL)
            mnc();
        ulong num = _Count * 64UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.LayoutSize064Slot067*) buf;
    }

    internal static unsafe NativeStandard.LayoutSize064Slot066* AllocateRecordArrayB(NativeStandard.bkg* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 288230376151711743UL)
            mnc();
        ulong num = _Count * 64UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.LayoutSize064Slot066*) buf;
    }

    internal static unsafe NativeStandard.LayoutSize064Slot065* AllocateRecordArrayC(NativeStandard.bkj* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 288230376151711743UL)
            mnc();
        ulong num = _Count * 64UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.LayoutSize064Slot065*) buf;
    }

    internal static unsafe NativeStandard.LayoutSize048Slot069* AllocateRecordArrayD(NativeStandard.bkm* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 384307168202282325UL)
            mnc();
        ulong num = _Count * 48UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.LayoutSize048Slot069*) buf;
    }

    /// <summary>
    /// Each MaxCount getter returns a fixed bound and ignores its argument. This one equals
    /// ulong.MaxValue / 32 and matches the 32-byte check in AllocateBlockArray.
    /// </summary>
    internal static unsafe ulong MaxCountBlockArray(NativeStandard.ave* c)
    {
        return 576460752303423487UL;
    }

    /// <summary>
    /// A guard stores one owned pointer in its first 8 bytes. Zero means the guard was released or
    /// never armed, so nothing is passed to qfx.
    /// </summary>
    internal static unsafe void ClearGuardA(NativeStandard.avf._Clear_guard* c)
    {
        ulong p = (ulong) *(long*) ((NativeStandard.avf._Clear_guard*) c);
        if (p == 0UL)
            return;
        qfx(p);
    }

    /// <summary>
    /// Equals ulong.MaxValue / 8, the 8-byte element limit.
    /// </summary>
    internal static unsafe ulong MaxCountStorage(NativeStandard.bka* c)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// Same zero check as ClearGuardA, but a non-zero pointer goes to qdw.
    /// </summary>
    internal static unsafe void ClearGuardB(NativeStandard.blo* c)
    {
        ulong p = (ulong) *(long*) ((NativeStandard.blo*) c);
        if (p == 0UL)
            return;
        qdw(p);
    }

    /// <summary>
    /// DestroyRecordBlockA and DestroyRecordBlockE both forward to qhk. B, C and D each use their
    /// own routine: qhh, qhi and qhj.
    /// </summary>
    internal static unsafe void DestroyRecordBlockA(NativeStandard.LayoutSize016Slot088* c)
    {
        qhk((NativeStandard.blw*) ((NativeStandard.LayoutSize016Slot088*) c));
    }

    /// <summary>
    /// 192153584101141162 is ulong.MaxValue / 96, the same bound AllocateFlowSpecs checks for its
    /// 96-byte elements.
    /// </summary>
    internal static unsafe ulong MaxCountRecordBlockA(NativeStandard.NativeBlock24_14* c)
    {
        return 192153584101141162UL;
    }

    internal static unsafe void DestroyRecordBlockB(NativeStandard.LayoutSize016Slot103* c)
    {
        qhh((NativeStandard.blq*) ((NativeStandard.LayoutSize016Slot103*) c));
    }

    internal static unsafe void DestroyRecordBlockC(NativeStandard.LayoutSize016Slot102* c)
    {
        qhi((NativeStandard.bls*) ((NativeStandard.LayoutSize016Slot102*) c));
    }

    internal static unsafe void DestroyRecordBlockD(NativeStandard.LayoutSize016Slot101* c)
    {
        qhj((NativeStandard.blu*) ((NativeStandard.LayoutSize016Slot101*) c));
    }

    internal static unsafe void DestroyRecordBlockE(NativeStandard.LayoutSize016Slot104* c)
    {
        qhk((NativeStandard.blw*) ((NativeStandard.LayoutSize016Slot104*) c));
    }

    /// <summary>
    /// Shifting right by 6 divides by 64, giving 288230376151711743. This equals the literal
    /// checked by the 64-byte record allocators.
    /// </summary>
    internal static unsafe ulong MaxCountNodeA(NativeStandard.bjw* c)
    {
        return ulong.MaxValue >> 6;
    }

    internal static unsafe ulong MaxCountNodeB(NativeStandard.bjx* c)
    {
        return ulong.MaxValue >> 6;
    }

    internal static unsafe ulong MaxCountNodeC(NativeStandard.bjy* c)
    {
        return ulong.MaxValue >> 6;
    }

    /// <summary>
    /// Unlike the three getters above, this one returns the 48-byte bound used by
    /// AllocateRecordArrayD.
    /// </summary>
    internal static unsafe ulong MaxCountNodeD(NativeStandard.bjz* c)
    {
        return 384307168202282325UL;
    }

    internal static unsafe FlowSpec* AllocateFlowSpecs(NativeStandard.bkp* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 192153584101141162UL)
            mnc();
        ulong num = _Count * 96UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (FlowSpec*) buf;
    }

    /// <summary>
    /// Puts the three values in ascending order in place, using plain &lt; comparisons; _Pred is
    /// not called. Trace for first=3, mid=1, last=2: the first swap gives 1,3,2; last &lt; mid
    /// swaps those to 1,2,3; then 2 &lt; 1 fails and the method returns.
    /// </summary>
    internal static unsafe void MedianOfThreeSort(double* _First, double* _Mid, double* _Last, NativeStandard.gy _Pred)
    {
        double num1 = *_First;
        double num2 = *_Mid;
        // Step one orders first and mid, so *_First <= *_Mid when neither is NaN. A NaN makes
        // every < false, so no swap happens for it.
        if (num2 < num1)
        {
            *_Mid = num1;
            *_First = num2;
        }

        // If last is not below mid, all three are already in order because first <= mid <= last.
        if (!(*_Last < *_Mid))
            return;
        // num3 holds the old last value, now in mid. It only needs to be compared with first,
        // since mid and last are already ordered.
        double num3 = *_Last;
        *_Last = *_Mid;
        *_Mid = num3;

        if (!(num3 < *_First))
            return;
        *_Mid = *_First;
        *_First = num3;
    }

    /// <summary>
    /// An empty overload taking a placement-new tag: nothing is freed for memory built in place.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, z.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Looks up the managed Cell through qlv using the item's kl view; the result can be null.
    /// </summary>
    internal static unsafe Cell GetCellFromMapItem(CellMapItem* c)
    {
        return qlv((kl*) ((CellMapItem*) c));
    }

    /// <summary>
    /// A null cell ends the call with no effect. Otherwise the cell is removed through its own
    /// Geometry, so the owning geometry decides what removal involves.
    /// </summary>
    internal static unsafe void RemoveCellFromMapItem(CellMapItem* c)
    {
        Cell cell = qlv((kl*) ((CellMapItem*) c));
        if (cell == null)
            return;
        cell.Geometry.RemoveCell(cell);
    }

    internal static unsafe void ClearCellCollisionList(CellCollisionList* c)
    {
        qts((NativeStandard.NativeBlock24_15*) ((CellCollisionList*) c));
    }

    internal static unsafe void ReleaseNodeListA(NativeStandard.NativeBlock24_46* c)
    {
        qmg(c);
    }

    /// <summary>
    /// Calls qrg until it returns null. The returned face pointers are discarded and not deleted,
    /// unlike DestroyFaceList, which frees each one.
    /// </summary>
    internal static unsafe void DrainFaceList(bmv* c)
    {
        while (qrg(c) != null)
        {
        }
    }

    internal static unsafe void ReleaseEntryList(NativeStandard.bnf* c)
    {
        qmh(c);
    }

    internal static unsafe void ReleaseEntryListB(NativeStandard.bnh* c)
    {
        qmj(c);
    }

    internal static unsafe void ReleaseEntryListC(NativeStandard.bnj* c)
    {
        qmk(c);
    }

    internal static unsafe void ReleaseEntryListD(NativeStandard.bnm* c)
    {
        qmm(c);
    }

    /// <summary>
    /// Turns the stored 8-byte value back into a GCHandle and casts its Target. A handle made by
    /// AllocEmptyHandle yields null. A target of another type throws InvalidCastException.
    /// ReadMainFaceHandle below reads the same way.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MainFace GetMainFaceFromHandle(bnc* c)
    {
        return (MainFace) GCHandle.FromIntPtr(new IntPtr(*(long*) ((bnc*) c))).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe MainFace ReadMainFaceHandle(bnc* c)
    {
        return (MainFace) GCHandle.FromIntPtr(new IntPtr(*(long*) ((bnc*) c))).Target;
    }

    /// <summary>
    /// Replaces the Target of the existing handle without allocating a new one, so every copy of
    /// the slot's IntPtr sees the new object. Returns c for chaining.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bnc* SetMainFaceHandle(bnc* c, MainFace t)
    {
        GCHandle.FromIntPtr(new IntPtr(*(long*) ((bnc*) c))).Target = (object) t;
        return (bnc*) c;
    }

    /// <summary>
    /// Frees the handle, then zeroes the slot. After that, a later get or free on the slot would
    /// call GCHandle.FromIntPtr with zero instead of reusing a freed handle value.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeMainFaceHandle(bnc* c)
    {
        GCHandle.FromIntPtr(new IntPtr(*(long*) ((bnc*) c))).Free();
        long num = 0;
        *(long*) ((bnc*) c) = num;
    }

    /// <summary>
    /// Allocates a normal GCHandle whose Target is null and stores its IntPtr in the slot's first 8
    /// bytes. Any value already there is overwritten without being freed.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe bnc* AllocEmptyHandle(bnc* c)
    {
        IntPtr num = (IntPtr) GCHandle.Alloc((object) null);
        void* pointer = num.ToPointer();
        *(long*) ((bnc*) c) = (long) pointer;
        return (bnc*) c;
    }

    internal static unsafe void ReleaseIndexList(NativeStandard.NativeBlock24_41* c)
    {
        qmn(c);
    }

    /// <summary>
    /// Vertex counterpart of GetMainFaceFromHandle, with the same null and cast behaviour.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Vertex GetVertexFromHandle(bno* c)
    {
        return (Vertex) GCHandle.FromIntPtr(new IntPtr(*(long*) ((bno*) c))).Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bno* SetVertexHandle(bno* c, Vertex t)
    {
        GCHandle.FromIntPtr(new IntPtr(*(long*) ((bno*) c))).Target = (object) t;
        return (bno*) c;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeVertexHandle(bno* c)
    {
        GCHandle.FromIntPtr(new IntPtr(*(long*) ((bno*) c))).Free();
        long num = 0;
        *(long*) ((bno*) c) = num;
    }

    /// <summary>
    /// Allocates a second, independent handle to r's target instead of copying r's IntPtr. Each
    /// slot then owns its own handle, and freeing one leaves the other valid. c's previous value is
    /// overwritten without a Free.
    /// </summary>
    [SpecialName]
    internal static unsafe bno* CopyVertexHandle(bno* c, bno* r)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*) ((bno*) r)));
        IntPtr num = (IntPtr) GCHandle.Alloc(gcHandle.Target);
        void* pointer = num.ToPointer();
        *(long*) ((bno*) c) = (long) pointer;
        return (bno*) c;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe bno* AllocEmptyVertexHandle(bno* c)
    {
        IntPtr num = (IntPtr) GCHandle.Alloc((object) null);
        void* pointer = num.ToPointer();
        *(long*) ((bno*) c) = (long) pointer;
        return (bno*) c;
    }

    /// <summary>
    /// Like DrainFaceList: the loop only empties the list through qrf and drops the returned arcs.
    /// DrainSegmentList and DrainCellList follow the same pattern with qre and qrd.
    /// </summary>
    internal static unsafe void DrainArcList(bnr* c)
    {
        while (qrf(c) != null)
        {
        }
    }

    internal static unsafe void DrainSegmentList(bns* c)
    {
        while (qre(c) != null)
        {
        }
    }

    internal static unsafe void DrainCellList(bmr* c)
    {
        while (qrd(c) != null)
        {
        }
    }

    /// <summary>
    /// The IgnoreCellItem methods take a kl pointer and do nothing.
    /// </summary>
    internal static unsafe void IgnoreCellItemA(kl* c)
    {
    }

    internal static unsafe void IgnoreCellItemB(kl* c)
    {
    }

    internal static unsafe void IgnoreCellItemC(kl* c)
    {
    }

    internal static unsafe void IgnoreCellItemD(kl* c)
    {
    }

    internal static unsafe void IgnoreCellItemE(kl* c)
    {
    }

    /// <summary>
    /// Stores only _Pnode in the iterator's first 8 bytes; _Plist is accepted but not written.
    /// Returns c.
    /// </summary>
    internal static unsafe NativeStandard.bne* InitNodeIterator(NativeStandard.bne* c, NativeStandard.bnx* _Pnode, NativeStandard.bny* _Plist)
    {
        *(long*) ((NativeStandard.bne*) c) = (long) _Pnode;
        return (NativeStandard.bne*) c;
    }

    internal static unsafe NativeStandard.bni* InitListIterator(NativeStandard.bni* c, NativeStandard.bnz* _Pnode, NativeStandard.boa* _Plist)
    {
        *(long*) ((NativeStandard.bni*) c) = (long) _Pnode;
        return (NativeStandard.bni*) c;
    }

    /// <summary>
    /// Like AllocatePointerArray: 8-byte slots, the same ulong.MaxValue / 8 limit and the 4096-byte
    /// split.
    /// </summary>
    internal static unsafe NativeStandard.bmp* AllocatePointerBuffer(NativeStandard.boc* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.bmp*) buf;
    }

    internal static unsafe NativeStandard.bmq* AllocatePointerBufferB(NativeStandard.boe* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.bmq*) buf;
    }

    internal static unsafe NativeStandard.bnx* AllocateNodeArray(NativeStandard.bod* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 256204778801521550UL)
            mnc();
        ulong num = _Count * 72UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.bnx*) buf;
    }

    internal static unsafe NativeStandard.bnz* AllocateNodeArrayB(NativeStandard.bof* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 256204778801521550UL)
            mnc();
        ulong num = _Count * 72UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.bnz*) buf;
    }

    /// <summary>
    /// AllocateIndexArray and AllocateIndexArrayB both allocate 8-byte elements, following the same
    /// checks as AllocatePointerArray.
    /// </summary>
    internal static unsafe NativeStandard.ic* AllocateIndexArray(NativeStandard.nc* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.ic*) buf;
    }

    internal static unsafe NativeStandard.ie* AllocateIndexArrayB(NativeStandard.nf* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.ie*) buf;
    }

    internal static unsafe NativeStandard.nu* AllocateWideNodeArray(NativeStandard.ne* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 52405522936674862UL)
            mnc();
        ulong num = _Count * 352UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.nu*) buf;
    }

    internal static unsafe NativeStandard.nw* AllocateMediumNodeArray(NativeStandard.nh* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 69874030582233150UL)
            mnc();
        ulong num = _Count * 264UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (NativeStandard.nw*) buf;
    }

    /// <summary>
    /// Takes arcs off the list one at a time. qji runs on each arc before its 16 bytes are deleted,
    /// so the arc is still readable while qji works. The loop stops when qrf returns null.
    /// </summary>
    internal static unsafe void DestroyArcList(bnr* c)
    {
        Arc* _Ptr;
        while ((_Ptr = qrf(c)) != null)
        {
            qji(_Ptr);
            delete((void*) _Ptr, 16UL);
        }
    }

    internal static unsafe void ReleaseTvertex(bmu* c)
    {
        // The first 8 bytes hold the Tvert pointer. Zero means there is nothing to release.
        Tvert* ptr = (Tvert*) *(long*) c;
        if (ptr == null)
            return;
        qot(ptr, 3U);
    }

    /// <summary>
    /// Same loop as DestroyArcList for faces: qjh runs first, then the 64-byte face is deleted.
    /// </summary>
    internal static unsafe void DestroyFaceList(bmv* c)
    {
        Tface* _Ptr;
        while ((_Ptr = qrg(c)) != null)
        {
            qjh(_Ptr);
            delete((void*) _Ptr, 64UL);
        }
    }

    /// <summary>
    /// An empty body: nothing is done per uuid over the range.
    /// </summary>
    internal static unsafe void NoOpUuidRange(
      boost.uuids.uuid* _First,
      boost.uuids.uuid* _Last,
      NativeStandard.bko* _Al)
    {
    }

    internal static unsafe void NoOpReleaseB(NativeStandard.qg* c)
    {
    }

    internal static unsafe void NoOpReleaseC(NativeStandard.qh* c)
    {
    }

    internal static unsafe void NoOpReleaseD(NativeStandard.bok* c)
    {
    }

    internal static unsafe void NoOpReleaseE(NativeStandard.bol* c)
    {
    }

    /// <summary>
    /// Same independent-handle copy as CopyVertexHandle, applied to the bnc slot used for MainFace.
    /// </summary>
    [SpecialName]
    internal static unsafe bnc* CopyHandle(bnc* c, bnc* r)
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(new IntPtr(*(long*) ((bnc*) r)));
        IntPtr num = (IntPtr) GCHandle.Alloc(gcHandle.Target);
        void* pointer = num.ToPointer();
        *(long*) ((bnc*) c) = (long) pointer;
        return (bnc*) c;
    }

    /// <summary>
    /// These getters repeat allocator limits: lf is ulong.MaxValue / 32, EntryB and EntryD are /
    /// 72, Kh is / 352 and Kk is / 264.
    /// </summary>
    internal static unsafe ulong MaxCountLf(NativeStandard.lf* c)
    {
        return 576460752303423487UL;
    }

    internal static unsafe ulong MaxCountEntryB(NativeStandard.bnh* c)
    {
        return 256204778801521550UL;
    }

    internal static unsafe ulong MaxCountEntryD(NativeStandard.bnm* c)
    {
        return 256204778801521550UL;
    }

    internal static unsafe ulong MaxCountKh(NativeStandard.kh* c)
    {
        return 52405522936674862UL;
    }

    internal static unsafe ulong MaxCountKk(NativeStandard.kk* c)
    {
        return 69874030582233150UL;
    }

    /// <summary>
    /// ClearGuardC through F each skip a zero pointer and otherwise hand it to their own routine:
    /// qqt, qqs, qqr and qqq.
    /// </summary>
    internal static unsafe void ClearGuardC(NativeStandard.it._Clear_guard* c)
    {
        ulong p = (ulong) *(long*) ((NativeStandard.it._Clear_guard*) c);
        if (p == 0UL)
            return;
        qqt(p);
    }

    internal static unsafe void ClearGuardD(NativeStandard.iw._Clear_guard* c)
    {
        ulong p = (ulong) *(long*) ((NativeStandard.iw._Clear_guard*) c);
        if (p == 0UL)
            return;
        qqs(p);
    }

    internal static unsafe void ClearGuardE(NativeStandard.bmy._Clear_guard* c)
    {
        ulong p = (ulong) *(long*) ((NativeStandard.bmy._Clear_guard*) c);
        if (p == 0UL)
            return;
        qqr(p);
    }

    internal static unsafe void ClearGuardF(NativeStandard.bmz._Clear_guard* c)
    {
        ulong p = (ulong) *(long*) ((NativeStandard.bmz._Clear_guard*) c);
        if (p == 0UL)
            return;
        qqq(p);
    }

    internal static unsafe ulong MaxCountEntryA(NativeStandard.bnf* c)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong MaxCountEntryC(NativeStandard.bnj* c)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong MaxCountKg(NativeStandard.kg* c)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong MaxCountKj(NativeStandard.kj* c)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong MaxCountNodeListA(NativeStandard.NativeBlock24_46* c)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// 1152921504606846975 is ulong.MaxValue / 16, the bound AllocateUuids uses for its 16-byte
    /// elements.
    /// </summary>
    internal static unsafe ulong MaxCountIndexList(NativeStandard.NativeBlock24_41* c)
    {
        return 1152921504606846975UL;
    }

    /// <summary>
    /// Searches [_First, _Last) for the 8-byte value stored at _Val. Pointer values are compared,
    /// not the cells they point to, so two pointers to equal but separate cells do not match.
    /// </summary>
    internal static unsafe CellCore** FindCellCore2(
      CellCore** _First,
      CellCore** _Last,
      CellCore** _Val)
    {
        return (CellCore**) __std_find_trivial_8((void*) _First, (void*) _Last, (ulong) *(long*) _Val);
    }

    internal static unsafe bnc* AllocatePointerSlots(NativeStandard.bob* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 2305843009213693951UL)
            mnc();
        ulong num = _Count * 8UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (bnc*) buf;
    }

    internal static unsafe boost.uuids.uuid* AllocateUuids(NativeStandard.bko* c, ulong _Count)
    {
        ulong* ptr = (ulong*)&_Count;
        if (*ptr > 1152921504606846975UL)
            mnc();
        ulong num = _Count * 16UL;
        void* buf;
        if (num == 0UL)
            buf = (void*) 0L;
        else if (num >= 4096UL)
            buf = (void*) mnd(num);
        else
            buf = (void*) @new(num);
        return (boost.uuids.uuid*) buf;
    }

    internal static unsafe void ClearCellCollisionListB(NativeStandard.NativeBlock24_15* c)
    {
        qts((NativeStandard.NativeBlock24_15*) c);
    }

    /// <summary>
    /// Move assignment of an owning cell pointer. The source is cleared before the old target is
    /// released, so afterwards _Right owns nothing and c owns the moved cell. The old cell is
    /// passed to vrr only after c already holds the new one, and only if it was not null.
    /// </summary>
    internal static unsafe NativeStandard.NativeBlob8Bytes112* MoveAssignCell(NativeStandard.NativeBlob8Bytes112* c, NativeStandard.NativeBlob8Bytes112* _Right)
    {
        Gardavik.GeomLib.QEDS.Cell* cell = (Gardavik.GeomLib.QEDS.Cell*) *(long*) _Right;
        *(long*) _Right = 0L;
        Gardavik.GeomLib.QEDS.Cell* _Ptr = (Gardavik.GeomLib.QEDS.Cell*) *(long*) c;
        *(long*) c = (long) cell;
        if (_Ptr != null)
            vrr((CellDelete*) c, _Ptr);
        return (NativeStandard.NativeBlob8Bytes112*) c;
    }

    /// <summary>
    /// A zero pointer means the storage owns no cell, so vrr is not called.
    /// </summary>
    internal static unsafe void DestroyCellStorage(NativeStandard.NativeBlob8Bytes112* c)
    {
        ulong p = (ulong) *(long*) c;
        if (p == 0UL)
            return;
        vrr((CellDelete*) c, p);
    }

    /// <summary>
    /// Math.Cos takes radians, and the argument is vsr() * 2 / 180. For example, if vsr() returned
    /// 90, imo would be cos(1.0), about 0.5403. The result always lies between -1 and 1.
    /// </summary>
    internal static void InitCosineTolerance()
    {
        imo = Math.Cos(vsr() * 2.0 / 180.0);
    }

    internal static unsafe void ReleaseCadIdGenerator(CADIdGenerator* c)
    {
        DestroyKxBuffer((NativeStandard.kx*) c);
    }

    internal static unsafe void ReleaseCore(Core* c)
    {
        qwc(c);
    }

    /// <summary>
    /// Tests the project's CalculatedBuilding first, then each entry of Buildings in order, and
    /// returns the first building qxn accepts for bagId. When nothing matches, null is returned.
    /// The calculated building wins over a listed building that also matches.
    /// </summary>
    internal static unsafe Building FindBuildingByBag(Core* c, ProjectVersion project, NativeStandard.hp* bagId)
    {
        Building calculatedBuilding = project.CalculatedBuilding;
        if (qxn(c, calculatedBuilding, bagId))
            return calculatedBuilding;
        foreach (Building building in (IEnumerable<Building>) project.Buildings)
        {
            if (qxn(c, building, bagId))
                return building;
        }
        return (Building) null;
    }

    internal static unsafe void ReleaseModelBase(boost.geometry.model.bra* c)
    {
        rgt((NativeStandard.NativeBlock24_34*) c);
    }

    /// <summary>
    /// Copies through reh on the 24-byte block view and returns c for chaining.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.geometry.model.li* CopyAssignLine(boost.geometry.model.li* c, boost.geometry.model.li* A_0)
    {
        reh((NativeStandard.NativeBlock24_35*) ((boost.geometry.model.li*) c), (NativeStandard.NativeBlock24_35*) ((boost.geometry.model.li*) A_0));
        return (boost.geometry.model.li*) c;
    }

    internal static unsafe void ReleaseBlockF(NativeStandard.NativeBlock24_28* c)
    {
        rer(c);
    }

    internal static unsafe void ReleaseBlockH(NativeStandard.NativeBlock24_54* c)
    {
        res(c);
    }

    internal static unsafe void ReleaseBlockC(NativeStandard.NativeBlock24_52* c)
    {
        ret(c);
    }

    internal static unsafe void ReleaseBqy(NativeStandard.bqy* c)
    {
        rev(c);
    }

    /// <summary>
    /// Without the self check, rew would run on the source before rex copied from it. When c and
    /// _Right differ, c is first passed to rew and then filled from _Right by rex.
    /// </summary>
    internal static unsafe NativeStandard.bqy* AssignFromOther(NativeStandard.bqy* c, NativeStandard.bqy* _Right)
    {
        if (c == _Right)
            return c;
        rew(c);
        rex(c, _Right);
        return c;
    }

    internal static unsafe void ReleaseBlockI(NativeStandard.bri* c)
    {
        rey(c);
    }

    internal static unsafe void ReleaseBlockJ(NativeStandard.brj* c)
    {
        rfa(c);
    }

    internal static unsafe void ReleaseBlockK(NativeStandard.brk* c)
    {
        rfc(c);
    }

    internal static unsafe void ReleaseBlockN(NativeStandard.brn* c)
    {
        DestroyBrnBlock(c);
    }

    internal static unsafe void ReleaseBqo(NativeStandard.NativeBlock24_51* c)
    {
        rfg(c);
    }

    internal static unsafe void ReleaseBlockP(NativeStandard.NativeBlock24_29* c)
    {
        rfj(c);
    }

    /// <summary>
    /// Each Clear...SyncRead and Clear...SyncWrite pair calls one routine, differing only by the
    /// SyncTypeNative value passed.
    /// </summary>
    internal static unsafe void ClearAbxSyncRead(abx* c)
    {
        rfk(c, SyncTypeNative.Read);
    }

    internal static unsafe void ClearAbxSyncWrite(abx* c)
    {
        rfk(c, SyncTypeNative.Write);
    }

    internal static unsafe void ReleaseAce(NativeStandard.ace* c)
    {
        rfl(c);
    }

    internal static unsafe void ReleaseAcf(NativeStandard.acf* c)
    {
        rfm(c);
    }

    internal static unsafe void ClearAakSyncRead(aak* c)
    {
        mwj(c, SyncTypeNative.Read);
    }

    internal static unsafe void ClearAakSyncWrite(aak* c)
    {
        mwj(c, SyncTypeNative.Write);
    }

    internal static unsafe void ReleaseAas(NativeStandard.aas* c)
    {
        rfo(c);
    }

    internal static unsafe void ReleaseAat(NativeStandard.aat* c)
    {
        rfp(c);
    }

    internal static unsafe void ClearXoSyncRead(xo* c)
    {
        moi(c, SyncTypeNative.Read);
    }

    internal static unsafe void ClearXoSyncWrite(xo* c)
    {
        moi(c, SyncTypeNative.Write);
    }

    internal static unsafe void ReleaseXu(NativeStandard.xu* c)
    {
        rfq(c);
    }

    internal static unsafe void ReleaseXv(NativeStandard.xv* c)
    {
        rfr(c);
    }

    internal static unsafe void ClearJaSyncRead(ja* c)
    {
        rfs(c, SyncTypeNative.Read);
    }

    internal static unsafe void ClearJaSyncWrite(ja* c)
    {
        rfs(c, SyncTypeNative.Write);
    }

    internal static unsafe void ReleaseKa(NativeStandard.CountLimits* c)
    {
        rft(c);
    }

    internal static unsafe void ReleaseKb(NativeStandard.NodeSizeLimits* c)
    {
        rfu(c);
    }

    internal static unsafe void ReleaseKf(NativeStandard.NativeBlock24_33* c)
    {
        rfw(c);
    }

    internal static unsafe void ClearAeiSyncRead(aei* c)
    {
        rfx(c, SyncTypeNative.Read);
    }

    internal static unsafe void ClearAeiSyncWrite(aei* c)
    {
        rfx(c, SyncTypeNative.Write);
    }

    internal static unsafe void ReleaseAfj(NativeStandard.afj* c)
    {
        rfy(c);
    }

    internal static unsafe void ReleaseAfk(NativeStandard.afk* c)
    {
        rfz(c);
    }

    internal static unsafe void ClearAefSyncRead(aef* c)
    {
        rgb(c, SyncTypeNative.Read);
    }

    internal static unsafe void ClearAefSyncWrite(aef* c)
    {
        rgb(c, SyncTypeNative.Write);
    }

    internal static unsafe void ReleaseAfm(NativeStandard.afm* c)
    {
        rgc(c);
    }

    internal static unsafe void ReleaseAfn(NativeStandard.afn* c)
    {
        rgd(c);
    }

    internal static unsafe void ClearZgSyncRead(zg* c)
    {
        mtj(c, SyncTypeNative.Read);
    }

    internal static unsafe void ClearZgSyncWrite(zg* c)
    {
        mtj(c, SyncTypeNative.Write);
    }

    internal static unsafe void ReleaseZl(NativeStandard.zl* c)
    {
        rgf(c);
    }

    internal static unsafe void ReleaseZm(NativeStandard.zm* c)
    {
        rgg(c);
    }

    internal static unsafe void ClearIuSyncRead(iu* c)
    {
        rgh(c, SyncTypeNative.Read);
    }

    internal static unsafe void ClearIuSyncWrite(iu* c)
    {
        rgh(c, SyncTypeNative.Write);
    }

    internal static unsafe void ReleaseKg(NativeStandard.kg* c)
    {
        rgi(c);
    }

    internal static unsafe void ReleaseKh(NativeStandard.kh* c)
    {
        rgj(c);
    }

    internal static unsafe void ClearIqSyncRead(iq* c)
    {
        qls(c, SyncTypeNative.Read);
    }

    internal static unsafe void ClearIqSyncWrite(iq* c)
    {
        qls(c, SyncTypeNative.Write);
    }

    internal static unsafe void ReleaseKj(NativeStandard.kj* c)
    {
        rgl(c);
    }

    internal static unsafe void ReleaseKk(NativeStandard.kk* c)
    {
        rgm(c);
    }

    /// <summary>
    /// Skips zero; otherwise passes the stored pointer to qvr together with 1U.
    /// </summary>
    internal static unsafe void ClearGuardG(NativeStandard.NativeBlob8Bytes108* c)
    {
        ulong p = (ulong) *(long*) c;
        if (p == 0UL)
            return;
        qvr(p, 1U);
    }

    /// <summary>
    /// Same empty-target handle allocation as AllocEmptyHandle, written into a GcHandleHolder's
    /// first 8 bytes.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe GcHandleHolder* AllocEmptyKvHandle(GcHandleHolder* c)
    {
        IntPtr num = (IntPtr) GCHandle.Alloc((object) null);
        void* pointer = num.ToPointer();
        *(long*) c = (long) pointer;
        return c;
    }

    internal static unsafe void ReleaseRe(NativeStandard.re* c)
    {
        rgp(c);
    }

    internal static unsafe void ReleaseBrr(NativeStandard.brr* c)
    {
        DestroyBrrBlock(c);
    }

    /// <summary>
    /// Writes 0.0f to the first 4 bytes only; any later bytes of the structure are left unchanged.
    /// </summary>
    internal static unsafe NativeStandard.brv* ResetFloatValue(NativeStandard.brv* c)
    {
        *(float*) c = 0.0f;
        return c;
    }

    /// <summary>
    /// Same order as ReleaseBlock: rnu gets the block and its stored pointer, then that pointer is
    /// deleted with a size of 32 bytes.
    /// </summary>
    internal static unsafe void DestroyBrnBlock(NativeStandard.brn* c)
    {
        rnu((NativeStandard.bsn*) ((NativeStandard.brn*) c), *(long*) ((NativeStandard.brn*) c));
        ulong _Ty = (ulong) 32;
        delete(*(long*) ((NativeStandard.brn*) c), _Ty);
    }

    internal static unsafe NativeStandard.brx* ResetFloatValueB(NativeStandard.brx* c)
    {
        *(float*) c = 0.0f;
        return c;
    }

    internal static unsafe NativeStandard.bqi* InitNodeIteratorB(NativeStandard.bqi* c, NativeStandard.nk* _Pnode, NativeStandard.qw* _Plist)
    {
        *(long*) ((NativeStandard.bqi*) c) = (long) _Pnode;
        return (NativeStandard.bqi*) c;
    }

    /// <summary>
    /// Records only the element pointer _Parg; _Pvector is not stored.
    /// </summary>
    internal static unsafe NativeStandard.bpe* InitArgIterator(NativeStandard.bpe* c, Gardavik.GeomLib.QEDS.Cell** _Parg, NativeStandard._Container_base0* _Pvector)
    {
        *(long*) ((NativeStandard.bpe*) c) = (long) _Parg;
        return (NativeStandard.bpe*) c;
    }

    /// <summary>
    /// Mirrors DestroyBrnBlock with rnz: teardown first, then the 32-byte delete of the stored
    /// pointer.
    /// </summary>
    internal static unsafe void DestroyBrrBlock(NativeStandard.brr* c)
    {
        rnz((NativeStandard.bsr*) ((NativeStandard.brr*) c), *(long*) ((NativeStandard.brr*) c));
        ulong _Ty = (ulong) 32;
        delete(*(long*) ((NativeStandard.brr*) c), _Ty);
    }
}
