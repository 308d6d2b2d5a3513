// Stand-in for the Infragistics track bar: the WinForms track bar with the Infragistics names for its range and tick marks.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class TrackBarTickmarkSettings
    {
        private readonly TrackBar _trackBar;

        internal TrackBarTickmarkSettings(TrackBar trackBar)
        {
            _trackBar = trackBar;
        }

        public DefaultableBoolean Visible
        {
            get => _trackBar.TickStyle == TickStyle.None ? DefaultableBoolean.False : DefaultableBoolean.True;
            set => _trackBar.TickStyle = value == DefaultableBoolean.False ? TickStyle.None : TickStyle.BottomRight;
        }
    }

    public class UltraTrackBar : TrackBar
    {
        public UltraTrackBar()
        {
            TickmarkSettingsMajor = new TrackBarTickmarkSettings(this);
            // Both settings drive this one TickStyle, so minor and major tick marks show or hide
            // together, unlike Infragistics.
            TickmarkSettingsMinor = new TrackBarTickmarkSettings(this);
        }

        public int MaxValue
        {
            get => Maximum;
            set => Maximum = value;
        }

        public int MinValue
        {
            get => Minimum;
            set => Minimum = value;
        }

        public TrackBarTickmarkSettings TickmarkSettingsMajor { get; }

        public TrackBarTickmarkSettings TickmarkSettingsMinor { get; }
    }
}
