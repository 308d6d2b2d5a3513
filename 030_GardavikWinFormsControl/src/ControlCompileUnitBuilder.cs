/*
 * Builds a CodeDom compile unit for a data class with one generated control type for the class and
 * one for each element type of its visible generic list properties, found recursively. All of
 * these types go into a single namespace named after the executing assembly plus "Dynamic", with a
 * fixed set of imports. The unit also lists file locations of the data type's assembly, the
 * executing assembly and those of their references that can be resolved. Build stores the
 * namespace in an instance field, so it is synchronized per instance.
 */
using System;
using System.Collections.Generic;
using System.CodeDom;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Gardavik.Elements.Common.Dictionaries;
using System.Runtime.CompilerServices;

namespace Gardavik.WinForms.Control
{
  /// <summary>
  /// Provides methods to build a <see cref="CodeCompileUnit"/> that contains a container control.
  /// </summary>
  public class ControlCompileUnitBuilder
  {
    /// <summary>
    /// Computed once when the type is first used, so every unit built in this AppDomain uses the
    /// same namespace name.
    /// </summary>
    private static readonly string NamespaceName = GetDynamicNamespaceName();
    private Type _dataType;
    /// <summary>
    /// Replaced on each Build call; the synchronized Build keeps two concurrent calls on one
    /// instance from mixing their types.
    /// </summary>
    private CodeNamespace _codeNamespace;

    #region Static Methods

    private static string GetDynamicNamespaceName()
    {
      return Assembly.GetExecutingAssembly().GetName().Name + "Dynamic";
    }

    #endregion Static Methods

    /// <summary>
    /// Gets or sets the data type.
    /// </summary>
    /// <value>The data type.</value>
    /// <exception cref="ArgumentException">Property is not a class type.</exception>
    public Type DataType
    {
      get { return _dataType; }
      set
      {
        // Null is accepted to clear the value; value types, enums and interfaces fail IsClass and
        // are rejected.
        if (value != null && !value.IsClass)
        {
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Type {0} is not a class.", value));
        }

        _dataType = value;
      }
    }

    /// <summary>
    /// Builds a <see cref="CodeCompileUnit"/> from the <see cref="DataType"/>.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Reviewed")]
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual CodeCompileUnit Build()
    {
      CodeCompileUnit unit = new CodeCompileUnit();
      _codeNamespace = CreateNamespace();

      unit.Namespaces.Add(_codeNamespace);

      // One builder is reused for all types, with only DataType swapped before each Build call.
      // Build needs DataType to be set, because CollectReferencedAssemblyLocations reads its
      // Assembly.
      ControlCodeTypeBuilder typeBuilder = new ControlCodeTypeBuilder { DataType = DataType };
      CodeTypeDeclaration codeType = typeBuilder.Build();

      _codeNamespace.Types.Add(codeType);

      // Each element type of a visible generic list property, at any depth, also gets its own control type
      // in the same namespace.
      foreach (Type genericType in GetGenericTypeArgumentsFromGenericListProperties(DataType))
      {
        typeBuilder.DataType = genericType;

        codeType = typeBuilder.Build();
        _codeNamespace.Types.Add(codeType);
      }

      // collect all referenced assemblies from the datatype and ourselves
      var strings = CollectReferencedAssemblyLocations(DataType);
      unit.ReferencedAssemblies.AddRange(strings);

      return unit;
    }

    private static IEnumerable<Type> GetGenericTypeArgumentsFromGenericListProperties(Type dataType)
    {
      if (dataType == null)
      {
        return new List<Type>();
      }

      // Keyed by simple type name, so discovery order is kept and repeats are dropped. Two types
      // sharing a Name in different namespaces keep only the first one found.
      var types = new OrderedDictionary<string, Type>();

      AddGenericTypeArgumentsFromGenericListPropertiesToDictionary(dataType, types);

      return types.Values.ToList();
    }

    private static void AddGenericTypeArgumentsFromGenericListPropertiesToDictionary(Type dataType, OrderedDictionary<string, Type> types)
    {
      if (types == null)
      {
        throw new ArgumentNullException(nameof(types));
      }

      // Walks depth first: if A has a List<B> property and B has a List<C> property, the result
      // order is B, then C.
      foreach (PropertyInfo property in dataType.GetProperties().Where(x => x.PropertyType.IsGenericIList() && new PropertyInfoWrapper(x).Visible).ToArray())
      {
        foreach (Type type in property.PropertyType.GetGenericArguments())
        {
          if (!types.Contains(type.Name))
          {
            types.Add(type.Name, type);

            // Recursion runs only for names not seen before, so a type whose list properties refer
            // back to itself stops once its name is recorded.
            AddGenericTypeArgumentsFromGenericListPropertiesToDictionary(type, types);
          }
        }
      }
    }

    private static CodeNamespace CreateNamespace()
    {
      return new CodeNamespace(NamespaceName)
      {
        Imports =
        {
          new CodeNamespaceImport(typeof(string).Namespace),
          new CodeNamespaceImport(typeof(System.Linq.Enumerable).Namespace),
          new CodeNamespaceImport(typeof(Infragistics.Win.UltraControlBase).Namespace),
          new CodeNamespaceImport(typeof(Infragistics.Win.Misc.UltraExpandableGroupBox).Namespace),
          new CodeNamespaceImport(typeof(Infragistics.Shared.IUltraLicensedComponent).Namespace),
          new CodeNamespaceImport(typeof(DateTimePickerExtensions).Namespace),
        },
      };
    }

    /// <summary>
    /// Returns assembly locations keyed by simple name, so the first location found for a name
    /// wins. If the data type lives in the executing assembly, both initializer entries use one key
    /// and collapse into a single entry.
    /// </summary>
    internal static string[] CollectReferencedAssemblyLocations(Type dataType)
    {
      Assembly executingAssembly = Assembly.GetExecutingAssembly();
      Assembly dataTypeAssembly = dataType.Assembly;
      var concatenatedAssemblies = new Dictionary<string, string>
      {
        [dataTypeAssembly.GetName().Name] = dataTypeAssembly.Location,
        [executingAssembly.GetName().Name] = executingAssembly.Location,
      };

      Assembly[] currentAssemblies = AppDomain.CurrentDomain.GetAssemblies();

      // Sorting by descending version means that when two versions of one name appear, for example
      // 2.0 and 1.0, the 2.0 entry is added first and ContainsKey then skips 1.0, provided 2.0
      // resolves.
      AssemblyName[] references = dataTypeAssembly.GetReferencedAssemblies().Union(executingAssembly.GetReferencedAssemblies())
                                                  .OrderByDescending(x => x.Version).ToArray();

      for (int i = 0; i < references.Length; i++)
      {
        AssemblyName referencedAssembly = references[i];

        // first try to find it in the current appdomain
        Assembly currentDomain = null;
        // The match is on the full name, so name, version, culture and public key token must all
        // agree with an assembly that is already loaded.
        if (currentAssemblies.FirstOrDefault(x => x.FullName == referencedAssembly.FullName) != null)
        {
          currentDomain = currentAssemblies.FirstOrDefault(x => x.FullName == referencedAssembly.FullName);
        }
        else
        {
          // then try to have the assembly loaded locally
          try
          {
            // A missing or unloadable file raises FileNotFoundException or FileLoadException, both
            // IOException, or BadImageFormatException. Each leaves currentDomain null, so that
            // reference is left out.
            currentDomain = Assembly.Load(referencedAssembly.FullName);
          }
          catch (System.IO.IOException)
          {
          }
          catch (System.BadImageFormatException)
          {
          }
        }

        if (currentDomain != null && !concatenatedAssemblies.ContainsKey(currentDomain.GetName().Name))
        {
          concatenatedAssemblies.Add(currentDomain.GetName().Name, currentDomain.Location);
        }
      }

      return concatenatedAssemblies.Values.ToArray();
    }
  }
}
