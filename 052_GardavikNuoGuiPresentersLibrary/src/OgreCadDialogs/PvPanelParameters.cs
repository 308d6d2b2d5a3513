/*
 * Holds the values of the PV panel dialog, each wrapped in a Parameter that keeps the value it was
 * created with. The public properties read and write the wrapped Data, Changed reports whether any
 * tracked value differs from its original, and Verify checks that the panel has area and a
 * positive panel count. Create and CreateDefault build instances by wrapping every argument in an
 * unlocked Parameter; the panel type object starts null and is resolved from TypeId by the
 * presenter.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library.Properties;

namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    public class PvPanelParameters : ICloneable
    {
        public static Guid DefaultValuePvPanelTypeId = Guid.Empty;
        public const Layout DefaultValueLayout = Layout.Portrait;
        public const double DefaultValueOrientation = 180;
        public const double DefaultValueOrientationShed = 90;
        public const double DefaultValueSlope = 34;
        public const double DefaultValueSlopeShed = 11;
        public const double DefaultSideDistanceX = 200;
        public const double DefaultBottomDistanceY = 200;
        public const int DefaultDistanceBetweenWidth = 10;
        public const int DefaultDistanceBetweenLengthSloped = 200;
        public const int DefaultDistanceBetweenLengthHorizontal = 10;
        public const int DefaultNumX = 1;
        public const int DefaultNumY = 1;
        public const bool DefaultUseShedConfig = false;

        private Parameter<string> _name;
        private Parameter<Guid> _typeId;
        private Parameter<PhotoVoltaicOnly> _type;
        private Parameter<Layout> _layout;
        private Parameter<double> _orientation;
        private Parameter<double> _slope;
        private Parameter<double> _sideDistanceX;
        private Parameter<double> _bottomDistanceY;
        private Parameter<int> _distanceBetweenWidth;
        private Parameter<int> _distanceBetweenLength;
        private Parameter<int> _noPanelsWidth;
        private Parameter<int> _noPanelsLength;
        private Parameter<bool> _useShedConfig;

        public string Name
        {
            get => _name.Data;
            set => _name.Data = value;
        }

        public PlacementType Placement { get; private set; }
        public bool IsHorizontal => Placement == PlacementType.Horizontal;

        public Guid TypeId
        {
            get => _typeId.Data;
            set => _typeId.Data = value;
        }

        public PhotoVoltaicOnly Type
        {
            get => _type.Data;
            set => _type.Data = value;
        }

        /// <summary>
        /// Both helpers need a non-null Type; Width and Length guard this by returning 0 first.
        /// </summary>
        private double GetLength() => (double)Type.Data.Geometry.Length;
        private double GetWidth() => (double)Type.Data.Geometry.Width;

        /// <summary>
        /// Width and Length swap the panel geometry by layout: for a panel 1.0 wide and 1.6 long,
        /// Portrait gives Width 1.0 and Length 1.6, while Landscape gives Width 1.6 and Length 1.0.
        /// </summary>
        public double Width
        {
            get
            {
                if (Type == null)
                    return 0;

                return Layout == Layout.Portrait ? GetWidth() : GetLength();
            }
        }

        public double Length
        {
            get
            {
                if (Type == null)
                    return 0;

                return Layout == Layout.Portrait ? GetLength() : GetWidth();
            }
        }

        public Layout Layout
        {
            get => _layout.Data;
            set => _layout.Data = value;
        }

        /// <summary>
        /// Exposes the wrapper itself so the presenter can read OriginalData when it drops the shed
        /// defaults.
        /// </summary>
        internal Parameter<Layout> GetLayoutParameter() => _layout;

        public double Orientation
        {
            get => _orientation.Data;
            set => _orientation.Data = value;
        }

        internal Parameter<double> GetOrientationParameter() => _orientation;

        public double Slope
        {
            get => _slope.Data;
            set => _slope.Data = value;
        }

        internal Parameter<double> GetSlopeParameter() => _slope;

        /// <summary>
        /// For horizontal placement this reads as 0, while the setter still stores into the wrapper
        /// and Changed still compares the stored value.
        /// </summary>
        public double SideDistanceX
        {
            get => IsHorizontal
                ? default(double)
                : _sideDistanceX.Data;
            set => _sideDistanceX.Data = value;
        }

        public double BottomDistanceY
        {
            get => IsHorizontal
                ? default(double)
                : _bottomDistanceY.Data;
            set => _bottomDistanceY.Data = value;
        }

        public int DistanceBetweenWidth
        {
            get => _distanceBetweenWidth.Data;
            set => _distanceBetweenWidth.Data = value;
        }

        public int DistanceBetweenLength
        {
            get => _distanceBetweenLength.Data;
            set => _distanceBetweenLength.Data = value;
        }

        public int NoPanelsWidth
        {
            get => _noPanelsWidth.Data;
            set => _noPanelsWidth.Data = value;
        }

        public int NoPanelsLength
        {
            get => _noPanelsLength.Data;
            set => _noPanelsLength.Data = value;
        }

        public bool UseShedConfig
        {
            get => _useShedConfig.Data;
            set => _useShedConfig.Data = value;
        }

        /// <summary>
        /// Both placements share every default except the distance between panels along the length,
        /// which is 10 for horizontal and 200 for sloped.
        /// </summary>
        public static PvPanelParameters CreateDefault(PlacementType placement)
        {
            var isHorizontal = placement == PlacementType.Horizontal;

            return Create(placement,
                Resources.DefaultPvPanelName,
                DefaultValuePvPanelTypeId,
                DefaultValueLayout,
                DefaultValueOrientation,
                DefaultValueSlope,
                DefaultSideDistanceX,
                DefaultBottomDistanceY,
                DefaultDistanceBetweenWidth,
                isHorizontal
                    ? DefaultDistanceBetweenLengthHorizontal
                    : DefaultDistanceBetweenLengthSloped,
                DefaultNumX,
                DefaultNumY,
                DefaultUseShedConfig);
        }

        /// <summary>
        /// The object initializer sets the private fields directly; the type wrapper always starts
        /// null, whatever typeId holds.
        /// </summary>
        public static PvPanelParameters Create(PlacementType placement, string name, Guid typeId, Layout layout,
            double orientation, double slope, double sideDistanceX, double bottomDistanceY, int distanceBetweenWidth,
            int distanceBetweenLength, int noPanelsX, int noPanelsY, bool useShedConfig)
            => new PvPanelParameters
            {
                _name = new Parameter<string>(name),
                Placement = placement,
                _typeId = new Parameter<Guid>(typeId),
                _type = new Parameter<PhotoVoltaicOnly>(null),
                _layout = new Parameter<Layout>(layout),
                _orientation = new Parameter<double>(orientation),
                _slope = new Parameter<double>(slope),
                _sideDistanceX = new Parameter<double>(sideDistanceX),
                _bottomDistanceY = new Parameter<double>(bottomDistanceY),
                _distanceBetweenWidth = new Parameter<int>(distanceBetweenWidth),
                _distanceBetweenLength = new Parameter<int>(distanceBetweenLength),
                _noPanelsWidth = new Parameter<int>(noPanelsX),
                _noPanelsLength = new Parameter<int>(noPanelsY),
                _useShedConfig = new Parameter<bool>(useShedConfig)
            };

        /// <summary>
        /// The type object and Placement are not compared, so a type change registers through
        /// _typeId, which the presenter sets together with Type. A value changed and then set back
        /// counts as unchanged, since each wrapper compares against its original value.
        /// </summary>
        public bool Changed => _name.Changed
                               || _typeId.Changed
                               || _layout.Changed
                               || _orientation.Changed
                               || _slope.Changed
                               || _sideDistanceX.Changed
                               || _bottomDistanceY.Changed
                               || _distanceBetweenWidth.Changed
                               || _distanceBetweenLength.Changed
                               || _noPanelsWidth.Changed
                               || _noPanelsLength.Changed
                               || _useShedConfig.Changed;

        /// <summary>
        /// MemberwiseClone is shallow: the clone shares the same Parameter objects, so writing a
        /// property on either object changes the value seen through both.
        /// </summary>
        public object Clone() => MemberwiseClone();

        /// <summary>
        /// The product of Length and Width must exceed 0.1 and the product of the panel counts must
        /// be positive; with no panel type both sizes are 0, so the result is false, while a 1.0 by
        /// 1.6 panel gives 1.6 and passes.
        /// </summary>
        public bool Verify() => Length * Width > 0.1 && NoPanelsLength * NoPanelsWidth > 0;

        public enum PlacementType
        {
            Horizontal,
            Slope
        }
    }
}
