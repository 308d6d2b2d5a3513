/*
 * Displays one calculation cell that starts disabled in the never-started state and listens for
 * clicks on itself. Its tooltip text comes from the current change state: one message for not
 * started, busy, success or error, and none while the cell is disabled.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel
{
    public partial class CalculationControlUserControl : CalculationControlBase
    {
        public CalculationControlUserControl()
        {
            InitializeComponent();

            // Passes the control itself so clicks on the cell reach the base class subscription.
            SubscribeToClick(this);

            ShowNeverStartedState();

            SetIsEnabled(false);
        }

        /// <summary>
        /// This cell shows no text, so any attempt to set one throws NotSupportedException.
        /// </summary>
        protected override void SetCalculationTextImpl(string type)
        {
            throw new NotSupportedException();
        }

        protected override void SetToolTip(string progress)
        {
            string message = string.Empty;

            // A disabled cell keeps an empty tooltip whatever its state.
            if (IsEnabled)
            {
                switch (ChangeState)
                {
                    case CalculationChangeState.NeverStarted:
                    case CalculationChangeState.ChangedAndNeverStarted:
                    case CalculationChangeState.PluginRegistered:
                    case CalculationChangeState.Initialized:
                        message = Resources.CalculationControlUserControl_SetToolTip_CalculationNotYetStarted;
                        break;

                    case CalculationChangeState.Busy:
                    case CalculationChangeState.Started:
                    case CalculationChangeState.StartByMaster:
                    case CalculationChangeState.InProcess:
                        // The busy states put the progress text into the busy format when a
                        // progress text is given; otherwise they show the plain busy message.
                        message = String.IsNullOrEmpty(progress)
                                ? Resources.CalculationControlUserControl_SetToolTip_CalculationBusy
                                : String.Format(
                                    Resources.CalculationControlUserControl_SetToolTip_CalculationBusyFormat, progress);
                        break;

                    case CalculationChangeState.Success:
                    case CalculationChangeState.Complete:
                        message = Resources.CalculationControlUserControl_SetToolTip_CalculationSuccess;
                        break;

                    case CalculationChangeState.Error:
                    case CalculationChangeState.Canceled:
                        message = Resources.CalculationControlUserControl_SetToolTip_CalculationError;
                        break;

                    // Any state not listed throws, so a new CalculationChangeState value needs its
                    // own case here.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            SetToolTip(this, message);
        }
    }
}
