/*
 * Marker view interface for the licence notice, adding nothing to IBaseView.
 */
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.Gui.ActivationView;

public interface ILicenseDisclaimerView : IBaseView {
}
