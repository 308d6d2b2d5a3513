using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.UndoRedo
{
    /// <summary>
    /// Drop-down list of the undo or redo history, most recent first; clicking an entry asks to undo
    /// or redo it together with all entries above it.
    /// </summary>
    public class UndoRedoListUserControl : UserControl
    {
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public UndoRedoListUserControl()
        {
            Controls.Add(_list);
            _list.MouseClick += ListMouseClick;
        }

        public event EventHandler<CommandSelectedArgs> CommandSelected;

        public IEnumerable<string> Commands
        {
            get => _list.Items.Cast<string>().ToList();
            set
            {
                _list.BeginUpdate();
                _list.Items.Clear();
                if (value != null)
                {
                    _list.Items.AddRange(value.Cast<object>().ToArray());
                }

                _list.EndUpdate();
            }
        }

        private void ListMouseClick(object sender, MouseEventArgs e)
        {
            int index = _list.IndexFromPoint(e.Location);
            if (index != ListBox.NoMatches)
            {
                CommandSelected?.Invoke(this, new CommandSelectedArgs(index + 1));
            }
        }
    }
}
