/*
 * Immutable payload that pairs a title with a CalculationModuleType; the constructor sets both
 * once, and the class exposes them only as read-only properties.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;

namespace Gardavik.NuoGui.Presenters.Gui.MdiParentView;

public class OpeningReportOutputEventArgs : EventArgs {
	private readonly string _title;
	private readonly CalculationModuleType _calculationModuleType;

	public OpeningReportOutputEventArgs(string title, CalculationModuleType calculationModuleType) {
		// The title is stored as given, with no check, so a null or empty title reaches
		// subscribers unchanged.
		_title = title;
		_calculationModuleType = calculationModuleType;
	}

	public string Title => _title;

	public CalculationModuleType CalculationModuleType => _calculationModuleType;
}
