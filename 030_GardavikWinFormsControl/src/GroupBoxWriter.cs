/*
 * Emits CodeDom statements that build, for each group, a collapsible group box placed in a parent
 * table layout panel and wrapped around the property controls produced by the supplied collection
 * writer. Write drives three phases: per group it registers the member fields, opens layout
 * suspension in the current-item-changed handler and emits the opening InitializeComponent
 * statements; then the property controls writer runs; then per group it emits the closing
 * statements. The generated nesting is parent table, group box, group box panel, then the group's
 * own two-column table. The row counter _rowIndex is shared across groups and advances only during
 * the opening phase.
 */
namespace Gardavik.WinForms.Control
{
    using System.CodeDom;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Gardavik.CodeDom;
    using Gardavik.CodeDom.Generic;
    using Gardavik.WinForms.Control.Member;

    /// <summary>
    /// Class which is used during the code generation and is responsible for writing the GroupBox controls. 
    /// </summary>
    public class GroupBoxWriter
    {
        /// <summary>
        /// Groups in the order they are written; that order fixes each group box's row in the
        /// parent table.
        /// </summary>
        private readonly IList<GroupInfo> _groups;
        private readonly ControlMembers _controlMembers;
        /// <summary>
        /// Target of every emitted statement, through its InitializeComponent and
        /// CurrentItemChangedEventHandler statement lists, and the source of tab indices.
        /// </summary>
        private readonly PropertyWriterPlaceholders _control;
        /// <summary>
        /// The parent panel receives one default row style and one group box per group.
        /// </summary>
        private readonly CodeFieldReferenceExpression<DoubleBufferedTableLayoutPanel> _parentControl;
        private readonly PropertyControlsCollectionWriter _propertyControlsCollectionWriter;
        /// <summary>
        /// Next free row in the parent table, starting at 0 and incremented once per group box
        /// added, so with three groups the boxes land in rows 0, 1 and 2.
        /// </summary>
        private int _rowIndex;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="controlMembers">Control fields</param>
        /// <param name="control">The control which is being generated.</param>
        /// <param name="parent">Table layout panel which is the parent of the group box</param>
        /// <param name="groups">Group information used to generate the group control</param>
        /// <param name="propertyControlsCollectionWriter">Class used to generate code for the property controls</param>
        public GroupBoxWriter(ControlMembers controlMembers, PropertyWriterPlaceholders control, CodeFieldReferenceExpression<DoubleBufferedTableLayoutPanel> parent, IList<GroupInfo> groups, PropertyControlsCollectionWriter propertyControlsCollectionWriter)
        {
            _controlMembers = controlMembers;
            _control = control;
            _parentControl = parent;
            _groups = groups;
            _propertyControlsCollectionWriter = propertyControlsCollectionWriter;
        }

        /// <summary>
        /// Writes code which is need to generate the group box control.
        /// </summary>
        public void Write()
        {
            // The order is required: the opening statements (SuspendLayout, BeginInit, group table
            // setup) must precede the property controls' statements in the generated methods, and
            // the closing ResumeLayout, EndInit and PerformLayout calls must follow them.
            WriteBegin();
            _propertyControlsCollectionWriter.Write();
            WriteEnd();
        }

        private void WriteBegin()
        {
            // Every group is opened here before any property controls are written, so the opening
            // blocks of all groups appear one after another in the generated code.
            foreach (var group in _groups)
            {
                AddFields(group);
                AddStatementsToCurrentItemChangedEventHandlerBegin(group);
                AddStatementsToInitializeComponentWriterBegin(group);
            }
        }

        private void WriteEnd()
        {
            // Closing blocks are emitted in the same group order as the opening ones, not
            // reversed.
            foreach (var group in _groups)
            {
                AddStatementsToCurrentItemChangedEventHandlerEnd(group);
                AddStatementsToInitializeComponentWriterEnd(group);
            }
        }

        private void AddStatementsToCurrentItemChangedEventHandlerBegin(GroupInfo group)
        {
            // Suspends both the group table's parent and the table itself while the handler
            // updates the current item; the matching resume calls come from
            // AddStatementsToCurrentItemChangedEventHandlerEnd.
            _control.CurrentItemChangedEventHandler.Add(group.TableLayoutPanel.ToProperty(x => x.Parent).ToInvoke(x => x.SuspendLayout()));
            _control.CurrentItemChangedEventHandler.Add(group.TableLayoutPanel.ToInvoke(x => x.SuspendLayout()));

            _control.CurrentItemChangedEventHandler.AddEmptyLine();
        }

        private void AddStatementsToCurrentItemChangedEventHandlerEnd(GroupInfo group)
        {
            _control.CurrentItemChangedEventHandler.AddEmptyLine();
            // Resumes in the same order as the suspension, parent first.
            _control.CurrentItemChangedEventHandler.Add(group.TableLayoutPanel.ToProperty(x => x.Parent).ToInvoke(x => x.ResumeLayout()));
            _control.CurrentItemChangedEventHandler.Add(group.TableLayoutPanel.ToInvoke(x => x.ResumeLayout()));
        }

        private void AddFields(GroupInfo group)
        {
            // Each group contributes these member fields to the generated class; they hold the
            // controls and the attribute referenced by the statements emitted below.
            _controlMembers.Add(group.TableLayoutPanelField);
            _controlMembers.Add(group.UltraExpandableGroupBoxField);
            _controlMembers.Add(group.UltraExpandableGroupBoxPanelField);
            _controlMembers.Add(group.DisplayAttributeGroupNameField);
        }

        private void AddStatementsToInitializeComponentWriterBegin(GroupInfo group)
        {
            // Order matters: the display attribute must be assigned before the group box caption
            // reads GetName from it, and the group table is created here but only added to the
            // group box panel in AddEndTableLayoutPanel.
            AddDisplayAttribute(group);
            AddBeginTableLayoutPanel(group);
            AddBeginUltraExpandableGroupBox(group);
            AddBeginUltraExpandableGroupBoxPanel(group);
        }

        private void AddDisplayAttribute(GroupInfo group)
        {
            _control.InitializeComponent.AddEmptyLine();
            _control.InitializeComponent.AddComment(group.DisplayAttributeGroupNameVariableName);
            _control.InitializeComponent.Add(group.DisplayAttributeGroupName.AssignWith(() => new DisplayAttribute()));
            _control.InitializeComponent.Add(group.DisplayAttributeGroupName.ToProperty(x => x.Name).AssignWith(group.GroupName.ToCode()));

            // ResourceType is set only when a resource exists; with it, DisplayAttribute.GetName
            // treats Name as a resource key and returns the localized string, without it GetName
            // returns Name unchanged.
            if (group.IsGroupNameResourceAvailable)
            {
                _control.InitializeComponent.Add(group.DisplayAttributeGroupName.ToProperty(x => x.ResourceType).AssignWith(group.DisplayAttribute.ResourceType.ToCodeTypeOf()));
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Unable to refactor this to minimalize class coupling")]
        private void AddBeginUltraExpandableGroupBox(GroupInfo group)
        {
            _control.InitializeComponent.AddEmptyLine();
            _control.InitializeComponent.AddComment(group.UltraExpandableGroupBoxVariableName);
            _control.InitializeComponent.Add(group.UltraExpandableGroupBox.AssignWith(() => new UltraExpandableGroupBox()));
            // Each group adds one default row style to the parent and is placed in column 0 of the
            // next row; the post-increment hands out the current row and advances the counter for
            // the next group.
            _control.InitializeComponent.Add(_parentControl.ToProperty(x => x.RowStyles).ToInvoke(x => x.Add(new RowStyle())));
            _control.InitializeComponent.Add(_parentControl.ToProperty(x => x.Controls).ToInvokeWithParameters(x => x.Add(null, 0, 0), new CodeExpression[] { group.UltraExpandableGroupBox, new CodePrimitiveExpression<int>(0), new CodePrimitiveExpression<int>(_rowIndex++) }));

            _control.InitializeComponent.Add(group.UltraExpandableGroupBoxPanel.AssignWith(() => new UltraExpandableGroupBoxPanel()));
            // BeginInit here is paired with EndInit in AddEndGroupBox, and the two SuspendLayout
            // calls with the ResumeLayout(false) calls there.
            _control.InitializeComponent.Add(@group.UltraExpandableGroupBox.ToCast<ISupportInitialize>().ToInvoke(x => x.BeginInit()));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBox.ToInvoke(x => x.SuspendLayout()));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBoxPanel.ToInvoke(x => x.SuspendLayout()));
            // The panel becomes the group box's content; the group table goes into it only in
            // AddEndTableLayoutPanel.
            _control.InitializeComponent.Add(group.UltraExpandableGroupBox.ToProperty(x => x.Controls).ToInvokeWithParameters(x => x.Add(null), new CodeExpression[] { group.UltraExpandableGroupBoxPanel }));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBox.ToProperty(x => x.Name).AssignWith(group.UltraExpandableGroupBoxVariableName.ToCode()));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBox.ToProperty(x => x.Margin).AssignWith(() => new System.Windows.Forms.Padding(0, 0, 0, 3)));
            // The caption is computed at run time from the display attribute, so it follows the
            // resource when one is set.
            _control.InitializeComponent.Add(group.UltraExpandableGroupBox.ToProperty(x => x.Text).AssignWith(group.DisplayAttributeGroupName.ToInvoke(x => x.GetName())));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBox.ToProperty(x => x.AutoSize).AssignWith(() => true));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBox.ToProperty(x => x.TabStop).AssignWith(() => false));
        }

        private CodeBinaryOperatorExpression GetWidthWithDivisionFactor(int factor)
        {
            // Builds the expression this.PrimaryScreenSize.Width / factor for the generated code,
            // so the division happens at run time; for example a width of 1920 and a factor of 4
            // give 480.
            return new CodeBinaryOperatorExpression<double>(_controlMembers.This.ToProperty(x => x.PrimaryScreenSize).ToProperty(x => x.Width), CodeBinaryOperatorType.Divide, new CodePrimitiveExpression(factor));
        }

        private void AddBeginUltraExpandableGroupBoxPanel(GroupInfo group)
        {
            _control.InitializeComponent.Add(group.UltraExpandableGroupBoxPanel.ToProperty(x => x.Name).AssignWith(group.UltraExpandableGroupBoxPanelVariableName.ToCode()));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBoxPanel.ToProperty(x => x.AutoSize).AssignWith(() => true));
            // GrowAndShrink together with AutoSize lets the panel shrink to its contents as well
            // as grow.
            _control.InitializeComponent.Add(group.UltraExpandableGroupBoxPanel.ToProperty(x => x.AutoSizeMode).AssignWith(AutoSizeMode.GrowAndShrink.ToCode()));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBoxPanel.ToProperty(x => x.TabStop).AssignWith(() => false));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBoxPanel.ToProperty(x => x.Top).AssignWith(() => 21));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBoxPanel.ToProperty(x => x.Left).AssignWith(() => 5));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBoxPanel.ToProperty(x => x.Padding).AssignWith(() => new System.Windows.Forms.Padding(0, 0, 10, 0)));
        }

        private void AddBeginTableLayoutPanel(GroupInfo group)
        {
            _control.InitializeComponent.AddEmptyLine();
            _control.InitializeComponent.AddComment(group.TableLayoutPanelVariableName);
            _control.InitializeComponent.Add(group.TableLayoutPanel.AssignWith(() => new DoubleBufferedTableLayoutPanel()));
            // The table's layout stays suspended until ResumeLayout(false) and PerformLayout in
            // AddEndTableLayoutPanel, which are emitted after the property controls' statements.
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToInvoke(x => x.SuspendLayout()));

            // Two column styles are added so their number matches ColumnCount 2; both use default
            // ColumnStyle values.
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToProperty(x => x.ColumnCount).AssignWith(() => 2));
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToProperty(x => x.ColumnStyles).ToInvoke(x => x.Add(new ColumnStyle())));
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToProperty(x => x.ColumnStyles).ToInvoke(x => x.Add(new ColumnStyle())));

            _control.InitializeComponent.Add(group.TableLayoutPanel.ToProperty(x => x.AutoSize).AssignWith(() => true));
            // Minimum width is a quarter of the primary screen width and minimum height is 10, for
            // example 480 by 10 on a screen 1920 wide.
            _control.InitializeComponent.Add(@group.TableLayoutPanel.ToProperty(x => x.MinimumSize).AssignWithCreate(GetWidthWithDivisionFactor(4), new CodePrimitiveExpression(10)));
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToProperty(x => x.AutoSizeMode).AssignWith(AutoSizeMode.GrowAndShrink.ToCode()));
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToProperty(x => x.Margin).AssignWith(() => new System.Windows.Forms.Padding(0, 0, 0, 15)));
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToProperty(x => x.Location).AssignWith(() => new Point(0, 0)));
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToProperty(x => x.Name).AssignWith(group.TableLayoutPanelVariableName.ToCode()));
            // The tab index is taken from the control's shared counter at generation time, in the
            // order RequestNewTabIndex is called.
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToProperty(x => x.TabIndex).AssignWith(_control.RequestNewTabIndex()));
        }

        private void AddStatementsToInitializeComponentWriterEnd(GroupInfo group)
        {
            // The table is closed before the group box so that its layout is finished before the
            // box's EndInit and ResumeLayout.
            AddEndTableLayoutPanel(group);
            AddEndGroupBox(group);
        }

        private void AddEndTableLayoutPanel(GroupInfo group)
        {
            _control.InitializeComponent.AddEmptyLine();
            _control.InitializeComponent.AddCommentFormat("Set remaining {0} properties", group.TableLayoutPanelVariableName);
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToProperty(x => x.RowStyles).ToInvoke(x => x.Add(new RowStyle())));
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToProperty(x => x.RowCount).AssignWith(new CodePrimitiveExpression<int>(_rowIndex + 2)));
            // Completes the nesting: the group table is added to the group box panel only now,
            // after its contents' statements have been emitted.
            _control.InitializeComponent.Add(group.UltraExpandableGroupBoxPanel.ToProperty(x => x.Controls).ToInvokeWithParameters(x => x.Add(null), new CodeExpression[] { group.TableLayoutPanel }));

            // ResumeLayout(false) skips the immediate layout pass, and PerformLayout then lays out
            // the table once.
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToInvoke(x => x.ResumeLayout(false)));
            _control.InitializeComponent.Add(group.TableLayoutPanel.ToInvoke(x => x.PerformLayout()));
        }

        private void AddEndGroupBox(GroupInfo group)
        {
            _control.InitializeComponent.AddEmptyLine();
            _control.InitializeComponent.AddCommentFormat("Set remaining {0} properties", group.UltraExpandableGroupBoxVariableName);
            // Ends the initialization started by BeginInit in AddBeginUltraExpandableGroupBox,
            // then resumes the box and its panel without an immediate layout pass.
            _control.InitializeComponent.Add(@group.UltraExpandableGroupBox.ToCast<ISupportInitialize>().ToInvoke(x => x.EndInit()));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBox.ToInvoke(x => x.ResumeLayout(false)));
            _control.InitializeComponent.Add(group.UltraExpandableGroupBoxPanel.ToInvoke(x => x.ResumeLayout(false)));
        }
    }
}
