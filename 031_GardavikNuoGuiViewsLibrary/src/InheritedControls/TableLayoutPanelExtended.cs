namespace Gardavik.NuoGui.Views.Library.InheritedControls
{
    using System;
    using Infragistics.Win.Misc;
    using System.Windows.Forms;


    /// <summary>
    ///     This is a modified version of the standard <see cref="TableLayoutPanel" /> .<br />
    ///     reasons for this customization :
    ///     <list type="bullet">
    ///         <item>
    ///             <description>the panel is double buffered</description>
    ///         </item>
    ///         <item>
    ///             <description>enclosing expandable group boxes follow the height of the panel</description>
    ///         </item>
    ///     </list>
    /// </summary>
    public sealed class TableLayoutPanelExtended : TableLayoutPanel
    {
        /// <summary>
        /// Added to the inner panel height to size an enclosing expandable group box, so the header
        /// stays visible above the panel.
        /// </summary>
        private const int GroupBoxHeaderHeight = 33;

        public TableLayoutPanelExtended()
        {
            DoubleBuffered = true;
            SizeChanged += OnTableLayoutPanelExtendedSizeChanged;
        }

        /// <summary>
        /// Walks every ancestor; the height used for a group box is that of the nearest enclosing
        /// TableLayoutPanelExtended below it, so nested panels each size their own group box.
        /// </summary>
        private void OnTableLayoutPanelExtendedSizeChanged(object sender, EventArgs e)
        {
            Control parent = (Control)sender;
            Control currentParent = parent.Parent;
            int    height        = parent.Height;

            while (currentParent != null)
            {
                if (currentParent is TableLayoutPanelExtended)
                {
                    height = currentParent.Height;
                }

                if (currentParent is UltraExpandableGroupBox)
                {
                    // Setting this height can resize an outer TableLayoutPanelExtended and raise
                    // its own SizeChanged, which repeats the walk from there.
                    currentParent.Height = height + GroupBoxHeaderHeight;
                }

                currentParent = currentParent.Parent;
            }
        }
    }
}
