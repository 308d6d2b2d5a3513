using System;
using System.Linq;
using System.Windows.Forms;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Generic = Gardavik.CodeDom.Generic;

namespace Gardavik.WinForms.Control
{
	/// <summary>
	/// Writer for <see cref="NumericUpDown"/>.
	/// </summary>
	public class NumericControlWriter : TextBoxWriterBase
	{
		/// <summary>
		/// Containes all supported types of the <see cref="NumericControlWriter"/>.
		/// </summary>
		private static readonly Type[] NumericTypes = new Type[] { typeof(int), typeof(double), typeof(float), typeof(decimal), typeof(long), typeof(short) };

		/// <summary>
		/// Provides access to the <see cref="Label"/> that declares the unit of measurement that the property has.
		/// </summary>
		protected CodeMemberField<Label> UnitOfMeasurementLabelField { get; private set; }

		/// <summary>
		/// Retrieves the unit of measurement to be used on the editor that is about to be generated for the current property.
		/// </summary>
		protected string UnitOfMeasurement
		{
			get
			{
				UnitOfMeasurementAttribute unitOfMeasurementAttribute = Info.GetCustomAttribute<UnitOfMeasurementAttribute>();
				// An attribute giving only whitespace counts as having no unit, so no label is
				// declared or initialized.
				if (unitOfMeasurementAttribute == null || string.IsNullOrEmpty(unitOfMeasurementAttribute.GetUnitOfMeasurement().Trim()))
					return null;

				return unitOfMeasurementAttribute.GetUnitOfMeasurement();
			}
		}

		/// <summary>
		/// Returns a boolean value indicating whether this writer is responsible for the writing the control of a specific property.
		/// </summary>
		/// <param name="infoReader">The property to be written.</param>
		/// <returns><see langword="true"/> if this writer is responsible for writing the control of the <paramref name="infoReader"/> passed to this method, otherwise <see langword="false"/>.</returns>
		public override bool CanWrite(PropertyInfoWrapper infoReader)
		{
			if (infoReader == null)
				throw new ArgumentNullException(nameof(infoReader));

			Type propertyType = infoReader.PropertyType;
			// Only the listed types and their Nullable forms are accepted; byte or uint, for
			// example, return false.
			return NumericTypes.Any(x => x == propertyType) ||
				   (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>) && propertyType.GetGenericArguments().Intersect(NumericTypes).Any());
		}

		/// <summary>
		/// Implmentation of <see cref="ControlPropertyWriterBase.Write()"/>.
		/// </summary>
		public override void Write()
		{
			// The base writes the text box first; the unit label is placed from the text box width
			// and is added to the value panel after it.
			base.Write();
			DeclareControls();
			AddInitializationForUnitOfMeasurementLabel();
		}

		/// <summary>
		/// Implmentation of <see cref="ControlPropertyWriterBase.InitializeWrite()"/>.
		/// </summary>
		protected override void InitializeWrite()
		{
			base.InitializeWrite();
			UnitOfMeasurementLabelField = null;
			// This always evaluates to 100.
			TextBoxWidth = System.Math.Min(100, 200);
			TextBoxAnchor = AnchorStyles.Left;
		}

		/// <summary>
		/// Creates <see cref="Label"/> for the value and unit of measurement of the property.
		/// </summary>
		private void DeclareControls()
		{
			// The label field is declared only when a unit exists; the initialization below
			// returns early under the same condition, so it never uses a null field.
			if (!string.IsNullOrEmpty(UnitOfMeasurement))
			{
				UnitOfMeasurementLabelField = new CodeMemberField<Label>("labelUnitOfMeasurement" + Info.Name);
				Members.Add(UnitOfMeasurementLabelField);
			}
		}

		/// <summary>
		/// Implementation of <see cref="TextBoxWriterBase.AddInitializationForTextBox"/>.
		/// </summary>
		protected override void AddInitializationForTextBox()
		{
			base.AddInitializationForTextBox();

			Control.InitializeComponent.Add(
				TextBoxField.ToReference()
					.ToProperty(x => x.TextAlign)
					.AssignWith(HorizontalAlignment.Right.ToCode()));
		}

		/// <summary>
		/// Initializes the <see cref="Label"/> for the unit of measurement of this property.
		/// </summary>
		protected virtual void AddInitializationForUnitOfMeasurementLabel()
		{
			if (string.IsNullOrEmpty(UnitOfMeasurement))
				return;

			Control.InitializeComponent.AddComment(UnitOfMeasurementLabelField.Name);

			Control.InitializeComponent.Add(
				UnitOfMeasurementLabelField.ToReference().AssignWith(
				() => new Label()));

			Control.InitializeComponent.Add(
				PanelValueField.ToReference()
					.To(x => x.Controls)
					.ToInvokeWithParameters<System.Windows.Forms.Control.ControlCollection>(x => x.Add(null), UnitOfMeasurementLabelField.ToReference()));

			AddPropertyControlAnchorSet(UnitOfMeasurementLabelField.ToReference(), AnchorStyles.Left);

			// The value panel grows to hold the whole unit, which starts right of the text box.
			Control.InitializeComponent.Add(PanelValueField.ToReference().ToProperty(x => x.AutoSize).AssignWith(() => true));

			Control.InitializeComponent.Add(
				UnitOfMeasurementLabelField.ToReference()
					.ToProperty(x => x.AutoSize)
					.AssignWith(() => true));

			// The label starts 20 pixels to the right of the text box and 3 pixels down; with a
			// width of 100 it sits at (120, 3).
			CodeObjectCreateExpression<System.Drawing.Point> location = new CodeObjectCreateExpression<System.Drawing.Point>(new Generic.CodePrimitiveExpression<int>(TextBoxWidth + 20), new Generic.CodePrimitiveExpression<int>(3));
			Control.InitializeComponent.Add(
				UnitOfMeasurementLabelField.ToReference()
					.ToProperty(x => x.Location)
					.AssignWith(location));

			Control.InitializeComponent.Add(
				UnitOfMeasurementLabelField.ToReference()
					.ToProperty(x => x.Name)
					.AssignWith(UnitOfMeasurementLabelField.Name.ToCode()));

			Control.InitializeComponent.Add(
				UnitOfMeasurementLabelField.ToReference()
					.ToProperty(x => x.Size)
					.AssignWith(() => new System.Drawing.Size(35, 20)));

			// The label takes the next tab index, so it comes after the controls already written
			// for this property.
			Control.InitializeComponent.Add(
				UnitOfMeasurementLabelField.ToReference()
					.ToProperty(x => x.TabIndex)
					.AssignWith(Control.RequestNewTabIndex()));

			Control.InitializeComponent.Add(
				UnitOfMeasurementLabelField.ToReference()
					.ToProperty(x => x.Text)
					.AssignWith(UnitOfMeasurement.ToCode()));
		}
	}
}
