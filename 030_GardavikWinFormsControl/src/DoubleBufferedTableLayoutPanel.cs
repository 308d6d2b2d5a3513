using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Gardavik.WinForms.Control
{
  /// <summary>Double buffered table layout panel</summary>
  public sealed class DoubleBufferedTableLayoutPanel : TableLayoutPanel
  {
    /// <summary>Initializes a new instance of the <see cref="DoubleBufferedTableLayoutPanel"/> class.</summary>
    public DoubleBufferedTableLayoutPanel()
      : base()
    {
      DoubleBuffered = true;
      BackColor = System.Drawing.Color.Transparent;
    }

    /// <summary>Initializes a new instance of the <see cref="DoubleBufferedTableLayoutPanel"/> class.</summary>
    /// <param name="container">The container.</param>
    public DoubleBufferedTableLayoutPanel(IContainer container)
    {
      // The container overload does not set a transparent back colour, unlike the parameterless
      // one.
      container?.Add(this);
      DoubleBuffered = true;
    }
  }
}
