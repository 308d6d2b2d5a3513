/*
 * Adapts one domain photovoltaic panel to the host's panel base. The constructor keeps the panel's
 * Data object and its Geometry, and every property reads through them at call time. Values pass
 * through unchanged except the two enums, which are mapped case by case and throw
 * ArgumentOutOfRangeException for any value without a case.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.Plugin.HostModules.HostControlModule;


namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    class PhotovoltaicPanel : PhotovoltaicPanelBase
    {
        /// <summary>
        /// Both references are captured once, so if the panel's Data or the data's Geometry is
        /// later replaced, this wrapper does not see the new object.
        /// </summary>
        readonly PhotoVoltaicOnlyData _photovoltaicPanelData;
        readonly SolarEnergySystemGeometry _geometry;

        /// <summary>
        /// Leaves both fields null. The getters dereference them, so only an instance built by the
        /// other constructor can answer property reads.
        /// </summary>
        internal PhotovoltaicPanel()
        {
        }

        public PhotovoltaicPanel(PhotoVoltaicOnly photovoltaicPanel)
        {
            _photovoltaicPanelData = photovoltaicPanel.Data;
            _geometry = _photovoltaicPanelData.Geometry;
        }

        public override bool HasExplicitPeakPower
        {
            get { return _photovoltaicPanelData.HasUserDefinedPeakPower; }
        }

        /// <summary>
        /// This getter does not consult HasExplicitPeakPower; it returns the stored value as it is.
        /// </summary>
        public override double ExplicitPeakPower
        {
            get { return _photovoltaicPanelData.UserDefinedPeakPower; }
        }

        public override PhotovoltaicType PhotovoltaicType
        {
            get { return GetPhotovoltaicType(_photovoltaicPanelData.PhotoVoltaicType); }
        }

        public override bool HasExplicitReductionFraction
        {
            get { return _photovoltaicPanelData.HasUserDefinedReductionFraction; }
        }

        public override double ExplicitReductionFraction
        {
            get { return _photovoltaicPanelData.UserDefinedReductionFraction; }
        }

        public override PhotovoltaicVentilationType VentilationType
        {
            get { return GetVentilationType(_photovoltaicPanelData.VentilationType); }
        }

        public override double Area
        {
            get { return _geometry.Area; }
        }

        public override double OrientationFromNorth
        {
            get { return _geometry.OrientationFromNorth; }
        }

        public override double SlopeFromVertical
        {
            get { return _geometry.SlopeFromVertical; }
        }

        public override double ShadingReductionFactor
        {
            get { return _geometry.ShadingReductionFactor; }
        }

        /// <summary>
        /// Maps the domain enum to the host enum member by member rather than by numeric value, so
        /// the two enums need not share order. The crystalline members differ only in casing, for
        /// example MonoCrystallineSilicon becomes MonocrystallineSilicon.
        /// </summary>
        static PhotovoltaicType GetPhotovoltaicType(PhotoVoltaicType photovoltaicType)
        {
            switch (photovoltaicType)
            {
                case PhotoVoltaicType.MonoCrystallineSilicon:
                    return PhotovoltaicType.MonocrystallineSilicon;
                case PhotoVoltaicType.MultiCrystallineSilicon:
                    return PhotovoltaicType.MulticrystallineSilicon;
                case PhotoVoltaicType.AmorphousSiliconWithSingleJunction:
                    return PhotovoltaicType.AmorphousSiliconWithSingleJunction;
                case PhotoVoltaicType.AmorphousSiliconWithMultipleJunctions:
                    return PhotovoltaicType.AmorphousSiliconWithMultipleJunctions;
                case PhotoVoltaicType.CopperIndiumGalliumDiselenide:
                    return PhotovoltaicType.CopperIndiumGalliumDiselenide;
                case PhotoVoltaicType.CadmiumTelluride:
                    return PhotovoltaicType.CadmiumTelluride;
                default:
                    // A domain member without a case here throws instead of being mapped silently.
                    throw new ArgumentOutOfRangeException("photovoltaicType", photovoltaicType, null);
            }
        }

        /// <summary>
        /// Applies the same member-by-member mapping to the three ventilation levels.
        /// </summary>
        static PhotovoltaicVentilationType GetVentilationType(PhotoVoltaicVentilationType ventilationType)
        {
            switch (ventilationType)
            {
                case PhotoVoltaicVentilationType.NotVentilated:
                    return PhotovoltaicVentilationType.NotVentilated;
                case PhotoVoltaicVentilationType.ModeratelyVentilated:
                    return PhotovoltaicVentilationType.ModeratelyVentilated;
                case PhotoVoltaicVentilationType.StronglyVentilated:
                    return PhotovoltaicVentilationType.StronglyVentilated;
                default:
                    throw new ArgumentOutOfRangeException("ventilationType", ventilationType, null);
            }
        }
    }
}
