/*
 * Provides unsafe helpers for native containers, state-machine events and owned objects reached
 * through raw pointers. Most methods do one of three things: size and allocate raw element arrays,
 * read or compare the 64-bit pointer at the start of an iterator or owning slot, or pass a
 * reinterpreted pointer on to another Module1 routine. The allocators cap the element count so
 * that count times element size fits in 64 bits. They then send requests of 4096 bytes or more to
 * mnd and smaller ones to @new, and the Max* helpers return the same caps. The owning-slot helpers
 * run the object's teardown routine before delete, and ComposeDoubleFromParts builds an IEEE 754
 * double bit pattern from a mantissa, an exponent and a sign.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using OgreCAD;
using Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry;
using Gardavik.GeomLib;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

#nullable disable
internal partial class Module1
{
  /// <summary>
  /// Allocates raw storage for _Count elements of 216 bytes each and returns it typed as aav; self
  /// is not read.
  /// </summary>
  internal static unsafe NativeStandard.aav* AllocateEntryArray(
    NativeStandard.aaz* self,
    ulong _Count)
  {
    // The cap is the largest count whose byte size still fits in 64 bits: 85401592933840516 * 216
    // = 18446744073709551456, and one more element would wrap. mnc is therefore reached before the
    // multiply can overflow.
    if (_Count > 85401592933840516UL)
      Module1.mnc();
    ulong size = _Count * 216UL;
    // A zero count gives size 0 and a null pointer without calling either allocator. Otherwise
    // 4096 bytes or more go to mnd and less goes to @new; for example 18 elements (3888 bytes) use
    // @new and 19 elements (4104 bytes) use mnd.
    return (NativeStandard.aav*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  internal static unsafe void ReleasePointRange(
    boost.geometry.model.aao* _First,
    boost.geometry.model.aao* _Last,
    NativeStandard.aau* _Al)
  {
  }

  internal static unsafe void ReleaseBufferHandle(
    NativeStandard.abb* self)
  {
  }

  /// <summary>
  /// Returns the same count cap that AllocateEntryArray enforces for its 216-byte elements.
  /// </summary>
  internal static unsafe ulong MaxBlockCount(NativeStandard.aat* self) => 85401592933840516;

  /// <summary>
  /// Equals the count cap that AllocatePointArray and the Amr/Ams allocators use for 32-byte
  /// elements (576460752303423487 * 32 = 2^64 - 32).
  /// </summary>
  internal static unsafe ulong MaxByteCount(NativeStandard.NativeBlock24_39* self) => 576460752303423487;

  /// <summary>
  /// The guard's first 8 bytes hold a pointer. A zero value means there is nothing to free; any
  /// other value is passed to myi.
  /// </summary>
  internal static unsafe void FreeClearGuardBuffer(NativeStandard.aam._Clear_guard* self)
  {
    ulong num = (ulong) *(long*) self;
    if (num == 0UL)
      return;
    Module1.myi(num);
  }

  /// <summary>
  /// Same cap that AllocateCiEntries uses for 8-byte elements: 2305843009213693951 * 8 = 2^64 - 8.
  /// </summary>
  internal static unsafe ulong MaxCount64(NativeStandard.aas* self) => 2305843009213693951;

  internal static unsafe boost.geometry.model.aao* AllocatePointArray(NativeStandard.aau* self, ulong _Count)
  {
    if (_Count > 576460752303423487UL)
      Module1.mnc();
    ulong size = _Count * 32UL;
    return (boost.geometry.model.aao*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  /// <summary>
  /// Forwards the destination _Ptr and the Vector2 bounds first and last to urf, which does the
  /// copying.
  /// </summary>
  internal static unsafe void CopyVector2Range(
    NativeStandard.aau* __unnamed000,
    boost.geometry.model.aao* _Ptr,
    Vector2* first,
    Vector2* last)
  {
    Module1.urf(_Ptr, first, last);
  }

  /// <summary>
  /// Builds the 64-bit IEEE 754 pattern of a double from an integer mantissa, a binary exponent and
  /// a sign, and writes it through _Result. Returns result_out_of_range when the value overflows to
  /// infinity or flushes to zero.
  /// </summary>
  internal static unsafe NativeStandard.errc ComposeDoubleFromParts(
    ulong _Initial_mantissa,
    int _Initial_exponent,
    [MarshalAs(UnmanagedType.U1)] bool _Is_negative,
    [MarshalAs(UnmanagedType.U1)] bool _Has_zero_tail,
    double* _Result)
  {
    ulong num;
    // shift is 53 minus urd's value for the mantissa. A positive shift widens the mantissa with a
    // left shift and a negative one narrows it through mvs; the exponent moves the opposite way so
    // the represented value stays the same.
    int shift = 53 - (int) Module1.urd(_Initial_mantissa);
    int exponent1 = _Initial_exponent - shift;
    // Above the largest normal exponent the result is infinity: 9218868437227405312 is the pattern
    // with every exponent bit set and a zero fraction, with the sign bit ORed in.
    if (exponent1 > 1023)
    {
      *(long*) _Result = (long) (_Is_negative ? 1U : 0U) << 63 | 9218868437227405312L;
      return NativeStandard.errc.result_out_of_range;
    }
    // exponent2 is the exponent that gets encoded as (exponent2 + 1022) * 2^52 plus num. num's own
    // bit 52, the implicit leading one, supplies the last 1 of the 1023 bias. For example,
    // exponent2 = 0 and num = 2^52 give 1023 * 2^52, the pattern of 1.0.
    int exponent2 = exponent1;
    NativeStandard.errc errc = default (NativeStandard.errc);
    if (exponent1 < -1022)
    {
      // Below the smallest normal exponent the value becomes subnormal. The encoded exponent is
      // pinned at -1022, which makes the field 0 while num stays under 2^52, and the mantissa
      // moves by the distance from _Initial_exponent to -1022 instead of by shift. If rounding
      // brings num to 2^52, the carry gives the smallest normal.
      exponent2 = -1022;
      int num1 = _Initial_exponent + 1022;
      if (num1 < 0)
      {
        num = Module1.mvs(_Initial_mantissa, (uint) -num1, _Has_zero_tail);
        // Every significant bit was shifted out, so the stored value is zero and is flagged as out
        // of range.
        if (num == 0UL)
          errc = NativeStandard.errc.result_out_of_range;
      }
      else
      {
        num = _Initial_mantissa << num1;
      }
    }
    else if (shift < 0)
    {
      num = Module1.mvs(_Initial_mantissa, (uint) -shift, _Has_zero_tail);
      // 9007199254740991 is 2^53 - 1. A larger num means narrowing carried into bit 53, and at
      // exponent 1023 that carry pushes the encoded field to all ones, which is infinity, so it is
      // flagged.
      if (num > 9007199254740991UL && exponent1 == 1023)
        errc = NativeStandard.errc.result_out_of_range;
    }
    else
      num = _Initial_mantissa << shift;
    *(long*) _Result = (uint) (exponent2 + 1022) * 4503599627370496L + (long) num | (long) (_Is_negative ? 1U : 0U) << 63;
    // errc keeps its default unless one of the range checks above set it; _Result has been written
    // on every path that reaches here.
    return errc;
  }

  /// <summary>
  /// Runs mnh on self and then mso with _Right, and returns self so assignments can chain. Skipping
  /// both on self-assignment keeps mnh from acting on the same object that mso would then read.
  /// </summary>
  internal static unsafe NativeStandard.hp* AssignFromOther(NativeStandard.hp* self, NativeStandard.hp* _Right)
  {
    if ((nint) self == (nint) _Right)
      return self;
    Module1.mnh(self);
    Module1.mso(self, _Right);
    return self;
  }

  /// <summary>
  /// Converts the native uuid to a Guid once through mnp, then scans the project's photovoltaic
  /// library in order. Returns the first entry whose ObjectId matches, or null when none does; the
  /// cost grows linearly with the library size.
  /// </summary>
  internal static unsafe PhotoVoltaicOnly FindPhotoVoltaicByGuid(
    Gardavik.NuoGui.DomainModel.GeometryModel.Geometry geometry,
    boost.uuids.uuid* guid)
  {
    Guid guid1 = Module1.mnp(guid);
    foreach (PhotoVoltaicOnly photoVoltaicOnly in geometry.Project.Libraries.PhotoVoltaicLibrary)
    {
      if (photoVoltaicOnly.ObjectId == guid1)
        return photoVoltaicOnly;
    }
    return (PhotoVoltaicOnly) null;
  }

  /// <summary>
  /// Reinterprets the state as a NativeBlock24_35 and hands it to nal.
  /// </summary>
  internal static unsafe void ReleaseLinkState(boost.geometry.model.li* self) => Module1.nal((NativeStandard.NativeBlock24_35*) self);

  internal static unsafe void ReleaseWorldCoreA(abw* self)
  {
  }

  internal static unsafe void ReleaseWorldCoreB(abw* self)
  {
  }

  internal static unsafe void ReleaseWorldCoreC(abw* self)
  {
  }

  internal static unsafe void ReleaseWorldCoreD(abw* self)
  {
  }

  internal static unsafe void ReleaseWorldCoreE(abw* self)
  {
  }

  internal static unsafe NativeStandard.abu* AllocateCiEntries(
    NativeStandard.aci* self,
    ulong _Count)
  {
    if (_Count > 2305843009213693951UL)
      Module1.mnc();
    ulong size = _Count * 8UL;
    return (NativeStandard.abu*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  internal static unsafe NativeStandard.ach* AllocateAckRecords(
    NativeStandard.ack* self,
    ulong _Count)
  {
    if (_Count > 51240955760304310UL)
      Module1.mnc();
    ulong size = _Count * 360UL;
    return (NativeStandard.ach*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  internal static unsafe void DestroyVector3Range(
    Vector3* _First,
    Vector3* _Last,
    NativeStandard.acm* _Al)
  {
  }

  internal static unsafe void ReleaseCoBlock(NativeStandard.aco* self)
  {
  }

  /// <summary>
  /// The first 8 bytes of self hold a GCHandle as an IntPtr, and the handle's Target is cast to
  /// Geometry. A target of another type throws InvalidCastException, and a zero stored value makes
  /// the GCHandle conversion throw InvalidOperationException.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe Gardavik.NuoGui.DomainModel.GeometryModel.Geometry GetGeometryFromHandle2(kw* self) => (Gardavik.NuoGui.DomainModel.GeometryModel.Geometry) ((GCHandle) new IntPtr(*(long*) self)).Target;

  /// <summary>
  /// Stores _Parg as the iterator's position in its first 8 bytes and returns self.
  /// </summary>
  internal static unsafe NativeStandard.acd* InitVectorIterator(
    NativeStandard.acd* self,
    Vector3* _Parg,
    NativeStandard._Container_base0* _Pvector)
  {
    *(long*) self = (long) _Parg;
    return self;
  }

  /// <summary>
  /// Matches the cap that AllocateAckRecords enforces for 360-byte records.
  /// </summary>
  internal static unsafe ulong MaxCountAcf(NativeStandard.acf* self) => 51240955760304310;

  /// <summary>
  /// Works like FreeClearGuardBuffer but frees through nbq; a zero pointer is skipped.
  /// </summary>
  internal static unsafe void FreeAbzGuard(NativeStandard.abz._Clear_guard* self)
  {
    ulong num = (ulong) *(long*) self;
    if (num == 0UL)
      return;
    Module1.nbq(num);
  }

  /// <summary>
  /// Same 8-byte-element cap as MaxCount64.
  /// </summary>
  internal static unsafe ulong MaxCountAce(NativeStandard.ace* self) => 2305843009213693951;

  /// <summary>
  /// Matches the 24-byte-element cap of AllocateVector3Array and the Ev*Mode array allocators.
  /// </summary>
  internal static unsafe ulong MaxCountLg(NativeStandard.NativeBlock24_35* self) => 768614336404564650;

  internal static unsafe Vector3* AllocateVector3Array(
    NativeStandard.acm* self,
    ulong _Count)
  {
    if (_Count > 768614336404564650UL)
      Module1.mnc();
    ulong size = _Count * 24UL;
    return (Vector3*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  /// <summary>
  /// Returns the number of UTF-16 units needed for _count bytes of multibyte text, plus one for a
  /// terminator.
  /// </summary>
  internal static unsafe ulong GetWideCharLength(sbyte* _str, ulong _count)
  {
    // MultiByteToWideChar takes an int length, so counts above int.MaxValue are rejected before
    // the cast could wrap to a negative value.
    if (_count > (ulong) int.MaxValue)
      throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
    // With a null output buffer and a zero size, the call only measures and returns how many
    // UTF-16 units the conversion needs.
    ulong num = (ulong) Module1.MultiByteToWideChar(3U, 0U, _str, (int) _count, (char*) null, 0);
    // A zero result is expected only for empty input; for non-empty input it means the bytes could
    // not be converted.
    if (num == 0UL && _count != 0UL)
      throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
    // The extra unit leaves room for a terminator, and the checked addition throws
    // OverflowException instead of wrapping. Empty input returns 1.
    return checked (num + 1UL);
  }

  /// <summary>
  /// Passes the value stored in the first 8 bytes of self to uqi.
  /// </summary>
  internal static unsafe void ReleaseManagedHandle(msclr.interop.details.act* self) => Module1.uqi(*(long*) self);

  /// <summary>
  /// Each Dispatch* method reinterprets its event as the matching boost.statechart type and
  /// forwards it to one Module1 routine; none of them does any work of its own.
  /// </summary>
  internal static unsafe void DispatchEditSelection(EvEditSelection* self) => Module1.usm((boost.statechart.ahu*) self);

  /// <summary>
  /// ResetStateMachineA and ResetStateMachineB forward to ResetStateL and ResetStateN, which pass
  /// one object on under two pointer types.
  /// </summary>
  internal static unsafe void ResetStateMachineA(NativeStandard.aen* self) => Module1.ResetStateL((NativeStandard.aji*) self);

  internal static unsafe void ReleaseSlotBase(boost.signals2.slot_base* self) => Module1.npk((NativeStandard.NativeBlock24_42*) self);

  internal static unsafe void DestroyFunctionA(boost.aes* self) => Module1.uwa((boost.ajp*) self);

  internal static unsafe void DestroyFunctionB(boost.aeu* self) => Module1.uvq((boost.ajf*) self);

  internal static unsafe void DispatchUndo(EvUndo* self) => Module1.uvc((boost.statechart.aja*) self);

  internal static unsafe void DispatchRedo(EvRedo* self) => Module1.uuy((boost.statechart.aiz*) self);

  internal static unsafe void DispatchUndoRedo(EvUndoRedo* self) => Module1.uvg((boost.statechart.ajb*) self);

  internal static unsafe void ResetStateMachineB(NativeStandard.aff* self) => Module1.ResetStateN((NativeStandard.ajm*) self);

  /// <summary>
  /// ResetStateC through ResetStateK each forward self unchanged to a routine of their own.
  /// </summary>
  internal static unsafe void ResetStateC(NativeStandard.NativeBlock24_18* self) => Module1.nox(self);

  internal static unsafe void ResetStateD(NativeStandard.NativeBlock24_22* self) => Module1.noy(self);

  internal static unsafe void ResetStateE(NativeStandard.NativeBlock24_24* self) => Module1.noz(self);

  internal static unsafe void ResetStateF(NativeStandard.NativeBlock24_26* self) => Module1.npa(self);

  internal static unsafe void ResetStateG(NativeStandard.NativeBlock24_27* self) => Module1.npb(self);

  internal static unsafe void ResetStateH(NativeStandard.NativeBlock24_31* self) => Module1.npc(self);

  internal static unsafe void ResetStateI(NativeStandard.NativeBlock24_19* self) => Module1.npd(self);

  internal static unsafe void ResetStateJ(NativeStandard.NativeBlock24_17* self) => Module1.npe(self);

  internal static unsafe void ResetStateK(NativeStandard.NativeBlock24_48* self) => Module1.npf(self);

  /// <summary>
  /// Installs a new owned MouseMachine. The slot is updated before the old object is torn down, so
  /// the slot never refers to an object being destroyed; a null old pointer skips the teardown.
  /// </summary>
  internal static unsafe void ReplaceMouseMachine(NativeStandard.NativeBlob8Bytes87* self, MouseMachine* _Ptr)
  {
    MouseMachine* mouseMachinePtr = (MouseMachine*) *(long*) self;
    *(long*) self = (long) _Ptr;
    if ((IntPtr) mouseMachinePtr == IntPtr.Zero)
      return;
    // uhn runs first and delete then frees the 752-byte block; in the opposite order uhn would run
    // on freed memory.
    Module1.uhn(mouseMachinePtr);
    Module1.delete((void*) mouseMachinePtr, 752UL);
  }

  /// <summary>
  /// Tears down and frees the MouseMachine held in the slot, if there is one, in the same order
  /// that ReplaceMouseMachine uses for the old object.
  /// </summary>
  internal static unsafe void ReleaseMouseMachine(NativeStandard.NativeBlob8Bytes87* self)
  {
    ulong num = (ulong) *(long*) self;
    if (num == 0UL)
      return;
    MouseMachine* mouseMachinePtr = (MouseMachine*) num;
    Module1.uhn(mouseMachinePtr);
    Module1.delete((void*) mouseMachinePtr, 752UL);
  }

  /// <summary>
  /// Same pattern for a ViewFreezer: uzt first, then delete of a 16-byte block; a zero slot does
  /// nothing.
  /// </summary>
  internal static unsafe void ReleaseViewFreezer(
    NativeStandard.NativeBlob8Bytes102* self)
  {
    ulong num = (ulong) *(long*) self;
    if (num == 0UL)
      return;
    OgreCAD.ViewFreezer* viewFreezerPtr = (OgreCAD.ViewFreezer*) num;
    Module1.uzt(viewFreezerPtr);
    Module1.delete((void*) viewFreezerPtr, 16UL);
  }

  /// <summary>
  /// Passes one address as two types, so nut works on a single object through both views;
  /// ResetStateM and ResetStateN do the same with nuu and nux.
  /// </summary>
  internal static unsafe void ResetStateL(NativeStandard.aji* self) => Module1.nut((NativeStandard.LayoutSize016Slot127*) self, (NativeStandard.ajv*) self);

  internal static unsafe void ResetStateM(NativeStandard.ajj* self) => Module1.nuu((NativeStandard.LayoutSize016Slot133*) self, (NativeStandard.ajx*) self);

  internal static unsafe void ResetStateN(NativeStandard.ajm* self) => Module1.nux((NativeStandard.akb*) self, (NativeStandard.akc*) self);

  internal static unsafe void DispatchBack(EvBack* self) => Module1.usq((boost.statechart.ahv*) self);

  internal static unsafe void DispatchCancel(EvCancel* self) => Module1.uss((boost.statechart.ahw*) self);

  internal static unsafe void DispatchAccept(EvAccept* self) => Module1.usu((boost.statechart.ahx*) self);

  internal static unsafe void DispatchComfortPointMode(EvComfortPointMode* self) => Module1.usw((boost.statechart.ahy*) self);

  internal static unsafe void DispatchAxesMode(EvAxesMode* self) => Module1.usy((boost.statechart.ahz*) self);

  internal static unsafe void DispatchFloorPlanMode(EvFloorPlanMode* self) => Module1.uta((boost.statechart.aia*) self);

  internal static unsafe void DispatchDeleteMode(EvDeleteMode* self) => Module1.utc((boost.statechart.aib*) self);

  internal static unsafe void DispatchEditPvPanelMode(EvEditPvPanelMode* self) => Module1.ute((boost.statechart.aic*) self);

  internal static unsafe void DispatchAddSubfaceMode(EvAddSubfaceMode* self) => Module1.utg((boost.statechart.aid*) self);

  internal static unsafe void DispatchShadingFixedMode(EvShadingFixedMode* self) => Module1.uti((boost.statechart.aie*) self);

  internal static unsafe void DispatchShowCellLevelMode(EvShowCellLevelMode* self) => Module1.utk((boost.statechart.aif*) self);

  internal static unsafe void DispatchCrossSectionMode(EvCrossSectionMode* self) => Module1.utm((boost.statechart.aig*) self);

  internal static unsafe void DispatchHideCellMode(EvHideCellMode* self) => Module1.uto((boost.statechart.aih*) self);

  internal static unsafe void DispatchMergeCellMode(EvMergeCellMode* self) => Module1.utq((boost.statechart.aii*) self);

  internal static unsafe void DispatchSplitCellMode(EvSplitCellMode* self) => Module1.uts((boost.statechart.aij*) self);

  internal static unsafe void DispatchCopyCellMode(EvCopyCellMode* self) => Module1.utu((boost.statechart.aik*) self);

  internal static unsafe void DispatchCameraZoomMode(EvCameraZoomMode* self) => Module1.utw((boost.statechart.ail*) self);

  internal static unsafe void DispatchCameraPanMode(EvCameraPanMode* self) => Module1.uty((boost.statechart.aim*) self);

  internal static unsafe void DispatchCameraOrbitMode(EvCameraOrbitMode* self) => Module1.uua((boost.statechart.ain*) self);

  internal static unsafe void DispatchMirrorMode(EvMirrorMode* self) => Module1.uuc((boost.statechart.aio*) self);

  internal static unsafe void DispatchRotateMode(EvRotateMode* self) => Module1.uue((boost.statechart.aip*) self);

  internal static unsafe void DispatchTranslateMode(EvTranslateMode* self) => Module1.uug((boost.statechart.aiq*) self);

  internal static unsafe void DispatchFixFaceMode(EvFixFaceMode* self) => Module1.uui((boost.statechart.air*) self);

  internal static unsafe void DispatchIntersectMode(EvIntersectMode* self) => Module1.uuk((boost.statechart.ais*) self);

  internal static unsafe void DispatchExtrudeMode(EvExtrudeMode* self) => Module1.uum((boost.statechart.ait*) self);

  internal static unsafe void DispatchApplyMode(EvApplyMode* self) => Module1.uuo((boost.statechart.aiu*) self);

  internal static unsafe void DispatchSelectMode(EvSelectMode* self) => Module1.uuq((boost.statechart.aiv*) self);

  internal static unsafe void DispatchRectangleMode(EvRectangleMode* self) => Module1.uus((boost.statechart.aiw*) self);

  internal static unsafe void DispatchPolygonMode(EvPolygonMode* self) => Module1.uuu((boost.statechart.aix*) self);

  internal static unsafe void DispatchIdleMode(EvIdleMode* self) => Module1.uuw((boost.statechart.aiy*) self);

  internal static unsafe void DispatchEndOperation(EvEndOperation* self) => Module1.uvk((boost.statechart.ajc*) self);

  /// <summary>
  /// Passes self, the 64-bit value stored at its start and _Val to nvj.
  /// </summary>
  internal static unsafe void AssignHolderValue(
    NativeStandard.akd* self,
    boost.aft* _Val)
  {
    Module1.nvj(self, *(long*) self, _Val);
  }

  /// <summary>
  /// Each Zero* helper sets the iterator's first 8 bytes to 0 and returns it so calls can chain.
  /// </summary>
  internal static unsafe NativeStandard.akm* ZeroIteratorA(
    NativeStandard.akm* self)
  {
    *(long*) self = 0L;
    return self;
  }

  internal static unsafe NativeStandard.akn* ZeroIteratorB(
    NativeStandard.akn* self)
  {
    *(long*) self = 0L;
    return self;
  }

  internal static unsafe NativeStandard.akq* ZeroIteratorC(
    NativeStandard.akq* self)
  {
    *(long*) self = 0L;
    return self;
  }

  internal static unsafe NativeStandard.akr* ZeroIteratorD(
    NativeStandard.akr* self)
  {
    *(long*) self = 0L;
    return self;
  }

  /// <summary>
  /// Reinterprets self as alr and hands it to nqg.
  /// </summary>
  internal static unsafe void ResetStateO(
    NativeStandard.akt* self)
  {
    Module1.nqg((NativeStandard.alr*) self);
  }

  internal static unsafe void ResetStateP(
    NativeStandard.aku* self)
  {
    Module1.nqp((NativeStandard.alt*) self);
  }

  /// <summary>
  /// Records _Pnode as the iterator's position and returns self.
  /// </summary>
  internal static unsafe NativeStandard.od* InitNodeIterator(NativeStandard.od* self, NativeStandard.nu* _Pnode, NativeStandard.nv* _Plist)
  {
    *(long*) self = (long) _Pnode;
    return self;
  }

  internal static unsafe void ResetStateQ(NativeStandard.als* self) => Module1.nre(self);

  /// <summary>
  /// Each AssignState* helper computes a value from the object through its nv* routine and then
  /// overwrites the object's first 8 bytes with it. The read happens before the write, so nv* sees
  /// the old contents.
  /// </summary>
  internal static unsafe void AssignStateA(
    NativeStandard.aji* self)
  {
    *(long*) self = (long) Module1.nvm((NativeStandard.ajv*) self);
  }

  internal static unsafe void AssignStateB(
    NativeStandard.ajj* self)
  {
    *(long*) self = (long) Module1.nvn((NativeStandard.ajx*) self);
  }

  internal static unsafe void AssignStateC(
    NativeStandard.StateBuffer* self)
  {
    *(long*) self = (long) Module1.nvo((NativeStandard.ana*) self);
  }

  internal static unsafe void AssignStateD(NativeStandard.ajm* self)
  {
    *(long*) self = (long) Module1.nvp((NativeStandard.akc*) self);
  }

  internal static unsafe void ReleaseAluState(NativeStandard.alu* self) => Module1.nrm(self);

  [SpecialName]
  internal static unsafe boost.signals2.detail.akx* AssignSignalState(
    boost.signals2.detail.akx* self,
    boost.signals2.detail.akx* other)
  {
    return self;
  }

  /// <summary>
  /// Two iterators are equal exactly when their stored 64-bit pointers match.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorEquals(
    NativeStandard.akn* self,
    NativeStandard.akn* _Right)
  {
    return *(long*) self == *(long*) _Right;
  }

  /// <summary>
  /// Copies the first 8 bytes of self into target and returns target; CopyIteratorB, CopyIteratorC
  /// and CopyIteratorD do the same for their types.
  /// </summary>
  internal static unsafe NativeStandard.akm* CopyIteratorA(
    NativeStandard.als* self,
    NativeStandard.akm* target)
  {
    *(long*) target = *(long*) self;
    return target;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool SlotIteratorEquals(
    NativeStandard.akr* self,
    NativeStandard.akr* _Right)
  {
    return *(long*) self == *(long*) _Right;
  }

  internal static unsafe NativeStandard.akq* CopyIteratorB(
    NativeStandard.alu* self,
    NativeStandard.akq* target)
  {
    *(long*) target = *(long*) self;
    return target;
  }

  internal static unsafe NativeStandard.LayoutSize008Slot054* ZeroIteratorE(
    NativeStandard.LayoutSize008Slot054* self)
  {
    *(long*) self = 0L;
    return self;
  }

  internal static unsafe NativeStandard.LayoutSize008Slot006* ZeroIteratorF(
    NativeStandard.LayoutSize008Slot006* self)
  {
    *(long*) self = 0L;
    return self;
  }

  internal static unsafe NativeStandard.LayoutSize008Slot055* ZeroIteratorG(
    NativeStandard.LayoutSize008Slot055* self)
  {
    *(long*) self = 0L;
    return self;
  }

  internal static unsafe NativeStandard.LayoutSize008Slot007* ZeroIteratorH(
    NativeStandard.LayoutSize008Slot007* self)
  {
    *(long*) self = 0L;
    return self;
  }

  /// <summary>
  /// nta moves the iterator in place; self is returned so calls can chain.
  /// </summary>
  internal static unsafe NativeStandard.LayoutSize008Slot055* AdvanceIteratorA(
    NativeStandard.LayoutSize008Slot055* self)
  {
    Module1.nta((NativeStandard.LayoutSize008Slot118*) self);
    return self;
  }

  /// <summary>
  /// Returns the address 32 bytes past the stored pointer, typed as NativeBlob24Bytes59. The offset
  /// is added without a check, so a zeroed iterator yields address 32, not null.
  /// </summary>
  internal static unsafe NativeStandard.NativeBlob24Bytes59* IteratorEndA(
    NativeStandard.LayoutSize008Slot055* self)
  {
    return (NativeStandard.NativeBlob24Bytes59*) (*(long*) self + 32L);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorNotEquals(
    NativeStandard.LayoutSize008Slot007* self,
    NativeStandard.LayoutSize008Slot007* _Right)
  {
    // Casting the comparison to a byte and testing it against 0 gives the same result as a direct
    // pointer inequality test.
    return (byte)(*(long*) self != *(long*) _Right ? 1 : 0) != 0;
  }

  internal static unsafe NativeStandard.LayoutSize008Slot007* AdvanceIteratorB(
    NativeStandard.LayoutSize008Slot007* self)
  {
    Module1.nta((NativeStandard.LayoutSize008Slot118*) self);
    return self;
  }

  /// <summary>
  /// ntd moves this iterator family in place; AdvanceIteratorD uses it as well.
  /// </summary>
  internal static unsafe NativeStandard.LayoutSize008Slot054* AdvanceIteratorC(
    NativeStandard.LayoutSize008Slot054* self)
  {
    Module1.ntd((NativeStandard.LayoutSize008Slot117*) self);
    return self;
  }

  internal static unsafe NativeStandard.NativeBlob24Bytes58* IteratorEndB(
    NativeStandard.LayoutSize008Slot054* self)
  {
    return (NativeStandard.NativeBlob24Bytes58*) (*(long*) self + 32L);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorNotEqualsB(
    NativeStandard.LayoutSize008Slot006* self,
    NativeStandard.LayoutSize008Slot006* _Right)
  {
    return (byte)(*(long*) self != *(long*) _Right ? 1 : 0) != 0;
  }

  internal static unsafe NativeStandard.LayoutSize008Slot006* AdvanceIteratorD(
    NativeStandard.LayoutSize008Slot006* self)
  {
    Module1.ntd((NativeStandard.LayoutSize008Slot117*) self);
    return self;
  }

  /// <summary>
  /// Returns the address 16 bytes past the stored pointer; IteratorDataB uses the same offset.
  /// </summary>
  internal static unsafe boost.ama* IteratorDataA(
    NativeStandard.akm* self)
  {
    return (boost.ama*) (*(long*) self + 16L);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorNotEqualsC(
    NativeStandard.akn* self,
    NativeStandard.akn* _Right)
  {
    return *(long*) self != *(long*) _Right;
  }

  internal static unsafe boost.amb* IteratorDataB(
    NativeStandard.akq* self)
  {
    return (boost.amb*) (*(long*) self + 16L);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorNotEqualsD(
    NativeStandard.akr* self,
    NativeStandard.akr* _Right)
  {
    return *(long*) self != *(long*) _Right;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorEqualsB(
    NativeStandard.LayoutSize008Slot007* self,
    NativeStandard.LayoutSize008Slot007* _Right)
  {
    return *(long*) self == *(long*) _Right;
  }

  /// <summary>
  /// Same 32-byte offset as IteratorEndA, applied to the other iterator type.
  /// </summary>
  internal static unsafe NativeStandard.NativeBlob24Bytes59* IteratorEndC(
    NativeStandard.LayoutSize008Slot007* self)
  {
    return (NativeStandard.NativeBlob24Bytes59*) (*(long*) self + 32L);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorEqualsC(
    NativeStandard.LayoutSize008Slot006* self,
    NativeStandard.LayoutSize008Slot006* _Right)
  {
    return *(long*) self == *(long*) _Right;
  }

  internal static unsafe NativeStandard.NativeBlob24Bytes58* IteratorEndD(
    NativeStandard.LayoutSize008Slot006* self)
  {
    return (NativeStandard.NativeBlob24Bytes58*) (*(long*) self + 32L);
  }

  internal static unsafe NativeStandard.akn* CopyIteratorC(
    NativeStandard.als* self,
    NativeStandard.akn* target)
  {
    *(long*) target = *(long*) self;
    return target;
  }

  /// <summary>
  /// 32-byte entries with the same cap and routing as AllocatePointArray.
  /// </summary>
  internal static unsafe NativeStandard.amj* AllocateAmrEntries(
    NativeStandard.amr* self,
    ulong _Count)
  {
    if (_Count > 576460752303423487UL)
      Module1.mnc();
    ulong size = _Count * 32UL;
    return (NativeStandard.amj*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  internal static unsafe NativeStandard.akr* CopyIteratorD(
    NativeStandard.alu* self,
    NativeStandard.akr* target)
  {
    *(long*) target = *(long*) self;
    return target;
  }

  /// <summary>
  /// Matches AllocateAmrEntries except for the result type.
  /// </summary>
  internal static unsafe NativeStandard.amn* AllocateAmsEntries(
    NativeStandard.ams* self,
    ulong _Count)
  {
    if (_Count > 576460752303423487UL)
      Module1.mnc();
    ulong size = _Count * 32UL;
    return (NativeStandard.amn*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  /// <summary>
  /// Reads the iterator's first 8 bytes as the element pointer; the Face, SubFace and Edge variants
  /// below do the same.
  /// </summary>
  internal static unsafe CellCore** GetCellCoreBegin(NativeStandard.adh* _It) => (CellCore**) *(long*) _It;

  internal static unsafe FaceCore** GetFaceCoreBegin(NativeStandard.adl* _It) => (FaceCore**) *(long*) _It;

  /// <summary>
  /// Fold step: adds uyq(uyu(fc)) to the running sum and returns the new total, so the result
  /// depends only on sum and fc.
  /// </summary>
  internal static unsafe double AccumulateFaceArea(OgreCAD.cw.__l22.adk* self, double sum, FaceCore* fc) => Module1.uyq(Module1.uyu(fc)) + sum;

  internal static unsafe SubFaceCore** GetSubFaceCoreBegin(NativeStandard.adn* _It) => (SubFaceCore**) *(long*) _It;

  internal static unsafe Gardavik.GeomLib.QEDS.Edge** GetEdgeBegin(NativeStandard.adp* _It) => (Gardavik.GeomLib.QEDS.Edge**) *(long*) _It;

  internal static unsafe void DestroyComfortPointRange(
    ComfortPointCore** _First,
    ComfortPointCore** _Last,
    NativeStandard.alc* _Al)
  {
  }

  internal static unsafe void DestroyPvPanelRange(
    PvPanelCore** _First,
    PvPanelCore** _Last,
    NativeStandard.ald* _Al)
  {
  }

  internal static unsafe void DestroyShadingRange(
    ShadingCore** _First,
    ShadingCore** _Last,
    NativeStandard.ale* _Al)
  {
  }

  internal static unsafe void DestroySubFaceRange(
    SubFaceCore** _First,
    SubFaceCore** _Last,
    NativeStandard.alf* _Al)
  {
  }

  internal static unsafe void DestroyVertexRange(
    VertexCore** _First,
    VertexCore** _Last,
    NativeStandard.alg* _Al)
  {
  }

  internal static unsafe void DestroyEdgeRange(
    Gardavik.GeomLib.QEDS.Edge** _First,
    Gardavik.GeomLib.QEDS.Edge** _Last,
    NativeStandard.alh* _Al)
  {
  }

  internal static unsafe void DestroyFaceRange(
    FaceCore** _First,
    FaceCore** _Last,
    NativeStandard.ali* _Al)
  {
  }

  internal static unsafe void DestroyCellRange(
    CellCore** _First,
    CellCore** _Last,
    NativeStandard.alj* _Al)
  {
  }

  internal static unsafe void DestroyIntRange(int* _First, int* _Last, NativeStandard.ly* _Al)
  {
  }

  /// <summary>
  /// Swaps two pointers through a temporary; the objects they point to are not touched. The three
  /// other Swap* helpers work the same way.
  /// </summary>
  internal static unsafe void SwapInvocationStateA(
    boost.signals2.detail.ajt.invocation_state** _Left,
    boost.signals2.detail.ajt.invocation_state** _Right)
  {
    boost.signals2.detail.ajt.invocation_state* invocationStatePtr = *_Left;
    *_Left = *_Right;
    *_Right = invocationStatePtr;
  }

  internal static unsafe void SwapInvocationStateB(
    boost.signals2.detail.akf.invocation_state** _Left,
    boost.signals2.detail.akf.invocation_state** _Right)
  {
    boost.signals2.detail.akf.invocation_state* invocationStatePtr = *_Left;
    *_Left = *_Right;
    *_Right = invocationStatePtr;
  }

  internal static unsafe void SwapSignalPointerA(
    boost.signals2.aet** _Left,
    boost.signals2.aet** _Right)
  {
    boost.signals2.aet* aetPtr = *_Left;
    *_Left = *_Right;
    *_Right = aetPtr;
  }

  internal static unsafe void SwapSignalPointerB(
    boost.signals2.aev** _Left,
    boost.signals2.aev** _Right)
  {
    boost.signals2.aev* aevPtr = *_Left;
    *_Left = *_Right;
    *_Right = aevPtr;
  }

  /// <summary>
  /// Each ClearFunction* helper passes self as a function_base to uyh and returns self; all four
  /// share that routine.
  /// </summary>
  internal static unsafe boost.aes* ClearFunctionA(
    boost.aes* self)
  {
    Module1.uyh((boost.function_base*) self);
    return self;
  }

  internal static unsafe boost.ajp* ClearFunctionB(
    boost.ajp* self)
  {
    Module1.uyh((boost.function_base*) self);
    return self;
  }

  internal static unsafe boost.aeu* ClearFunctionC(
    boost.aeu* self)
  {
    Module1.uyh((boost.function_base*) self);
    return self;
  }

  internal static unsafe boost.ajf* ClearFunctionD(
    boost.ajf* self)
  {
    Module1.uyh((boost.function_base*) self);
    return self;
  }

  /// <summary>
  /// Reinterprets self as anl and hands it to ocm.
  /// </summary>
  internal static unsafe void ReleaseStateRecord(
    NativeStandard.LayoutSize016Slot094* self)
  {
    Module1.ocm((NativeStandard.anl*) self);
  }

  internal static unsafe void ReleaseStateNode(
    NativeStandard.LayoutSize016Slot093* self)
  {
    Module1.oco((NativeStandard.ano*) self);
  }

  /// <summary>
  /// 24-byte events with the same cap and 4096-byte routing as AllocateVector3Array; the storage is
  /// not tied to _Al.
  /// </summary>
  internal static unsafe EvEndOperation* AllocateEndOperationArray(
    NativeStandard.anw* _Al,
    ulong _Count,
    void* __unnamed002)
  {
    if (_Count > 768614336404564650UL)
      Module1.mnc();
    ulong size = _Count * 24UL;
    return (EvEndOperation*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  /// <summary>
  /// Returns the allocator itself; every Get*Allocator helper here is an identity function.
  /// </summary>
  internal static unsafe NativeStandard.anw* GetEndOperationAllocator(
    NativeStandard.anw* self)
  {
    return self;
  }

  /// <summary>
  /// Same sizing as AllocateEndOperationArray, with EvIdleMode as the element type.
  /// </summary>
  internal static unsafe EvIdleMode* AllocateIdleModeArray(
    NativeStandard.anx* _Al,
    ulong _Count,
    void* __unnamed002)
  {
    if (_Count > 768614336404564650UL)
      Module1.mnc();
    ulong size = _Count * 24UL;
    return (EvIdleMode*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  internal static unsafe NativeStandard.anx* GetIdleModeAllocator(
    NativeStandard.anx* self)
  {
    return self;
  }

  internal static unsafe EvPolygonMode* AllocatePolygonModeArray(
    NativeStandard.any* _Al,
    ulong _Count,
    void* __unnamed002)
  {
    if (_Count > 768614336404564650UL)
      Module1.mnc();
    ulong size = _Count * 24UL;
    return (EvPolygonMode*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  internal static unsafe NativeStandard.any* GetPolygonModeAllocator(
    NativeStandard.any* self)
  {
    return self;
  }

  /// <summary>
  /// Same sizing as AllocateEndOperationArray, with EvRectangleMode as the element type.
  /// </summary>
  internal static unsafe EvRectangleMode* AllocateRectangleModeArray(
    NativeStandard.anz* _Al,
    ulong _Count,
    void* __unnamed002)
  {
    if (_Count > 768614336404564650UL)
      Module1.mnc();
    ulong size = _Count * 24UL;
    return (EvRectangleMode*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  internal static unsafe NativeStandard.anz* GetRectangleModeAllocator(
    NativeStandard.anz* self)
  {
    return self;
  }

  /// <summary>
  /// Same sizing as AllocateEndOperationArray; a zero count returns null.
  /// </summary>
  internal static unsafe EvSelectMode* AllocateSelectModeArray(
    NativeStandard.aoa* _Al,
    ulong _Count,
    void* __unnamed002)
  {
    if (_Count > 768614336404564650UL)
      Module1.mnc();
    ulong size = _Count * 24UL;
    return (EvSelectMode*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  internal static unsafe NativeStandard.aoa* GetSelectModeAllocator(
    NativeStandard.aoa* self)
  {
    return self;
  }

  /// <summary>
  /// Same sizing as AllocateEndOperationArray, with EvApplyMode as the element type.
  /// </summary>
  internal static unsafe EvApplyMode* AllocateApplyModeArray(
    NativeStandard.aob* _Al,
    ulong _Count,
    void* __unnamed002)
  {
    if (_Count > 768614336404564650UL)
      Module1.mnc();
    ulong size = _Count * 24UL;
    return (EvApplyMode*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  internal static unsafe NativeStandard.aob* GetApplyModeAllocator(
    NativeStandard.aob* self)
  {
    return self;
  }

  /// <summary>
  /// Same sizing as AllocateEndOperationArray; 171 extrude events (4104 bytes) use mnd.
  /// </summary>
  internal static unsafe EvExtrudeMode* AllocateExtrudeModeArray(
    NativeStandard.aoc* _Al,
    ulong _Count,
    void* __unnamed002)
  {
    if (_Count > 768614336404564650UL)
      Module1.mnc();
    ulong size = _Count * 24UL;
    return (EvExtrudeMode*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  internal static unsafe NativeStandard.aoc* GetExtrudeModeAllocator(
    NativeStandard.aoc* self)
  {
    return self;
  }

  /// <summary>
  /// Same sizing as AllocateEndOperationArray, with EvIntersectMode as the element type.
  /// </summary>
  internal static unsafe EvIntersectMode* AllocateIntersectModeArray(
    NativeStandard.aod* _Al,
    ulong _Count,
    void* __unnamed002)
  {
    if (_Count > 768614336404564650UL)
      Module1.mnc();
    ulong size = _Count * 24UL;
    return (EvIntersectMode*) (size != 0UL ? (size >= 4096UL ? Module1.mnd(size) : Module1.@new(size)) : (void*) 0);
  }

  internal static unsafe NativeStandard.aod* GetIntersectModeAllocator(
    NativeStandard.aod* self)
  {
    return self;
  }
}
