namespace Gardavik.NuoGui.Views.Library {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class UltraGridExtensionResources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.Library.UltraGridExtensionResources", typeof(UltraGridExtensionResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string DefaultWorkSheet1Name => ResourceManager.GetString("DefaultWorkSheet1Name", Culture);

        internal static string DialogOpenSavedFileQuestion => ResourceManager.GetString("DialogOpenSavedFileQuestion", Culture);

        internal static string ExportToExcelError => ResourceManager.GetString("ExportToExcelError", Culture);

        internal static string ExportXlsFile => ResourceManager.GetString("ExportXlsFile", Culture);

        internal static string FileBlokkedFormat => ResourceManager.GetString("FileBlokkedFormat", Culture);

        internal static string FilterDialogAllComboItem => ResourceManager.GetString("FilterDialogAllComboItem", Culture);

        internal static string FilterDialogAnyComboItem => ResourceManager.GetString("FilterDialogAnyComboItem", Culture);

        internal static string FilterDialogApplyLabelText => ResourceManager.GetString("FilterDialogApplyLabelText", Culture);

        internal static string FilterDialogCancelButtonText => ResourceManager.GetString("FilterDialogCancelButtonText", Culture);

        internal static string FilterDialogConditionAddButtonText => ResourceManager.GetString("FilterDialogConditionAddButtonText", Culture);

        internal static string FilterDialogConditionDeleteButtonText => ResourceManager.GetString("FilterDialogConditionDeleteButtonText", Culture);

        internal static string FilterDialogDeleteButton_AccessibleDescription => ResourceManager.GetString("FilterDialogDeleteButton_AccessibleDescription", Culture);

        internal static string FilterDialogOkButtonNoFiltersText => ResourceManager.GetString("FilterDialogOkButtonNoFiltersText", Culture);

        internal static string FilterDialogOkButtonText => ResourceManager.GetString("FilterDialogOkButtonText", Culture);

        internal static string FilterDialogTitle => ResourceManager.GetString("FilterDialogTitle", Culture);

        internal static string RowFilterDialogDBNullItem => ResourceManager.GetString("RowFilterDialogDBNullItem", Culture);

        internal static string RowFilterDialogTitlePrefix => ResourceManager.GetString("RowFilterDialogTitlePrefix", Culture);

        internal static string RowFilterDropDownAllItem => ResourceManager.GetString("RowFilterDropDownAllItem", Culture);

        internal static string RowFilterDropDownBlanksItem => ResourceManager.GetString("RowFilterDropDownBlanksItem", Culture);

        internal static string RowFilterDropDownCustomItem => ResourceManager.GetString("RowFilterDropDownCustomItem", Culture);

        internal static string RowFilterDropDownEquals => ResourceManager.GetString("RowFilterDropDownEquals", Culture);

        internal static string RowFilterDropDownGreaterThan => ResourceManager.GetString("RowFilterDropDownGreaterThan", Culture);

        internal static string RowFilterDropDownGreaterThanOrEqualTo => ResourceManager.GetString("RowFilterDropDownGreaterThanOrEqualTo", Culture);

        internal static string RowFilterDropDownLessThan => ResourceManager.GetString("RowFilterDropDownLessThan", Culture);

        internal static string RowFilterDropDownLessThanOrEqualTo => ResourceManager.GetString("RowFilterDropDownLessThanOrEqualTo", Culture);

        internal static string RowFilterDropDownLike => ResourceManager.GetString("RowFilterDropDownLike", Culture);

        internal static string RowFilterDropDownMatch => ResourceManager.GetString("RowFilterDropDownMatch", Culture);

        internal static string RowFilterDropDownNonBlanksItem => ResourceManager.GetString("RowFilterDropDownNonBlanksItem", Culture);

        internal static string RowFilterDropDownNotEquals => ResourceManager.GetString("RowFilterDropDownNotEquals", Culture);

        internal static string RowFilterDropDown_Operator_Contains => ResourceManager.GetString("RowFilterDropDown_Operator_Contains", Culture);

        internal static string RowFilterDropDown_Operator_DoesNotContain => ResourceManager.GetString("RowFilterDropDown_Operator_DoesNotContain", Culture);

        internal static string RowFilterDropDown_Operator_DoesNotEndWith => ResourceManager.GetString("RowFilterDropDown_Operator_DoesNotEndWith", Culture);

        internal static string RowFilterDropDown_Operator_DoesNotMatch => ResourceManager.GetString("RowFilterDropDown_Operator_DoesNotMatch", Culture);

        internal static string RowFilterDropDown_Operator_DoesNotStartWith => ResourceManager.GetString("RowFilterDropDown_Operator_DoesNotStartWith", Culture);

        internal static string RowFilterDropDown_Operator_EndsWith => ResourceManager.GetString("RowFilterDropDown_Operator_EndsWith", Culture);

        internal static string RowFilterDropDown_Operator_Like => ResourceManager.GetString("RowFilterDropDown_Operator_Like", Culture);

        internal static string RowFilterDropDown_Operator_Match => ResourceManager.GetString("RowFilterDropDown_Operator_Match", Culture);

        internal static string RowFilterDropDown_Operator_NotEquals => ResourceManager.GetString("RowFilterDropDown_Operator_NotEquals", Culture);

        internal static string RowFilterDropDown_Operator_NotLike => ResourceManager.GetString("RowFilterDropDown_Operator_NotLike", Culture);

        internal static string RowFilterDropDown_Operator_StartsWith => ResourceManager.GetString("RowFilterDropDown_Operator_StartsWith", Culture);

        internal static string RowFilterPatternCaption => ResourceManager.GetString("RowFilterPatternCaption", Culture);

        internal static string XlsExportFiles => ResourceManager.GetString("XlsExportFiles", Culture);

        internal static string XlsFileNotSaved => ResourceManager.GetString("XlsFileNotSaved", Culture);
    }
}
