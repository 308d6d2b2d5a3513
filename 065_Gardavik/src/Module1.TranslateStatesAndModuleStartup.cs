/*
 * Provides the unsafe glue that native C++ state-machine and geometry code uses from managed code,
 * plus the startup and shutdown path of the mixed module. The Allocate helpers check the count
 * against a per-size limit, multiply by a fixed element size, and pick mnd or @new by byte size.
 * The Destroy helpers run a cleanup call and then free by flag bits, deleting with the same byte
 * size the matching Allocate helper uses. The React helpers route a state and event to reaction
 * calls. LoadNativeModule, OnDomainUnload and HandleLoadFailureCleanup share the counter lvw and
 * the message held in the support block's GCHandle; RunExitCallbacks and ShouldRunNativeExit share
 * the flags lvv, lwb, lvy and the native startup state.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    internal static unsafe NativeStandard.cio* AllocateCioArray(NativeStandard.cis* allocator, ulong _Count)
    {
        if (_Count > 288230376151711743uL)
        {
            mnc();
        }
        ulong s = _Count * 64L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            // Requests of 4096 bytes or more go to mnd and smaller ones to @new; every Allocate
            // helper in this class uses this same split.
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (NativeStandard.cio*)r;
    }

    /// <summary>
    /// Same scheme as AllocateCioArray with 120-byte elements; 153722867280912930 is ulong.MaxValue
    /// / 120 rounded down, the number GetCiiMaxCount also returns.
    /// </summary>
    internal static unsafe NativeStandard.cir* AllocateCirArray(NativeStandard.cip* allocator, ulong _Count)
    {
        if (_Count > 153722867280912930uL)
        {
            mnc();
        }
        ulong s = _Count * 120L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (NativeStandard.cir*)r;
    }

    /// <summary>
    /// Exchanges the two node pointers through V; only the pointer slots change, the nodes
    /// themselves stay where they are.
    /// </summary>
    internal static unsafe void SwapAngleTrackerNodes(OgreCAD.AngleTrackerNode** left, OgreCAD.AngleTrackerNode** right)
    {
        OgreCAD.AngleTrackerNode* V = *left;
        *left = *right;
        *right = V;
    }

    /// <summary>
    /// Hands the state to tps viewed as civ and does nothing else.
    /// </summary>
    internal static unsafe void ReleaseCitState(NativeStandard.cit* state)
    {
        tps((NativeStandard.civ*)state);
    }

    internal static unsafe void ReleaseCiuState(NativeStandard.ciu* state)
    {
        tpt((NativeStandard.ciw*)state);
    }

    /// <summary>
    /// The state is not read; the constant equals the 64-byte count limit checked in
    /// AllocateCioArray and AllocateClcArray.
    /// </summary>
    internal static unsafe ulong GetCijMaxCount(NativeStandard.cij* state)
    {
        return 288230376151711743uL;
    }

    internal static unsafe ulong GetCiiMaxCount(NativeStandard.cii* state)
    {
        return 153722867280912930uL;
    }

    /// <summary>
    /// The 16-byte delete happens only when _Dealloc is true; with false the call has no effect on
    /// buffer.
    /// </summary>
    internal static unsafe void DeleteCixBuffer(NativeStandard.cix* buffer, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(buffer, 16uL);
        }
    }

    [SecuritySafeCritical]
    internal static unsafe int ReturnZeroAfterKeepAlive(void* cookie)
    {
        // cookie is not read and the result is always 0.
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    internal static float GetPositiveInfinitySingle()
    {
        return float.PositiveInfinity;
    }

    internal static float GetNaNSingle()
    {
        // Builds the value from a fixed 32-bit pattern through Int32BitsToSingle instead of a
        // float literal.
        return BitConverter.Int32BitsToSingle(2143289344);
    }

    internal static float copysign(float _Number, float _Sign)
    {
        // Delegates to the C library's copysignf, giving _Number's magnitude with _Sign's sign,
        // e.g. (3, -1) gives -3.
        return copysignf(_Number, _Sign);
    }

    internal static ushort NormalizeMetaValue(ushort _Meta)
    {
        // Only ushort.MaxValue is mapped: 65535 becomes 0, while 7 stays 7.
        return _Meta == ushort.MaxValue ? (ushort)0 : _Meta;
    }

    internal static int ConvertOpenModeFlags(int _Mode)
    {
        // Bit 1 works inversely: clear starts the result at 4, set starts it at 0. Bit 2 clear
        // adds 2, bit 8 passes through as 8, and bit 4 becomes 16. Example: _Mode 6 (bits 2 and 4)
        // gives 4, no 2, no 8, plus 16 = 20; _Mode 1 gives 0 + 2 = 2.
        int _Mode2 = ((_Mode & 1) == 0) ? 4 : 0;
        if ((_Mode & 2) == 0)
        {
            _Mode2 |= 2;
        }
        if ((_Mode & 8) != 0)
        {
            _Mode2 |= 8;
        }
        if ((_Mode & 4) != 0)
        {
            _Mode2 |= 16;
        }
        return _Mode2;
    }

    internal static unsafe boost.statechart.detail.reaction_result ReactOnCancel(OgreCAD.BasePointTranslateState* state, OgreCAD.EvCancel* ev)
    {
        // EvCancel and EvTranslateCancel take the same path through wrp, so both cancel events
        // react identically and the event itself is not read.
        return wrp((boost.statechart.cfn*)state);
    }

    internal static unsafe boost.statechart.detail.reaction_result ReactOnTranslateCancel(OgreCAD.BasePointTranslateState* state, OgreCAD.EvTranslateCancel* ev)
    {
        return wrp((boost.statechart.cfn*)state);
    }

    internal static unsafe boost.statechart.detail.reaction_result ReactOnMouseLeftDown(OgreCAD.BasePointTranslateState* state, OgreCAD.EvMouseLeftDown* ev)
    {
        // wqv receives the state and the event first; wro then produces the reaction result from
        // the state alone.
        wqv((boost.statechart.cfn*)state, (boost.statechart.event_base*)ev);
        return wro((boost.statechart.cfn*)state);
    }

    /// <summary>
    /// 48-byte elements, limit ulong.MaxValue / 48; allocator and Align are not read.
    /// AllocateBasePointTranslateStates, AllocateMergeCellsStates and AllocateClaArray use the same
    /// size and limit.
    /// </summary>
    internal static unsafe OgreCAD.SelectTranslateState* AllocateSelectTranslateStates(NativeStandard.chd* allocator, ulong _Count, void* Align)
    {
        if (_Count > 384307168202282325uL)
        {
            mnc();
        }
        ulong s = _Count * 48L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (OgreCAD.SelectTranslateState*)r;
    }

    internal static unsafe OgreCAD.BasePointTranslateState* AllocateBasePointTranslateStates(NativeStandard.che* allocator, ulong _Count, void* Align)
    {
        if (_Count > 384307168202282325uL)
        {
            mnc();
        }
        ulong s = _Count * 48L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (OgreCAD.BasePointTranslateState*)r;
    }

    internal static unsafe NativeStandard.chd* ReturnSameSelectTranslateAllocator(NativeStandard.chd* allocator)
    {
        // The ReturnSame helpers here give back their argument unchanged and do no other work.
        return allocator;
    }

    internal static unsafe NativeStandard.che* ReturnSameBasePointAllocator(NativeStandard.che* allocator)
    {
        return allocator;
    }

    internal static unsafe NativeStandard.chj* ReturnSameAllocator(NativeStandard.chj* allocator)
    {
        return allocator;
    }

    internal static unsafe NativeStandard.cha* ReturnSameCharPointer(NativeStandard.cha* allocator)
    {
        return allocator;
    }

    internal static unsafe NativeStandard.cgt* ReturnSameAllocatorCgt(NativeStandard.cgt* allocator)
    {
        return allocator;
    }

    internal static unsafe NativeStandard.cgw* ReturnSameAllocatorCgw(NativeStandard.cgw* allocator)
    {
        return allocator;
    }

    internal static unsafe NativeStandard.cnr* ReturnSameCnrAllocator(NativeStandard.cnr* allocator)
    {
        return allocator;
    }

    internal static unsafe NativeStandard.cns* ReturnSameCnsAllocator(NativeStandard.cns* allocator)
    {
        return allocator;
    }

    internal static unsafe NativeStandard.cnt* ReturnSameCntAllocator(NativeStandard.cnt* allocator)
    {
        return allocator;
    }

    internal static unsafe boost.statechart.detail.reaction_result ReactOnEvent(OgreCAD.SelectCell_MergeCellState* state, OgreCAD.EvEndOperation* ev)
    {
        // All three MergeCell reactions run tqy on the state first; EvEndOperation then goes to
        // wkd, while EvUndo and EvRedo share wkj and so react the same way.
        tqy(state);
        return wkd((boost.statechart.cfj*)state);
    }

    internal static unsafe boost.statechart.detail.reaction_result ReactOnEvent(OgreCAD.SelectCell_MergeCellState* state, OgreCAD.EvUndo* ev)
    {
        tqy(state);
        return wkj((boost.statechart.cfj*)state);
    }

    internal static unsafe boost.statechart.detail.reaction_result ReactOnEvent(OgreCAD.SelectCell_MergeCellState* state, OgreCAD.EvRedo* ev)
    {
        tqy(state);
        return wkj((boost.statechart.cfj*)state);
    }

    internal static unsafe void* DestroyMergeCellsState(OgreCAD.MergeCells_MergeCellState* state, uint flags)
    {
        // trc runs whatever the flags are. Bit 1 decides whether memory is released; when set, bit
        // 4 picks wkm (clear) or a 48-byte delete (set). Example: flags 0 frees nothing, 1 calls
        // wkm, 5 deletes. 48 is the element size AllocateMergeCellsStates uses, and the same
        // pointer is returned in every case.
        trc(state);
        if ((flags & 1U) != 0)
        {
            if ((flags & 4U) == 0)
            {
                wkm(state);
            }
            else
            {
                delete(state, 48uL);
            }
        }
        return state;
    }

    /// <summary>
    /// 48-byte elements, matching the 48 bytes DestroyMergeCellsState deletes.
    /// </summary>
    internal static unsafe OgreCAD.MergeCells_MergeCellState* AllocateMergeCellsStates(NativeStandard.chj* allocator, ulong _Count, void* Align)
    {
        if (_Count > 384307168202282325uL)
        {
            mnc();
        }
        ulong s = _Count * 48L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (OgreCAD.MergeCells_MergeCellState*)r;
    }

    internal static unsafe Gardavik.GeomLib.QEDS.Cell** FindCellPointer(Gardavik.GeomLib.QEDS.Cell** _First, Gardavik.GeomLib.QEDS.Cell** _Last, Gardavik.GeomLib.QEDS.Cell** _Val)
    {
        // Compares raw 8-byte values, so a match means the same Cell address, not equal cell
        // contents; the result points at the first match within [_First, _Last).
        long v = (long)(*_Val);
        return (Gardavik.GeomLib.QEDS.Cell**)__std_find_trivial_8(_First, _Last, (ulong)v);
    }

    internal static unsafe int* FindInt32(int* _First, int* _Last, int* _Val)
    {
        int v = *_Val;
        bool s;
        if (v >= int.MinValue && v <= int.MaxValue)
        {
            s = true;
        }
        else
        {
            s = false;
        }
        if (!s)
        {
            return _Last;
        }
        // The value is passed with the same bits as a uint, so -1 is searched as 4294967295 over
        // 4-byte elements.
        return (int*)__std_find_trivial_4(_First, _Last, (uint)v);
    }

    internal static unsafe void ReactContextCno(boost.statechart.cno.my_context* context)
    {
        // The three context wrappers differ only in parameter type; each passes its context to wfw
        // viewed as boost.cgf.
        wfw((boost.cgf*)context);
    }

    internal static unsafe void ReactContextCnp(boost.statechart.cnp.my_context* context)
    {
        wfw((boost.cgf*)context);
    }

    internal static unsafe void ReactContextCnq(boost.statechart.cnq.my_context* context)
    {
        wfw((boost.cgf*)context);
    }

    /// <summary>
    /// 56-byte elements with limit ulong.MaxValue / 56; DestroyCnlState deletes the same 56 bytes.
    /// </summary>
    internal static unsafe OgreCAD.cnl* AllocateCnlStates(NativeStandard.cnr* allocator, ulong _Count, void* Align)
    {
        if (_Count > 329406144173384850uL)
        {
            mnc();
        }
        ulong s = _Count * 56L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (OgreCAD.cnl*)r;
    }

    /// <summary>
    /// 120-byte elements; DestroyCnmState deletes 120 bytes to match.
    /// </summary>
    internal static unsafe OgreCAD.cnm* AllocateCnmStates(NativeStandard.cns* allocator, ulong _Count, void* Align)
    {
        if (_Count > 153722867280912930uL)
        {
            mnc();
        }
        ulong s = _Count * 120L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (OgreCAD.cnm*)r;
    }

    /// <summary>
    /// 120-byte elements; DestroyCnnState deletes 120 bytes to match.
    /// </summary>
    internal static unsafe OgreCAD.cnn* AllocateCnnStates(NativeStandard.cnt* allocator, ulong _Count, void* Align)
    {
        if (_Count > 153722867280912930uL)
        {
            mnc();
        }
        ulong s = _Count * 120L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (OgreCAD.cnn*)r;
    }

    internal static unsafe void* DestroySelectTranslateState(OgreCAD.SelectTranslateState* state, uint flags)
    {
        // Same flag handling as DestroyMergeCellsState: wqw always runs, then bit 1 and bit 4
        // choose between wrt and a 48-byte delete.
        wqw((boost.statechart.cgm*)state);
        if ((flags & 1U) != 0)
        {
            if ((flags & 4U) == 0)
            {
                wrt(state);
            }
            else
            {
                delete(state, 48uL);
            }
        }
        return state;
    }

    internal static unsafe void* DestroyBasePointTranslateState(OgreCAD.BasePointTranslateState* state, uint flags)
    {
        // wqt always runs; bit 1 with bit 4 clear calls wrs, with bit 4 set deletes 48 bytes, the
        // size AllocateBasePointTranslateStates uses.
        wqt((boost.statechart.cgl*)state);
        if ((flags & 1U) != 0)
        {
            if ((flags & 4U) == 0)
            {
                wrs(state);
            }
            else
            {
                delete(state, 48uL);
            }
        }
        return state;
    }

    internal static unsafe void* DestroyCnlState(OgreCAD.cnl* state, uint flags)
    {
        // ufj always runs; the freeing branch deletes 56 bytes, matching AllocateCnlStates.
        ufj(state);
        if ((flags & 1U) != 0)
        {
            if ((flags & 4U) == 0)
            {
                wrw(state);
            }
            else
            {
                delete(state, 56uL);
            }
        }
        return state;
    }

    internal static unsafe void* DestroyCnmState(OgreCAD.cnm* state, uint flags)
    {
        // ufk always runs; the freeing branch deletes 120 bytes, matching AllocateCnmStates.
        ufk(state);
        if ((flags & 1U) != 0)
        {
            if ((flags & 4U) == 0)
            {
                wrv(state);
            }
            else
            {
                delete(state, 120uL);
            }
        }
        return state;
    }

    internal static unsafe void* DestroyCnnState(OgreCAD.cnn* state, uint flags)
    {
        // ufn always runs; the freeing branch deletes 120 bytes, matching AllocateCnnStates.
        ufn(state);
        if ((flags & 1U) != 0)
        {
            if ((flags & 4U) == 0)
            {
                wru(state);
            }
            else
            {
                delete(state, 120uL);
            }
        }
        return state;
    }

    /// <summary>
    /// 136-byte elements; 135637824071393761 is ulong.MaxValue / 136 rounded down.
    /// </summary>
    internal static unsafe OgreCAD.IntersectInsertEdgeState* AllocateIntersectInsertEdgeStates(NativeStandard.cha* allocator, ulong _Count, void* Align)
    {
        if (_Count > 135637824071393761uL)
        {
            mnc();
        }
        ulong s = _Count * 136L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (OgreCAD.IntersectInsertEdgeState*)r;
    }

    internal static unsafe void* DestroyIntersectInsertEdgeState(OgreCAD.IntersectInsertEdgeState* state, uint flags)
    {
        // tnv always runs; the freeing branch deletes 136 bytes, matching
        // AllocateIntersectInsertEdgeStates.
        tnv(state);
        if ((flags & 1U) != 0)
        {
            if ((flags & 4U) == 0)
            {
                wjr(state);
            }
            else
            {
                delete(state, 136uL);
            }
        }
        return state;
    }

    /// <summary>
    /// 112-byte elements, limit ulong.MaxValue / 112; DestroyAddVertexState deletes 112 bytes.
    /// </summary>
    internal static unsafe OgreCAD.AddVertexState* AllocateAddVertexStates(NativeStandard.cgt* allocator, ulong _Count, void* Align)
    {
        if (_Count > 164703072086692425uL)
        {
            mnc();
        }
        ulong s = _Count * 112L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (OgreCAD.AddVertexState*)r;
    }

    internal static unsafe void* DestroyAddVertexState(OgreCAD.AddVertexState* state, uint flags)
    {
        // tsa always runs; bit 1 with bit 4 clear calls wle, with bit 4 set deletes 112 bytes.
        tsa(state);
        if ((flags & 1U) != 0)
        {
            if ((flags & 4U) == 0)
            {
                wle(state);
            }
            else
            {
                delete(state, 112uL);
            }
        }
        return state;
    }

    /// <summary>
    /// 104-byte elements, limit ulong.MaxValue / 104; DestroyAddSecondRectanglePointState deletes
    /// 104 bytes.
    /// </summary>
    internal static unsafe OgreCAD.AddSecondRectanglePointState* AllocateAddSecondRectanglePointStates(NativeStandard.cgw* allocator, ulong _Count, void* Align)
    {
        if (_Count > 177372539170284150uL)
        {
            mnc();
        }
        ulong s = _Count * 104L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (OgreCAD.AddSecondRectanglePointState*)r;
    }

    internal static unsafe void* DestroyAddSecondRectanglePointState(OgreCAD.AddSecondRectanglePointState* state, uint flags)
    {
        // tta always runs; bit 1 with bit 4 clear calls wmk, with bit 4 set deletes 104 bytes.
        tta(state);
        if ((flags & 1U) != 0)
        {
            if ((flags & 4U) == 0)
            {
                wmk(state);
            }
            else
            {
                delete(state, 104uL);
            }
        }
        return state;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCellCoreValid(NativeStandard.cix* buffer, Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry.CellCore* cell)
    {
        // buffer is not read; the result comes from vrd on the cell viewed as its BaseCore.
        return vrd((Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry.BaseCore*)cell);
    }

    internal static unsafe string PointerToString(char** source)
    {
        char* v = *source;
        // A null pointer gives a null string instead of an empty one; otherwise the string(char*)
        // constructor copies characters up to the first '\0'.
        if (v == null)
        {
            return null;
        }
        return new string(v);
    }

    internal static unsafe void DestroyPvPanelRange(Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry.PvPanelCore** _First, Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry.PvPanelCore** _Last, NativeStandard.cld* allocator)
    {
    }

    internal static unsafe void DestroySegmentRange(boost.geometry.model.cav* _First, boost.geometry.model.cav* _Last, NativeStandard.clj* allocator)
    {
    }

    internal static unsafe void DestroyCkkRange(NativeStandard.ckk* _First, NativeStandard.ckk* _Last, NativeStandard.cle* allocator)
    {
    }

    internal static unsafe void SwapSelectionBoxNodes(OgreCAD.SelectionBoxNode** left, OgreCAD.SelectionBoxNode** right)
    {
        // Exchanges the two node pointers through V, leaving the nodes in place.
        OgreCAD.SelectionBoxNode* V = *left;
        *left = *right;
        *right = V;
    }

    internal static unsafe void DestroyCkbState(NativeStandard.NativeBlob16Bytes71* state)
    {
        // Each of these DestroyXxx helpers forwards to a ConstructXxx helper at the same address,
        // e.g. NativeBlob16Bytes71 goes to ConstructCkjState.
        ConstructCkjState((NativeStandard.ckj*)state);
    }

    internal static unsafe void DestroyCkcState(NativeStandard.NativeBlob16Bytes67* state)
    {
        ConstructCkiState((NativeStandard.cki*)state);
    }

    internal static unsafe void DestroyCjwState(NativeStandard.NativeBlob16Bytes68* state)
    {
        ConstructCknState((NativeStandard.ckn*)state);
    }

    internal static unsafe void DestroyCjvState(NativeStandard.NativeBlob16Bytes69* state)
    {
        ConstructCkoState((NativeStandard.cko*)state);
    }

    internal static unsafe void DestroyCkdState(NativeStandard.NativeBlob16Bytes70* state)
    {
        ConstructCkhState((NativeStandard.ckh*)state);
    }

    internal static unsafe void ForwardCkaState(NativeStandard.NativeBlock24_21* state)
    {
        // The three Forward helpers pass the block unchanged to tvj, tvk and tvl.
        tvj(state);
    }

    internal static unsafe void ForwardCjyState(NativeStandard.NativeBlock24_36* state)
    {
        tvk(state);
    }

    internal static unsafe void ForwardCjxState(NativeStandard.NativeBlock24_53* state)
    {
        tvl(state);
    }

    internal static unsafe void ConstructCknState(NativeStandard.ckn* state)
    {
        // The same address is passed twice, once as a slot layout and once as clf, so twm sees one
        // object under two types; clf is also what AllocateClfArray and AssignCknState use for
        // ckn.
        twm((NativeStandard.LayoutSize016Slot123*)state, (NativeStandard.clf*)state);
    }

    internal static unsafe void ConstructCkoState(NativeStandard.cko* state)
    {
        twn((NativeStandard.LayoutSize016Slot124*)state, (NativeStandard.clg*)state);
    }

    internal static unsafe void ConstructCkhState(NativeStandard.ckh* state)
    {
        twh((NativeStandard.LayoutSize016Slot125*)state, (NativeStandard.ckz*)state);
    }

    internal static unsafe void ConstructCkiState(NativeStandard.cki* state)
    {
        twi((NativeStandard.LayoutSize016Slot122*)state, (NativeStandard.cla*)state);
    }

    internal static unsafe void ConstructCkjState(NativeStandard.ckj* state)
    {
        twj((NativeStandard.LayoutSize016Slot126*)state, (NativeStandard.clc*)state);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        // 0 and 1 both give false and any other reason gives true; e.g. 2 gives true.
        uint num = __scrt_native_dllmain_reason;
        if (num != 0)
        {
            return num != 1;
        }
        return false;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunNativeExit()
    {
        int result;
        // True when ule() holds and lvv is clear, or when ulf() holds, lwb is clear and native
        // startup is uninitialized. RunExitCallbacks clears lvv and lwb and can reset the startup
        // state, which changes this answer.
        if ((ule() && !lvv) || (ulf() && !lwb && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
        {
            byte num = 1;
            result = num;
        }
        else
        {
            result = 0;
        }

        return (byte)result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetNativeInitializedFlag()
    {
        // Reports lvt as it stands; nothing in this class sets it.
        return lvt;
    }

    internal static void ResetLvxFlag()
    {
        // The Reset and Clear helpers each put one module flag back to its start value; lvx and
        // lvo are read by OnDomainUnload.
        lvx = 0;
    }

    internal static void ClearLvzFlag()
    {
        lvz = false;
    }

    internal static void ResetLvqProgress()
    {
        // NotStarted is the start value for the lvq, lvs, lwa and lwc progress fields.
        lvq = b.Progress.NotStarted;
    }

    internal static void ResetLvoFlag()
    {
        lvo = 0;
    }

    internal static void ResetLvsProgress()
    {
        lvs = b.Progress.NotStarted;
    }

    internal static void ResetLwaProgress()
    {
        lwa = b.Progress.NotStarted;
    }

    internal static void ResetLwcProgress()
    {
        lwc = b.Progress.NotStarted;
    }

    [SecuritySafeCritical]
    internal static unsafe void OnDefaultAppDomainLoadFailed(b.LanguageSupport* support)
    {
        // Stores the failure text in the support block's GCHandle before calling uli, so a later
        // GetHandleTarget on the block reads this text.
        SetHandleTarget((HandleSlot*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        uli();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void OnUnloadRegistrationFailed(b.LanguageSupport* support)
    {
        // The message is stored first; OnDomainUnload is only registered here and runs later, when
        // ModuleUninitializer raises the event.
        SetHandleTarget((HandleSlot*)support, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(OnDomainUnload));
    }

    [PrePrepareMethod]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnDomainUnload(object sender, EventArgs e)
    {
        // Runs only when lvx is nonzero and this call is the first to change lvo from 0 to 1;
        // Interlocked.Exchange makes repeated or concurrent unloads run the body once.
        if (lvx != 0 && Interlocked.Exchange(ref lvo, 1) == 0)
        {
            // The decrement result is captured before the app-exit callback, so ulz depends on
            // whether this call brought lvw to zero. Example: lvw 1 becomes 0 and ulz runs after
            // the callback; lvw 2 becomes 1 and ulz is skipped.
            bool num = Interlocked.Decrement(ref lvw) == 0;
            RunAppExitCallback();
            if (num)
            {
                ulz();
            }
        }
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void HandleLoadFailureCleanup(b.LanguageSupport* support, Exception innerException)
    {
        try
        {
            // Undoes the lvw increment LoadNativeModule made, with the same callback and ulz order
            // as OnDomainUnload.
            bool num = Interlocked.Decrement(ref lvw) == 0;
            RunAppExitCallback();
            if (num)
            {
                ulz();
            }
        }
        catch (Exception ex)
        {
            // A failure during cleanup is never swallowed: it becomes a
            // ModuleLoadExceptionHandlerException carrying both the original and the new
            // exception.
            ThrowNestedModuleLoadException(innerException, ex);
        }
    }

    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        // Always throws; callers place it last because control never returns.
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void LoadNativeModule(b.LanguageSupport* support)
    {
        // flag records whether lvw has been incremented, so the catch knows whether cleanup has a
        // count to undo.
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleTarget((HandleSlot*)support, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The empty try with its work in finally, inside a prepared constrained region, keeps
            // the increment and flag = true from being split by a thread abort; flag is true
            // exactly when lvw was raised.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref lvw);
                flag = true;
            }

            // ulw runs only after the counter is raised; if it throws, the catch below balances
            // the count.
            ulw(support);
        }
        catch (Exception ex)
        {
            // Cleanup runs only when lvw was raised, which keeps the counter from going below its
            // true value.
            if (flag)
            {
                HandleLoadFailureCleanup(support, ex);
            }
            // The message is whatever the support block's handle holds at failure time, the text
            // stored at the start of the try unless a later step replaced it; the original
            // exception becomes the inner exception.
            ThrowModuleLoadException(GetHandleTarget((HandleSlot*)support), ex);
        }
    }

    [SecuritySafeCritical]
    internal static unsafe string GetHandleTarget(HandleSlot* slot)
    {
        // The slot's first 8 bytes hold a GCHandle as an IntPtr; the handle's target is returned
        // as a string.
        return (string)GCHandle.FromIntPtr(new IntPtr(*(long*)slot)).Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe HandleSlot* SetHandleTarget(HandleSlot* slot, string t)
    {
        // Rebuilds the GCHandle from the slot's first 8 bytes and replaces its target; slot is
        // returned so the call can be chained.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)slot));
        handle.Target = t;
        return slot;
    }

    [SecurityCritical]
    internal static unsafe b.LanguageSupport* ReturnSameLanguageSupport(b.LanguageSupport* support)
    {
        // Calls AllocHandleSlot on the block before returning the same pointer; GetHandleTarget
        // and SetHandleTarget read a GCHandle from that block's first 8 bytes.
        AllocHandleSlot((HandleSlot*)support);
        return support;
    }

    [SecurityCritical]
    internal static unsafe void ReleaseLanguageSupportHandle(b.LanguageSupport* support)
    {
        // Passes the block to FreeHandleSlot; this is the counterpart of
        // ReturnSameLanguageSupport.
        FreeHandleSlot((HandleSlot*)support);
    }

    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        // Adds the handler to ModuleUninitializer, which is how OnDomainUnload gets registered.
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecurityCritical]
    internal static unsafe int RunExitCallbacks(void* cookie)
    {
        // _exit_callback runs before any flag changes; lvv is then cleared.
        _exit_callback();
        lvv = false;
        if (lvy)
        {
            // Only when lvy is set does _cexit run, after which the startup state is reset to
            // uninitialized and lvy cleared, so a second call skips this block.
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            lvy = false;
        }
        // Clearing lwb here, with lvv above, lets ShouldRunNativeExit answer from the post-exit
        // state; cookie is not read and the result is always 0.
        lwb = false;
        return 0;
    }

    /// <summary>
    /// Each Assign helper stores the pointer returned by its tw call into the first 8 bytes of the
    /// state it was given, viewing the same block as the paired allocator type.
    /// </summary>
    internal static unsafe void AssignCkiState(NativeStandard.cki* state)
    {
        *(long*)state = (long)twt((NativeStandard.cla*)state);
    }

    internal static unsafe void AssignCknState(NativeStandard.ckn* state)
    {
        *(long*)state = (long)twv((NativeStandard.clf*)state);
    }

    internal static unsafe void AssignCkjState(NativeStandard.ckj* state)
    {
        *(long*)state = (long)twu((NativeStandard.clc*)state);
    }

    internal static unsafe void AssignCkhState(NativeStandard.ckh* state)
    {
        *(long*)state = (long)tws((NativeStandard.ckz*)state);
    }

    internal static unsafe void AssignCkoState(NativeStandard.cko* state)
    {
        *(long*)state = (long)tww((NativeStandard.clg*)state);
    }

    internal static unsafe boost.statechart.detail.reaction_result ReactOnAddVertexEvent(OgreCAD.AddVertexState* state, OgreCAD.EvCancel* ev)
    {
        // Both AddVertex reactions run tse on the state first; EvCancel then goes to wld and
        // EvEndOperation to wks.
        tse(state);
        return wld((boost.statechart.cfz*)state);
    }

    internal static unsafe boost.statechart.detail.reaction_result ReactOnAddVertexEvent(OgreCAD.AddVertexState* state, OgreCAD.EvEndOperation* ev)
    {
        tse(state);
        return wks((boost.statechart.cfz*)state);
    }

    internal static unsafe boost.statechart.detail.reaction_result ReactOnFirstRectanglePointEnd(OgreCAD.AddFirstRectanglePointState* state, OgreCAD.EvEndOperation* ev)
    {
        // The event is not read; the result comes from wlx on the state.
        return wlx((boost.statechart.cfx*)state);
    }

    internal static unsafe NativeStandard.MovableHolder* MoveTransformationPolygonPointer(NativeStandard.MovableHolder* holder, NativeStandard.NativeBlob8Bytes100* source)
    {
        // The pointer is taken from source, source is zeroed, and holder receives it, so
        // afterwards only holder holds the value. Example: source holding p gives holder p and
        // source 0.
        nint v = *(nint*)source;
        *(nint*)source = 0;
        *(nint*)holder = v;
        return holder;
    }

    internal static unsafe NativeStandard.MovableHolder* MoveTransformationRectanglePointer(NativeStandard.MovableHolder* holder, NativeStandard.NativeBlob8Bytes101* source)
    {
        // Same transfer as MoveTransformationPolygonPointer: source is left holding 0 and holder
        // gets the old value.
        nint v = *(nint*)source;
        *(nint*)source = 0;
        *(nint*)holder = v;
        return holder;
    }

    /// <summary>
    /// 32-byte elements, limit ulong.MaxValue / 32, the value GetCkoMaxCount also returns.
    /// </summary>
    internal static unsafe NativeStandard.LayoutSize032Slot062* AllocateCkzArray(NativeStandard.ckz* allocator, ulong _Count)
    {
        if (_Count > 576460752303423487uL)
        {
            mnc();
        }
        ulong s = _Count * 32L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (NativeStandard.LayoutSize032Slot062*)r;
    }

    /// <summary>
    /// 48-byte elements; GetCkiMaxCount returns the same limit, and cki is viewed as cla in
    /// ConstructCkiState and AssignCkiState.
    /// </summary>
    internal static unsafe NativeStandard.LayoutSize048Slot059* AllocateClaArray(NativeStandard.cla* allocator, ulong _Count)
    {
        if (_Count > 384307168202282325uL)
        {
            mnc();
        }
        ulong s = _Count * 48L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (NativeStandard.LayoutSize048Slot059*)r;
    }

    /// <summary>
    /// 40-byte elements; 461168601842738790 times 40 is 18446744073709551600, just under
    /// ulong.MaxValue. GetCknMaxCount returns the same limit.
    /// </summary>
    internal static unsafe NativeStandard.LayoutSize040Slot060* AllocateClfArray(NativeStandard.clf* allocator, ulong _Count)
    {
        if (_Count > 461168601842738790uL)
        {
            mnc();
        }
        ulong s = _Count * 40L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (NativeStandard.LayoutSize040Slot060*)r;
    }

    /// <summary>
    /// 32-byte elements; GetCkoMaxCount returns the same limit, and cko is viewed as clg elsewhere.
    /// </summary>
    internal static unsafe NativeStandard.LayoutSize032Slot061* AllocateClgArray(NativeStandard.clg* allocator, ulong _Count)
    {
        if (_Count > 576460752303423487uL)
        {
            mnc();
        }
        ulong s = _Count * 32L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (NativeStandard.LayoutSize032Slot061*)r;
    }

    /// <summary>
    /// 64-byte elements; GetCkjMaxCount returns the same limit, and ckj is viewed as clc elsewhere.
    /// </summary>
    internal static unsafe NativeStandard.LayoutSize064Slot063* AllocateClcArray(NativeStandard.clc* allocator, ulong _Count)
    {
        if (_Count > 288230376151711743uL)
        {
            mnc();
        }
        ulong s = _Count * 64L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (NativeStandard.LayoutSize064Slot063*)r;
    }

    /// <summary>
    /// 8-byte pointer elements, limit ulong.MaxValue / 8; GetCkaMaxCount returns the same number.
    /// </summary>
    internal static unsafe Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry.PvPanelCore** AllocatePvPanelCorePointers(NativeStandard.cld* allocator, ulong _Count)
    {
        if (_Count > 2305843009213693951uL)
        {
            mnc();
        }
        ulong s = _Count * 8L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry.PvPanelCore**)r;
    }

    /// <summary>
    /// 16-byte elements, limit ulong.MaxValue / 16; GetCjyMaxCount returns the same number.
    /// </summary>
    internal static unsafe boost.geometry.model.cav* AllocateSegmentArray(NativeStandard.clj* allocator, ulong _Count)
    {
        if (_Count > 1152921504606846975uL)
        {
            mnc();
        }
        ulong s = _Count * 16L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (boost.geometry.model.cav*)r;
    }

    /// <summary>
    /// 56-byte elements; GetCjxMaxCount returns the same limit.
    /// </summary>
    internal static unsafe NativeStandard.ckk* AllocateCkkArray(NativeStandard.cle* allocator, ulong _Count)
    {
        if (_Count > 329406144173384850uL)
        {
            mnc();
        }
        ulong s = _Count * 56L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (NativeStandard.ckk*)r;
    }

    /// <summary>
    /// 160-byte elements, limit ulong.MaxValue / 160.
    /// </summary>
    internal static unsafe NativeStandard.cmr* AllocateCmrArray(NativeStandard.cmq* allocator, ulong _Count)
    {
        if (_Count > 115292150460684697uL)
        {
            mnc();
        }
        ulong s = _Count * 160L;
        void* r;
        if (s == 0L)
        {
            r = null;
        }
        else if (s >= 4096L)
        {
            r = mnd(s);
        }
        else
        {
            r = @new(s);
        }
        return (NativeStandard.cmr*)r;
    }

    internal static unsafe ulong GetCkiMaxCount(NativeStandard.cki* state)
    {
        // Each of these MaxCount helpers ignores its argument and returns a fixed element count
        // that equals the limit of one Allocate helper above.
        return 384307168202282325uL;
    }

    internal static unsafe ulong GetCkjMaxCount(NativeStandard.ckj* state)
    {
        return 288230376151711743uL;
    }

    internal static unsafe ulong GetCkaMaxCount(NativeStandard.NativeBlock24_21* state)
    {
        return 2305843009213693951uL;
    }

    internal static unsafe ulong GetCjxMaxCount(NativeStandard.NativeBlock24_53* state)
    {
        return 329406144173384850uL;
    }

    internal static unsafe ulong GetCknMaxCount(NativeStandard.ckn* state)
    {
        return 461168601842738790uL;
    }

    internal static unsafe ulong GetCkoMaxCount(NativeStandard.cko* state)
    {
        return 576460752303423487uL;
    }

    internal static unsafe ulong GetCjyMaxCount(NativeStandard.NativeBlock24_36* state)
    {
        return 1152921504606846975uL;
    }

    internal static unsafe void ReleaseClsState(NativeStandard.LayoutSize016Slot081* state)
    {
        // ReleaseClsState and ReleaseCmaState share tyk, Clw and Cmc share tym, and Cly and Cmd
        // share tyn, so each pair releases the same way.
        tyk((NativeStandard.clt*)state);
    }

    internal static unsafe void ReleaseClwState(NativeStandard.LayoutSize016Slot082* state)
    {
        tym((NativeStandard.clx*)state);
    }

    internal static unsafe void ReleaseCmaState(NativeStandard.LayoutSize016Slot097* state)
    {
        tyk((NativeStandard.clt*)state);
    }

    internal static unsafe void ReleaseCmbState(NativeStandard.LayoutSize016Slot100* state)
    {
        tyl((NativeStandard.clv*)state);
    }

    internal static unsafe void ReleaseCmdState(NativeStandard.LayoutSize016Slot099* state)
    {
        tyn((NativeStandard.clz*)state);
    }

    internal static unsafe void ReleaseClyState(NativeStandard.LayoutSize016Slot083* state)
    {
        tyn((NativeStandard.clz*)state);
    }

    internal static unsafe void ReleaseCmcState(NativeStandard.LayoutSize016Slot098* state)
    {
        tym((NativeStandard.clx*)state);
    }

    internal static unsafe void ForwardSegmentPointer(ag.ah.__l9.cjk* holder, boost.geometry.model.cav* segment)
    {
        // The value stored in holder's first 8 bytes goes to tzu, not the holder's own address.
        tzu(*(long*)holder, segment);
    }

    internal static unsafe void DestroyBooleanCell(Gardavik.GeomLib.BooleanOperations.Cell* cell)
    {
        // A BooleanOperations.Cell goes through the same uct call as a cmo.
        uct((NativeStandard.cmo*)cell);
    }

    internal static unsafe void DestroyCmoState(NativeStandard.cmo* state)
    {
        uct(state);
    }

    internal static unsafe NativeStandard.cmn* ConstructCmnState(NativeStandard.cmn* state, NativeStandard.cmm* _Parg, NativeStandard._Container_base0* _Pvector)
    {
        *(long*)state = (long)_Parg;
        // Only _Parg is stored, into the state's first 8 bytes; _Pvector is not read.
        return state;
    }

    internal static unsafe void DestroyLinePointer(NativeStandard.acl* allocator, boost.geometry.model.li* _Ptr)
    {
        // Only _Ptr goes to CopyAssignLine; the allocator is not read.
        CopyAssignLine(_Ptr);
    }

    internal static unsafe void DestroyCmsState(NativeStandard.cms* state)
    {
        DeleteCmsState(state);
    }

    internal static unsafe void DestroyCmtState(NativeStandard.cmt* state)
    {
        udl(state);
    }

    internal static unsafe void DeleteCmsState(NativeStandard.cms* state)
    {
        // udn gets the object and the pointer held in its first 8 bytes before that pointer is
        // freed as a 72-byte block, so udn runs while the block is still valid.
        udn((NativeStandard.cmu*)state, *(long*)state);
        delete((void*)*(long*)state, 72uL);
    }

    internal static unsafe void DeleteCmyState(NativeStandard.cmy* state)
    {
        // Same order as DeleteCmsState: udq first, then the stored pointer is freed as a 24-byte
        // block.
        udq((NativeStandard.cmz*)state, *(long*)state);
        delete((void*)*(long*)state, 24uL);
    }

    internal static unsafe void DestroyPlaneBoundedVolume(Ogre.bgd* allocator, Ogre.PlaneBoundedVolume* ptr, ulong count)
    {
        // Only ptr goes to wuf; allocator and count are not read.
        wuf(ptr);
    }

    internal static unsafe void AssignAqwState(NativeStandard.aqw* state)
    {
        *(long*)state = (long)ujl((NativeStandard.ara*)state);
    }

    internal static unsafe void ReleaseColCounted(boost.detail.col* counter)
    {
        // All three counter types are released through uqa viewed as sp_counted_base.
        uqa((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseComCounted(boost.detail.com* counter)
    {
        uqa((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void ReleaseConCounted(boost.detail.con* counter)
    {
        uqa((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void DestroyAkdState(NativeStandard.akd* state)
    {
        uko(state);
    }

    internal static unsafe void DestroyAqzState(NativeStandard.aqz* state)
    {
        ukr(state);
    }

    internal static unsafe void ConstructAqwState(NativeStandard.aqw* state)
    {
        // The same address is passed twice, as a slot layout and as ara, the type AssignAqwState
        // also uses.
        ukt((NativeStandard.LayoutSize016Slot131*)state, (NativeStandard.ara*)state);
    }

    internal static unsafe void ConstructAqvState(NativeStandard.aqv* state)
    {
        // aqv is built through ConstructAqwState at the same address.
        ConstructAqwState((NativeStandard.aqw*)state);
    }
}
