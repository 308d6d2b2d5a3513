/*
 * Writes the project's heat-loss settings as a "ProjectSettings" element with two integer-coded
 * children: the calculation detail and the window U-value calculation type. Each enum value maps
 * to a fixed number, and any value without a mapping throws ArgumentOutOfRangeException, so a new
 * enum member needs a case here.
 */
#region

using System;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;

#endregion

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	internal class ProjectSettingsExport2023
	{
		private readonly ProjectSettings _projectSettings;

		public ProjectSettingsExport2023(ProjectSettings projectSettings)
		{
			_projectSettings = projectSettings;
		}

		public XElement GetProjectSettingsSection()
		{
			var projectSettingsXml = new XElement("ProjectSettings");
			// The element holds the numeric code, not the enum name, e.g. RoomLevel is written as
			// 2.
			projectSettingsXml.Add(new XElement("TypeOfCalculation", GetCalculationDetail(_projectSettings.HeatLossCalculationSettings.CalculationDetail)));
			projectSettingsXml.Add(new XElement("UraamForfaitair", GetUValueWindowCalculationType(_projectSettings.HeatLossCalculationSettings.UValueWindowCalculationType)));
			return projectSettingsXml;
		}

		/// <summary>
		/// Detail codes start at 1 (EnvelopeLevel 1, RoomLevel 2), while the window codes below
		/// start at 0.
		/// </summary>
		private static int GetCalculationDetail(HeatLossCalculationDetail detail)
		{
			switch(detail)
			{
				case HeatLossCalculationDetail.EnvelopeLevel:
					return 1;
				case HeatLossCalculationDetail.RoomLevel:
					return 2;
				default:
					throw new ArgumentOutOfRangeException(nameof(detail), detail, null);
			}
		}

		/// <summary>
		/// Detailed maps to 0 and FlatRate to 1, so the "UraamForfaitair" value is 1 only for flat
		/// rate.
		/// </summary>
		private static int GetUValueWindowCalculationType(UValueWindowCalculationType uValueWindowCalculationType)
		{
			switch(uValueWindowCalculationType)
			{
				case UValueWindowCalculationType.Detailed:
					return 0;
				case UValueWindowCalculationType.FlatRate:
					return 1;
				default:
					throw new ArgumentOutOfRangeException(nameof(uValueWindowCalculationType));
			}
		}
	}
}
