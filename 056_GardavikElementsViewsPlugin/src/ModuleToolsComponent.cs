/*
 * Adds and removes menu and toolbar tools in an UltraToolbarsManager on behalf of plugin modules.
 * ModuleToolsComponent builds a presenter from the licensed and active modules and forwards each
 * tool list it receives to ModuleToolsViewSupport. The support class finds or creates a main menu
 * bar and one ordinary toolbar, registers each tool by key in the manager, and then places it by
 * key into the menu bar, the toolbar or an owning popup menu. Click handlers are stored by key so
 * a later removal can detach them before the tool is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Win.UltraWinToolbars;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class ModuleToolsComponent : ComponentBase, IModuleToolsView
    {
        #region Fields

        private readonly UltraToolbarsManager _toolBarsManager;
        private ModuleToolsViewSupport _viewSupport;

        #endregion

        public ModuleToolsComponent(UltraToolbarsManager toolBarsManager)
        {
            // Kept for Initialize, which builds the view support from it; the constructor itself
            // does not touch the toolbars.
            _toolBarsManager = toolBarsManager;

            InitializeComponent();

            if (!OperationInfoBase.IsInDesignMode)
            {
                var moduleInfos = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                Presenter = new ModuleToolsPresenter(this, moduleInfos.LicensedAndActiveModules);
            }
        }

        #region Overrides

        public override void Initialize()
        {
            // Created before base.Initialize so the support exists if AddTools or RemoveTools run
            // during base initialization; calls before Initialize would find it null.
            _viewSupport = new ModuleToolsViewSupport(_toolBarsManager);
            base.Initialize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region IModuleToolsView Implementation

        public void AddTools(ICollection<ToolDefinition> toolDefinitions)
        {
            // A null collection throws; an empty one does nothing.
            if (toolDefinitions == null)
            {
                throw new ArgumentNullException("toolDefinitions");
            }

            foreach (var toolDefinition in toolDefinitions)
            {
                // The created tool, or null for a key that already exists, is discarded here.
                _viewSupport.AddTool(toolDefinition);
            }
        }

        public void RemoveTools(ICollection<ToolDefinition> toolDefinitions)
        {
            if (toolDefinitions == null)
            {
                throw new ArgumentNullException("toolDefinitions");
            }

            foreach (var toolDefinition in toolDefinitions)
            {
                _viewSupport.RemoveTool(toolDefinition);
            }
        }

        #endregion
    }

    internal class ModuleToolsViewSupport
    {
        #region Fields

        private readonly UltraToolbarsManager _toolbarsManager;
        private readonly UltraToolbar _menuToolbar;
        private readonly UltraToolbar _mainToolbar;

        /// <summary>
        /// Holds the wrapper delegate attached to each button's ToolClick, keyed by tool key, so
        /// RemoveButtonTool can detach the same instance.
        /// </summary>
        private readonly Dictionary<string, ToolClickEventHandler> _toolClickEventHandlers = new Dictionary<string, ToolClickEventHandler>();

        // If a specified value exceed the amount of items in the menu the tool will be added last
        private readonly Dictionary<string, int> _menuInsertLocations = new Dictionary<string, int>
        {
            { "File", 6 }
        };

        #endregion

        #region Construction and Initialization

        internal ModuleToolsViewSupport(UltraToolbarsManager toolbarsManager)
        {
            if (toolbarsManager == null)
            {
                throw new ArgumentNullException("toolbarsManager");
            }

            _toolbarsManager = toolbarsManager;

            var toolbarCollection = _toolbarsManager.Toolbars;

            // A main menu bar is created under a new GUID key only when none exists, so the
            // manager always has one afterwards.
            _menuToolbar = toolbarCollection.FirstOrDefault(tb => tb.IsMainMenuBar);
            if (_menuToolbar == null)
            {
                _menuToolbar = toolbarCollection.AddToolbar(Guid.NewGuid().ToString());
                _menuToolbar.IsMainMenuBar = true;
            }

            // Runs after the menu bar is marked, so a newly created menu bar is never picked as
            // the main toolbar; the first ordinary toolbar is reused when present.
            _mainToolbar = toolbarCollection.FirstOrDefault(tb => !tb.IsMainMenuBar);
            if (_mainToolbar == null)
            {
                _mainToolbar = toolbarCollection.AddToolbar(Guid.NewGuid().ToString());
            }
        }

        #endregion

        #region Methods

        internal ToolBase AddTool(ToolDefinition toolDefinition)
        {
            ToolBase result;
            // Only Button and PopupMenu are handled; any other ToolType throws
            // NotSupportedException.
            switch (toolDefinition.ToolType)
            {
                case ToolType.Button:
                    result = AddButtonTool(toolDefinition);
                    break;

                case ToolType.PopupMenu:
                    result = AddPopupMenuTool(toolDefinition);
                    break;

                default:
                    throw new NotSupportedException();
            }

            return result;
        }

        private ButtonTool AddButtonTool(ToolDefinition toolDefinition)
        {
            ButtonTool buttonTool = null;
            // A key already in the manager is skipped and null is returned, so adding the same
            // definition twice neither duplicates the tool nor attaches a second handler.
            if (!_toolbarsManager.Tools.Exists(toolDefinition.Key))
            {
                buttonTool = new ButtonTool(toolDefinition.Key);

                // The tool is registered in the manager before PlaceTool, because placement adds
                // instances by key and needs that key to exist.
                _toolbarsManager.Tools.Add(buttonTool);

                SetBaseProperties(buttonTool, toolDefinition);

                PlaceTool(toolDefinition);
                if (toolDefinition.ToolClickEventHandler != null)
                {
                    // The wrapper reads toolDefinition.ToolClickEventHandler on each click, so it
                    // calls whatever delegate the definition holds at that moment.
                    ToolClickEventHandler handler = (sender, args) => toolDefinition.ToolClickEventHandler(sender, args);

                    buttonTool.ToolClick += handler;
                    _toolClickEventHandlers.Add(toolDefinition.Key, handler);
                }
            }

            return buttonTool;
        }

        private PopupMenuTool AddPopupMenuTool(ToolDefinition toolDefinition)
        {
            PopupMenuTool popupMenuTool = null;
            // Like AddButtonTool, an existing key is skipped and null is returned; popup menus get
            // no click handler.
            if (!_toolbarsManager.Tools.Exists(toolDefinition.Key))
            {
                popupMenuTool = new PopupMenuTool(toolDefinition.Key);

                _toolbarsManager.Tools.Add(popupMenuTool);

                SetBaseProperties(popupMenuTool, toolDefinition);

                PlaceTool(toolDefinition);
            }

            return popupMenuTool;
        }

        private static void SetBaseProperties(ToolBase tool, ToolDefinition toolDefinition)
        {
            tool.SharedProps.Caption = toolDefinition.Caption;
            tool.SharedProps.DisplayStyle = ToolDisplayStyle.Default;
            // Only the small appearance receives the image.
            tool.SharedProps.AppearancesSmall.Appearance.Image = toolDefinition.Image;
            tool.SharedProps.Enabled = toolDefinition.IsEnabled;
            tool.SharedProps.Visible = toolDefinition.IsVisible;
        }

        private void PlaceTool(ToolDefinition toolDefinition)
        {
            // Placement flags are tested one by one, so a definition carrying several flags is
            // placed in each matching location.
            if ((toolDefinition.Placements & ToolPlacements.MenuBar) == ToolPlacements.MenuBar)
            {
                _menuToolbar.Tools.AddTool(toolDefinition.Key);
            }

            if ((toolDefinition.Placements & ToolPlacements.ToolBar) == ToolPlacements.ToolBar)
            {
                _mainToolbar.Tools.AddTool(toolDefinition.Key);
            }

            if ((toolDefinition.Placements & ToolPlacements.PopupMenu) == ToolPlacements.PopupMenu)
            {
                // The popup placement is skipped silently when the owner key is not registered or
                // does not name a PopupMenuTool.
                if (_toolbarsManager.Tools.Exists(toolDefinition.OwnerKey))
                {
                    var popupMenuTool = _toolbarsManager.Tools[toolDefinition.OwnerKey] as PopupMenuTool;
                    if (popupMenuTool != null)
                    {
                        // The default position is the end of the owner's list; a configured
                        // location is used only when it is smaller than the current count. For
                        // example, with the File menu holding ten tools the new tool goes to index
                        // 6; with four tools it goes to index 4, the end.
                        var insertIndex = popupMenuTool.Tools.Count;
                        int malfunctionIndex;
                        if (_menuInsertLocations.TryGetValue(popupMenuTool.Key, out malfunctionIndex) && malfunctionIndex < insertIndex)
                        {
                            insertIndex = malfunctionIndex;
                        }
                        popupMenuTool.Tools.InsertTool(insertIndex, toolDefinition.Key);
                    }
                }
            }
        }

        internal void RemoveTool(ToolDefinition toolDefinition)
        {
            // An unregistered key makes removal a no-op.
            var tool = _toolbarsManager.Tools.Exists(toolDefinition.Key) ? _toolbarsManager.Tools[toolDefinition.Key] : null;
            if (tool != null)
            {
                // The cast follows the definition's ToolType, so a registered tool of a different
                // kind throws InvalidCastException.
                switch (toolDefinition.ToolType)
                {
                    case ToolType.Button:
                        RemoveButtonTool(toolDefinition, (ButtonTool)tool);
                        break;

                    case ToolType.PopupMenu:
                        RemovePopupMenuTool((PopupMenuTool)tool);
                        break;

                    default:
                        throw new NotSupportedException();
                }
            }
        }

        private void RemoveButtonTool(ToolDefinition toolDefinition, ButtonTool tool)
        {
            // The stored wrapper is detached and its entry dropped before disposal, so a later add
            // with the same key can register a new handler.
            if (_toolClickEventHandlers.ContainsKey(toolDefinition.Key))
            {
                var handler = _toolClickEventHandlers[toolDefinition.Key];
                if (handler != null)
                    tool.ToolClick -= handler;

                _toolClickEventHandlers.Remove(toolDefinition.Key);
            }

            _toolbarsManager.Tools.Remove(tool);
            tool.Dispose();
        }

        private void RemovePopupMenuTool(PopupMenuTool tool)
        {
            // The popup is unregistered from the manager and disposed.
            _toolbarsManager.Tools.Remove(tool);
            tool.Dispose();
        }

        #endregion
    }
}
