using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView;

namespace Gardavik.NuoGui.Views.Library.CheckBoxTreeView
{
	/// <summary>
	/// User control displaying tree view containing nodes with checkboxes.
	/// </summary>
	public class CheckBoxTreeViewControl : UserControl, ICheckBoxTreeView, IView
	{
		/// <summary>
		/// Size in points for items' text font.
		/// </summary>
		private const float SizeInPoints = 9.0f;
		/// <summary>
		/// Added to expanded node's items font height to avoid multiple items lines overlapping.
		/// </summary>
		private const int ExtraDescentFontMargin = 3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer _components = null;

		#pragma warning disable IDE1006

		// ReSharper disable once InconsistentNaming
		// IDE1006: Naming rule violation: name UltraTree does not match rule Abbreviations (Transform to camel form)
		// Due to its bidirectional nature, WinDesigner does not honour camel casing.
		private Infragistics.Win.UltraWinTree.UltraTree ultraTree;

		#pragma warning restore IDE1006

		/// <summary>
		/// Initializes a new instance of the <see cref="CheckBoxTreeViewControl"/> class.
		/// </summary>
		public CheckBoxTreeViewControl()
		{
			// The designer must create ultraTree before the custom setup touches it.
			InitializeComponent();
			InitializeUltraTree();
		}

		/// <summary>
		/// Creates node with checkbox.
		/// </summary>
		/// <param name="key"> Unique identifier for the node. </param>
		/// <param name="name"> Name of the new node. </param>
		/// <param name="isChecked"> Determines whether checkbox is initially checked or not. </param>
		/// <param name="textColor"> Color of the text. </param>
		/// <exception cref="ArgumentException"> A node with the same key has already been added to the tree. </exception>
		public virtual void CreateNode(string key, string name, bool isChecked, Color textColor)
		{
			CreateNode(key, name, true, isChecked, textColor);
		}

		/// <summary>
		/// Creates child node with checkbox.
		/// </summary>
		/// <param name="parentKey"> Key of the parent node. </param>
		/// <param name="childKey"> Unique identifier for the new node. </param>
		/// <param name="name"> Name of the new node. </param>
		/// <param name="isChecked"> Determines whether checkbox is initially checked or not. </param>
		/// <param name="textColor"> Color of the text. </param>
		/// <exception cref="KeyNotFoundException"> Node with the key <paramref name="parentKey"/> does not exist. </exception>
		/// <exception cref="ArgumentException"> A node with the same key has already been added to the tree. </exception>
		public void CreateChildNode(string parentKey, string childKey, string name, bool isChecked, Color textColor)
		{
			CreateChildNode(parentKey, childKey, name, true, isChecked, textColor);
		}

		/// <summary>
		/// Deletes all nodes.
		/// </summary>
		public void DeleteAllNodes()
		{
			// Always removes the first top node, since deleting shrinks the collection and index 0
			// moves up.
			while (ultraTree.Nodes.Count > 0)
			{
				DeleteNode(ultraTree.Nodes[0].Key);
			}
		}

		/// <summary>
		/// Sets text color.
		/// </summary>
		/// <param name="key"> Key of the node. </param>
		/// <param name="textColor"> Color of the text. </param>
		/// <exception cref="KeyNotFoundException"> Node with the key <paramref name="key"/> does not exist. </exception>
		public void SetTextColor(string key, Color textColor)
		{
			// An unknown key is ignored here, despite the documented exception.
			var node = ultraTree.GetNodeByKey(key);

			if (node != null)
			{
				node.Override.NodeAppearance.ForeColor = textColor;
			}
		}

		/// <summary>
		/// Expands node.
		/// </summary>
		/// <param name="key"> Key of the node. </param>
		/// <exception cref="KeyNotFoundException"> Node with the key <paramref name="key"/> does not exist. </exception>
		public void ExpandNode(string key)
		{
			// An unknown key is ignored; nothing is expanded.
			var node = ultraTree.GetNodeByKey(key);

			if (node != null)
			{
				node.Expanded = true;
			}
		}

		/// <summary>
		/// Uses dispose pattern to dispose of managed and/or unmanaged resources.
		/// </summary>
		/// <param name="disposing"> Determines whether to dispose of managed resources. </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (ultraTree != null)
				{
					// Handlers are detached before the tree is disposed so no check or activate
					// event reaches this control during teardown.
					UnsubscribeFromExternalEvents();
					ultraTree.Dispose();
				}

				_components?.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// The key must be unique among top nodes; with hasCheckBox false the node drops to the
		/// standard style and shows no checkbox.
		/// </summary>
		public void CreateNode(string key, string name, bool hasCheckBox, bool isChecked, Color textColor)
		{
			if (ultraTree.Nodes.Exists(key))
			{
				throw new ArgumentException("A node with the same key has already been added to the tree view.", key);
			}

			var node = ultraTree.Nodes.Add(key);
			node.Text = name;

			// Handlers are detached while the initial state is set, so creating a node never
			// raises Checked for listeners.
			UnsubscribeFromExternalEvents();
			node.CheckedState = isChecked ? CheckState.Checked : CheckState.Unchecked;
			SubscribeToExternalEvents();

			node.Override.NodeAppearance.ForeColor = textColor;

			if (!hasCheckBox)
			{
				node.Override.NodeStyle = NodeStyle.Standard;
			}
		}

		/// <summary>
		/// The parent must exist; childKey is only checked against top nodes, not against the
		/// parent's existing children.
		/// </summary>
		public void CreateChildNode(string parentKey, string childKey, string name, bool hasCheckBox, bool isChecked, Color textColor)
		{
			var parent = ultraTree.GetNodeByKey(parentKey);

			if (parent == null)
			{
				throw new KeyNotFoundException($"Parent node with key {parentKey} does not exist.");
			}

			if (ultraTree.Nodes.Exists(childKey))
			{
				throw new ArgumentException("A node with the same key has already been added to the tree view.", childKey);
			}

			var child = parent.Nodes.Add(childKey);
			child.Text = name;

			// Same detach as for top nodes: setting the initial state must not look like a user
			// check.
			UnsubscribeFromExternalEvents();
			child.CheckedState = isChecked ? CheckState.Checked : CheckState.Unchecked;
			SubscribeToExternalEvents();

			child.Override.NodeAppearance.ForeColor = textColor;

			if (!hasCheckBox)
			{
				child.Override.NodeStyle = NodeStyle.Standard;
			}
		}

		/// <summary>
		/// Returns false for a top node, whose parent key is null; an unknown key throws instead.
		/// </summary>
		public bool TryGetParentNode(string key, out string parentKey)
		{
			var node = ultraTree.GetNodeByKey(key);

			if (node == null)
			{
				throw new KeyNotFoundException($"Node with key {key} does not exist.");
			}

			parentKey = node.Parent?.Key;
			return parentKey != null;
		}

		public IEnumerable<string> GetChildNodes(string key)
		{
			var node = ultraTree.GetNodeByKey(key);

			if (node == null)
			{
				throw new KeyNotFoundException($"Node with key {key} does not exist.");
			}

			// Only direct children of the node are listed, not deeper descendants.
			return node.Nodes.All
					   .Cast<UltraTreeNode>()
					   .Select(x => x.Key);
		}

		public IEnumerable<string> GetTopNodes()
		{
			return ultraTree.Nodes.All
							.Cast<UltraTreeNode>()
							.Select(x => x.Key);
		}

		/// <summary>
		/// Handles after check event.
		/// </summary>
		/// <param name="sender"> Object that raised event. </param>
		/// <param name="e"> Event's argument. </param>
		private void UltraTreeAfterCheck(object sender, NodeEventArgs e)
		{
			Checked?.Invoke(this, new CheckTreeNodeEventArgs(e.TreeNode.Key, e.TreeNode.CheckedState == CheckState.Checked));
		}

		/// <summary>
		/// Handles after activate event.
		/// </summary>
		/// <param name="sender"> Object that raised event. </param>
		/// <param name="e"> Event's argument. </param>
		private void UltraTreeAfterActivate(object sender, NodeEventArgs e)
		{
			// Activation can clear the active node, so a null node raises no event.
			if (e.TreeNode != null)
			{
				Activated?.Invoke(this, new CheckTreeNodeEventArgs(e.TreeNode.Key, e.TreeNode.CheckedState == CheckState.Checked));
			}
		}

		/// <summary>
		/// Initializes ultra tree.
		/// </summary>
		private void InitializeUltraTree()
		{
			ultraTree.ViewStyle = ViewStyle.Standard;
			ultraTree.DisplayStyle = UltraTreeDisplayStyle.WindowsVista;
			ultraTree.BorderStyle = UIElementBorderStyle.None;
			ultraTree.ShowLines = false;
			// The font size must be set before the Override, since ItemHeight is computed from it.
			SetUltraTreeFontSize(SizeInPoints);
			ultraTree.Override = new Override
			{
				ShowExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay,
				SelectionType = SelectType.None,
				NodeStyle = NodeStyle.CheckBox,
				NodeSpacingAfter = 2,
				NodeSpacingBefore = 2,
				ItemHeight = GetUltraTreeFontHeight() + ExtraDescentFontMargin
			};
			ChangeExpansionIndicatorImages();

			SubscribeToExternalEvents();
		}

		/// <summary>
		/// Changes expansion indicator images.
		/// </summary>
		private void ChangeExpansionIndicatorImages()
		{
			// The indicator images are squares whose side in pixels equals the font point size, 9
			// by 9.
			ultraTree.ExpansionIndicatorSize = new Size((int)SizeInPoints, (int)SizeInPoints);
			ultraTree.ExpansionIndicatorPadding = 4;

			var expansionIndicatorImageCollapsed = new Bitmap(Properties.Resources.New.ToBitmap(), (int)SizeInPoints, (int)SizeInPoints);
			var expansionIndicatorImageExpanded = new Bitmap(Properties.Resources.Delete.ToBitmap(), (int)SizeInPoints, (int)SizeInPoints);

			ultraTree.ExpansionIndicatorImageCollapsed = expansionIndicatorImageCollapsed;
			ultraTree.ExpansionIndicatorImageExpanded = expansionIndicatorImageExpanded;
			ultraTree.ExpansionIndicatorImageCollapsedHotTracked = expansionIndicatorImageCollapsed;
			ultraTree.ExpansionIndicatorImageExpandedHotTracked = expansionIndicatorImageExpanded;
		}

		/// <summary>
		/// Gets ultra tree font height.
		/// </summary>
		/// <returns> Ultra tree font's height. </returns>
		private int GetUltraTreeFontHeight()
		{
			// A temporary font is measured and disposed at once, so only the height is kept.
			using (var font = new Font(ultraTree.Font.Name, ultraTree.Appearance.FontData.SizeInPoints))
			{
				return (int)font.GetHeight();
			}
		}

		/// <summary>
		/// Sets ultra tree font size.
		/// </summary>
		/// <param name="sizeInPoints"> Size in points. </param>
		private void SetUltraTreeFontSize(float sizeInPoints)
		{
			ultraTree.Appearance.FontData.SizeInPoints = sizeInPoints;
		}

		/// <summary>
		/// Subscribes to events.
		/// </summary>
		private void SubscribeToExternalEvents()
		{
			// Every subscribe must follow an unsubscribe, or handlers stack and events fire twice.
			ultraTree.AfterCheck += UltraTreeAfterCheck;
			ultraTree.AfterActivate += UltraTreeAfterActivate;
		}

		/// <summary>
		/// Unsubscribes from events.
		/// </summary>
		private void UnsubscribeFromExternalEvents()
		{
			if (ultraTree != null)
			{
				ultraTree.AfterCheck -= UltraTreeAfterCheck;
				ultraTree.AfterActivate -= UltraTreeAfterActivate;
			}
		}

		/// <summary>
		/// Deletes node with the <paramref name="key"/>.
		/// </summary>
		/// <param name="key"> Key of the node. </param>
		/// <exception cref="KeyNotFoundException"> Node with the key <paramref name="key"/> does not exist. </exception>
		private void DeleteNode(string key)
		{
			// Children are removed first, depth first, so no descendant is left attached to a
			// disposed node.
			var node = ultraTree.GetNodeByKey(key) ??
					   throw new KeyNotFoundException($"Node with key {key} does not exist.");

			while (node.Nodes.Count > 0)
			{
				DeleteNode(node.Nodes[0].Key);
			}

			// A node lives either in its parent's collection or in the top collection, so at most
			// one of these removals applies.
			if (node.Parent != null && node.Parent.Nodes.Contains(node))
			{
				node.Parent.Nodes.Remove(node);
			}

			if (ultraTree.Nodes.Contains(node))
			{
				ultraTree.Nodes.Remove(node);
			}

			node.Dispose();
		}

		/// <inheritdoc />
		public void SwapNodes(string activeKey, string otherKey)
		{
			// Both keys must exist; an unknown key gives a null node and the access below fails.
			UltraTreeNode act = ultraTree.GetNodeByKey(activeKey);
			UltraTreeNode oth = ultraTree.GetNodeByKey(otherKey);
			UltraTreeNode par = act.Parent;

			if (par != oth.Parent)
			{
				// They do not have the same parent, do nothing
				return;
			}

			// Top nodes have no parent, so the tree's own collection is used.
			TreeNodesCollection col = par?.Nodes ?? ultraTree.Nodes;
			// Indices are taken before any removal because removing shifts later positions.
			// Example: with act at 1 and oth at 3, act moves to 3 and oth to 1.
			int actn = act.Index;
			int othn = oth.Index;
			col.Remove(act);
			col.Insert(othn, act);
			col.Remove(oth);
			col.Insert(actn, oth);

			// The moved node stays active so repeated swaps keep following it.
			ultraTree.ActiveNode = act;
		}

		public string StyleSetName
		{
			get => ultraTree.StyleSetName;
			set => ultraTree.StyleSetName = value;
		}

		public void ActivateNode(string key)
		{
			// An unknown key gives null, which clears the active node.
			var node = ultraTree.GetNodeByKey(key);
			ultraTree.ActiveNode = node;
		}

		#region Events

		/// <summary>
		/// Occurs after node gets checked.
		/// </summary>
		public event EventHandler<CheckTreeNodeEventArgs> Checked;

		/// <summary>
		/// Occurs after node gets activated.
		/// </summary>
		public event EventHandler<CheckTreeNodeEventArgs> Activated;

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ultraTree = new Infragistics.Win.UltraWinTree.UltraTree();
			((System.ComponentModel.ISupportInitialize)(ultraTree)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTree
			// 
			ultraTree.Dock = System.Windows.Forms.DockStyle.Fill;
			ultraTree.Location = new System.Drawing.Point(0, 0);
			ultraTree.Name = "ultraTree";
			ultraTree.Size = new System.Drawing.Size(150, 150);
			ultraTree.TabIndex = 1;
			// 
			// CheckBoxTreeViewControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(ultraTree);
			this.Name = "CheckBoxTreeViewControl";
			((System.ComponentModel.ISupportInitialize)(ultraTree)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
