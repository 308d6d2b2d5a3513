/*
 * Picks, from a control's short runtime type name, which property to bind and when edits write
 * back to the source, then adds one formatted binding to the given data member; it also fills an
 * UltraComboEditor with localized enum display values. Matching is by name, so a subclass with its
 * own type name falls to the default case and throws.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Control = System.Windows.Forms.Control;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	/// <summary>
	/// Helper methods for binding controls to data.
	/// </summary>
	internal static class Tools
	{
		/// <summary>
		/// Binds the localized enum
		/// </summary>
		/// <typeparam name="TEnum">The type of the enumeration.</typeparam>
		/// <param name="comboBox">The combo box.</param>
		internal static void BindLocalizedEnum<TEnum>(UltraComboEditor comboBox) where TEnum : struct, IComparable, IFormattable, IConvertible
		{
			// The editor shows each item's Value member and stores its Key member as the selected
			// value.
			comboBox.DataSource = ResourceEnumConverter.GetDisplayValues<TEnum>();
			comboBox.DisplayMember = "Value";
			comboBox.ValueMember = "Key";
		}

		/// <summary>
		/// Adds the bindings of a control property to a source property or member.
		/// </summary>
		/// <param name="control">The control.</param>
		/// <param name="dataSource">The data source.</param>
		/// <param name="dataMember">The data member.</param>
		/// <param name="dataIsList">if set to <c>true</c> [data is list].</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal static void AddBindings(Control control, object dataSource, string dataMember, bool dataIsList = false)
		{
			// A control that already has any binding is skipped, so a repeated call adds nothing
			// and the control is not checked against the switch.
			if( control.DataBindings.Count != 0 )
			{
				return;
			}

			string controlTypeFullName = control.GetType().ToString();
			// For "Infragistics.Win.UltraWinEditors.UltraTextEditor" the cut after the last dot
			// gives "UltraTextEditor"; a name with no dot gives LastIndexOf -1, so the whole name
			// is kept.
			string controlType = controlTypeFullName.Substring( controlTypeFullName.LastIndexOf( '.' ) + 1 );

			// ComboBox, CheckBox and Label keep this mode and write back only when the control
			// validates.
			DataSourceUpdateMode updateMode  = DataSourceUpdateMode.OnValidation;

			string propertyName;
			switch( controlType )
			{
				case nameof( UltraNumericEditor ):
				case "UltraOptionSet":
				case "UltraDateTimeEditor":
				case nameof( UltraComboEditor ):
				case "UltraColorPicker":
				case "SelectOnTabNumericEditor":
					propertyName = "Value";
					updateMode   = DataSourceUpdateMode.OnPropertyChanged;
					break;
				case nameof( UltraCheckEditor ):
					propertyName = "Checked";
					updateMode   = DataSourceUpdateMode.OnPropertyChanged;
					break;
				case nameof( UltraTextEditor ):
				case nameof( UltraLabel ):
				case nameof( Label ):
					propertyName = "Text";
					if( controlType != nameof( Label ) )
					{
						updateMode = DataSourceUpdateMode.OnPropertyChanged;
					}
					break;
				case "InputlevelUserControl":
					propertyName = "IsExtended";
					updateMode   = DataSourceUpdateMode.OnPropertyChanged;
					break;
				case "CardinalDirectionUserControl":
					propertyName = "IsRotated45Degrees";
					// This control's property is only filled from the source, never written back.
					updateMode   = DataSourceUpdateMode.Never;
					break;
				case nameof( ComboBox ):
					propertyName = "SelectedItem";
					break;
				case nameof( CheckBox ):
					propertyName = "Checked";
					break;
				case "UltraPictureBox":
					propertyName = "Image";
					updateMode   = DataSourceUpdateMode.OnPropertyChanged;
					break;
				case "UrlEditorUserControl":
					propertyName = "Url";
					updateMode   = DataSourceUpdateMode.OnPropertyChanged;
					break;
				default:
					throw new ArgumentOutOfRangeException( nameof( control ) );
			}

			// The true argument turns on formatting, so values are converted between the source
			// type and the control property type.
			control.DataBindings.Add(
				propertyName,
				dataSource,
				dataMember,
				true,
				updateMode );

			if( controlType == nameof( UltraComboEditor ) && dataIsList )
			{
				((UltraComboEditor) control).ValueMember = "//";
			}
		}
	}
}
