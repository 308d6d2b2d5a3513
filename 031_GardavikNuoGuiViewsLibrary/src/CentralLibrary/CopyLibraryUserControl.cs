using System;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.Views.Library.CentralLibrary
{
    /// <summary>
    /// Lists the central library's profiles on the left and copies the checked ones into the
    /// library named on the right (the project's, or a profile's).
    /// </summary>
    public class CopyLibraryUserControl : UserControl
    {
        private readonly CheckedListBox _lstSource = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly Label _lblRight = new Label { Dock = DockStyle.Top };
        private readonly ListBox _lstCopied = new ListBox { Dock = DockStyle.Fill };
        private readonly Button _btnCopy = new Button { Text = ">>", Dock = DockStyle.Top };

        public CopyLibraryUserControl()
        {
            var right = new Panel { Dock = DockStyle.Right, Width = 220 };
            right.Controls.Add(_lstCopied);
            right.Controls.Add(_lblRight);
            var middle = new Panel { Dock = DockStyle.Right, Width = 48 };
            middle.Controls.Add(_btnCopy);
            Controls.Add(_lstSource);
            Controls.Add(middle);
            Controls.Add(right);
            _btnCopy.Click += (sender, e) => CopyChecked();
        }

        public BindingSource BindingSourceSelection { get; set; }

        public DomainModel.ProjectManagementModel.CentralLibrary CentralLibrary { get; set; }

        public ProjectVersion CurrentProject { get; set; }

        public CopyLibraryUserControlType Type { get; set; }

        public string TreeHeaderRight
        {
            get { return _lblRight.Text; }
            set { _lblRight.Text = value; }
        }

        public void Init()
        {
            _lstSource.Items.Clear();
            _lstCopied.Items.Clear();
            if (CentralLibrary == null)
                return;
            foreach (var selection in CentralLibrary.CentralLibrariesSelections)
                _lstSource.Items.Add(new SelectionItem(selection));
        }

        public void CopyChecked()
        {
            if (CurrentProject == null)
                return;
            foreach (var item in _lstSource.CheckedItems.Cast<SelectionItem>().ToList())
            {
                item.Selection.CopyAllItems(CurrentProject, false);
                _lstCopied.Items.Add(item);
                _lstSource.SetItemChecked(_lstSource.Items.IndexOf(item), false);
            }
        }

        private class SelectionItem
        {
            public SelectionItem(CentralLibrariesSelection selection) { Selection = selection; }
            public CentralLibrariesSelection Selection { get; }
            public override string ToString() => Selection.Name;
        }
    }
}
