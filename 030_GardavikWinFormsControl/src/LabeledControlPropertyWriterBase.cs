/*
 * Emits CodeDom field declarations and InitializeComponent statements for a label, and an optional
 * tooltip, that accompany one property's editor control. Write runs the base writer first, then
 * declares the fields, then emits the label setup. It emits tooltip setup only when
 * DeclareControls created a ToolTipField. That happens only when the property has a
 * DescriptionAttribute with non-blank text. The label text is a non-blank DisplayNameAttribute
 * value, otherwise the property name.
 */
using System;
using System.CodeDom;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

using Gardavik.WinForms.Control.Extension;
using Gardavik.WinForms.Control.Generic;

using System.Drawing;
using System.Windows.Forms;

namespace Gardavik.WinForms.Control
{
	public abstract class LabeledControlPropertyWriterBase : ControlPropertyWriterBase
	{
		protected CodeMemberField<Label> LabelField
		{
			get;
			private set;
		}
		protected CodeMemberField<ToolTip> ToolTipField
		{
			get;
			private set;
		}

		protected string Description
		{
			get
			{
				var attribute = Info.GetCustomAttribute<DescriptionAttribute>();
				// A missing attribute or whitespace-only text (e.g. " ") yields null, so callers
				// need only an IsNullOrEmpty check; the untrimmed text is returned otherwise.
				return ( ( attribute != null ) && !string.IsNullOrEmpty(attribute.Description.Trim()) ) ? attribute.Description : null;
			}
		}

		public override void Write()
		{
			base.Write();

			// Must run before the initialization methods, which read LabelField and ToolTipField
			// set here.
			DeclareControls();
			Control.InitializeComponent.AddEmptyLine();

			Control.InitializeComponent.AddCommentFormat("Controls for Property {0}", Info.Name);

			AddInitializationForLabel();
			if ( ToolTipField != null )
			{
				AddInitializationForToolTip();
			}
		}

		private void DeclareControls()
		{
			// Names are a prefix plus the property name, e.g. property Age gives fields labelAge
			// and toolTipAge.
			LabelField = new CodeMemberField<Label>("label" + Info.Name);
			Control.Members.Add(LabelField);
			if ( !string.IsNullOrEmpty(Description) )
			{
				ToolTipField = new CodeMemberField<ToolTip>("toolTip" + Info.Name);
				Control.Members.Add(ToolTipField);
			}
		}

		protected virtual void AddInitializationForLabel()
		{
			Control.InitializeComponent.AddComment(LabelField.Name);

			Control.InitializeComponent.Add(LabelField.ToReference().AssignWith(() => new Label()));

			Control.InitializeComponent.Add(Control.This.To(x => x.Controls).ToInvokeWithParameters(x => x.Add(default(System.Windows.Forms.Control)), LabelField.ToReference()));

			Control.InitializeComponent.Add(LabelField.ToReference().ToProperty(x => x.AutoSize).AssignWith(() => true));
			Control.InitializeComponent.Add(LabelField.ToReference().ToProperty(x => x.Location).AssignWith(GetNewPointExpression(3, 19)));
			Control.InitializeComponent.Add(LabelField.ToReference().ToProperty(x => x.Name).AssignWith(LabelField.Name.ToCode()));
			Control.InitializeComponent.Add(LabelField.ToReference().ToProperty(x => x.Size).AssignWith(() => new Size(35, 15)));
			Control.InitializeComponent.Add(LabelField.ToReference().ToProperty(x => x.TabIndex).AssignWith(Control.RequestNewTabIndex()));
			Control.InitializeComponent.Add(LabelField.ToReference().ToProperty(x => x.Text).AssignWith(GetDisplayName()));

			if ( !string.IsNullOrEmpty(VisibleMethod) )
			{
				// Visibility is not fixed in InitializeComponent; it is reassigned in the
				// current-item-changed handler from VisibleMethod called on the data item.
				Control.CurrentItemChangedEventHandler.Add(LabelField.ToReference().ToProperty(x => x.Visible).AssignWith(new CodeMethodInvokeExpression<bool>(Control.DataItemField, VisibleMethod)));
			}
		}

		protected virtual void AddInitializationForToolTip()
		{
			Control.InitializeComponent.Add(ToolTipField.ToReference().AssignWith(() => new ToolTip()));

			// The tooltip is bound to the label field, not to the editor control.
			Control.InitializeComponent.Add(ToolTipField.ToReference().ToInvokeWithParameters(x => x.SetToolTip(default(System.Windows.Forms.Control), default(string)), LabelField.ToReference(), Description.ToCode()));
		}

		private CodePrimitiveExpression<string> GetDisplayName()
		{
			var attribute = Info.GetCustomAttribute<DisplayNameAttribute>();
			// E.g. DisplayName "  " falls back to Info.Name.
			return ( ( attribute != null ) && !string.IsNullOrEmpty(attribute.DisplayName.Trim()) ) ? attribute.DisplayName.ToCode() : Info.Name.ToCode();
		}
	}
}
