/*
 * Derives, from one DisplayAttribute's group name, the variable names and CodeDom field
 * declarations for a group's table layout panel, expandable group box, group box panel and
 * DisplayAttribute. The constructor computes each name once and builds the matching field; the
 * reference properties then wrap those same fields. PropertyInfoWrappers starts empty, and callers
 * fill it with the members that belong to the group.
 */
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Resources;
using Infragistics.Win.Misc;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;

namespace Gardavik.WinForms.Control
{
    #region GroupInfo

    public class GroupInfo
    {
        #region Properties

        /// <summary>
        /// All four fields are readonly and built in the constructor, so their names stay tied to
        /// the group name given at construction.
        /// </summary>
        private readonly CodeMemberField<DoubleBufferedTableLayoutPanel> _tableLayoutPanelField;
        private readonly CodeMemberField<UltraExpandableGroupBox> _ultraExpandableGroupBoxField;
        private readonly CodeMemberField<UltraExpandableGroupBoxPanel> _ultraExpandableGroupBoxPanelField;
        private readonly CodeMemberField<DisplayAttribute> _displayAttributeGroupNameField;

        public CodeMemberField<DoubleBufferedTableLayoutPanel> TableLayoutPanelField
        {
            get { return _tableLayoutPanelField; }
        }

        public CodeMemberField<UltraExpandableGroupBox> UltraExpandableGroupBoxField
        {
            get { return _ultraExpandableGroupBoxField; }
        }

        public CodeMemberField<UltraExpandableGroupBoxPanel> UltraExpandableGroupBoxPanelField
        {
            get { return _ultraExpandableGroupBoxPanelField; }
        }

        public CodeMemberField<DisplayAttribute> DisplayAttributeGroupNameField
        {
            get { return _displayAttributeGroupNameField; }
        }

        /// <summary>
        /// Calls ToReference on the stored field at every get, so callers never hold a reference to
        /// a field other than the one this instance declared.
        /// </summary>
        public CodeFieldReferenceExpression<DoubleBufferedTableLayoutPanel> TableLayoutPanel
        {
            get { return _tableLayoutPanelField.ToReference(); }
        }

        public CodeFieldReferenceExpression<UltraExpandableGroupBox> UltraExpandableGroupBox
        {
            get { return _ultraExpandableGroupBoxField.ToReference(); }
        }

        public CodeFieldReferenceExpression<UltraExpandableGroupBoxPanel> UltraExpandableGroupBoxPanel
        {
            get { return _ultraExpandableGroupBoxPanelField.ToReference(); }
        }

        public CodeFieldReferenceExpression<DisplayAttribute> DisplayAttributeGroupName
        {
            get { return _displayAttributeGroupNameField.ToReference(); }
        }

        /// <summary>
        /// The setter is private, so callers add wrappers to this one list rather than replacing
        /// it.
        /// </summary>
        public IList<PropertyInfoWrapper> PropertyInfoWrappers { get; private set; }

        public string TableLayoutPanelVariableName { get; private set; }

        public string UltraExpandableGroupBoxVariableName { get; private set; }

        public string UltraExpandableGroupBoxPanelVariableName { get; private set; }

        public string DisplayAttributeGroupNameVariableName { get; private set; }

        /// <summary>
        /// Reads the attribute passed to the constructor; with a null attribute this throws
        /// NullReferenceException, even though the constructor accepts null.
        /// </summary>
        public string GroupName { get { return DisplayAttribute.GroupName; } }

        /// <summary>
        /// Tells whether the group name can come from a resource type rather than the literal
        /// GroupName; it also needs a non-null attribute.
        /// </summary>
        public bool IsGroupNameResourceAvailable { get { return DisplayAttribute.ResourceType != null; } }

        public DisplayAttribute DisplayAttribute { get; private set; }

        #endregion

        public GroupInfo(DisplayAttribute displayAttribute)
        {
            PropertyInfoWrappers = new List<PropertyInfoWrapper>();
            DisplayAttribute = displayAttribute;
            // A null attribute gives an empty suffix, so the names become the bare prefixes, e.g.
            // "tableLayoutPanel" and "ultraExpandableGroupBox".
            string groupName = displayAttribute != null ? displayAttribute.GroupName.ToPascalCase() : string.Empty;
            TableLayoutPanelVariableName = string.Format("tableLayoutPanel{0}", groupName);
            UltraExpandableGroupBoxVariableName = string.Format("ultraExpandableGroupBox{0}", groupName);
            UltraExpandableGroupBoxPanelVariableName = string.Format("ultraExpandableGroupBoxPanel{0}", groupName);
            DisplayAttributeGroupNameVariableName = string.Format("displayAttributeGroupName{0}", groupName);
            _tableLayoutPanelField = new CodeMemberField<DoubleBufferedTableLayoutPanel>(TableLayoutPanelVariableName);
            _ultraExpandableGroupBoxField = new CodeMemberField<UltraExpandableGroupBox>(UltraExpandableGroupBoxVariableName);
            _ultraExpandableGroupBoxPanelField = new CodeMemberField<UltraExpandableGroupBoxPanel>(UltraExpandableGroupBoxPanelVariableName);
            // Only this field is given explicit attributes: private and static, so the generated
            // class holds one copy of it.
            _displayAttributeGroupNameField = new CodeMemberField<DisplayAttribute>(DisplayAttributeGroupNameVariableName)
            {
                Attributes = MemberAttributes.Private | MemberAttributes.Static
            };
        }
    }

    #endregion
}
