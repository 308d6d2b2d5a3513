using System;

namespace Gardavik.WinForms.Control
{
  /// <summary>
  /// Writer class that writes a <see cref="System.Windows.Forms.TextBox"/> for <see cref="String"/> properties.
  /// </summary>
  public class StringControlWriter : TextBoxWriterBase
  {
    /// <inheritdoc/>
    public override bool CanWrite(PropertyInfoWrapper infoReader)
    {
      if (infoReader == null)
      {
        throw new ArgumentNullException(nameof(infoReader));
      }

      // Only exact string properties; other types need their own writer.
      return infoReader.PropertyType == typeof(string);
    }
  }
}
