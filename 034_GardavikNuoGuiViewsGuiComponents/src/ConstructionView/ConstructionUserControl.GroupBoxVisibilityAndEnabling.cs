/*
 * Builds the two lookup tables that the base binding control receives through overridden hooks: a
 * flat list of the group boxes whose visibility it manages, and a map from each binding source to
 * the control groups tied to that source's named values. Each entry in the map pairs a value name,
 * such as "U" or "GFraction", with every label, editor and unit label that shows that value. The
 * same name recurs under several binding sources. Only the pair of binding source and name
 * identifies one group of controls. Neither method reads any state. Each one only assigns a newly
 * built container.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.ConstructionView
{
    public partial class ConstructionUserControl : BindingUserControl, IConstructionView
    {
        /// <summary>
        /// Overrides the base hook that fills the visibility container. Each call replaces the
        /// whole list instead of appending to it, so calling it again leaves exactly these nine
        /// group boxes. A group box that is not listed here is left out of this container.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            // The list holds the group boxes for the description, the casing, the glass data, the
            // blind, opaque R-value and mass, the opaque finish, the two climate glazing systems
            // (A and B) and the window ventilation. A collection initializer does not check for
            // null, so each designer field has to exist before this runs, or a null entry goes
            // into the list.
            VisibilityGroupBoxControlContainer = new List<Control>
            {
                egbDescription,
                egbWindowCasing,
                egbWindowGlassData,
                egbWindowBlind,
                egbOpaqueRValueAndMass,
                egbOpaqueFinish,
                egbEnvWindowGlassSystemA,
                egbEnvWindowGlassSystemB,
                egbEnvWindowVentilation
            };
        }

        /// <summary>
        /// Overrides the base hook that fills the enabled-component container. Like the visibility
        /// hook, it builds and assigns a new dictionary on every call rather than changing the one
        /// already there.
        /// </summary>
        protected override void ComposeEnabledComponentControlContainer()
        {
            // The collection initializer calls Dictionary.Add once per binding source, so seven
            // sources are registered. A binding source listed twice would throw ArgumentException
            // here, and a null binding source field would throw ArgumentNullException. Each
            // glazing source lists the same eight names, but the control prefixes differ: the
            // inside climate glazing maps to the EnvWinSysB controls and the outside climate
            // glazing maps to the EnvWinSysA controls. For example, looking up "GFraction" under
            // the outside source gives lblEnvWinSysAGFraction, uneEnvWinSysAGFraction and
            // lblEnvWinSysAGFractionUnit, while the inside source gives the matching SysB trio.
            // The blinds source replaces "U" and "GFraction" with its two description entries. The
            // opaque, Dutch-facade and frame sources each hold one entry.
            EnabledComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                // Opaque standard construction
                {
                    _bsOpaqueStandardConstruction, new List<ComponentControlSet>
                    {
                        // Thermal mass 
                        new ComponentControlSet
                        (
                            "ThermalMass", 
                            new List<Control>
                            {
                                uneMassCustom,
                                lblMassCustomUnit
                            }
                        )
                    }
                },

                //Transparent construction data
                {
                    _bsTransparentConstructionData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet
                        (
                            "IsDutchClimateFacade",
                            new List<Control>
                            {
                                chkDutchClimateFacade
                            }
                        )
                    }
                },

                //Transparent standard window glazing
                {
                    _bsTransparentStandardWindowGlazing, new List<ComponentControlSet>
                    {
                        // u
                        new ComponentControlSet
                        (
                            "U",
                            new List<Control>
                            {
                                lblUGlass,
                                uneUGlass,
                                lblUGlassUnit
                            }
                        ),
                        // gfraction
                        new ComponentControlSet
                        (
                            "GFraction",
                            new List<Control>
                            {
                                lblGFraction,
                                uneGFraction,
                                lblGFractionUnit
                            }
                        ),
                        // transmission
                        new ComponentControlSet
                        (
                            "TransmissionFraction",
                            new List<Control>
                            {
                                lblEnergy,
                                lblTransmission,
                                uneTransmission,
                                lblTransmissionUnit
                            }
                        ),
                        // absorption
                        new ComponentControlSet
                        (
                            "AbsorptionFraction",
                            new List<Control>
                            {
                                lblAbsorption,
                                uneAbsorption,
                                lblAbsorptionUnit
                            }
                        ),
                        // reflection
                        new ComponentControlSet
                        (
                            "ReflectionFraction",
                            new List<Control>
                            {
                                lblReflection,
                                uneReflection,
                                lblReflectionUnit
                            }
                        ), 
                        // luminous transmission
                        new ComponentControlSet
                        (
                            "LuminousTransmissionFraction",
                            new List<Control>
                            {
                                lblLight,
                                lblLuminousTransmission,
                                uneLuminousTransmission,
                                lblLuminousTransmissionUnit
                            }
                        ),
                        // luminous outside reflection
                        new ComponentControlSet
                        (
                            "LuminousOutsideReflectionFraction",
                            new List<Control>
                            {
                                lblLuminousOutsideReflection,
                                uneLuminousOutsideReflection,
                                lblLuminousOutsideReflectionUnit
                            }
                        ),
                        // luminous absorption
                        new ComponentControlSet
                        (
                            "LuminousAbsorptionFraction",
                            new List<Control>
                            {
                                lblLuminousAbsorption,
                                uneLuminousAbsorption,
                                lblLuminousAbsorptionUnit
                            }
                        )
                    }
                },

                //Transparent climate window glazing - INSIDE
                {
                    _bsTransparentClimateWindowGlazingInside, new List<ComponentControlSet>
                    {
                        // u
                        new ComponentControlSet
                        (
                            "U",
                            new List<Control>
                            {
                                lblEnvWinSysBUGlass,
                                uneEnvWinSysBUGlass,
                                lblEnvWinSysBUGlassUnit
                            }
                        ),
                        // gfraction
                        new ComponentControlSet
                        (
                            "GFraction",
                            new List<Control>
                            {
                                lblEnvWinSysBGFraction,
                                uneEnvWinSysBGFraction,
                                lblEnvWinSysBGFractionUnit
                            }
                        ),
                        // transmission
                        new ComponentControlSet
                        (
                            "TransmissionFraction",
                            new List<Control>
                            {
                                lblEnvWinSysBEnergy,
                                lblEnvWinSysBTransmission,
                                uneEnvWinSysBTransmission,
                                lblEnvWinSysBTransmissionUnit
                            }
                        ),
                        // absorption
                        new ComponentControlSet
                        (
                            "AbsorptionFraction",
                            new List<Control>
                            {
                                lblEnvWinSysBAbsorption,
                                uneEnvWinSysBAbsorption,
                                lblEnvWinSysBAbsorptionUnit
                            }
                        ),
                        // reflection
                        new ComponentControlSet
                        (
                            "ReflectionFraction",
                            new List<Control>
                            {
                                lblEnvWinSysBReflection,
                                uneEnvWinSysBReflection,
                                lblEnvWinSysBReflectionUnit
                            }
                        ),
                        // luminous transmission
                        new ComponentControlSet
                        (
                            "LuminousTransmissionFraction",
                            new List<Control>
                            {
                                lblEnvWinSysBLight,
                                lblEnvWinSysBLuminousTransmission,
                                uneEnvWinSysBLuminousTransmission,
                                lblEnvWinSysBLuminousTransmissionUnit
                            }
                        ),
                        // luminous outside reflection
                        new ComponentControlSet
                        (
                            "LuminousOutsideReflectionFraction",
                            new List<Control>
                            {
                                lblEnvWinSysBLuminousOutsideReflection,
                                uneEnvWinSysBLuminousOutsideReflection,
                                lblEnvWinSysBLuminousOutsideReflectionUnit
                            }
                        ),
                        // luminous absorption
                        new ComponentControlSet
                        (
                            "LuminousAbsorptionFraction",
                            new List<Control>
                            {
                                lblEnvWinSysBLuminousAbsorption,
                                uneEnvWinSysBLuminousAbsorption,
                                lblEnvWinSysBLuminousAbsorptionUnit
                            }
                        )
                    }
                },

                //Transparent climate window glazing - OUTSIDE
                {
                    _bsTransparentClimateWindowGlazingOutside, new List<ComponentControlSet>
                    {
                        // u
                        new ComponentControlSet
                        (
                            "U",
                            new List<Control>
                            {
                                lblEnvWinSysAUGlass,
                                uneEnvWinSysAUGlass,
                                lblEnvWinSysAUGlassUnit
                            }
                        ),
                        // gfraction
                        new ComponentControlSet
                        (
                            "GFraction",
                            new List<Control>
                            {
                                lblEnvWinSysAGFraction,
                                uneEnvWinSysAGFraction,
                                lblEnvWinSysAGFractionUnit
                            }
                        ),
                        // transmission
                        new ComponentControlSet
                        (
                            "TransmissionFraction",
                            new List<Control>
                            {
                                lblEnvWinSysAEnergy,
                                lblEnvWinSysATransmission,
                                uneEnvWinSysATransmission,
                                lblEnvWinSysATransmissionUnit
                            }
                        ),
                        // absorption
                        new ComponentControlSet
                        (
                            "AbsorptionFraction",
                            new List<Control>
                            {
                                lblEnvWinSysAAbsorption,
                                uneEnvWinSysAAbsorption,
                                lblEnvWinSysAAbsorptionUnit
                            }
                        ),
                        // reflection
                        new ComponentControlSet
                        (
                            "ReflectionFraction",
                            new List<Control>
                            {
                                lblEnvWinSysAReflection,
                                uneEnvWinSysAReflection,
                                lblEnvWinSysAReflectionUnit
                            }
                        ),
                        // luminous transmission
                        new ComponentControlSet
                        (
                            "LuminousTransmissionFraction",
                            new List<Control>
                            {
                                lblEnvWinSysALight,
                                lblEnvWinSysALuminousTransmission,
                                uneEnvWinSysALuminousTransmission,
                                lblEnvWinSysALuminousTransmissionUnit
                            }
                        ),
                        // luminous outside reflection
                        new ComponentControlSet
                        (
                            "LuminousOutsideReflectionFraction",
                            new List<Control>
                            {
                                lblEnvWinSysALuminousOutsideReflection,
                                uneEnvWinSysALuminousOutsideReflection,
                                lblEnvWinSysALuminousOutsideReflectionUnit
                            }
                        ),
                        // luminous absorption
                        new ComponentControlSet
                        (
                            "LuminousAbsorptionFraction",
                            new List<Control>
                            {
                                lblEnvWinSysALuminousAbsorption,
                                uneEnvWinSysALuminousAbsorption,
                                lblEnvWinSysALuminousAbsorptionUnit
                            }
                        )
                    }
                },
                //Transparent dynamic window blind
                {
                    _bsTransparentBlinds, new List<ComponentControlSet>
                    {
                        // description
                        new ComponentControlSet
                        (
                            "Description",
                            new List<Control>
                            {
                                lblBlindsDescription,
                                txtBlindsDescription
                            }
                        ),
                        // description depending on blinds type
                        new ComponentControlSet
                        (
                            "DescriptionDependingOnBlindsType",
                            new List<Control>
                            {
                                lblBlindsDescriptionDependingOnBlindsType,
                                txtBlindsDescriptionDependingOnBlindsType
                            }
                        ),
                        // transmission
                        new ComponentControlSet
                        (
                            "TransmissionFraction",
                            new List<Control>
                            {
                                lblBlindsEnergy,
                                lblBlindsTransmission,
                                uneBlindsTransmission,
                                lblBlindsTransmissionUnit
                            }
                        ),
                        // absorption
                        new ComponentControlSet
                        (
                            "AbsorptionFraction",
                            new List<Control>
                            {
                                lblBlindsAbsorption,
                                uneBlindsAbsorption,
                                lblBlindsAbsorptionUnit
                            }
                        ),
                        // reflection
                        new ComponentControlSet
                        (
                            "ReflectionFraction",
                            new List<Control>
                            {
                                lblBlindsReflection,
                                uneBlindsReflection,
                                lblBlindsReflectionUnit
                            }
                        ),
                        // luminous transmission
                        new ComponentControlSet
                        (
                            "LuminousTransmissionFraction",
                            new List<Control>
                            {
                                lblBlindsLight,
                                lblBlindsLuminousTransmission,
                                uneBlindsLuminousTransmission,
                                lblBlindsLuminousTransmissionUnit
                            }
                        ),
                        // luminous outside reflection
                        new ComponentControlSet
                        (
                            "LuminousOutsideReflectionFraction",
                            new List<Control>
                            {
                                lblBlindsLuminousOutsideReflection,
                                uneBlindsLuminousOutsideReflection,
                                lblBlindsLuminousOutsideReflectionUnit
                            }
                        ),
                        // luminous absorption
                        new ComponentControlSet
                        (
                            "LuminousAbsorptionFraction",
                            new List<Control>
                            {
                                lblBlindsLuminousAbsorption,
                                uneBlindsLuminousAbsorption,
                                lblBlindsLuminousAbsorptionUnit
                            }
                        )
                    }
                },

                //Frame model
                {
                    _bsFrame, new List<ComponentControlSet>
                    {
                        new ComponentControlSet
                        (
                            "U",
                            new List<Control> {lblUCasing, uneUCasingCustom, lblUCasingCustomUnit}
                        )
                    }
                }
            };
        }
    }
}
