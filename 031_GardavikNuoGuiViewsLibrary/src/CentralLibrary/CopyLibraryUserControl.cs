using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.Views.Library.CentralLibrary
{
    /// <summary>
    /// Lists the central library's items (its libraries and templates) on the left and what the destination holds on
    /// the right, and copies the checked items into the destination: the profile selected in
    /// <see cref="BindingSourceSelection"/> by reference, as a profile holds references, or the project in full.
    /// </summary>
    public class CopyLibraryUserControl : UserControl
    {
        private readonly TreeView _treeSource = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true };
        private readonly Label _lblRight = new Label { Dock = DockStyle.Top };
        private readonly TreeView _treeDestination = new TreeView { Dock = DockStyle.Fill };
        private readonly Button _btnCopy = new Button { Text = ">>", Dock = DockStyle.Top };
        private BindingSource _bindingSourceSelection;

        public CopyLibraryUserControl()
        {
            var right = new Panel { Dock = DockStyle.Right, Width = 220 };
            right.Controls.Add(_treeDestination);
            right.Controls.Add(_lblRight);
            var middle = new Panel { Dock = DockStyle.Right, Width = 48 };
            middle.Controls.Add(_btnCopy);
            Controls.Add(_treeSource);
            Controls.Add(middle);
            Controls.Add(right);
            _btnCopy.Click += (sender, e) => CopyChecked();
            // A checked group stands for all its items.
            _treeSource.AfterCheck += (sender, e) =>
            {
                foreach (TreeNode node in e.Node.Nodes)
                    node.Checked = e.Node.Checked;
            };
        }

        /// <summary>
        /// The list of profiles whose current one is the destination, for <see cref="CopyLibraryUserControlType.BetweenLibraryAndProfile"/>.
        /// </summary>
        public BindingSource BindingSourceSelection
        {
            get { return _bindingSourceSelection; }
            set
            {
                if (_bindingSourceSelection != null)
                    _bindingSourceSelection.CurrentChanged -= BindingSourceSelectionCurrentChanged;
                _bindingSourceSelection = value;
                if (_bindingSourceSelection != null)
                    _bindingSourceSelection.CurrentChanged += BindingSourceSelectionCurrentChanged;
            }
        }

        public DomainModel.ProjectManagementModel.CentralLibrary CentralLibrary { get; set; }

        public ProjectVersion CurrentProject { get; set; }

        public CopyLibraryUserControlType Type { get; set; }

        public string TreeHeaderRight
        {
            get { return _lblRight.Text; }
            set { _lblRight.Text = value; }
        }

        private CentralLibrariesSelection Profile => BindingSourceSelection?.Current as CentralLibrariesSelection;

        private bool ToProfile => Type == CopyLibraryUserControlType.BetweenLibraryAndProfile;

        public void Init()
        {
            Fill(_treeSource, CentralLibrary?.Libraries, CentralLibrary?.Templates);
            ShowDestination();
        }

        /// <summary>
        /// Copies the checked items into the destination with the domain's own copy, as one undo step.
        /// </summary>
        public void CopyChecked()
        {
            // A profile holds references to the library's items, a project copies of its own.
            var referenceOnly = ToProfile;
            IDomainObjectContainer destination = referenceOnly ? (IDomainObjectContainer)Profile : CurrentProject;
            var items = _treeSource.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>())
                .Where(n => n.Checked).Select(n => (DomainObject)n.Tag).ToList();
            if (destination == null || items.Count == 0)
                return;
            using (UndoRedoManager.Instance.Start("Copy from central library"))
            {
                foreach (var item in items)
                    item.CopyToObjectContainer(destination, referenceOnly);
                UndoRedoManager.Instance.Commit();
            }
            Init();
        }

        private void BindingSourceSelectionCurrentChanged(object sender, EventArgs e)
        {
            ShowDestination();
        }

        private void ShowDestination()
        {
            if (ToProfile)
                Fill(_treeDestination, Profile, Profile);
            else
                Fill(_treeDestination, CurrentProject?.Libraries, CurrentProject?.Templates);
        }

        /// <summary>
        /// One node for each library or template collection that holds items, named after its item type, with the
        /// items below it.
        /// </summary>
        private static void Fill(TreeView tree, ILibraries libraries, ITemplates templates)
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (var property in typeof(ILibraries).GetProperties().Concat(typeof(ITemplates).GetProperties()))
            {
                var owner = property.DeclaringType == typeof(ILibraries) ? (object)libraries : templates;
                var items = owner == null ? null : ((IEnumerable)property.GetValue(owner, null)).Cast<DomainObject>().ToList();
                if (items == null || items.Count == 0)
                    continue;
                var group = tree.Nodes.Add(NamedDomainObject.GetTypeName(property.PropertyType.GetGenericArguments()[0]));
                foreach (var item in items)
                    group.Nodes.Add(new TreeNode(item.ToString()) { Tag = item });
                group.Expand();
            }
            tree.EndUpdate();
        }
    }
}
