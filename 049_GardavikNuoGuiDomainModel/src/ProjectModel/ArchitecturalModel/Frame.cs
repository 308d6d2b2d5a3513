/*
 * Models the frame of a transparent construction: how its size is given (a percentage or a width
 * in millimetres), its material type, its U-value and its inside and outside finishes. Thermal and
 * mass values come from a static table keyed by frame type and built on first use. A user-defined
 * type keeps its own stored U and borrows the wood entries for conductivity, specific mass and
 * specific heat. The finish setters and DoDomainCopy keep each finish's back-reference to its
 * frame consistent. GetFramePercentage returns the stored percentage or derives one from the frame
 * width, the construction perimeter and the gross area.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Helpers.Constructions;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class Frame : DomainObject
    {
        public static readonly FrameDimensionType DefaultDimensionType = FrameDimensionType.Percentage;
        // In PHPP frame width is limited in range 2.25cm to 10cm. But we decided to keep more freedom. min 0.1 in mm.
        public static readonly Percentage DefaultFramePercentage = 5;
        /// <summary>
        /// Fallback percentage, kept separate from the default of 5 for callers that need a
        /// substitute value.
        /// </summary>
        public static readonly Percentage AssumedFramePercentageAfterError = 1;
        public static readonly Percentage MinimumFramePercentage = 0.1;
        public static readonly LengthInMilliMeter DefaultFrameWidth = 67.0;
        public static readonly LengthInMilliMeter MinimumFrameWidth = 0.1;
        public static readonly FrameType DefaultType = FrameType.Wood;
        /// <summary>
        /// Works during static initialisation even though _predefinedFrameProperties is declared
        /// later: the field starts as null and the PredefinedFrameProperties getter builds the
        /// table on this first call, so DefaultU is the wood U of 2.4.
        /// </summary>
        public static readonly HeatConduction DefaultU = GetFramePropertiesByType(DefaultType).U;

        readonly DomainProperty<FrameDimensionType> _dimensionType = new DomainProperty<FrameDimensionType>("DimensionType", false, DefaultDimensionType);
        readonly DomainProperty<Percentage> _framePercentage = new DomainProperty<Percentage>("FramePercentage", false, DefaultFramePercentage);
        readonly DomainProperty<LengthInMilliMeter> _frameWidth = new DomainProperty<LengthInMilliMeter>("FrameWidth", false, DefaultFrameWidth);
        readonly DomainProperty<FrameType> _type = new DomainProperty<FrameType>("Type", false, DefaultType);
        readonly DomainProperty<HeatConduction> _u = new DomainProperty<HeatConduction>("U", false, DefaultU);
        /// <summary>
        /// Built once, on the first lookup, and shared by every Frame instance.
        /// </summary>
        static Dictionary<FrameType, FrameProperties> _predefinedFrameProperties;
        readonly DomainProperty<Finish> _finishInside;
        readonly DomainProperty<Finish> _finishOutside;
        readonly DomainProperty<TransparentConstructionData> _transparentConstructionData;

        /// <summary>
        /// Leaves TransparentConstructionData null; it must be assigned before IsRelevant is asked
        /// about any of the frame-specific properties.
        /// </summary>
        public Frame()
            : this(null)
        {
        }

        public Frame(TransparentConstructionData transparentConstructionData)
        {
            _transparentConstructionData = new DomainProperty<TransparentConstructionData>("TransparentConstructionData", false, transparentConstructionData);
            // Each new frame gets its own inside and outside Finish built with a reference to this
            // frame.
            _finishInside = new DomainProperty<Finish>("FinishInside", true, new Finish(this));
            _finishOutside = new DomainProperty<Finish>("FinishOutside", true, new Finish(this));
        }

        [Persistence(false)]
        public virtual TransparentConstructionData TransparentConstructionData
        {
            get { return _transparentConstructionData.Value; }
            set { _transparentConstructionData.Value = value; }
        }

        public virtual FrameDimensionType DimensionType
        {
            get { return _dimensionType.Value; }
            set { _dimensionType.Value = value; }
        }

        public virtual Percentage FramePercentage
        {
            get { return _framePercentage.Value; }
            set { _framePercentage.Value = value; }
        }

        public virtual LengthInMilliMeter FrameWidth
        {
            get { return _frameWidth.Value; }
            set { _frameWidth.Value = value; }
        }

        /// <summary>
        ///     Type of building component.
        /// </summary>
        public virtual FrameType Type
        {
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        /// <summary>
        ///     Thermal conductivity of building component in W/m²K.
        /// </summary>
        public virtual HeatConduction U
        {
            // For any predefined type the table value wins and the stored _u is ignored. Only
            // UserDefined reads the stored value, which matches IsReadOnly allowing edits to U
            // only in that case.
            get { return Type != FrameType.UserDefined ? GetFramePropertiesByType(Type).U : _u.Value; }
            // Always stores the value, but the getter only returns it once Type is UserDefined.
            set { _u.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.LE)]
        public virtual Finish FinishOutside
        {
            get { return _finishOutside.Value; }
            set
            {
                // Keeps the two-way link: the previous finish is detached, then the new one is
                // stored and pointed back at this frame. Assigning the same finish again does
                // nothing.
                Finish oldFinishOutside = _finishOutside.Value;
                if (oldFinishOutside != value)
                {
                    if (oldFinishOutside != null) oldFinishOutside.Frame = null;
                    _finishOutside.Value = value;
                    // The value.Frame != this check avoids a redundant assignment when the finish
                    // already points here. The frame is assigned as ThisOrProxy, not this.
                    if ((value != null) && value.Frame != this) value.Frame = (Frame)ThisOrProxy;
                }
            }
        }

        [CalculationModuleUsage(CalculationModuleType.LE)]
        public virtual Finish FinishInside
        {
            get { return _finishInside.Value; }
            set
            {
                // Same detach, store and re-link sequence as FinishOutside.
                Finish oldFinishInside = _finishInside.Value;
                if (oldFinishInside != value)
                {
                    if (oldFinishInside != null) oldFinishInside.Frame = null;
                    _finishInside.Value = value;
                    if ((value != null) && value.Frame != this) value.Frame = (Frame)ThisOrProxy;
                }
            }
        }

        public virtual LengthInMilliMeter Thickness
        {
            get
            {
                // UserDefined has no entry in the table, and the Dictionary indexer would throw
                // KeyNotFoundException, so wood conductivity stands in for it.
                HeatConductivity lambda = GetFramePropertiesByType(Type == FrameType.UserDefined ? FrameType.Wood : Type).Lambda;
                // Derives Rc from the current U (stored or tabulated), turns it into a thickness
                // with lambda, and scales it by 1000 to fit the millimetre type.
                return OpaqueConstructionEx.CalculateThickness((HeatResistance)FrameConstructionEx.DeriveRcValue(U), lambda) * 1000;
            }
        }

        public virtual SpecificMass SpecificMass
        {
            // Same wood fallback for UserDefined as in Thickness; SpecificHeat below does
            // likewise.
            get { return GetFramePropertiesByType(Type == FrameType.UserDefined ? FrameType.Wood : Type).SpecificMass; }
        }

        public virtual SpecificHeat SpecificHeat
        {
            get { return GetFramePropertiesByType(Type == FrameType.UserDefined ? FrameType.Wood : Type).SpecificHeat; }
        }

        private static Dictionary<FrameType, FrameProperties> PredefinedFrameProperties
        {
            get
            {
                // Four entries only: Wood, Plastic, Metal and MetalWithThermalBarrier. A lookup
                // for any other FrameType throws, so callers map UserDefined to Wood first.
                // Metal's lambda of 200 is far above the others, so it gives a much larger derived
                // thickness for the same Rc.
                return _predefinedFrameProperties ?? (_predefinedFrameProperties = new Dictionary<FrameType, FrameProperties>
                                                                               {
                                                                                   { FrameType.Wood, new FrameProperties
                                                                                                      {
                                                                                                          U = 2.4,
                                                                                                          Lambda = 0.17,
                                                                                                          SpecificMass = 800,
                                                                                                          SpecificHeat = 840
                                                                                                      } },
                                                                                   { FrameType.Plastic, new FrameProperties
                                                                                                        {
                                                                                                            U = 2.0,
                                                                                                            Lambda = 0.2,
                                                                                                            SpecificMass = 950,
                                                                                                            SpecificHeat = 1470
                                                                                                        } },
                                                                                   { FrameType.Metal, new FrameProperties
                                                                                                      {
                                                                                                          U = 5.9,
                                                                                                          Lambda = 200,
                                                                                                          SpecificMass = 2800,
                                                                                                          SpecificHeat = 880
                                                                                                      } },
                                                                                   { FrameType.MetalWithThermalBarrier, new FrameProperties
                                                                                                                        {
                                                                                                                            U = 3.8,
                                                                                                                            Lambda = 0.4,
                                                                                                                            SpecificMass = 2800,
                                                                                                                            SpecificHeat = 1470
                                                                                                                        } }
                                                                               });
            }
        }

        /// <summary>
        /// Value type used only as a table row; the lookup returns a copy of each entry.
        /// </summary>
        private struct FrameProperties
        {
            public HeatConduction U { get; set; }
            public HeatConductivity Lambda { get; set; }
            public SpecificMass SpecificMass { get; set; }
            public SpecificHeat SpecificHeat { get; set; }
        }
        public override string ToString()
        {
            return $"[Id={ID} Type={Type}]";
        }

        private static FrameProperties GetFramePropertiesByType(FrameType type)
        {
            // Direct indexer: an absent type throws instead of returning a default.
            return PredefinedFrameProperties[type];
        }

        /// <summary>
        /// Every frame-specific property is hidden unless the owning construction data is
        /// transparent. Properties not listed fall through to the base rule.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "DimensionType":
                case "FinishOutside":
                case "Type":
                case "FinishInside":
                case "SpecificMass":
                case "SpecificHeat":
                case "Thickness":
                    return TransparentConstructionData.ConstructionData.IsTransparent;
                case "U":
                    // U is shown only when it is editable, i.e. for UserDefined frames.
                    return TransparentConstructionData.ConstructionData.IsTransparent && Type == FrameType.UserDefined;
                case "FramePercentage":
                    // FramePercentage and FrameWidth exclude each other: whichever DimensionType
                    // selects is the one shown.
                    return TransparentConstructionData.ConstructionData.IsTransparent && DimensionType == FrameDimensionType.Percentage;
                case "FrameWidth":
                    return TransparentConstructionData.ConstructionData.IsTransparent && DimensionType == FrameDimensionType.Width;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        protected override bool IsReadOnly(string propertyName)
        {
            // U is locked for predefined types because their value comes from the table.
            if (propertyName == "U")
                return Type != FrameType.UserDefined;
            return base.IsReadOnly(propertyName);
        }

        /// <summary>
        /// The two arguments matter only in Width mode; in Percentage mode the stored percentage is
        /// returned unchanged.
        /// </summary>
        public virtual Percentage GetFramePercentage(Area grossConstructionArea, LengthInMeter constructionPerimeter)
        {
            switch (DimensionType)
            {
                case FrameDimensionType.Percentage:
                    return FramePercentage;
                case FrameDimensionType.Width:
                    return CalculateFramePercentage(constructionPerimeter, grossConstructionArea);
                default:
                    // Any DimensionType other than Percentage or Width raises the exception built
                    // by CreateValueNotHandledException.
                    throw CreateValueNotHandledException(DimensionType);
            }
        }

        private Percentage CalculateFramePercentage(LengthInMeter constructionPerimeter, Area grossConstructionArea)
        {
            // Converts the stored millimetres to metres so that the result is consistent with the
            // perimeter in metres and the area in square metres.
            LengthInMeter frameWidth = FrameWidth * 0.001d;
            // Frame band area is w·(P − 4w), which is the outer rectangle minus the inner one for
            // a rectangular opening. Example: w = 67 mm, a 1.2 m × 1.5 m opening gives P = 5.4 m
            // and area 1.8 m², so 0.067 · 5.132 = 0.3438 m², and 0.3438 / 1.8 · 100 ≈ 19.1 %.
            return ((Area)(double)frameWidth * (constructionPerimeter - 4 * frameWidth)) / grossConstructionArea * 100;
        }

        /// <summary>
        /// Both bounds are inclusive, so 0 and 100 are valid.
        /// </summary>
        public static bool FramePercentageIsValid(Percentage framePercentage)
        {
            return framePercentage >= 0 && framePercentage <= 100;
        }

        /// <summary>
        /// After the base copy, a deep copy re-points each copied finish at the new frame so that
        /// the back-reference stays inside the copy. A shallow copy is returned as the base
        /// produced it.
        /// </summary>
        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            Frame copy = (Frame)base.DoDomainCopy(container, deepCopy);

            if (deepCopy)
            {
                if (copy.FinishInside != null)
                {
                    copy.FinishInside.Frame = copy;
                }
                if (copy.FinishOutside != null)
                {
                    copy.FinishOutside.Frame = copy;
                }
            }

            return copy;
        }
    }
}
