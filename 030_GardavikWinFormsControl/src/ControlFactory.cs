/*
 * Makes a control instance for a data type by generating, compiling and caching a control type for
 * that data type. Create builds the type on first request and stores it in a dictionary. It gets a
 * compile unit from the shared compile unit builder, compiles it with the shared assembly builder,
 * and takes the compiled type whose base type is DataItemControlBase. Each shared builder is
 * guarded by its own lock object. Instances are created with Activator while a temporary
 * AssemblyResolve handler maps requested assembly names to assemblies already loaded.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Gardavik.WinForms.Control.Properties;

namespace Gardavik.WinForms.Control
{
    public class ControlFactory
    {
        private readonly ControlCompileUnitBuilder _controlCompileUnitBuilder;
        private readonly ControlAssemblyBuilder _assemblyBuilder;
        private readonly object _assemblyBuilderLock = new object();
        private readonly object _controlCompileUnitBuilderLock = new object();
        /// <summary>
        /// Caches data type to compiled control type, and also serves as the lock for reading and
        /// writing that cache.
        /// </summary>
        private readonly Dictionary<Type, Type> _dataTypeWithControlType = new Dictionary<Type, Type>();

        public ControlFactory(ControlCompileUnitBuilder controlCompileUnitBuilder,
            ControlAssemblyBuilder assemblyBuilder)
        {
            _controlCompileUnitBuilder = controlCompileUnitBuilder;
            _assemblyBuilder = assemblyBuilder;
        }

        public virtual DataItemControlBase Create(Type dataType)
        {
            // Building inside this lock means each data type is compiled once. All Create calls
            // wait while any compile is running.
            lock (_dataTypeWithControlType)
            {
                if (!_dataTypeWithControlType.ContainsKey(dataType))
                {
                    // If BuildControlType throws, nothing is stored, and the next Create for that
                    // type tries again.
                    _dataTypeWithControlType[dataType] = BuildControlType(dataType);
                }
            }
            return (DataItemControlBase)CreateInstance(dataType);
        }

        private Type BuildControlType(Type dataType)
        {
            var controlCompileUnit = BuildControlCompileUnit(dataType);
            var compilerResults = CompileControlCompileUnit(controlCompileUnit);
            if (compilerResults.Errors.HasErrors)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Resources.CompileExceptionForDataTypeFormat,
                    dataType);
                var compileException = new CompileException(compilerResults);
                // The outer exception's message names the data type; the inner one carries the
                // compiler results.
                throw new CompileException(message, compileException);
            }

            // Only a direct subclass of DataItemControlBase matches; First throws when none is
            // found.
            return compilerResults.CompiledAssembly.GetTypes().First(x => x.BaseType == typeof(DataItemControlBase));
        }

        private CodeCompileUnit BuildControlCompileUnit(Type dataType)
        {
            CodeCompileUnit controlCompileUnit;
            lock (_controlCompileUnitBuilderLock)
            {
                // Setting DataType and calling Build under one lock keeps another thread from
                // changing the shared builder's type in between.
                _controlCompileUnitBuilder.DataType = dataType;
                controlCompileUnit = _controlCompileUnitBuilder.Build();
            }
            return controlCompileUnit;
        }

        private CompilerResults CompileControlCompileUnit(CodeCompileUnit controlCompileUnit)
        {
            CompilerResults compilerResults;
            lock (_assemblyBuilderLock)
            {
                // The old units are cleared so that each compile contains only this data type's
                // unit.
                _assemblyBuilder.CompileUnits.Clear();
                _assemblyBuilder.CompileUnits.Add(controlCompileUnit);
                compilerResults = _assemblyBuilder.Compile();
            }
            return compilerResults;
        }

        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands",
             Justification = "The handler CurrentDomainOnAssemblyResolve does not execute actions that are not granted to the caller.")]
        private object CreateInstance(Type dataType)
        {
            try
            {
                // The handler is attached only around instantiation; the finally block removes it
                // even if construction throws.
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainOnAssemblyResolve;
                Type controlType;
                lock (_dataTypeWithControlType)
                {
                    // The entry exists, because Create stored it before calling this method.
                    controlType = _dataTypeWithControlType[dataType];
                }
                return Activator.CreateInstance(controlType);
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomainOnAssemblyResolve;
            }
        }

        private static Assembly CurrentDomainOnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Returns the loaded assembly whose full name matches exactly, or null to let
            // resolution fail as usual.
            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(x => x.FullName == args.Name);
        }
    }
}
