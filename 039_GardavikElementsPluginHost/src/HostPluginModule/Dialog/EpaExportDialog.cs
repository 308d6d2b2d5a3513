/*
 * Modal form that edits one value of the shared Settings object. The constructor lists every
 * Orientation value, preselects the current one and makes OK write the choice back. Cancel leaves
 * the settings unchanged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost.HostPluginModule.Dialog
{
  /// <summary>
  /// Lets the user choose the orientation of the front facade before an export; OK stores it in the settings.
  /// </summary>
  internal class EpaExportDialog : Form
  {
    private readonly Settings _settings;
    private readonly ComboBox _orientationComboBox;

    public EpaExportDialog(Settings settings)
    {
      _settings = settings;

      Text = Resources.EpaNta8800_ExportToolCaption;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      MinimizeBox = false;
      MaximizeBox = false;
      ClientSize = new System.Drawing.Size(260, 80);

      _orientationComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 12, Top = 12, Width = 236 };
      foreach (Orientation orientation in Enum.GetValues(typeof(Orientation)))
      {
        _orientationComboBox.Items.Add(GetDisplayName(orientation));
      }
      // Positions and enum values must line up. Enum.GetValues lists members sorted by value, so
      // with members numbered 0, 1, 2, position 2 is value 2. A setting outside the list makes
      // this assignment throw ArgumentOutOfRangeException.
      _orientationComboBox.SelectedIndex = (int)settings.Orientation;

      var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 92, Top = 45 };
      var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 173, Top = 45 };
      // The write runs in the click handler, before the form closes with DialogResult.OK, so the
      // caller sees the new value as soon as ShowDialog returns.
      okButton.Click += (sender, args) => _settings.Orientation = (Orientation)_orientationComboBox.SelectedIndex;

      Controls.AddRange(new Control[] { _orientationComboBox, okButton, cancelButton });
      AcceptButton = okButton;
      CancelButton = cancelButton;
    }

    private static string GetDisplayName(Orientation orientation)
    {
      var display = typeof(Orientation).GetField(orientation.ToString()).GetCustomAttribute<DisplayAttribute>();
      // With no DisplayAttribute, or one without a name, the enum member name is shown instead.
      return display?.GetName() ?? orientation.ToString();
    }
  }
}
