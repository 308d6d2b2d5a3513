/*
 * Property bag of project, module and calculation details plus three images, used as general data
 * for a report.
 */
using System;
using System.Drawing;

namespace Gardavik.Elements.Presenters.Plugin
{
	public class GeneralReportData
	{
		public string ElementsVersion { get; set; }
		public string ModuleShortName { get; set; }
		public string ModuleLongName { get; set; }
		public string ModuleVersion { get; set; }
		public string ProjectFileName { get; set; }
		public string ProjectName { get; set; }
		public string ProjectNumber { get; set; }
		public string ProjectDescription { get; set; }
		/// <summary>
		/// Date and time are separate DateTime properties.
		/// </summary>
		public DateTime CalculationDate { get; set; }
		public DateTime CalculationTime { get; set; }
		public Image LogoConsultant { get; set; }
		public Image LogoPrincipal { get; set; }
		public Image ProjectImage { get; set; }
	}
}
