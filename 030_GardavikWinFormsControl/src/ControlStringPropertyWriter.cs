/*
 * Claims only properties whose type is exactly string and leaves their editing to the text-box
 * writer base.
 */
using System;

namespace Gardavik.WinForms.Control {
	public class ControlStringPropertyWriter : TextBoxPropertyWriterBase {
		public override bool CanWrite(PropertyInfoWrapper infoReader) {
			if (infoReader == null)
				throw new ArgumentNullException("infoReader");

			// can be string-type only
			return infoReader.PropertyType == typeof(string);
		}
	}
}
