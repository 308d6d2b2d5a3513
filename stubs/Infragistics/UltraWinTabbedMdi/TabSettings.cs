// Stand-in for the Infragistics tabbed MDI manager's look: tab appearances and close buttons (the stand-in shows plain MDI children).
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonLocation { Default, None, Tab, HeaderArea }

    public enum TabCloseButtonAlignment { Default, AfterContent, BeforeContent }

    public enum TabCloseButtonVisibility { Default, Always, Never, WhenSelected, WhenSelectedOrHotTracked, HotTrackedOnly }
}

namespace Infragistics.Win.UltraWinTabbedMdi
{
    using Infragistics.Win.UltraWinTabs;

    public class MdiTabGroupSettings
    {
        public TabCloseButtonLocation CloseButtonLocation { get; set; }
    }

    /// <summary>
    /// In this stub these settings are only stored and change no drawing, unlike Infragistics,
    /// where they style the tabs and close buttons.
    /// </summary>
    public class MdiTabSettings
    {
        public Appearance ActiveTabAppearance { get; set; }

        public Appearance SelectedTabAppearance { get; set; }

        public Appearance TabAppearance { get; set; }

        public TabCloseButtonAlignment CloseButtonAlignment { get; set; }

        public TabCloseButtonVisibility CloseButtonVisibility { get; set; }
    }

    public partial class UltraTabbedMdiManager
    {
        public Appearance Appearance { get; set; } = new Appearance();

        public MdiTabGroupSettings TabGroupSettings { get; } = new MdiTabGroupSettings();

        public MdiTabSettings TabSettings { get; } = new MdiTabSettings();
    }
}

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public partial class UltraTabbedMdiManager : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
