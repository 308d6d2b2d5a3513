using Infragistics.Win.Misc;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Gives the plug-in views' controls one look.
    /// </summary>
    public static class ControlStyleManager
    {
        /// <summary>
        /// An aspect group box opens and closes from its header and shows no focus rectangle.
        /// </summary>
        public static void SetGroupBoxStyle(UltraExpandableGroupBox groupBox)
        {
            groupBox.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            groupBox.ShowFocus = false;
        }
    }
}
