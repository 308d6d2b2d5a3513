using System;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.CalculationControlPanel
{
	/// <summary>
	/// Defines the contract of the CalculationControlView
	/// </summary>
	public interface ICalculationControlView : IView
	{
		/// <summary>
		/// Sets is enabled.
		/// </summary>
		/// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
		void SetIsEnabled(bool isEnabled);

		/// <summary>
		/// Sets the progress is enabled.
		/// </summary>
		/// <param name="progressIsEnabled">if set to <c>true</c> [progress is enabled].</param>
		void SetProgressIsEnabled(bool progressIsEnabled);

		/// <summary>
		/// Sets the cancel is enabled.
		/// </summary>
		/// <param name="cancelIsEnabled">if set to <c>true</c> [cancel is enabled].</param>
		void SetCancelIsEnabled(bool cancelIsEnabled);
		/// <summary>
		/// Sets the state of the calculation.
		/// </summary>
		/// <param name="changeState">State of the change.</param>
		void SetCalculationState(CalculationChangeState changeState);
		/// <summary>
		/// Sets the calculation time.
		/// </summary>
		/// <param name="time">The time.</param>
		void SetCalculationTime(DateTime? time);
		/// <summary>
		/// Sets the name of the calculation.
		/// </summary>
		/// <param name="type">The type.</param>
		void SetCalculationText(string type);
		/// <summary>
		/// Sets the calculation progress.
		/// </summary>
		/// <param name="progressChange">The progress change.</param>
		void SetCalculationProgress(ProgressChange progressChange);
		/// <summary>
		/// Occurs when [click].
		/// </summary>
		event EventHandler Click;
	}
}
