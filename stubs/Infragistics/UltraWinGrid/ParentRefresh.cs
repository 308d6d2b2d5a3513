// Stand-in for the Infragistics grid's repaint when the control that holds it is refreshed with its children.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        private Control _invalidatedParent;

        /// <summary>
        /// The grid repaints, reading its cells from their items anew, when the control it sits in is invalidated: a refresh of
        /// the user control around it (the grid lists' own) invalidates all it holds, while Mono's reaches its direct children
        /// only, so a value that the item's data gave (a material's heat conductivity, edited in its fields) kept its old text.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (_invalidatedParent != null)
            {
                _invalidatedParent.Invalidated -= ParentOnInvalidated;
            }
            _invalidatedParent = Parent;
            if (_invalidatedParent != null)
            {
                _invalidatedParent.Invalidated += ParentOnInvalidated;
            }
            base.OnParentChanged(e);
        }

        private void ParentOnInvalidated(object sender, InvalidateEventArgs e) => Invalidate();
    }
}
