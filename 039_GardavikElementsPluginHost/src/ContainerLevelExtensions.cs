/*
 * Converts a ContainerLevel into the CouplingLevel with the same name, case by case.
 * TryConvertToCouplingLevel first rejects values that are not defined in the enum. It then writes
 * the matching level and returns false only for None. ToCouplingLevel calls it and turns that
 * false result into an ElementsException, so the strict conversion accepts every defined level
 * except None.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
	public static class ContainerLevelExtensions
	{
		public static bool TryConvertToCouplingLevel(this ContainerLevel containerLevel, out CouplingLevel couplingLevel)
		{
			// Undefined numeric values fail here with InvalidEnumArgumentException. The default
			// branch below therefore runs only for a defined member that has no case.
			if (!Enum.IsDefined(typeof(ContainerLevel), containerLevel)) throw new InvalidEnumArgumentException("containerLevel", (int)containerLevel, typeof(ContainerLevel));

			switch (containerLevel)
			{
				case ContainerLevel.Project:
					couplingLevel = CouplingLevel.Project;
					break;
				case ContainerLevel.Group:
					couplingLevel = CouplingLevel.Group;
					break;
				case ContainerLevel.Room:
					couplingLevel = CouplingLevel.Room;
					break;
				case ContainerLevel.BuildingPart:
					couplingLevel = CouplingLevel.BuildingPart;
					break;
				case ContainerLevel.Construction:
					couplingLevel = CouplingLevel.Construction;
					break;
				case ContainerLevel.ConstructionLayer:
					couplingLevel = CouplingLevel.ConstructionLayer;
					break;
				case ContainerLevel.None:
					couplingLevel = CouplingLevel.None;
					break;
				default:
					throw new ArgumentOutOfRangeException("containerLevel", containerLevel, Resources.Exception_ValueNotImplemented);
			}

			// None still sets couplingLevel to None, but the method returns false, so callers read
			// None as "no coupling level".
			return (couplingLevel != CouplingLevel.None);
		}

		public static CouplingLevel ToCouplingLevel(this ContainerLevel containerLevel)
		{
			CouplingLevel couplingLevel;

			if (!containerLevel.TryConvertToCouplingLevel(out couplingLevel))
			{
				// The message is formatted with the current culture and names the target enum type
				// and the rejected source value.
				throw new ElementsException(string.Format(CultureInfo.CurrentCulture, Resources.EnumConvertToEnumExceptionFormat, typeof(CouplingLevel), containerLevel));
			}

			return couplingLevel;
		}
	}
}
