using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Gardavik.Plugin.ReverberationTime.ViewControl {
    /// <summary>
    ///     Durch Platzierung von Controls innerhalb dieses Panel werden die Elternelemente bis zu UltraExpandableGroupBox
    ///     (werden benötigt) auf die Größe der Controls gestretch.
    /// </summary>
    public sealed class TableLayoutPanelExtended : TableLayoutPanel {
        /// <summary>
        /// Height added on top of the inner panel's height for each expandable group box, so the
        /// header stays visible above its content.
        /// </summary>
        private const int GroupBoxHeaderHeight = 33;

        public TableLayoutPanelExtended() {
            DoubleBuffered = true;
            SizeChanged += OnTableLayoutPanelExtendedSizeChanged;
        }

        /// <summary>
        /// Walks every ancestor after a resize. The height of the nearest enclosing
        /// TableLayoutPanelExtended becomes the anchor, and each group box above it is sized to
        /// that anchor plus its header. Other containers keep their size. The loop ends at the
        /// top-level control, where Parent is null.
        /// </summary>
        private void OnTableLayoutPanelExtendedSizeChanged(object sender, EventArgs e) {
            var child = (Control) sender;
            var parent = child.Parent;

            // Wo sich das Panel selber befindet, und somit in dieser Methode behandelt wird, nicht stretchen!
            var anchorHeight = child.Height;
            while (parent != null) {
                if (parent is TableLayoutPanelExtended) {
                    anchorHeight = parent.Height;
                }

                // Control's von neuen setzen
                if (parent is UltraExpandableGroupBox) {
                    // Gruppiertes Element, besitzt den Kopf von +33
                    parent.Height = anchorHeight + GroupBoxHeaderHeight;
                }

                // Zur nächsten Elternebene wechseln
                parent = parent.Parent;
            }
        }
    }
}
