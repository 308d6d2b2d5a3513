/*
 * Gives code generators named access points into a generated control class that is held as a
 * CodeDOM type declaration. These are the statement lists of its CurrentItemChangedEventHandler
 * and InitializeComponent methods, typed references to its _components, bindingSource and
 * _dataItem fields, a typed this reference and a running tab index. Every read of an access point
 * looks the member up by name again, so the member must already be in the declaration. If it is
 * missing, or a typed field has another type, the lookup throws InvalidOperationException.
 */
using System.CodeDom;
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.WinForms.Control.Extension;
using Gardavik.WinForms.Control.Generic;

namespace Gardavik.WinForms.Control {
	public class ControlCodeReferencePoints {
		private readonly CodeTypeDeclaration _controlClass;
		private int _tabIndex;
		private readonly CodeThisReferenceExpression<DataItemControlBase> _thisReference = new CodeThisReferenceExpression<DataItemControlBase>();

		public ControlCodeReferencePoints(CodeTypeDeclaration controlClass) {
			_controlClass = controlClass;
		}

		public CodeTypeMemberCollection Members {
			get {
				return _controlClass.Members;
			}
		}

		public CodeStatementCollection CurrentItemChangedEventHandler {
			get {
				return Members.FirstMethod("CurrentItemChangedEventHandler").Statements;
			}
		}

		public CodeStatementCollection InitializeComponent {
			get {
				return Members.FirstMethod("InitializeComponent").Statements;
			}
		}

		public CodeFieldReferenceExpression<IContainer> Components {
			get {
				return Members.FirstField<IContainer>("_components").ToReference();
			}
		}

		public CodeFieldReferenceExpression<BindingSource> BindingSource {
			get {
				return Members.FirstField<BindingSource>("bindingSource").ToReference();
			}
		}

		public CodeFieldReferenceExpression DataItemField {
			get {
				return Members.FirstField("_dataItem").ToReference();
			}
		}

		public CodePrimitiveExpression<int> RequestNewTabIndex() {
			// Incrementing before returning means the first call yields 1, the second 2, and so
			// on; each instance counts on its own.
			_tabIndex++;
			return new CodePrimitiveExpression<int>(_tabIndex);
		}

		public CodeThisReferenceExpression<DataItemControlBase> This {
			get { return _thisReference; }
		}
	}
}
