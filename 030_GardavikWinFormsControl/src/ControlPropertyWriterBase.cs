/*
 * Generates CodeDom statements into a generated InitializeComponent that lay out the controls for
 * one reflected property as a row of a table layout panel. Write checks that Info and Control are
 * set and that the concrete writer accepts the property. It then runs the InitializeWrite hook and
 * adds a blank line, a comment and a new RowStyle. Subclasses use the protected helpers to place
 * controls at ParentControlRowIndex, set anchors, register help keywords through
 * Members.HelpProvider, and build Binding creation expressions against Members.BindingSource.
 */
using System;
using System.CodeDom;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.WinForms.Control.Member;
using Gardavik.WinForms.Control.Properties;

namespace Gardavik.WinForms.Control {
  public abstract class ControlPropertyWriterBase {

    public PropertyInfoWrapper Info { get; set; }

    public PropertyWriterPlaceholders Control { get; set; }

    public ControlMembers Members { get; set; }

    public CodeFieldReferenceExpression<DoubleBufferedTableLayoutPanel> ParentControl { get; set; }

    public int ParentControlRowIndex { get; set; }

    /// <summary>
    /// Yields null when there is no VisibleAttribute or its name is empty. Otherwise it strips the
    /// parenthesised part, so " IsVisible() " becomes "IsVisible". The regex is greedy, so
    /// "A(x)(y)" becomes "A".
    /// </summary>
    protected string VisibleMethodName {
      get {
        VisibleAttribute atr = Info.GetCustomAttribute<VisibleAttribute>();
        return string.IsNullOrEmpty(atr?.VisibleMethodName) ? null : Regex.Replace(atr.VisibleMethodName.Trim(), @"(\(.*\))", "");
      }
    }

    /// <summary>
    /// Follows the same rule as VisibleMethodName, but reads the name from ReadOnlyAttribute.
    /// </summary>
    protected string ReadOnlyMethodName {
      get {
        ReadOnlyAttribute atr = Info.GetCustomAttribute<ReadOnlyAttribute>();
        return string.IsNullOrEmpty(atr?.ReadOnlyMethodName) ? null : Regex.Replace(atr.ReadOnlyMethodName.Trim(), @"(\(.*\))", "");
      }
    }

    private HelpAttribute HelpAttribute {
      get {
        return Info.GetCustomAttribute<HelpAttribute>();
      }
    }

    private bool IsHelpAttributeKeywordDefined {
      get {
        return HelpAttribute?.Keyword != null;
      }
    }

    /// <summary>
    /// Yields null when there is no HelpAttribute or its Keyword is null, which is exactly when
    /// AddInitializationForHelp emits nothing.
    /// </summary>
    private string HelpKeyword {
      get {
        if (!IsHelpAttributeKeywordDefined) {
          return null;
        }
        return HelpAttribute.Keyword;
      }
    }

    /// <summary>
    /// ValidateWriteState calls this with Info, and Write throws when it returns false.
    /// </summary>
    public abstract bool CanWrite(PropertyInfoWrapper infoReader);

    /// <summary>
    /// An override that calls this base gets the validation, the hook and the row style in this
    /// order.
    /// </summary>
    public virtual void Write() {
      ValidateWriteState();
      InitializeWrite();

      Control.InitializeComponent.AddEmptyLine();

      Control.InitializeComponent.AddCommentFormat("Controls for Property {0}", Info.Name);

      // Adds one RowStyle for each written property. ParentControl is not checked by
      // ValidateWriteState, so it must be set before Write.
      AddRowStyleToTableLayoutPanel();

    }

    protected virtual void InitializeWrite() {
    }

    /// <summary>
    /// Info is checked before CanWrite, so CanWrite never receives null from here.
    /// </summary>
    protected internal virtual void ValidateWriteState() {
      if (Info == null) {
        throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.PropertyNotSetFormat, "Info"));
      }

      if (Control == null) {
        throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.PropertyNotSetFormat, "Control"));
      }

      if (!CanWrite(Info)) {
        throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "This writer is not able to generate code for: {0}", Info));
      }
    }

    private void AddRowStyleToTableLayoutPanel() {
      Control.InitializeComponent.Add(ParentControl.ToProperty(x => x.RowStyles).ToInvoke(x => x.Add(new RowStyle())));
    }

    /// <summary>
    /// Emits Controls.Add and then SetColumnSpan. For example, column 1 with span 2 places the
    /// control at (1, ParentControlRowIndex) and makes it cover columns 1 and 2.
    /// </summary>
    protected internal void AddTableLayoutPanelControlsAddControl<TControl>(CodeFieldReferenceExpression<TControl> controlReference, int column, int columnSpan) where TControl : System.Windows.Forms.Control {
      AddTableLayoutPanelControlsAddControl(controlReference, column);
      // The lambda's null and 0 only select the SetColumnSpan method; the emitted arguments are
      // controlReference and columnSpan.
      Control.InitializeComponent.Add(ParentControl.ToInvokeWithParameters(x => x.SetColumnSpan((System.Windows.Forms.Control)null,0), controlReference, new CodePrimitiveExpression<int>(columnSpan)));
    }

    protected internal void AddTableLayoutPanelControlsAddControl<TControl>(CodeFieldReferenceExpression<TControl> controlReference, int column) where TControl : System.Windows.Forms.Control {
      // Emits ParentControl.Controls.Add(control, column, ParentControlRowIndex), so the row index
      // must be set before any control is added.
      Control.InitializeComponent.Add(ParentControl.ToProperty(x => x.Controls).ToInvokeWithParameters(x => x.Add((System.Windows.Forms.Control) null, 0, 0), controlReference, new CodePrimitiveExpression<int>(column), new CodePrimitiveExpression<int>(ParentControlRowIndex)));
    }

    protected internal void AddPropertyControlAnchorSet<TControl>(CodeFieldReferenceExpression<TControl> controlReference, AnchorStyles anchor) where TControl : System.Windows.Forms.Control {
      Control.InitializeComponent.Add(controlReference.ToProperty(x => x.Anchor).AssignWith(anchor.FlaggedToCode()));
    }

    /// <summary>
    /// Emits three HelpProvider calls only when a keyword exists: the keyword itself, Topic
    /// navigation, and ShowHelp set to true. Members must be set for this to work.
    /// </summary>
    protected internal void AddInitializationForHelp<TControl>(CodeFieldReferenceExpression<TControl> controlReference) where TControl : System.Windows.Forms.Control {
      if (IsHelpAttributeKeywordDefined) {
        Control.InitializeComponent.Add(Members.HelpProvider
          .ToInvokeWithParameters(x =>
            x.SetHelpKeyword(null, string.Empty),
            controlReference, HelpKeyword.ToCode()
          ));

        Control.InitializeComponent.Add(Members.HelpProvider
          .ToInvokeWithParameters(x =>
            x.SetHelpNavigator(null, default(HelpNavigator)),
            controlReference, HelpNavigator.Topic.ToCode()
          ));

        Control.InitializeComponent.Add(Members.HelpProvider
          .ToInvokeWithParameters(x =>
            x.SetShowHelp(null, false),
            controlReference, new CodePrimitiveExpression(true)
          ));
      }
    }

    protected internal CodeObjectCreateExpression<Binding> CreatePropertyBindingExpression(CodeExpression controlProperty) {
      return CreatePropertyBindingExpression(controlProperty, DataSourceUpdateMode.OnValidation);
    }

    /// <summary>
    /// Binds to the property named by Info.Name on Members.BindingSource, so Members must be set.
    /// </summary>
    protected internal CodeObjectCreateExpression<Binding> CreatePropertyBindingExpression(CodeExpression controlProperty, DataSourceUpdateMode dataSourceUpdateMode) {
      return CreatePropertyBindingExpression(controlProperty, dataSourceUpdateMode, Info.Name, Members.BindingSource);
    }

    /// <summary>
    /// Passes NullDisplayText and DataFormatString only when a DisplayFormatAttribute exists and
    /// either asks for formatting in edit mode or the property is read-only. In every other case
    /// the shorter constructor is used. In both forms the literal true is the formattingEnabled
    /// argument.
    /// </summary>
    protected internal CodeObjectCreateExpression<Binding> CreatePropertyBindingExpression(CodeExpression controlProperty, DataSourceUpdateMode dataSourceUpdateMode, string dataMember, CodeExpression dataSource) {
      DisplayFormatAttribute atr = Info.GetCustomAttribute<DisplayFormatAttribute>();
      if (atr != null && (atr.ApplyFormatInEditMode || !Info.CanWrite)) {
        return new CodeObjectCreateExpression<Binding>(
          controlProperty,
          dataSource,
          dataMember.ToCode(),
          new CodePrimitiveExpression(true),
          dataSourceUpdateMode.ToCode(),
          atr.NullDisplayText.ToCode(),
          atr.DataFormatString.ToCode()
        );
      }
      return new CodeObjectCreateExpression<Binding>(
        controlProperty,
        dataSource,
        dataMember.ToCode(),
        new CodePrimitiveExpression(true),
        dataSourceUpdateMode.ToCode()
      );
    }

  }
}
