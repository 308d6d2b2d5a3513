namespace Gardavik.NuoGui.DataAccess.Helpers.DatabaseScripts
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Reflection;

	/// <summary>
	/// Enables you to access script files embedded in this Assembly.
	/// </summary>
	public static class DbScriptHelper
	{
		/// <summary>
		/// This is used both as the folder prefix and as the file name, so NewProjectName is
		/// "NewProject.NewProject.sqlite3".
		/// </summary>
		private const string NewProjectBase = "NewProject";

		/// <summary>
		/// The new project file name
		/// </summary>
		public const string NewProjectFileName = NewProjectBase + ".sqlite3";

		/// <summary>
		/// The create script file name
		/// </summary>
		public const string CreateScriptFileName = "CreateTables.sql";

		/// <summary>
		/// Gets the resource text.
		/// </summary>
		/// <param name="resourceFileName">Name of the resource file.</param>
		/// <returns>System.String.</returns>
		public static string GetResourceText(string resourceFileName)
		{
			var assembly = Assembly.GetExecutingAssembly();
			Stream resourceStream = null;
			try
			{
				// The type overload prefixes the name with the namespace of DbScriptHelper, so
				// pass only the part after "DatabaseScripts.".
				resourceStream = assembly.GetManifestResourceStream(typeof(DbScriptHelper), resourceFileName);
				if (resourceStream == null)
				{
					// A missing resource raises NullReferenceException, which is what callers must
					// catch.
					throw new NullReferenceException(string.Format(
						CultureInfo.CurrentCulture,
						"Resource File was '{0}' not found within namespace [{1}]",
						resourceFileName,
						typeof(DbScriptHelper).Namespace));
				}

				using (var streamReader = new StreamReader(resourceStream))
				{
					// The reader now owns and disposes the stream. Nulling it stops a second
					// dispose in finally, while a failing reader constructor still leaves the
					// stream to finally.
					resourceStream = null;
					return streamReader.ReadToEnd();
				}
			}
			finally
			{
				resourceStream?.Dispose();
			}
		}

		/// <summary>
		/// Creates the binary resource reader.
		/// </summary>
		/// <param name="resourceFileName">Name of the resource file.</param>
		/// <returns>BinaryReader.</returns>
		public static BinaryReader CreateBinaryResourceReader(string resourceFileName)
		{
			var assembly = Assembly.GetExecutingAssembly();
			var resourceStream = assembly.GetManifestResourceStream(typeof(DbScriptHelper), resourceFileName);
			if (resourceStream == null)
			{
				throw new NullReferenceException(string.Format(
					CultureInfo.CurrentCulture,
					"Resource File was '{0}' not found within namespace [{1}]",
					resourceFileName,
					typeof(DbScriptHelper).Namespace));
			}

			// The caller owns the reader, and disposing it closes the stream.
			return new BinaryReader(resourceStream);
		}

		/// <summary>
		/// Gets the name of the new project.
		/// </summary>
		/// <value>The name of the new project.</value>
		public static string NewProjectName => $"{NewProjectBase}.{NewProjectFileName}";

		/// <summary>
		/// Gets the name of the create script.
		/// </summary>
		/// <value>The name of the create script.</value>
		public static string CreateScriptName => $"{NewProjectBase}.{CreateScriptFileName}";

		/// <summary>
		/// Returns the resource name of the script that upgrades the database from one version to another.
		/// </summary>
		/// <param name="from">From.</param>
		/// <param name="to">To.</param>
		/// <returns>The script resource name as string</returns>
		public static string UpgradeScriptName(Version from, Version to)
		{
			if (from == null)
			{
				throw new ArgumentNullException(nameof(from));
			}

			if (to == null)
			{
				throw new ArgumentNullException(nameof(to));
			}

			return $"{FormatVersionFolder(to)}.Upgrade_{FormatVersion(from)}_{FormatVersion(to)}.sql";
		}

		private static string FormatVersion(Version version)
		{
			// All four fields are always written. An unset Build or Revision appears as -1, as in
			// "1.6.-1.-1".
			return string.Format(CultureInfo.CurrentCulture, "{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build,
				version.Revision);
		}

		private static string FormatVersionFolder(Version version)
		{
			return string.Format(CultureInfo.CurrentCulture, "v{0}._{1}", version.Major, version.Minor);
		}
	}
}
