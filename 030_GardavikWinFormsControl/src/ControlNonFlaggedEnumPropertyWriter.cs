/*
 * Handles properties whose type is an enum without the Flags attribute, giving them a combo box
 * whose item list is filled in the generated InitializeComponent from Enum.GetValues on the
 * property's type.
 */
using System;
using System.CodeDom;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.WinForms.Control.Extension;
using Gardavik.WinForms.Control.Generic;

namespace Gardavik.WinForms.Control {
	public class ControlNonFlaggedEnumPropertyWriter : ComboBoxPropertyWriterBase {
		public override bool CanWrite(PropertyInfoWrapper infoReader) {
			if (infoReader == null)
				throw new ArgumentNullException("infoReader");

			// can be only a non-flagged enum-type
			return (infoReader.PropertyType.BaseType == typeof(Enum)) && (!infoReader.PropertyType.GetCustomAttributes(typeof(FlagsAttribute), true).Any());
		}

		protected override void AddInitializationForComboBox() {
			// The base statements are added before the DataSource assignment, so they come first
			// in InitializeComponent.
			base.AddInitializationForComboBox();

			var enumType = new CodeTypeReferenceExpression<Enum>();
			var propertyType = new CodeTypeOfExpressionExtended(Info.PropertyType);
			Control.InitializeComponent.Add(
				ComboBoxField.ToReference().ToProperty(x => x.DataSource)
					.AssignWith(new CodeMethodInvokeExpression<Array>(enumType, "GetValues", propertyType))
			);
		}
	}
}
