namespace Gardavik.WinForms.Control {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
#pragma warning disable SA1649
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GridListUserControlResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GridListUserControlResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.Library.List.GridListUserControlResources", typeof(GridListUserControlResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddNewRow {
            get {
                return ResourceManager.GetString("AddNewRow", resourceCulture);
            }
        }

        internal static string CopyRow {
            get {
                return ResourceManager.GetString("CopyRow", resourceCulture);
            }
        }

        internal static string DeleteRow {
            get {
                return ResourceManager.GetString("DeleteRow", resourceCulture);
            }
        }

        internal static string FilterDialogAllComboItem {
            get {
                return ResourceManager.GetString("FilterDialogAllComboItem", resourceCulture);
            }
        }
        
        internal static string FilterDialogAnyComboItem {
            get {
                return ResourceManager.GetString("FilterDialogAnyComboItem", resourceCulture);
            }
        }
        
        internal static string FilterDialogApplyLabelText {
            get {
                return ResourceManager.GetString("FilterDialogApplyLabelText", resourceCulture);
            }
        }
        
        internal static string FilterDialogCancelButtonText {
            get {
                return ResourceManager.GetString("FilterDialogCancelButtonText", resourceCulture);
            }
        }
        
        internal static string FilterDialogConditionAddButtonText {
            get {
                return ResourceManager.GetString("FilterDialogConditionAddButtonText", resourceCulture);
            }
        }
        
        internal static string FilterDialogConditionDeleteButtonText {
            get {
                return ResourceManager.GetString("FilterDialogConditionDeleteButtonText", resourceCulture);
            }
        }
        
        internal static string FilterDialogDeleteButton_AccessibleDescription {
            get {
                return ResourceManager.GetString("FilterDialogDeleteButton_AccessibleDescription", resourceCulture);
            }
        }
        
        internal static string FilterDialogOkButtonNoFiltersText {
            get {
                return ResourceManager.GetString("FilterDialogOkButtonNoFiltersText", resourceCulture);
            }
        }
        
        internal static string FilterDialogOkButtonText {
            get {
                return ResourceManager.GetString("FilterDialogOkButtonText", resourceCulture);
            }
        }
        
        internal static string FilterDialogTitle {
            get {
                return ResourceManager.GetString("FilterDialogTitle", resourceCulture);
            }
        }
        
        internal static string RowFilterDialogDBNullItem {
            get {
                return ResourceManager.GetString("RowFilterDialogDBNullItem", resourceCulture);
            }
        }
        
        internal static string RowFilterDialogTitlePrefix {
            get {
                return ResourceManager.GetString("RowFilterDialogTitlePrefix", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDown_Operator_Contains {
            get {
                return ResourceManager.GetString("RowFilterDropDown_Operator_Contains", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDown_Operator_DoesNotContain {
            get {
                return ResourceManager.GetString("RowFilterDropDown_Operator_DoesNotContain", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDown_Operator_DoesNotEndWith {
            get {
                return ResourceManager.GetString("RowFilterDropDown_Operator_DoesNotEndWith", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDown_Operator_DoesNotMatch {
            get {
                return ResourceManager.GetString("RowFilterDropDown_Operator_DoesNotMatch", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDown_Operator_DoesNotStartWith {
            get {
                return ResourceManager.GetString("RowFilterDropDown_Operator_DoesNotStartWith", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDown_Operator_EndsWith {
            get {
                return ResourceManager.GetString("RowFilterDropDown_Operator_EndsWith", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDown_Operator_Like {
            get {
                return ResourceManager.GetString("RowFilterDropDown_Operator_Like", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDown_Operator_Match {
            get {
                return ResourceManager.GetString("RowFilterDropDown_Operator_Match", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDown_Operator_NotEquals {
            get {
                return ResourceManager.GetString("RowFilterDropDown_Operator_NotEquals", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDown_Operator_NotLike {
            get {
                return ResourceManager.GetString("RowFilterDropDown_Operator_NotLike", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDown_Operator_StartsWith {
            get {
                return ResourceManager.GetString("RowFilterDropDown_Operator_StartsWith", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDownAllItem {
            get {
                return ResourceManager.GetString("RowFilterDropDownAllItem", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDownBlanksItem {
            get {
                return ResourceManager.GetString("RowFilterDropDownBlanksItem", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDownCustomItem {
            get {
                return ResourceManager.GetString("RowFilterDropDownCustomItem", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDownEquals {
            get {
                return ResourceManager.GetString("RowFilterDropDownEquals", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDownGreaterThan {
            get {
                return ResourceManager.GetString("RowFilterDropDownGreaterThan", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDownGreaterThanOrEqualTo {
            get {
                return ResourceManager.GetString("RowFilterDropDownGreaterThanOrEqualTo", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDownLessThan {
            get {
                return ResourceManager.GetString("RowFilterDropDownLessThan", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDownLessThanOrEqualTo {
            get {
                return ResourceManager.GetString("RowFilterDropDownLessThanOrEqualTo", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDownLike {
            get {
                return ResourceManager.GetString("RowFilterDropDownLike", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDownMatch {
            get {
                return ResourceManager.GetString("RowFilterDropDownMatch", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDownNonBlanksItem {
            get {
                return ResourceManager.GetString("RowFilterDropDownNonBlanksItem", resourceCulture);
            }
        }
        
        internal static string RowFilterDropDownNotEquals {
            get {
                return ResourceManager.GetString("RowFilterDropDownNotEquals", resourceCulture);
            }
        }
        
        internal static string RowFilterPatternCaption {
            get {
                return ResourceManager.GetString("RowFilterPatternCaption", resourceCulture);
            }
        }
    }
#pragma warning restore SA1649
}
