using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Gardavik.WinForms.Control
{
  /// <summary>Double buffered panel</summary>
  public sealed class DoubleBufferedPanel : Panel
  {
    /// <summary>Initializes a new instance of the <see cref="DoubleBufferedPanel"/> class.</summary>
    public DoubleBufferedPanel()
      : base()
    {
      DoubleBuffered = true;
      BackColor = System.Drawing.Color.Transparent;
    }

    /// <summary>Initializes a new instance of the <see cref="DoubleBufferedPanel"/> class.</summary>
    /// <param name="container">The container.</param>
    public DoubleBufferedPanel(IContainer container)
    {
      // The container overload does not set a transparent back colour, unlike the parameterless
      // one.
      container?.Add(this);
      DoubleBuffered = true;
    }
  }
}
