#region Using Directives

using System;
using System.ComponentModel;
using Infragistics.Win;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;

#endregion

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{
    /// <summary>
    /// <see cref="IAirHandlingView" />.
    /// </summary>
    public partial class AirHandlingUserControl : BindingUserControl, IAirHandlingView
    {
        #region Private Classes

        /// <summary>
        ///     <see cref="IEditorDataFilter" />.
        /// </summary>
        private class PowerDataFilter : IEditorDataFilter
        {
            #region IEditorDataFilter Members

            /// <inheritdoc />
            object IEditorDataFilter.Convert(EditorDataFilterConvertArgs args)
            {
                // Editor values are held in kW while the display shows W. Both directions clamp to
                // the Fans power limits, so neither side shows or stores a value outside them.
                switch (args.Direction)
                {
                    // Editor value towards display.
                    case ConversionDirection.EditorToDisplay:
                    {
                        // Make sure the conversion method is called by Infragistics (does not happen automatically).
                        args.Handled = true;

                        // The limits are checked in kW before scaling, so they apply to the stored
                        // value. For example, 2.5 kW is shown as 2500 W.
                        var doubleValue = Convert.ToDouble(args.Value);

                        // Coerce to minimum/maximum domain value.
                        if (doubleValue < (double)Fans.MinimumPower)
                        {
                            return (double)Fans.MinimumPower * 1000D;
                        }

                        if (doubleValue > (double)Fans.MaximumPower)
                        {
                            return (double)Fans.MaximumPower * 1000D;
                        }

                        // Conversion (kW -> W).
                        return doubleValue * 1000D;
                    }
                    // Display text towards editor value.
                    case ConversionDirection.DisplayToEditor:
                    {
                        // Make sure the conversion method is called by Infragistics (does not happen automatically).
                        args.Handled = true;

                        // Conversion (W -> kW).
                        var data = (string.IsNullOrWhiteSpace(Convert.ToString(args.Value)) ? 0D : Convert.ToDouble(args.Value)) * 0.001;

                        // Coerce to minimum/maximum domain value.
                        if (data < (double)Fans.MinimumPower)
                        {
                            // Clamping happens after the W to kW step, so a typed 500 W becomes
                            // 0.5 before it is checked.
                            return Fans.MinimumPower;
                        }

                        if (data > (double)Fans.MaximumPower)
                        {
                            return Fans.MaximumPower;
                        }

                        return data;
                    }

                    // Any other direction passes the value through unchanged.
                    default:
                        return args.Value;
                }
            }

            #endregion
        }

        #endregion
    }
}
