/*
 * Offers the check-box writer only for properties whose type is exactly bool, and throws
 * ArgumentNullException for a null property wrapper.
 */
using System;
using Gardavik.WinForms;

namespace Gardavik.WinForms.Control
{
    public class BoolControlWriter : CheckBoxWriterBase
    {
        public override bool CanWrite(PropertyInfoWrapper infoReader)
        {
            if (infoReader == null)
                throw new ArgumentNullException(nameof(infoReader));

            return infoReader.PropertyType == typeof(bool);
        }
    }
}
