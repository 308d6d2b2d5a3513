/*
 * Static helpers that build the library structure tree, bind enums and data members to WinForms
 * and Infragistics controls, configure grid columns, push template choices into grid cells that
 * hold aspects, and suspend or resume layout across nested controls. Column setup shares static
 * state: SetColumn and AddUnboundColumn record each column key and hand out increasing header
 * positions. Callers therefore call ResetColumnSettings before configuring a band and HideColumns
 * after it. Because the fields are static, the state is shared by every grid configured through
 * this class. AddBindings picks the bound property and the update mode from the control's simple
 * type name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Aspects = Gardavik.NuoGui.DomainModel.Aspects;
using DomainObject = Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ResourceEnumConverter = Gardavik.NuoGui.DomainModel.Library.Localization.ResourceEnumConverter;

namespace Gardavik.NuoGui.Views.Library
{
    public static partial class ControlsHelper
    {
        /// <summary>
        /// Keys of the columns configured through SetColumn since the last ResetColumnSettings;
        /// HideColumns hides every column whose key is not listed here.
        /// </summary>
        private static readonly List<string> VisibleColumns = new List<string>();
        /// <summary>
        /// Header position for the next SetColumn call; it starts at 0 after a reset and grows by
        /// one per configured column.
        /// </summary>
        private static int _currentPosition;

        /// <summary>
        /// The first argument of each Nodes.Add is the node key and is used exactly as written; the
        /// second is the localized caption from resources.
        /// </summary>
        public static void FillStructureTree(Infragistics.Win.UltraWinTree.UltraTree tree)
        {
            // The Profiles root node exists so that it can be found by key, but it is hidden from
            // the user.
            tree.Nodes.Add("Profiles", ControlsHelperResources.Profiles).Visible = false;

            Infragistics.Win.UltraWinTree.UltraTreeNode tools = tree.Nodes.Add("Tools", ControlsHelperResources.Tools);
            tools.Nodes.Add("Materials", ControlsHelperResources.Materials);

            Infragistics.Win.UltraWinTree.UltraTreeNode constructions = tools.Nodes.Add("Constructions", ControlsHelperResources.Constructions);
                constructions.Nodes.Add("Constructions_Floor", ControlsHelperResources.Floors);
                constructions.Nodes.Add("Constructions_FlatRoof", ControlsHelperResources.FlatRoofs);
                constructions.Nodes.Add("Constructions_SlopingRoof", ControlsHelperResources.SlopingRoofs);
                constructions.Nodes.Add("Constructions_Wall", ControlsHelperResources.Walls);
                constructions.Nodes.Add("Constructions_Panel", ControlsHelperResources.Panels);
                constructions.Nodes.Add("Constructions_Window", ControlsHelperResources.Windows);
                constructions.Nodes.Add("Constructions_Door", ControlsHelperResources.Doors);

            tools.Nodes.Add("IhgPersons", ControlsHelperResources.IHGPersons);
            tools.Nodes.Add("IhgEquipment", ControlsHelperResources.IHGEquipment);
            tools.Nodes.Add("IhgLighting", ControlsHelperResources.IHGLighting);

            tools.Nodes.Add("ScheduleDataOperationMode", ControlsHelperResources.TimeSchedulesInstallation);
            tools.Nodes.Add("ScheduleDataFraction", ControlsHelperResources.TimeSchedulesOrganisation);
            tools.Nodes.Add("ScheduleDataBool", ControlsHelperResources.TimeSchedulesHours);

            tools.Nodes.Add("PhotoVoltaicSystems", ControlsHelperResources.PhotoVoltaicSystems);
            tools.Nodes.Add("SolarCollectors", ControlsHelperResources.SolarCollectors);
            tools.Nodes.Add("GenerationSystems", ControlsHelperResources.GenerationSystems);
            tools.Nodes.Add("DistibutionSystems", ControlsHelperResources.DistributionSystems);
            tools.Nodes.Add("DistibutionDhwSystems", ControlsHelperResources.DistributionDhwSystems);
            tools.Nodes.Add("AirHandlingUnits", ControlsHelperResources.AirHandlingUnits);

            // Expanded is set after the children are added, so the Tools branch opens with all of
            // them listed.
            tools.Expanded = true;

            Infragistics.Win.UltraWinTree.UltraTreeNode roomTemplates = tree.Nodes.Add("RoomTemplates", ControlsHelperResources.RoomTemplates);
            roomTemplates.Nodes.Add("RoomRequirements", ControlsHelperResources.RoomRequirements);
            roomTemplates.Nodes.Add("Organisation", ControlsHelperResources.Organisation);
            roomTemplates.Nodes.Add("Architectural", ControlsHelperResources.Architectural);
            roomTemplates.Nodes.Add("Ventilation", ControlsHelperResources.Ventilation);
            roomTemplates.Nodes.Add("Emission", ControlsHelperResources.Emission);
            roomTemplates.Nodes.Add("EmissionDhw", ControlsHelperResources.EmissionDhw);

            roomTemplates.Expanded = true;

            Infragistics.Win.UltraWinTree.UltraTreeNode buildingTemplates = tree.Nodes.Add("BuildingTemplates", ControlsHelperResources.BuildingTemplates);
            buildingTemplates.Nodes.Add("BuildingRequirements", ControlsHelperResources.BuildingRequirements);
            buildingTemplates.Nodes.Add("BuildingControl", ControlsHelperResources.BuildingControl);

            buildingTemplates.Expanded = true;
        }

        
        /// <summary>
        /// Binds the enum values to the combo box.
        /// </summary>
        /// <param name="comboBox">The combo box.</param>
        /// <param name="type">The type</param>
        public static void BindEnum(ComboBox comboBox, Type type)
        {
            // The control receives the raw enum values, so each entry shows its ToString text
            // rather than a localized name.
            comboBox.DataSource = Enum.GetValues(type);
        }

        /// <summary>
        /// Binds a localized representation of the enum values to the combo box.
        /// </summary>
        /// <param name="comboBox">The combo box.</param>
        /// <param name="type">The type</param>
        public static void BindLocalizedEnum(this UltraComboEditor comboBox, Type type)
        {
            BindLocalizedEnumToControl(comboBox, type);
        }

        public static void BindLocalizedEnum(UltraOptionSet optionSet, Type type)
        {
            BindLocalizedEnumToControl(optionSet, type);
        }

        /// <summary>
        /// The items have a Key and a Value: the combo displays Value and reports Key as its
        /// selected value.
        /// </summary>
        public static void BindLocalizedEnum<TEnum>(this UltraComboEditor comboBox) where TEnum : struct, IComparable, IFormattable, IConvertible
        {
            //binds to a dictionary
            comboBox.DataSource = ResourceEnumConverter.GetDisplayValues<TEnum>();
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
        }

        /// <summary>
        /// Shared by the non-generic overloads, so the combo editor and the option set bind the
        /// same way: they display Value and report Key.
        /// </summary>
        private static void BindLocalizedEnumToControl(ListControl control, Type type)
        {
            control.DataSource = ResourceEnumConverter.GetValues(type);
            control.DisplayMember = "Value";
            control.ValueMember = "Key";
        }

        /// <summary>
        /// The Validating handler is attached on every call, even when the control already has
        /// bindings and the overload below adds none. Pass the same handler to ClearBindings to
        /// detach it.
        /// </summary>
        public static void AddBindings(Control control, object dataSource, string dataMember, bool dataIsList, System.ComponentModel.CancelEventHandler validateEvent)
        {
            control.Validating += validateEvent;
            AddBindings(control, dataSource, dataMember, dataIsList);
        }

        public static void AddBindings(this Control control, object dataSource, string dataMember, bool dataIsList = false)
        {
            // A control is bound only once: if it already has any binding, the call does nothing,
            // so call ClearBindings before rebinding.
            if (control.DataBindings.Count == 0)
            {
                // The match uses the simple type name. For example,
                // "Infragistics.Win.UltraWinEditors.UltraComboEditor" becomes "UltraComboEditor"
                // after the last dot. A subclass with its own name falls to the default case
                // unless it is listed, as SelectOnTabNumericEditor is.
                string controlName = control.GetType().ToString();
                string controlType = controlName.Substring(controlName.LastIndexOf('.') + 1);
                // OnValidation stays in effect only for ComboBox, CheckBox and Label; every other
                // case below switches the mode.
                DataSourceUpdateMode mode = DataSourceUpdateMode.OnValidation;

                string property;
                switch (controlType)
                {
                    case "UltraNumericEditor":
                    case "UltraOptionSet":
                    case "UltraDateTimeEditor":
                    case "UltraComboEditor":
                    case "UltraColorPicker":
                    case "SelectOnTabNumericEditor":
                        property = "Value";
                        mode = DataSourceUpdateMode.OnPropertyChanged;
                        break;
                    case "UltraCheckEditor":
                        property = "Checked";
                        mode = DataSourceUpdateMode.OnPropertyChanged;
                        break;
                    case "UltraTextEditor":
                    case "UltraLabel":
                    case "Label":
                        property = "Text";
                        // A plain Label writes back only on validation, while UltraTextEditor and
                        // UltraLabel push each change at once.
                        if (controlType != "Label")
                        {
                            mode = DataSourceUpdateMode.OnPropertyChanged;
                        }
                        break;
                    case "InputlevelUserControl":
                        property = "IsExtended";
                        mode = DataSourceUpdateMode.OnPropertyChanged;
                        break;
                    case "CardinalDirectionUserControl":
                        property = "IsRotated45Degrees";
                        // With Never, changes in the control are not written to the data source;
                        // values flow only from source to control.
                        mode = DataSourceUpdateMode.Never;
                        break;
                    case "ComboBox":
                        property = "SelectedItem";
                        break;
                    case "CheckBox":
                        property = "Checked";
                        break;
                    case "UltraPictureBox":
                        property = "Image";
                        mode = DataSourceUpdateMode.OnPropertyChanged;
                        break;
                    case "UrlEditorUserControl":
                        property = "Url";
                        mode = DataSourceUpdateMode.OnPropertyChanged;
                        break;
                    default:
                        // Any control type not listed above is rejected with an exception.
                        throw new ArgumentOutOfRangeException("type");
                }

                // The helper may replace both the source and the member, since dataMember is
                // passed by ref, before the binding is created.
                dataSource = ChildBindingSource.Of(dataSource, ref dataMember);
                control.DataBindings.Add(property, dataSource, dataMember, true, mode);

                // A list-bound combo editor gets the same "//" value member that
                // SetComboDatasource uses.
                if (controlType == "UltraComboEditor" && dataIsList == true)
                {
                    ((UltraComboEditor) control).ValueMember = "//";
                }
            }
        }

        /// <summary>
        /// Removes every binding and detaches the validation handler; a null handler is skipped, so
        /// the method also works for controls bound without one.
        /// </summary>
        public static void ClearBindings(Control control, System.ComponentModel.CancelEventHandler validateEvent)
        {
            if (control.DataBindings.Count > 0)
            {
                control.DataBindings.Clear();
            }

            if (validateEvent != null)
            {
                control.Validating -= validateEvent;
            }
        }        

        /// <summary>
        /// Call this before configuring a band; otherwise positions continue from the previous band
        /// and its keys still count as visible.
        /// </summary>
        public static void ResetColumnSettings()
        {
            _currentPosition = 0;
            VisibleColumns.Clear();
        }
       
        /// <summary>
        /// The default width of -1 keeps the current width, because SetColumn applies only positive
        /// widths; the string type is applied only to unbound columns.
        /// </summary>
        public static UltraGridColumn SetColumn(this UltraGridColumn column, string caption, int width = -1)
        {
            return SetColumn(column, typeof(string), caption, width, "");
        }

        /// <summary>
        /// Example after a reset: configuring "Name" and then "Area" gives them header positions 0
        /// and 1 and records both keys. Bound columns keep the data type from their source.
        /// </summary>
        private static UltraGridColumn SetColumn(UltraGridColumn column, Type dataType, string caption, int width, string format)
        {
            VisibleColumns.Add(column.Key);
            if (!column.IsBound)
            {
                column.DataType = dataType;
            }

            column.Header.Caption = caption;
            if (width > 0)
            {
                column.Width = width;
            }
            column.Header.VisiblePosition = _currentPosition;
            column.Format = format;
            _currentPosition++;

            return column;
        }

        public static UltraGridColumn AddUnboundColumn(this UltraGridBand band, string key, string caption, int width)
        {
            return AddUnboundColumn(band, key, typeof(string), caption, width, "");
        }

        public static UltraGridColumn AddUnboundColumn(this UltraGridBand band, string key, Type dataType, string caption, int width, string format = "")
        {
            // An existing column with the same key is reused rather than added twice. Its
            // settings, position and key record are still applied, so a later call for the same
            // key moves it to a later position.
            UltraGridColumn column = band.Columns.Exists(key) ? band.Columns[key] : band.Columns.Add(key);

            return SetColumn(column, dataType, caption, width, format);
        }

        /// <summary>
        /// Hides every column not recorded since the last reset and unhides the recorded ones, so
        /// run it after all SetColumn calls for the band.
        /// </summary>
        public static void HideColumns(UltraGridBand band)
        {
            foreach (UltraGridColumn column in band.Columns)
            {
                column.Hidden = !VisibleColumns.Contains(column.Key);
            }
        }

        public static bool BindingSourceValidCurrent(BindingSource bindingSource)
        {
            // True only for a non-null source with a non-null current item inside the range. An
            // empty source fails on Position < Count, because Count is 0.
            return (bindingSource != null) 
                && (bindingSource.Position >= 0) 
                && (bindingSource.Position < bindingSource.Count) 
                && bindingSource.Current != null;
        }

        public static DefaultableBoolean BooleanToDefaultableBoolean(bool b)
        {
            return b ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        public static string ConvertLocalizedEnum(this object property)
        {
            // The converter is chosen by the object's type; a value it reports as invalid yields
            // an empty string rather than converted text.
            if (!TypeDescriptor.GetConverter(property).IsValid(property))
            {
                return "";
            }
            return TypeDescriptor.GetConverter(property).ConvertToString(property);
        }

        public static void SetComboDatasource(UltraComboEditor combo, object dataSource, bool setIndex)
        {
            // Setting the source to null first ensures that assigning the same object again still
            // counts as a change.
            combo.DataSource = null;
            combo.DataSource = dataSource;
            // The combo displays each item's Name; when setIndex is true, the first item is
            // selected.
            combo.ValueMember = "//";
            combo.DisplayMember = "Name";
            if (setIndex)
            {
                combo.SelectedIndex = 0; 
            }
        }

        /// <summary>
        /// Sets the combo datasource with the specified valuemember and the specified displaymember.
        /// </summary>
        /// <param name="combo">The combo.</param>
        /// <param name="dataSource">The data source.</param>
        /// <param name="setIndex">if set to <c>true</c> [set index].</param>
        /// <param name="valueMember">The property from the datasouce that should be used as value.</param>
        /// <param name="displayMember">The property from the datasource that should be used as the displaymember.</param>
        public static void SetComboDatasource(UltraComboEditor combo, object dataSource, bool setIndex, string valueMember, string displayMember)
        {
            combo.DataSource = null;
            combo.DataSource = dataSource;
            combo.ValueMember = valueMember;
            combo.DisplayMember = displayMember;
            // Unlike the other overload, this one sorts the items in ascending order.
            combo.SortStyle = ValueListSortStyle.Ascending;
            if (setIndex)
            {
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Sets the grid cells caption to the caption of the active item in the datadropdown list and set the aspect accordingly (auto)
        /// </summary>
        public static void SetGridCell<TData, TTemplateItem>(UltraGridCell cell) 
            where TData : DomainObject.DomainObject, Aspects.ILibraryItemUser
            where TTemplateItem : Aspects.TemplateItem<TData>
        {
            IValueList combo = cell.ValueListResolved;
            // Returns without changes when the cell has no value list or nothing is selected
            // (index -1); otherwise the selected value goes to SetCell.
            if (combo == null || combo.SelectedItemIndex == -1)
            {
                return;
            }
            SetCell<TData, TTemplateItem>(cell, combo.GetValue(combo.SelectedItemIndex));
        }

        /// <summary>
        /// Sets the grid cells caption to the caption of the given object and set the aspect accordingly (auto)
        /// </summary>
        public static void SetCell<TData, TTemplateItem>(UltraGridCell cell, object value)
            where TData : DomainObject.DomainObject, Aspects.ILibraryItemUser
            where TTemplateItem : Aspects.TemplateItem<TData>
        {
            // Only a cell whose value is an aspect of these exact type arguments changes. Its
            // override flag is cleared and the given value becomes its template data. A non-null
            // value that is not a TTemplateItem makes the cast throw.
            Aspects.Aspect<TData, TTemplateItem> aspect = cell.Value as Aspects.Aspect<TData, TTemplateItem>;
            if (aspect != null)
            {
                aspect.IsOverriden = false;
                aspect.TemplateData = (TTemplateItem)value;
            }
        }

        public static void UpdateCellStyle<TData, TTemplateItem>(UltraGridCell cell) 
            where TData : DomainObject.DomainObject, Aspects.ILibraryItemUser
            where TTemplateItem : Aspects.TemplateItem<TData>
        {
            Aspects.Aspect<TData, TTemplateItem> aspect = cell.Value as Aspects.Aspect<TData, TTemplateItem>;
            if (aspect != null)
            {
                // The new appearance comes from the aspect, which also receives the cell's current
                // appearance; cells that do not hold such an aspect keep their style.
                cell.Appearance = aspect.GetAppearanceFromAspect(true, cell.Appearance);
            }
        }

        /// <summary>
        /// Walks depth first, so children are suspended before their parent. For an UltraPanel,
        /// both the panel and its client area are suspended. Pair each call with
        /// ResumeLayoutChildren on the same collection so that every suspend is matched.
        /// </summary>
        public static void SuspendLayoutChildren(Control.ControlCollection controls)
        {
            //suspend drawing until all controls are in place

            foreach (Control control in controls)
            {
                if (control.Controls.Count > 0)
                {
                    SuspendLayoutChildren(control.Controls);
                }

                if ((control is TableLayoutPanel)
                    || (control is Infragistics.Win.Misc.UltraExpandableGroupBox)
                    || (control is Infragistics.Win.Misc.UltraExpandableGroupBoxPanel)
                    || (control is Infragistics.Win.Misc.UltraPanelClientArea)
                    || (control is UserControl)
                    || (control is GroupBox)
                    )
                {
                    control.SuspendLayout();
                }
                else
                {
                    var panel = control as Infragistics.Win.Misc.UltraPanel;
                    if (panel != null)
                    {
                        panel.ClientArea.SuspendLayout();
                        panel.SuspendLayout();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors SuspendLayoutChildren over the same types and order, so each suspended control
        /// is resumed, the innermost first, and laid out again.
        /// </summary>
        public static void ResumeLayoutChildren(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control.Controls.Count > 0)
                {
                    ResumeLayoutChildren(control.Controls);
                }

                if ((control is TableLayoutPanel)
                    || (control is Infragistics.Win.Misc.UltraExpandableGroupBox)
                    || (control is Infragistics.Win.Misc.UltraExpandableGroupBoxPanel)
                    || (control is Infragistics.Win.Misc.UltraPanelClientArea)
                    || (control is UserControl)
                    || (control is GroupBox)
                    )
                {
                    control.ResumeLayout();
                }
                else
                {
                    var panel = control as Infragistics.Win.Misc.UltraPanel;
                    if (panel != null)
                    {
                        panel.ClientArea.ResumeLayout();
                        panel.ResumeLayout();
                    }
                }
            }
        }
    }
}
