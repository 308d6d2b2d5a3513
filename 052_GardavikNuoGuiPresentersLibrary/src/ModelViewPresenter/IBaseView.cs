/*
 * Minimal view contract: the rows presenters edit and the input mode BasePresenter checks.
 */
using System.Windows.Forms;

namespace Gardavik.NuoGui.Presenters.Library.ModelViewPresenter {
	public interface IBaseView {
		#region Public Interface

		BindingSource ViewBindingSource { get; set; }
	
		ComponentInputModeType ViewInputMode { get; set; }

		#endregion
	}
}
