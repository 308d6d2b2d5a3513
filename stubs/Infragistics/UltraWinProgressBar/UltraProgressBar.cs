// Stand-in for the Infragistics progress bar and activity indicator: Windows Forms progress bars.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar, ISupportInitialize
    {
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
