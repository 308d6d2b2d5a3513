// Stand-in for the Infragistics progress bar and activity indicator: Windows Forms progress bars.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar, ISupportInitialize
    {
        public UIElementBorderStyle BorderStyle { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>Look of the filled part of the bar; its back colour colours the bar.</summary>
        public Appearance FillAppearance { get; } = new Appearance();

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            FillAppearance.Changed += (sender, e) => ForeColor = FillAppearance.BackColor;
            if (!FillAppearance.BackColor.IsEmpty)
            {
                ForeColor = FillAppearance.BackColor;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace Infragistics.Win.UltraActivityIndicator
{
    /// <summary>Shows running activity as a marquee bar while animation is on and it is started.</summary>
    public class UltraActivityIndicator : ProgressBar
    {
        private bool _animationEnabled;
        private bool _started;

        public bool AnimationEnabled
        {
            get => _animationEnabled;
            set { _animationEnabled = value; Apply(); }
        }

        public int AnimationSpeed
        {
            get => MarqueeAnimationSpeed;
            set => MarqueeAnimationSpeed = value;
        }

        public void Start()
        {
            _started = true;
            Apply();
        }

        public void Stop()
        {
            _started = false;
            Apply();
        }

        private void Apply()
        {
            Style = _animationEnabled && _started ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
        }
    }
}
