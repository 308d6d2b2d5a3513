// Stand-in for the Infragistics toolbars' option sets (state buttons checked one at a time) and a few display settings.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class OptionSet
    {
        public OptionSet(string key)
        {
            Key = key;
        }

        public string Key { get; }

        /// <summary>
        /// Nothing in this stub reads this flag, so a checked tool can always be clicked up, unlike
        /// Infragistics, where false keeps one tool of the set checked.
        /// </summary>
        public bool AllowAllUp { get; set; } = true;
    }

    public class OptionSetsCollection : List<OptionSet>
    {
    }

    public partial class UltraToolbarsManager
    {
        public OptionSetsCollection OptionSets { get; } = new OptionSetsCollection();

        public bool ShowQuickCustomizeButton { get; set; }

        public DefaultableBoolean RightAlignedMenus { get; set; }

        internal void UncheckOptionSetSiblings(StateButtonTool tool)
        {
            if (string.IsNullOrEmpty(tool.OptionSetKey))
                return;
            foreach (var other in _createdStateTools.Where(x => x != tool && x.OptionSetKey == tool.OptionSetKey && x.Checked).ToList())
                other.Checked = false;
        }

        private readonly List<StateButtonTool> _createdStateTools = new List<StateButtonTool>();

        internal void RegisterStateTool(StateButtonTool tool)
        {
            if (!_createdStateTools.Contains(tool))
                _createdStateTools.Add(tool);
        }
    }

    public partial class TextBoxTool
    {
        public Appearance EditAppearance { get; set; }
    }
}
