/*
 * Generates the CodeDom code for one labeled text box on a generated data-item control. Write
 * declares two fields named after Info.Name: a TextBox and a DoubleBufferedPanel that holds it. It
 * then appends statements to InitializeComponent that create both controls, place the panel in the
 * table layout panel, bind the text box's Text, set sizes, the tab index and help, and register
 * the text box for validation. Further statements go to CurrentItemChangedEventHandler when
 * visibility or read-only method names are set. InitializeWrite clears both fields and resets the
 * sizing defaults, and Write fills the fields again in DeclareControls before any step reads them.
 */
using System.CodeDom;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.CodeDom;
using Gardavik.WinForms.Control.Member;

namespace Gardavik.WinForms.Control
{
    public abstract class TextBoxWriterBase : LabeledControlWriterBase
    {
        public override void Write()
        {
            // The base writer runs first, so anything it appends comes before these statements.
            base.Write();
            // Must run before the steps that follow, because they all dereference TextBoxField and
            // PanelValueField, which InitializeWrite sets to null.
            DeclareControls();
            AddInitializationForPanel();
            AddInitializationForTextBox();
            AddTextBoxToValidationCollection();
            // A property that cannot be written gets a generated `ReadOnly = true`, and the markup
            // step then gives it a plain, label-like look.
            if (!this.Info.CanWrite)
            {
                AddInitializationToMakeTextBoxReadOnly();
            }
            AddInitializationTextBoxMarkup(Info.CanWrite);
        }

        protected override void InitializeWrite()
        {
            base.InitializeWrite();
            ValueControlsHeight = 20;
            // By default the text box is as wide as its 200-pixel panel. A subclass can change
            // this after calling the base InitializeWrite.
            TextBoxWidth = PanelValueWidth;
            TextBoxField = null;
            PanelValueField = null;
            // Used only in the last step of AddInitializationTextBoxMarkup, where it becomes the
            // text box's Anchor.
            TextBoxAnchor = AnchorStyles.Left;
        }

        protected Gardavik.CodeDom.Generic.CodeMemberField<TextBox> TextBoxField { get; private set; }

        protected const int PanelValueWidth = 200;

        protected Gardavik.CodeDom.Generic.CodeMemberField<DoubleBufferedPanel> PanelValueField { get; private set; }

        protected int ValueControlsHeight { get; set; }

        protected int TextBoxWidth { get; set; }

        protected AnchorStyles TextBoxAnchor { get; set; }

        private void DeclareControls()
        {
            // For an Info.Name of "Amount", this declares the fields textBoxAmount and
            // panelValueAmount.
            TextBoxField = new Gardavik.CodeDom.Generic.CodeMemberField<TextBox>("textBox" + Info.Name);
            Members.Add(TextBoxField);
            PanelValueField = new Gardavik.CodeDom.Generic.CodeMemberField<DoubleBufferedPanel>("panelValue" + Info.Name);
            Members.Add(PanelValueField);
        }

        private void AddInitializationForPanel()
        {
            this.Control.InitializeComponent.AddComment(PanelValueField.Name);
            // Emits `panelValueX = new DoubleBufferedPanel()` as the first of the panel's
            // statements.
            var assignTextBoxWidth = PanelValueField.ToReference()
                .AssignWith(() => new DoubleBufferedPanel());
            this.Control.InitializeComponent.Add(assignTextBoxWidth);

            this.AddTableLayoutPanelControlsAddControl(PanelValueField.ToReference(), 1);
            // The panel is anchored on all four sides, so it stretches with its table cell.
            this.AddPropertyControlAnchorSet(
                PanelValueField.ToReference(),
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

            // The panel always gets the constant PanelValueWidth, even when TextBoxWidth has been
            // changed, so with the defaults it is 200 by 20.
            var valueControlSize =
                new Gardavik.CodeDom.Generic.CodeObjectCreateExpression<Size>(
                    new Gardavik.CodeDom.Generic.CodePrimitiveExpression<int>(PanelValueWidth),
                    new Gardavik.CodeDom.Generic.CodePrimitiveExpression<int>(ValueControlsHeight));

            var assignValueControlSize =
                PanelValueField.ToReference()
                    .ToProperty(x => x.Size)
                    .AssignWith(valueControlSize);
            this.Control.InitializeComponent.Add(assignValueControlSize);
        }

        protected virtual void AddInitializationForTextBox()
        {
            this.Control.InitializeComponent.AddComment(TextBoxField.Name);
            var assignTextBoxWidth = TextBoxField.ToReference()
                .AssignWith(() => new TextBox());
            this.Control.InitializeComponent.Add(assignTextBoxWidth);

            // The text box goes into the panel's Controls and not straight into the table. The
            // lambda only picks the Add(Control) overload, and the argument emitted is the text
            // box reference.
            this.Control.InitializeComponent.Add(
                PanelValueField.ToReference().ToProperty(x => x.Controls)
                    .ToInvokeWithParameters(x => x.Add((System.Windows.Forms.Control) null), TextBoxField.ToReference()));

            // The binding expression comes from the base writer and targets the text box's "Text"
            // property. It is added through DataBindings.Add(Binding).
            var createPropertyBindingExpression =
                CreatePropertyBindingExpression("Text".ToCode());
            Control.InitializeComponent.Add(TextBoxField
                .ToReference()
                .ToProperty(x => x.DataBindings)
                .ToInvokeWithParameters(x => x.Add((Binding) null), createPropertyBindingExpression));



            this.Control.InitializeComponent.Add(TextBoxField
                .ToReference()
                .ToProperty(x => x.Name)
                .AssignWith(TextBoxField.Name.ToCode()));

            // The size is TextBoxWidth by ValueControlsHeight, which is 200 by 20 unless a
            // subclass has changed either value.
            var newV = new Gardavik.CodeDom.Generic.CodeObjectCreateExpression<System.Drawing.Size>(
                new Gardavik.CodeDom.Generic.CodePrimitiveExpression<int>(TextBoxWidth),
                new Gardavik.CodeDom.Generic.CodePrimitiveExpression<int>(ValueControlsHeight));
            var assignNewSize =
                TextBoxField.ToReference().ToProperty(x => x.Size).AssignWith(newV);

            this.Control.InitializeComponent.Add(assignNewSize);


            // The tab index is taken from Control.RequestNewTabIndex while the code is being
            // generated, so it is written into the output as a value.
            this.Control.InitializeComponent.Add(
                TextBoxField.ToReference().ToProperty(x => x.TabIndex)
                    .AssignWith(Control.RequestNewTabIndex()));

            // The emitted statement calls the named method on _dataItem, expecting a bool, and
            // assigns the result to the panel's Visible, so the text box inside is hidden along
            // with it. It goes into CurrentItemChangedEventHandler, so it is evaluated there and
            // not in InitializeComponent.
            if (!string.IsNullOrEmpty(VisibleMethodName))
            {
                var assignMethodResultToTextBoxVisibleProperty = PanelValueField.ToReference()
                    .ToProperty(x => x.Visible)
                    .AssignWith(
                        Members.DataItemField.ToInvoke<bool>(VisibleMethodName));
                this.Control.CurrentItemChangedEventHandler.Add(assignMethodResultToTextBoxVisibleProperty);
            }

            // Works like the visibility check but sets the text box's own ReadOnly from the named
            // method on _dataItem.
            if (!string.IsNullOrEmpty(ReadOnlyMethodName))
            {
                var assignMethodResultToTextBoxReadOnlyProperty = TextBoxField.ToReference()
                    .ToProperty(x => x.ReadOnly)
                    .AssignWith(
                        Members.DataItemField.ToInvoke<bool>(ReadOnlyMethodName));
                this.Control.CurrentItemChangedEventHandler.Add(assignMethodResultToTextBoxReadOnlyProperty);
            }

            AddInitializationForHelp(TextBoxField.ToReference());
        }

        protected virtual void AddTextBoxToValidationCollection()
        {
            // Emits `this.PropertyNamesWithValueControl.Add("<Info.Name>", textBox<Info.Name>)`,
            // which maps the property name to its text box.
            var getPropertyNamesWithValueControl =
                Members.This
                    .ToProperty(x => x.PropertyNamesWithValueControl);
            this.Control.InitializeComponent.Add(
                getPropertyNamesWithValueControl
                    .ToInvokeWithParameters(x => x.Add(string.Empty, (System.Windows.Forms.Control) null), Info.Name.ToCode(), TextBoxField.ToReference()));
        }

        protected virtual void AddInitializationToMakeTextBoxReadOnly()
        {
            Control.InitializeComponent.Add(
                TextBoxField.ToReference()
                    .ToProperty(x => x.ReadOnly)
                    .AssignWith(() => true));
        }

        protected virtual void AddInitializationTextBoxMarkup(bool canWrite)
        {
            // A writable text box sits at (20, 0) and keeps its default border, tab stop and
            // colour.
            if (canWrite)
            {
                Control.InitializeComponent.Add(
                    TextBoxField
                        .ToReference()
                        .ToProperty(p => p.Location).
                        AssignWith(() => new Point(20, 0)));
            }

            if (!canWrite)
            {
                // A read-only text box sits at (20, 3), has no border, is skipped when tabbing and
                // uses the control's own BackColor.
                Control.InitializeComponent.Add(
                    TextBoxField
                        .ToReference()
                        .ToProperty(p => p.Location).
                        AssignWith(() => new Point(20, 3)));
                Control.InitializeComponent.Add(
                    TextBoxField
                        .ToReference()
                        .ToProperty(x => x.BorderStyle)
                        .AssignWith(BorderStyle.None.ToCode()));
                Control.InitializeComponent.Add(
                    TextBoxField.ToReference()
                        .ToProperty(x => x.TabStop)
                        .AssignWith(() => false));
                Control.InitializeComponent.Add(
                    TextBoxField
                        .ToReference()
                        .ToProperty(x => x.BackColor)
                        .AssignWith(Members.This.ToProperty(x => x.BackColor)));
            }

            // The anchor is applied in both cases. It is AnchorStyles.Left unless a subclass
            // changed TextBoxAnchor.
            this.AddPropertyControlAnchorSet(TextBoxField.ToReference(), TextBoxAnchor);
        }
    }
}
