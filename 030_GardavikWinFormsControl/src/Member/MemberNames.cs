/*
 * Holds fixed names as string constants so the same spellings can be shared across this namespace,
 * and none of them changes at run time.
 */
namespace Gardavik.WinForms.Control.Member
{
    static class MemberNames
    {
        public const string _components = "_components";

        /// <summary>
        /// The value is _dataItem, without the Field suffix that the constant's own name carries.
        /// </summary>
        public const string _dataItemField = "_dataItem";

        public const string bindingSource = "bindingSource";

        public const string helpProvider = "helpProvider";

        public const string tableLayoutPanel = "tableLayoutPanel";

        /// <summary>
        /// The {0} placeholder makes this a composite format string, so formatting it with the
        /// argument 2 yields tableLayoutPanel2; the other Format constants work the same way.
        /// </summary>
        public const string TableLayoutPanelGroupNameFormat = "tableLayoutPanel{0}";

        public const string UltraExpandableGroupNameFormat = "ultraExpandableGroupBox{0}";

        public const string UltraExpandableGroupPanelNameFormat = "ultraExpandableGroupBoxPanel{0}";

        public const string DisplayAttributeGroupNameFormat = "displayAttributeGroupName{0}";

        public const string InitializeComponent = "InitializeComponent";

        public const string Dispose = "Dispose";

        public const string DataItemProperty = "DataItem";

        public const string CurrentItemChangedEventHandler = "CurrentItemChangedEventHandler";

        public const string InitializeAfterDataItemSet = "InitializeAfterDataItemSet";
    }
}
