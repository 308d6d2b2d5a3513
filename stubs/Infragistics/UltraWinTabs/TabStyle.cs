// Stand-in for Infragistics.Win.UltraWinTabs: the tab look of the docking stand-in.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, SolidWithFlatEdge, SquareActiveTabAlpha, VS2005From2003, VisualStudio2008 }
}
