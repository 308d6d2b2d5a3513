/*
 * A plugin module that registers what it offers with the host. The constructor fills the
 * base-class lists: menu tools, six aspect definitions, one extra report and one result
 * definition. It also creates the calculation and the default report, which the host reaches only
 * through the overriding properties. The module also holds the latest CalculationOneResults, which
 * the default report view reads when it is populated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    /// <summary>
    /// Mock plugin for testing purposes.
    /// </summary>
    [Guid("DE07EDDD-EB82-4F05-B630-FA3EFB72CD64")]
    [DisplayName("Plugin mock 1, module one")]
    public class ModuleOne : ModuleBase
    {
        /// <summary>
        /// Neither field is added to a base-class list; the host reaches these objects through
        /// CalculationDefinition and DefaultReportDefinition.
        /// </summary>
        private readonly CalculationDefinitionBase _calculationDefinition;
        private readonly DefaultReportDefinition _defaultReportDefinition;

        /// <summary>
        /// Tool definitions are built first, then aspects, calculation, reports and results; the
        /// definitions passed this receive the module while its constructor is still running.
        /// </summary>
        public ModuleOne()
        {
            // Tool definitions
            InitToolDefinitions();

            // Aspect definitions
            AspectDefinitions.Add(new ProjectDataADefinition());
            AspectDefinitions.Add(new ResourceADefinition());
            AspectDefinitions.Add(new RoomAspectADefinition());
            AspectDefinitions.Add(new BuildingPartAspectADefinition());
            AspectDefinitions.Add(new BuildingPartAspectBDefinition());
            AspectDefinitions.Add(new ConstructionAspectADefinition());

            // Calculation definition
            _calculationDefinition = new CalculationOneDefinition(this);

            // Report definitions
            _defaultReportDefinition = new DefaultReportDefinition(this);
            // Only ReportDefinitionA goes into ReportDefinitions; the default report is exposed
            // separately.
            ReportDefinitions.Add(new ReportDefinitionA());

            // Result definitions
            ResultDefinitions.Add(new RoomResultADefinition());
        }

        /// <summary>
        /// Builds a popup menu on the menu bar holding two buttons; each child names its parent
        /// through OwnerKey.
        /// </summary>
        private void InitToolDefinitions()
        {
            // Add a panel.
            var toolDefinitionOwner = new ToolDefinition
            {
                Caption = "Module one",
                Image = null,
                IsEnabled = true,
                IsVisible = true,
                OwnerKey = null,
                Placements = ToolPlacements.MenuBar,
                ToolType = ToolType.PopupMenu,
                ToolClickEventHandler = null
            };
            // The owner is built before its children because they copy toolDefinitionOwner.Key
            // into their OwnerKey.
            ToolDefinitions.Add(toolDefinitionOwner);

            // Add a tool to the panel.
            var toolDefinition = new ToolDefinition
            {
                Caption = "About module one",
                Image = Bitmap.FromHicon(SystemIcons.Information.Handle),
                IsEnabled = true,
                IsVisible = true,
                OwnerKey = toolDefinitionOwner.Key,
                Placements = ToolPlacements.PopupMenu,
                ToolType = ToolType.Button,
                ToolClickEventHandler = OnToolClickEventHandler
            };
            // The about button opens the text-entry dialog handled by OnToolClickEventHandler.
            ToolDefinitions.Add(toolDefinition);

            // Add a help tool to the panel.
            var toolDefinitionHelp = new ToolDefinition
            {
                Caption = Properties.Resources.ModuleOne_InitToolDefinitions_MessageHelpCaption,
                Image = Bitmap.FromHicon(SystemIcons.Question.Handle),
                IsEnabled = true,
                IsVisible = true,
                OwnerKey = toolDefinitionOwner.Key,
                Placements = ToolPlacements.PopupMenu | ToolPlacements.ToolBar,
                ToolType = ToolType.Button,
                ToolClickEventHandler = (sender, args) => MessageBox.Show(Properties.Resources.ModuleOne_InitToolDefinitions_MessageHelpText, Properties.Resources.ModuleOne_InitToolDefinitions_MessageHelpCaption)
            };
            // The help button appears both in the popup and on the toolbar because its placements
            // are combined flags; its handler only shows a message box with resource text.
            ToolDefinitions.Add(toolDefinitionHelp);
        }

        /// <summary>
        /// The dialog is shown through the base-class request, and the typed text is reported only
        /// when that request returns true and the result is Ok; the using block disposes the dialog
        /// whatever the outcome.
        /// </summary>
        private void OnToolClickEventHandler(object sender, EventArgs args)
        {
            using (var dialog = new UserControlA())
            {
                var dialogEventArgs = new ModuleDialogEventArgs(dialog);

                // Show dialog.
                if (OnShowDialogRequested(dialogEventArgs) && (dialogEventArgs.Result == ModuleDialogResult.Ok))
                {
                    MessageBox.Show(string.Format("Typed text: {0}.", dialog.EditedText), Properties.Resources.ModuleOne_OnToolClickEventHandler_DialogResultCaption);
                }
            }
        }

        /// <summary>
        /// The module shares no definitions with other modules and, below, needs none from them.
        /// </summary>
        public override IEnumerable<DefinitionBase> GetExposedDefinitions() => Enumerable.Empty<DefinitionBase>();

        public override IEnumerable<Type> RequiredExternalDefinitionTypes => Enumerable.Empty<Type>();

        public override CalculationDefinitionBase CalculationDefinition => _calculationDefinition;

        public override ReportDefinitionBase DefaultReportDefinition => _defaultReportDefinition;

        /// <summary>
        /// Read by DefaultReportControl.Populate; while it is null, the default report shows empty
        /// fields.
        /// </summary>
        internal CalculationOneResults CalculationResults { get; set; }
    }
}
