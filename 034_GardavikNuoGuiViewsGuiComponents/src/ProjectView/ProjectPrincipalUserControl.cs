/*
 * Declares the principal editor control's base class and view interface, plus one static logger
 * that its other event handlers use to report failed principal imports and exports and unreadable
 * logo files to the user.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.ExternalSystems.Crm;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ProjectView;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.GuiComponents.ProjectView
{
    public partial class ProjectPrincipalUserControl : UserControlBase, IProjectPrincipalView
    {
        #region Static Methods and Fields

        /// <summary>
        /// Static, so every instance of the control shares this one logger.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProjectDetailsUserControl));

        #endregion
    }
}
