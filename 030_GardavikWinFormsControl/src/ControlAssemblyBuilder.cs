using System;
using System.Collections.Generic;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Permissions;

namespace Gardavik.WinForms.Control
{
  /// <summary>
  /// Provides methods to build an assembly from code compile units.
  /// </summary>
  public class ControlAssemblyBuilder
  {
    private readonly Collection<CodeCompileUnit> _codeCompileUnits = new Collection<CodeCompileUnit>();
    private bool _generateInMemory = true;

    /// <summary>
    /// Gets the code compile unit.
    /// </summary>
    /// <value>The code compile unit.</value>
    public Collection<CodeCompileUnit> CompileUnits
    {
      get { return _codeCompileUnits; }
    }

    /// <summary>
    /// Gets or sets the name of the assembly.
    /// </summary>
    /// <value>The name of the assembly.</value>
    public virtual string Name { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether [generate in memory] the assembly.
    /// </summary>
    /// <value><c>true</c> if [generate in memory] the assembly; otherwise, <c>false</c> to generate an assembly file.</value>
    public virtual bool GenerateInMemory
    {
      get { return _generateInMemory; }
      set { _generateInMemory = value; }
    }

    /// <summary>
    /// Builds an assembly from the code compile unit.
    /// </summary>
    /// <exception cref="CompileException">The compilation produced errors.</exception>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Reviewed")]
    public virtual Assembly Build()
    {
      CompilerResults results = Compile();
      if (results.Errors.HasErrors)
      {
        throw new CompileException(results);
      }

      // Reached only when no errors were reported; warnings alone do not stop the build because
      // TreatWarningsAsErrors is false.
      return results.CompiledAssembly;
    }

    /// <summary>
    /// Compiling from CodeDOM needs full trust, so callers without it fail the demand before
    /// anything is compiled.
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    internal virtual CompilerResults Compile()
    {
      // An empty unit list would compile an empty assembly, so it is rejected first with
      // InvalidOperationException.
      ValidateCompileState();

      using (CodeDomProvider codeDomProvider = new Microsoft.CSharp.CSharpCodeProvider())
      {
        CompilerParameters parameter = CreateCompilerParameters();
        return codeDomProvider.CompileAssemblyFromDom(parameter, _codeCompileUnits.ToArray());
      }
    }

    #region Private Methods

    private void ValidateCompileState()
    {
      if (!_codeCompileUnits.Any())
      {
        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Gardavik.WinForms.Control.Properties.Resources.PropertyNotSetFormat, nameof(CompileUnits)));
      }
    }

    private CompilerParameters CreateCompilerParameters()
    {
      CompilerParameters parameter = new CompilerParameters
      {
        GenerateExecutable = false,
        GenerateInMemory = GenerateInMemory,
        TreatWarningsAsErrors = false,
        IncludeDebugInformation = false,
      };

      SetCompilerOutputAssembly(parameter);
      var referencedAssemblies = FindReferencedAssemblies();
      parameter.ReferencedAssemblies.AddRange(referencedAssemblies);

      return parameter;
    }

    private void SetCompilerOutputAssembly(CompilerParameters parameter)
    {
      // In memory, or with a rooted path, Name is used unchanged as the output name, which may be
      // null.
      if (parameter.GenerateInMemory || Path.IsPathRooted(Name))
      {
        parameter.OutputAssembly = Name;
      }
      else
      {
        string tempPath = Path.Combine(Path.Combine(Path.GetTempPath(), "Gardavik"), System.Diagnostics.Process.GetCurrentProcess().ProcessName);
        string localAssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
        string localPath = Path.Combine(tempPath, localAssemblyName);
        // A missing name becomes a 32-character hex Guid, so each build then writes a new file
        // under temp\Gardavik\<process>\<assembly>.
        string assemblyName = string.IsNullOrEmpty(Name) ? Guid.NewGuid().ToString("N") : Name;
        parameter.OutputAssembly = Path.Combine(localPath, Path.ChangeExtension(assemblyName, ".dll"));
      }

      if (!parameter.GenerateInMemory)
      {
        string directory = Path.GetDirectoryName(parameter.OutputAssembly);
        if (directory != null)
        {
          // The compiler does not create the output folder, so it is created first; a path with no
          // directory part skips this.
          Directory.CreateDirectory(directory);
        }
      }
    }

    private string[] FindReferencedAssemblies()
    {
      // Units may share references; Distinct keeps each path once in the compiler arguments.
      return _codeCompileUnits.Select(x => x.ReferencedAssemblies).SelectMany(x => x.Cast<string>()).Distinct().ToArray();
    }

    #endregion Private Methods
  }
}
