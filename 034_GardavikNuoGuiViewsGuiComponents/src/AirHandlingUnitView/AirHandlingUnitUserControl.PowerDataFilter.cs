/*
 * Converts a power value between the control's display text, scaled in watts, and the editor
 * value, in kilowatts, keeping both sides within the fan power limits in Fans. Values outside
 * these limits are replaced by the nearest limit in whichever direction the conversion runs.
 */
using System;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.DomainModel.ProjectModel.Equipment;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingUnitView;
using Gardavik.NuoGui.DomainModel.ProjectModel.Interfaces;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using System.Text;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.DatParser.DAT;
using Gardavik.NuoGui.DomainModel.ProjectModel.DatParser.DAT.Outputs;
using Gardavik.NuoGui.DomainModel.ProjectModel.DatParser.DAT.Outputs.AirHandlingUnit;
using Infragistics.Win;
using Gardavik.NuoGui.DomainModel.ProjectModel.DatParser.DAT.Outputs.AirHandlingUnit.Inputs;
using Gardavik.NuoGui.Presenters.Commands;
using Gardavik.NuoGui.DomainModel.ProjectModel.ComponentStore;
using CharlesEngine;
using Gardavik.NuoGui.DomainModel.SessionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.Equipment.SystemLibrary;

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingUnitView
{
    public partial class AirHandlingUnitUserControl : ViewComponentBase, IAirHandlingUnitView
    {
        /// <summary>
        /// Implements IEditorDataFilter so an Infragistics editor can scale and clamp power values.
        /// </summary>
        private class PowerDataFilter : IEditorDataFilter
        {
            #region Implementation of IEditorDataFilter

            object IEditorDataFilter.Convert(EditorDataFilterConvertArgs args)
            {
                // Only the two display directions are handled; for any other direction
                // args.Handled stays unset and the value passes through unchanged.
                switch (args.Direction)
                {
                    case ConversionDirection.DisplayToEditor:
                        args.Handled = true;

                        // Blank or whitespace text becomes 0 before scaling and then goes through
                        // the limit checks; for example "2500" becomes 2.5.
                        double powerInKiloWatts = (string.IsNullOrWhiteSpace(System.Convert.ToString(args.Value)) ? 0D : System.Convert.ToDouble(args.Value))*1e-3;

                        //Check for out of limit values
                        if (powerInKiloWatts < Fans.MinimumPower)
                        {
                            // Below-minimum input is returned as the minimum, in kilowatts.
                            return Fans.MinimumPower;
                        }
                        if (powerInKiloWatts > Fans.MaximumPower)
                        {
                            return Fans.MaximumPower;
                        }

                        return powerInKiloWatts;
                    case ConversionDirection.EditorToDisplay:
                        args.Handled = true;

                        // The editor value is compared against the same kilowatt limits as above,
                        // and only then multiplied by 1e3.
                        double powerInWatts = System.Convert.ToDouble(args.Value);

                        //Check for out of limit values
                        if (powerInWatts < Fans.MinimumPower)
                        {
                            // Each limit is scaled to watts, so the text shown always stays within
                            // the limits.
                            return Fans.MinimumPower*1e3;
                        }
                        if (powerInWatts > Fans.MaximumPower)
                        {
                            return Fans.MaximumPower*1e3;
                        }

                        return powerInWatts*1e3;
                }

                // Reached only for directions other than the two display directions.
                return args.Value;
            }

            #endregion
        }
    }
}
