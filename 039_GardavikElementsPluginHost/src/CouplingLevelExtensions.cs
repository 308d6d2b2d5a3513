/*
 * Converts a CouplingLevel into the ContainerLevel with the same name; it mirrors the
 * ContainerLevel-to-CouplingLevel conversion. TryConvertToContainerLevel first rejects values that
 * are not defined in the enum. It then writes the matching level and returns false only for None.
 * ToContainerLevel calls it and throws ElementsException on that false result, so every defined
 * level except None converts.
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
	public static class CouplingLevelExtensions
	{
		public static bool TryConvertToContainerLevel(this CouplingLevel couplingLevel, out ContainerLevel containerLevel)
		{
			// Undefined numeric values fail here with InvalidEnumArgumentException. The default
			// branch runs only for a defined member that has no case.
			if (!Enum.IsDefined(typeof(CouplingLevel), couplingLevel)) throw new InvalidEnumArgumentException("couplingLevel", (int)couplingLevel, typeof(CouplingLevel));

			switch (couplingLevel)
			{
				case CouplingLevel.Project:
					containerLevel = ContainerLevel.Project;
					break;
				case CouplingLevel.Group:
					containerLevel = ContainerLevel.Group;
					break;
				case CouplingLevel.Room:
					containerLevel = ContainerLevel.Room;
					break;
				case CouplingLevel.BuildingPart:
					containerLevel = ContainerLevel.BuildingPart;
					break;
				case CouplingLevel.Construction:
					containerLevel = ContainerLevel.Construction;
					break;
				case CouplingLevel.ConstructionLayer:
					containerLevel = ContainerLevel.ConstructionLayer;
					break;
				case CouplingLevel.None:
					containerLevel = ContainerLevel.None;
					break;
				default:
					throw new ArgumentOutOfRangeException("couplingLevel", couplingLevel, Resources.Exception_ValueNotImplemented);
			}

			// None is still written to containerLevel, but the method reports false so that
			// callers treat it as no container level.
			return (containerLevel != ContainerLevel.None);
		}

		public static ContainerLevel ToContainerLevel(this CouplingLevel couplingLevel)
		{
			ContainerLevel containerLevel;

			if (!couplingLevel.TryConvertToContainerLevel(out containerLevel))
			{
				// The message is formatted with the current culture and names the target enum type
				// and the rejected source value.
				throw new ElementsException(string.Format(CultureInfo.CurrentCulture, Resources.EnumConvertToEnumExceptionFormat, typeof(ContainerLevel), couplingLevel));
			}

			return containerLevel;
		}
	}
}
