/*
 * Builds, through CodeDom, the private InitializeComponent method of a generated WinForms control.
 * AddEmptyMember must run first: it adds the empty method and keeps its statement list in
 * _statements, which AddStatements then fills. AddStatements writes opening statements (components
 * container, binding source, help provider, error provider, suspended layout, a one-column table
 * layout panel), then the property statements held by PropertyWriterPlaceholders, then closing
 * statements that finish the panel and binding source and resume layout. Help settings are read
 * from attributes on DataType.
 */
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.WinForms.Control;

namespace Gardavik.WinForms.Control.Member
{
	public class InitializeComponentWriter : MemberWriterBase
	{
		private readonly string _controlName;
		private readonly PropertyWriterPlaceholders _propertyWriterPlaceholders;
		/// <summary>
		/// Set only by AddEmptyMember; calling AddStatements first would dereference null.
		/// </summary>
		private CodeStatementCollection _statements = null!;
		/// <summary>
		/// Written as the panel's RowCount in the closing block.
		/// </summary>
		private readonly int _rowCount;

		public InitializeComponentWriter(string controlName, PropertyWriterPlaceholders propertyWriterPlaceholders, int rowCount)
		{
			_controlName = controlName;
			_propertyWriterPlaceholders = propertyWriterPlaceholders;
			_rowCount = rowCount;
		}

		public override void AddEmptyMember()
		{
			CodeMemberMethod method = new CodeMemberMethod
			                          {
				                          Name = "InitializeComponent",
				                          Attributes = MemberAttributes.Private
			                          };

			Members.Add(method);

			// Every Add helper below appends to this cached list rather than to the method
			// directly.
			_statements = method.Statements;
		}

		public override void AddStatements()
		{
			AddBeginStatements();
			// The property statements sit between the opening and closing blocks, so they run
			// while layout is suspended and the binding source is still inside BeginInit.
			_statements.AddRange(_propertyWriterPlaceholders.InitializeComponent);
			AddEndStatements();
		}

		private void AddBeginStatements()
		{
			// The container must exist first, because the binding source creation and
			// InitializeErrorProvider both receive it.
			_statements.Add(Members.Components.AssignWith(new CodeObjectCreateExpression<Container>()));

			AddBeginBindingSource();
			AddHelpProvider();

			_statements.Add(Members.This.ToInvokeWithParameters(x => x.InitializeErrorProvider(null!), Members.Components));
			
			_statements.Add(ThisReference.ToInvoke(x => x.SuspendLayout()));

			AddBeginTableLayoutPanel();
			_statements.AddComment("begin of control properties");
			_statements.AddEmptyLine();
		}

		private void AddEndStatements()
		{
			_statements.AddEmptyLine();
			_statements.AddComment("end of control properties");
			
			AddEndTableLayoutPanel();
			AddEndBindingSource();

			// The generated name appends "1" to the control name, e.g. "OrderEditor" becomes
			// "OrderEditor1".
			_statements.Add(ThisReference.ToProperty(x => x.Name).AssignWith(string.Concat(_controlName, "1").ToCode()));
			// ResumeLayout(false) followed by PerformLayout applies the pending layout once, after
			// all children are added.
			_statements.Add(ThisReference.ToInvoke(x => x.ResumeLayout(false)));
			_statements.Add(ThisReference.ToInvoke(x => x.PerformLayout()));
		}

		private void AddBeginBindingSource()
		{
			_statements.Add(Members.BindingSource.AssignWithCreate(Members.Components));
			// Paired with the EndInit that AddEndBindingSource writes as its last statement.
			_statements.Add(Members.BindingSource.ToCast<ISupportInitialize>().ToInvoke(x => x.BeginInit()));
		}

		private void AddHelpProvider()
		{
			_statements.Add(Members.HelpProvider.AssignWith(new CodeObjectCreateExpression<HelpProvider>()));

			// Each help setting is emitted only when its attribute yields a non-null value;
			// without the attribute, only the HelpProvider creation is written.
			string? helpNamespace = DataType.GetAttributeValue<HelpUrlAttribute, string>(x => x.GetNamespace());
			if (helpNamespace is not null)
				_statements.Add(Members.HelpProvider.ToProperty(x => x.HelpNamespace).AssignWith(helpNamespace.ToCode()));

			string? helpKeyword = DataType.GetAttributeValue<HelpAttribute, string>(x => x.Keyword);
			// A keyword produces three calls, all targeting the control itself: keyword, Topic
			// navigator and ShowHelp true.
			if (helpKeyword is not null)
			{
				_statements.Add(Members.HelpProvider.ToInvokeWithParameters(x => x.SetHelpKeyword(null!, string.Empty), ThisReference, helpKeyword.ToCode()));
				_statements.Add(Members.HelpProvider.ToInvokeWithParameters(x => x.SetHelpNavigator(null!, HelpNavigator.Topic), ThisReference, HelpNavigator.Topic.ToCode()));
				_statements.Add(Members.HelpProvider.ToInvokeWithParameters(x => x.SetShowHelp(null!, true), ThisReference, new CodePrimitiveExpression(true)));
			}
		}
		
		private void AddBeginTableLayoutPanel()
		{
			_statements.AddComment("tableLayoutPanel");
			
			// The panel is suspended right after creation and resumed in AddEndTableLayoutPanel.
			_statements.Add(Members.TableLayoutPanel.AssignWith(() => new DoubleBufferedTableLayoutPanel()));
			_statements.Add(Members.TableLayoutPanel.ToInvoke(x => x.SuspendLayout()));

			_statements.Add(Members.TableLayoutPanel.ToProperty(x => x.ColumnCount).AssignWith(() => 1));
			_statements.Add(Members.TableLayoutPanel.ToProperty(x => x.ColumnStyles).ToInvoke(x => x.Add(new ColumnStyle())));
			
			_statements.Add(Members.TableLayoutPanel.ToProperty(x => x.AutoSize).AssignWith(() => true));
			_statements.Add(Members.TableLayoutPanel.ToProperty(x => x.AutoSizeMode).AssignWith(AutoSizeMode.GrowAndShrink.ToCode()));
			_statements.Add(Members.TableLayoutPanel.ToProperty(x => x.Location).AssignWith(() => new System.Drawing.Point(0, 0)));
			_statements.Add(Members.TableLayoutPanel.ToProperty(x => x.Name).AssignWith("tableLayoutPanel".ToCode()));
			// The tab index comes from the placeholders object's counter at the moment this
			// statement is generated.
			_statements.Add(Members.TableLayoutPanel.ToProperty(x => x.TabIndex).AssignWith(_propertyWriterPlaceholders.RequestNewTabIndex()));
		}

		private void AddEndTableLayoutPanel()
		{
			_statements.AddCommentFormat("Set remaining {0} properties", "tableLayoutPanel");

			_statements.Add(Members.TableLayoutPanel.ToProperty(x => x.RowStyles).ToInvoke(x => x.Add(new RowStyle())));
			// The row count is fixed at construction, e.g. 3 writes RowCount = 3.
			_statements.Add(Members.TableLayoutPanel.ToProperty(x => x.RowCount).AssignWith(new CodePrimitiveExpression<int>(_rowCount)));
			// The panel is added to the control's Controls before its own layout resumes.
			_statements.Add(ThisReference.ToProperty(x => x.Controls).ToInvokeWithParameters(x => x.Add(null!), Members.TableLayoutPanel));
			_statements.Add(Members.TableLayoutPanel.ToInvoke(x => x.ResumeLayout(false)));
			_statements.Add(Members.TableLayoutPanel.ToInvoke(x => x.PerformLayout()));
		}

		private void AddEndBindingSource()
		{
			_statements.AddCommentFormat("Initialize field {0}", "bindingSource");
			
			// DataSource gets typeof(DataType), so the binding source describes the type rather
			// than an instance.
			_statements.Add(Members.BindingSource.ToProperty(x => x.DataSource).AssignWith(DataType.ToCodeTypeOf()));
			_statements.Add(Members.BindingSource.ToProperty(x => x.Filter).AssignWith(() => string.Empty));
			// CurrentItemChanged is wired to the handler member named in Members.
			_statements.Add(Members.BindingSource.AttachWithEvent("CurrentItemChanged", new CodeDelegateCreateExpression<EventHandler>(Members.CurrentItemChangedEventHandler)));
			
			_statements.Add(Members.BindingSource.ToCast<ISupportInitialize>().ToInvoke(x => x.EndInit()));
		}
	}
}
