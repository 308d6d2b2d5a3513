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
			if (!Enum.IsDefined(typeof(ContainerLevel), containerLevel)) throw new InvalidEnumArgumentException("containerLevel", (int)containerLevel, typeof(ContainerLevel));

			switch (containerLevel)
			{
				case ContainerLevel.Simple:
					couplingLevel = CouplingLevel.Simple;
					break;
				case ContainerLevel.Basic:
					couplingLevel = CouplingLevel.Basic;
					break;
				case ContainerLevel.Extended:
					couplingLevel = CouplingLevel.Extended;
					break;
				case ContainerLevel.Normal:
					couplingLevel = CouplingLevel.Normal;
					break;
				case ContainerLevel.Detailed:
					couplingLevel = CouplingLevel.Detailed;
					break;
				case ContainerLevel.Full:
					couplingLevel = CouplingLevel.Full;
					break;
				case ContainerLevel.None:
					couplingLevel = CouplingLevel.None;
					break;
				default:
					throw new ArgumentOutOfRangeException("containerLevel", containerLevel, Resources.Exception_ValueNotImplemented);
			}

			return (couplingLevel != CouplingLevel.None);
		}

		public static CouplingLevel ToCouplingLevel(this ContainerLevel containerLevel)
		{
			CouplingLevel couplingLevel;

			if (!containerLevel.TryConvertToCouplingLevel(out couplingLevel))
			{
				throw new ElementsException(string.Format(CultureInfo.CurrentCulture, Resources.EnumConvertToEnumExceptionFormat, typeof(CouplingLevel), containerLevel));
			}

			return couplingLevel;
		}
	}
}
