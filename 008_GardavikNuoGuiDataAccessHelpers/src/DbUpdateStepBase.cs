/*
 * Defines the base for one database upgrade step that moves a database from an Original version to
 * a Target version. Update runs a fixed sequence: it checks the subclass-supplied Connection,
 * reads the stored version and demands that it equal Original, runs the subclass's OnUpdate, and
 * then records Target as the active version through the change-version command. Static helpers
 * build and resolve suffix names for SQL scripts embedded in this assembly, so subclasses can load
 * the script for their version pair.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Gardavik.NuoGui.DataAccess.Helpers.Properties;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
  public abstract class DbUpdateStepBase
  {
    /// <summary>
    /// Both commands are reused across calls, and their Connection is reassigned from the
    /// Connection property just before each use.
    /// </summary>
    private readonly ReadVersionCommand _readVersionCommand;
    private readonly ChangeVersionCommand _changeVersionCommand;
    private readonly Version _original;
    private readonly Version _target;

    private static readonly Assembly ResourceAssembly = typeof(DbUpdateStepBase).Assembly;

    /// <summary>
    /// Must be non-null and open when Update is called. It is re-read on each access, so subclasses
    /// should return the same instance throughout one Update.
    /// </summary>
    protected internal abstract IDbConnection Connection { get; }

    protected DbUpdateStepBase(Version original, Version target)
    {
      _original = original;
      _target = target;
      _changeVersionCommand = new ChangeVersionCommand();
      _readVersionCommand = new ReadVersionCommand();
    }

    protected DbUpdateStepBase(Version original, Version target,
      ReadVersionCommand readVersionCommand, ChangeVersionCommand changeVersionCommand)
    {
      _original = original;
      _target = target;
      _readVersionCommand = readVersionCommand;
      _changeVersionCommand = changeVersionCommand;
    }

    public Version Original
    {
      get { return _original; }
    }

    public Version Target
    {
      get { return _target; }
    }

    /// <summary>
    /// Order matters. The version check runs before OnUpdate, so a step never touches a database at
    /// another version. Target is written only if OnUpdate returns without throwing.
    /// </summary>
    public void Update()
    {
      ValidateConnection();
      AssertOriginalVersion();
      OnUpdate();
      UpdateToTargetVersion();
    }

    protected internal abstract void OnUpdate();

    private void ValidateConnection()
    {
      if (Connection == null)
      {
        throw new InvalidOperationException(
          string.Format(CultureInfo.InvariantCulture, Resources.Exception_PropertyNotSetFormat, "Connection"));
      }

      if (Connection.State != ConnectionState.Open)
      {
        throw new InvalidOperationException(
          string.Format(CultureInfo.InvariantCulture, Resources.Exception_InvalidConnectionStateFormat, Connection.State));
      }
    }

    private void AssertOriginalVersion()
    {
      _readVersionCommand.Connection = Connection;
      Version databaseVersion;
      // A database whose version cannot be read is treated as
      // ProjectFileUpdaterFactory.OldestVersion, so only a step starting there passes.
      if (!_readVersionCommand.TryRead(out databaseVersion))
      {
        databaseVersion = ProjectFileUpdaterFactory.OldestVersion;
      }

      if (Original != databaseVersion)
      {
        throw new InvalidOperationException(
          string.Format(CultureInfo.InvariantCulture, Resources.Exception_UnexpectedVersionFormat, databaseVersion, Original));
      }
    }

    private void UpdateToTargetVersion()
    {
      _changeVersionCommand.Connection = Connection;
      _changeVersionCommand.SetActive(Target, null);
    }

    protected static void ValidateVersion(Version version)
    {
      if (version == null) { throw new ArgumentNullException("version"); }

      if (version.Revision < 0 || version.Build < 0)
      {
        throw new ArgumentException(
          string.Format(CultureInfo.InvariantCulture, Resources.Exception_VersionWithoutBuildRevisionFormat, version), "version");
      }
    }

    /// <summary>
    /// Assumes that file is embedded and read as plain text.
    /// </summary>
    protected static string ReadEmbeddedResource(string resourcePostName)
    {
      if (resourcePostName == null) { throw new ArgumentNullException("resourcePostName"); }

      // FindResourceName throws ArgumentException when nothing matches. If the stream is null, the
      // method returns null.
      string resourceName = FindResourceName(resourcePostName);
      string script = null;
      var stream = ResourceAssembly.GetManifestResourceStream(resourceName);
      if (stream != null)
      {
        // StreamReader decodes as UTF-8 unless a byte-order mark says otherwise. Disposing the
        // reader also closes the resource stream.
        using (var reader = new StreamReader(stream)) { script = reader.ReadToEnd(); }
      }
      return script;
    }

    protected static string ComposeScriptResourcePostName(Version original, Version target)
    {
      if (original == null) { throw new ArgumentNullException("original"); }
      if (target == null) { throw new ArgumentNullException("target"); }

      return string.Format(CultureInfo.InvariantCulture, ".v{0}._{1}.Upgrade_{2}_{3}.sql",
        target.Major, target.Minor, original.ToString(4), target.ToString(4));
    }

    protected string ComposeScriptResourcePostName(string subStep)
    {
      return string.Format(
        CultureInfo.InvariantCulture, 
        ".v{0}._{1}.Upgrade_{2}_{3}_{4}.sql",
        Target.Major, Target.Minor, Original.ToString(4), Target.ToString(4), subStep);
    }

    private static string FindResourceName(string resourcePostName)
    {
      // The leading dot anchors the suffix at a segment boundary, so "Upgrade.sql" cannot match
      // "XUpgrade.sql".
      if (!resourcePostName.StartsWith(".", StringComparison.CurrentCultureIgnoreCase))
      {
        resourcePostName = "." + resourcePostName;
      }

      // Matching ignores case. More than one match makes SingleOrDefault throw
      // InvalidOperationException instead of returning a name.
      var resourceName = ResourceAssembly.GetManifestResourceNames().
        SingleOrDefault(name => name.EndsWith(resourcePostName, StringComparison.OrdinalIgnoreCase));

      if (resourceName == null)
      {
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ResourceNotFoundFormat, resourcePostName));
      }

      return resourceName;
    }
  }
}
