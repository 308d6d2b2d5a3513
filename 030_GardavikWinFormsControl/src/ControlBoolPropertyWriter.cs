/*
 * Selects the check box writer only for properties whose type is exactly bool; a bool? property
 * fails this comparison.
 */
using System;

namespace Gardavik.WinForms.Control
{
    public class ControlBoolPropertyWriter : CheckBoxPropertyWriterBase
    {
        public override bool CanWrite(PropertyInfoWrapper infoReader)
        {
            if (infoReader == null)
            {
                throw new ArgumentNullException("infoReader");
            }

            return infoReader.PropertyType == typeof(bool);
        }
    }
}
