/*
 * Creates uniquely named working directories under the configured temp location and later removes
 * old ones that share the same base name. Creation adds a timestamp and a GUID to the base name.
 * Cleanup deletes matching directories older than one day and returns those it could not delete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
	public class MappingDirsManager
	{
		/// <summary>
		/// Static, so cleanup is serialized across all instances; directory creation does not take
		/// this lock.
		/// </summary>
		private static readonly object LockObject = new object();

		public MappingDirsManager(string mappingDirBaseName)
		{
			MappingDirBaseName = mappingDirBaseName;
		}

		public string MappingDirBaseName { get; private set; }

		public bool TryCreateMappingDir(out string mappingDirPath)
		{
			// The millisecond timestamp plus a new GUID keeps names distinct even when calls
			// happen at the same moment.
			string dirName = $"{MappingDirBaseName}{DateTime.Now:yyyyMMddHHmmssFFF}-{Guid.NewGuid()}";
			mappingDirPath = Path.Combine(ApplicationSettings.TempLocation, dirName);
			try
			{
				Directory.CreateDirectory(mappingDirPath);
			}
			catch (Exception)
			{
				// Any failure to create the directory gives a null path and a false return.
				mappingDirPath = null;
			}

			return mappingDirPath != null;
		}

		public static bool TryDeleteMappingDir(string mappingDirPath)
		{
			try
			{
				Directory.Delete(mappingDirPath, true);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool TryDeleteMappingDirs(out List<string> notDeletedDirectories)
		{
			lock (LockObject)
			{
				string searchPattern = $"{MappingDirBaseName}*";
				// Failing to list the temp location is not caught and escapes the method.
				string[] directories = Directory.GetDirectories(ApplicationSettings.TempLocation, searchPattern);

				notDeletedDirectories = new List<string>();
				foreach (string directory in directories)
				{
					try
					{
						// Directories that are a day old or newer are skipped and do not count as
						// failures.
						if (DirectoryIsOld(directory))
						{
							Directory.Delete(directory, true);
						}
					}
					catch (Exception)
					{
						notDeletedDirectories.Add(directory);
					}
				}

				return !notDeletedDirectories.Any();
			}
		}

		private static bool DirectoryIsOld(string directory)
		{
			TimeSpan timeBetween = DateTime.Now - Directory.GetCreationTime(directory);
			var oneDay = new TimeSpan(1, 0, 0, 0);

			return timeBetween > oneDay;
		}

		/// <summary>
		/// The settings are resolved from the container on each access.
		/// </summary>
		private static ApplicationSettings ApplicationSettings => ServiceLocator.Container.Resolve<ApplicationSettings>();
	}
}
