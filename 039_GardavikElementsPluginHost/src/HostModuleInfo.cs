using System;
using Gardavik.Plugin.Host;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Describes a module from host side.
    /// </summary>
    public class HostModuleInfo : ModuleInfo
    {
        #region Methods

        /// <summary>
        /// Validation runs first so the id and display name are only read from a type that passed
        /// it.
        /// </summary>
        public static HostModuleInfo Create(Type moduleType, bool isAlwaysLicensed)
        {
            ValidateModuleType(moduleType);

            Guid id = GetModuleId(moduleType);
            string displayName = GetModuleDisplayName(moduleType);

            return new HostModuleInfo(id, moduleType, displayName, isAlwaysLicensed);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HostModuleInfo" /> class.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="moduleType">Type of the module.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="isAlwaysLicensed">Module is always licensed (no license checks should be performed).</param>
        /// <exception cref="ArgumentException">
        /// <paramref name="id" /> refers to an existing, different module.
        ///   <br />-or-
        ///   <br /><paramref name="moduleType" /> refers to an existing, different module.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="id" /> is emtpy
        /// <br />-or-
        /// <br /><paramref name="moduleType" /> is <see langword="null" />.
        /// <br />-or-
        /// <param name="displayName" /> is <see langword="null" />
        ///   <br />-or-
        ///   <br />
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="id" /> does not represent a valid GUID.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// The modules properties have already been accessed.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// A required setting is missing.
        /// <br />-or-
        /// <br />The module does not derive from <see cref="IModule" />.
        /// <br />-or-
        /// <br />The module does not have an accessible parameterless constructor.
        /// <br />-or-
        /// </exception>
        protected internal HostModuleInfo(Guid id, Type moduleType, string displayName, bool isAlwaysLicensed)
            : base(id, moduleType, displayName)
        {
            // Only stored here; the base constructor has already validated id, type and name.
            IsAlwaysLicensed = isAlwaysLicensed;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Module is always licensed (no license checks should be performed).
        /// </summary>
        public bool IsAlwaysLicensed { get; }

        #endregion
    }
}
