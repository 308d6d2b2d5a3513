/*
 * Emits CodeDom statements for a property's caption label and, if the property has a description,
 * a tooltip on that label. Write runs the base work first, then declares the member fields, sets
 * the static display-attribute initializer, and builds the label. The tooltip is built last
 * because its SetToolTip call targets the label field. The optional fields are nulled in
 * InitializeWrite and set in DeclareFields, so the later steps check for null or re-check the
 * attribute rather than assuming the fields exist.
 */
using System;
using System.CodeDom;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Windows.Forms;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;

namespace Gardavik.WinForms.Control
{
    public abstract class LabeledControlWriterBase : ControlPropertyWriterBase
    {
        protected CodeMemberField<Label> LabelField { get; private set; }
        protected CodeMemberField<ToolTip> ToolTipField { get; private set; }
        protected CodeMemberField<DisplayAttribute> DisplayAttributeField { get; private set; }

        /// <summary>
        /// Returns null when the description is missing or only whitespace, for example "  ";
        /// otherwise it returns the untrimmed text. A non-null result is what later creates the
        /// tooltip field.
        /// </summary>
        protected string Description
        {
            get
            {
                var attribute = Info.GetCustomAttribute<DescriptionAttribute>();
                return string.IsNullOrEmpty(attribute?.Description.Trim()) ? null : attribute.Description;
            }
        }

        protected DisplayAttribute DisplayAttribute => Info.GetCustomAttribute<DisplayAttribute>();

        private bool IsDisplayAttributeNameDefined => !string.IsNullOrWhiteSpace(DisplayAttribute?.Name);

        public override void Write()
        {
            base.Write();
            DeclareFields();
            InitializeStaticFields();
            AddInitializationForLabel();
            if (ToolTipField != null)
                AddInitializationForToolTip();
        }

        /// <summary>
        /// ToolTipField and DisplayAttributeField are only assigned conditionally, so clearing them
        /// keeps a value from an earlier write from carrying over.
        /// </summary>
        protected override void InitializeWrite()
        {
            base.InitializeWrite();

            LabelField = null;
            ToolTipField = null;
            DisplayAttributeField = null;
        }

        /// <summary>
        /// Field names come from the property name: a property "Age" yields labelAge, toolTipAge
        /// and displayAttributeAge. The label field is always declared; the other two are declared
        /// only when a description or a non-blank DisplayAttribute.Name exists.
        /// </summary>
        private void DeclareFields()
        {
            LabelField = new CodeMemberField<Label>("label" + Info.Name);
            Members.Add(LabelField);

            if (!string.IsNullOrEmpty(Description))
            {
                ToolTipField = new CodeMemberField<ToolTip>("toolTip" + Info.Name);
                Members.Add(ToolTipField);
            }

            if (IsDisplayAttributeNameDefined)
            {
                // Static and private, so the attribute lookup runs once per generated type, not
                // once per control instance.
                DisplayAttributeField =
                    new CodeMemberField<DisplayAttribute>("displayAttribute" + Info.Name)
                        {Attributes = MemberAttributes.Static | MemberAttributes.Private};
                Members.Add(DisplayAttributeField);
            }
        }

        /// <summary>
        /// The two nulls in the lambda only select the method. The emitted call instead passes
        /// typeof of the declaring type and the property name as a string literal.
        /// </summary>
        private void InitializeStaticFields()
        {
            if (IsDisplayAttributeNameDefined)
                DisplayAttributeField.InitExpression = ((Expression<Func<DisplayAttribute>>)(() =>
                        DataItemControlBase.GetDisplayAttribute(null, null)))
                    .ConvertToInvokeWithParameters(Info.DeclaringType.ToCodeTypeOf(), Info.Name.ToCode());
        }

        /// <summary>
        /// The label goes in column 0 of the table layout, anchored left, with a 20-pixel right
        /// margin and the next tab index from Control.
        /// </summary>
        protected virtual void AddInitializationForLabel()
        {
            Control.InitializeComponent.AddComment(((CodeTypeMember)LabelField).Name);
            Control.InitializeComponent.Add(
                LabelField.ToReference().AssignWith(() => new Label()));
            AddTableLayoutPanelControlsAddControl(LabelField.ToReference(), 0);
            AddPropertyControlAnchorSet(LabelField.ToReference(), AnchorStyles.Left);
            Control.InitializeComponent.Add(LabelField.ToReference()
                .ToProperty(x => x.AutoSize).AssignWith(() => true));
            Control.InitializeComponent.Add(LabelField.ToReference()
                .ToProperty(x => x.Name)
                .AssignWith(((CodeTypeMember)LabelField).Name.ToCode()));
            Control.InitializeComponent.Add(LabelField.ToReference()
                .ToProperty(x => x.Size).AssignWith(() => new System.Drawing.Size(35, 20)));
            Control.InitializeComponent.Add(LabelField.ToReference()
                .ToProperty(x => x.TabIndex)
                .AssignWith(((ICodeExpression<int>)Control.RequestNewTabIndex())));
            Control.InitializeComponent.Add(LabelField.ToReference().ToProperty(x => x.Margin)
                .AssignWith(() => new Padding(0, 0, 20, 0)));
            // With a DisplayAttribute name, the text is resolved when the generated code runs,
            // through GetName on the static field. Otherwise it is fixed at generation time.
            if (IsDisplayAttributeNameDefined)
                Control.InitializeComponent.Add(LabelField.ToReference().ToProperty(x => x.Text)
                    .AssignWith(DisplayAttributeField.ToReference().ToInvoke(x => x.GetName())));
            else
                Control.InitializeComponent.Add(LabelField.ToReference().ToProperty(x => x.Text)
                    .AssignWith((ICodeExpression<string>)GetDisplayName()));
            // Label visibility follows the data item's method each time the current item changes.
            // Without a method name, the label stays visible.
            if (!string.IsNullOrEmpty(VisibleMethodName))
                Control.CurrentItemChangedEventHandler.Add(
                    LabelField.ToReference()
                        .ToProperty(x => x.Visible)
                        .AssignWith((ICodeExpression<bool>)((CodeExpression)Members.DataItemField)
                            .ToInvoke<bool>(VisibleMethodName)));
        }

        /// <summary>
        /// Needs LabelField and Description from the same Write pass; Write calls this only when
        /// the tooltip field was declared.
        /// </summary>
        protected virtual void AddInitializationForToolTip()
        {
            Control.InitializeComponent.Add(
                ToolTipField.ToReference().AssignWith(() => new ToolTip()));
            Control.InitializeComponent.Add(
                ToolTipField.ToReference()
                    .ToInvokeWithParameters<ToolTip>(x => x.SetToolTip(null, null),
                        LabelField.ToReference(), Description.ToCode()));
        }

        /// <summary>
        /// A DisplayName that is missing or blank falls back to the raw property name.
        /// </summary>
        private CodePrimitiveExpression<string> GetDisplayName()
        {
            var displayNameAttribute = this.Info.GetCustomAttribute<DisplayNameAttribute>();
            return (string.IsNullOrEmpty(displayNameAttribute?.DisplayName.Trim())
                ? this.Info.Name
                : displayNameAttribute.DisplayName).ToCode();
        }
    }
}
