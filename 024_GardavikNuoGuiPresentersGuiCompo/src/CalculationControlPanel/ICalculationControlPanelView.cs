using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Presenters.GuiComponents.CalculationControlPanel
{
	/// <summary>
	/// Defines the contract of the ICalculationControlPanelView
	/// </summary>
	public interface ICalculationControlPanelView : IView
	{
		/// <summary>
		/// Sets the current variant.
		/// </summary>
		/// <param name="variant">The variant.</param>
		void SetCurrentVariant(Variant variant);
		/// <summary>
		/// Adds the column control view.
		/// </summary>
		/// <param name="variant">The variant.</param>
		ICalculationControlView AddColumnControlView(Variant variant);
		/// <summary>
		/// Adds the row control view.
		/// </summary>
		/// <param name="calculationDefinition">The calculation definition.</param>
		ICalculationControlView AddRowControlView(CalculationDefinitionBase calculationDefinition);
		/// <summary>
		/// Adds the master view in the center.
		/// </summary>
		ICalculationControlView AddMasterView();
		/// <summary>
		/// Adds the calculation control view in the center.
		/// </summary>
		/// <param name="calculationDefinition">The calculation definition.</param>
		/// <param name="variant">The variant.</param>
		ICalculationControlView AddCalculationControlView(CalculationDefinitionBase calculationDefinition, Variant variant);
		/// <summary>
		/// Removes the calculation control view.
		/// </summary>
		/// <param name="calculationDefinition">The calculation definition.</param>
		/// <param name="variant">The variant.</param>
		void RemoveCalculationControlView(CalculationDefinitionBase calculationDefinition, Variant variant);
		/// <summary>
		/// Removes the column control view.
		/// </summary>
		/// <param name="variant">The variant.</param>
		void RemoveColumnControlView(Variant variant);
		/// <summary>
		/// Removes the row control view.
		/// </summary>
		/// <param name="calculationDefinition">The calculation definition.</param>
		void RemoveRowControlView(CalculationDefinitionBase calculationDefinition);
	}
}
