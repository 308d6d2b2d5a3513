using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Gardavik.WinForms.Control.Member;

namespace Gardavik.WinForms.Control
{
	/// <summary>
	/// Writer for <see cref="ControlMembers.PropertyControlsCollection"/>.
	/// </summary>
	public class PropertyControlsCollectionWriter
	{
		/// <summary>
		/// Gathers writers for the control properties.
		/// </summary>
		/// <returns>An array of the available <see cref="ControlPropertyWriterBase"/> instances.</returns>
		private static ControlPropertyWriterBase[] GatherControlPropertyWriter()
		{
			// Writers are tried in this order and the first that accepts a property wins, so a
			// more general writer placed earlier would hide a later one.
			return new ControlPropertyWriterBase[] {
				new StringControlWriter(),
				new NumericControlWriter(),
				new BoolControlWriter(),
				new NonFlaggedEnumControlWriter(),
				new GenericListControlWriter(),
				new ValueListControlWriter(),
				new DateTimePickerWriter(),
			};
		}

		private readonly IList<GroupInfo> _groups;
		private readonly PropertyWriterPlaceholders _propertyWriterPlaceholders;
		private readonly ControlMembers _controlMembers;
		/// <summary>
		/// One set of writer instances is reused for every property, which is why each one is
		/// reconfigured before every Write.
		/// </summary>
		private readonly ControlPropertyWriterBase[] _propertyWriters = GatherControlPropertyWriter();
		/// <summary>
		/// Constructs a new <see cref="PropertyControlsCollectionWriter"/>.
		/// </summary>
		/// <param name="controlMembers">The <see cref="ControlMembers"/> of the control to write.</param>
		/// <param name="propertyWriterPlaceholders">The <see cref="PropertyWriterPlaceholders"/> of the control to write.</param>
		/// <param name="groups">The <see cref="IList{T}"/> of property info with the property to write.</param>
		public PropertyControlsCollectionWriter(ControlMembers controlMembers, PropertyWriterPlaceholders propertyWriterPlaceholders, IList<GroupInfo> groups)
		{
			this._controlMembers = controlMembers;
			this._propertyWriterPlaceholders = propertyWriterPlaceholders;
			this._groups = groups;
		}

		/// <summary>
		/// Writes the property controls into the <see cref="PropertyWriterPlaceholders"/>.
		/// </summary>
		public void Write()
		{
			foreach (GroupInfo group in _groups)
			{
				// Row indexes restart at zero in each group, since each group has its own table
				// layout panel.
				int layotControlRowIndex = 0;
				foreach (PropertyInfoWrapper propertyInfo in group.PropertyInfoWrappers)
				{
					// Hidden properties take no row, so the visible ones fill consecutive rows.
					if (propertyInfo.Visible == true)
					{
						ControlPropertyWriterBase propertyWriter = _propertyWriters.FirstOrDefault(x => x.CanWrite(propertyInfo));
						// A visible property that no writer accepts stops the whole write with the
						// property named in the message.
						if (propertyWriter == null) throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "No writer supports the property {0}", propertyInfo));
						propertyWriter.Control = _propertyWriterPlaceholders;
						propertyWriter.ParentControl = group.TableLayoutPanel;
						propertyWriter.ParentControlRowIndex = layotControlRowIndex++;
						propertyWriter.Members = _controlMembers;
						propertyWriter.Info = propertyInfo;
						propertyWriter.Write();
						// The placeholders are released after each property, so a writer does not
						// keep them between uses.
						propertyWriter.Control = null;
					}
				}
			}
		}
	}
}
