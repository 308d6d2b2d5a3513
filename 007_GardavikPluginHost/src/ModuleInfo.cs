/*
 * Describes one module type by its Guid, its Type and a display name. Create validates the type
 * and derives the other two values from it, and [Serializable] lets instances be copied back
 * across AppDomain boundaries.
 */
using System;
using System.Globalization;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.Host {
    [Serializable]
    public class ModuleInfo : IEquatable<ModuleInfo> {
        public static ModuleInfo Create(Type moduleType) {
            ValidateModuleType(moduleType);
            var id = GetModuleId(moduleType);
            var displayName = GetModuleDisplayName(moduleType);
            return new ModuleInfo(id, moduleType, displayName);
        }

        /// <summary>
        /// Accepts ModuleBase itself as well as its subclasses, since IsAssignableFrom is true for
        /// the same type, and throws ArgumentNullException on null.
        /// </summary>
        protected static void ValidateModuleType(Type moduleType) {
            if (moduleType == null) {
                throw new ArgumentNullException(nameof(moduleType));
            }
            if (!typeof(ModuleBase).IsAssignableFrom(moduleType)) {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Type [{0}] is not inherited from [{1}] ", moduleType, typeof(ModuleBase)));
            }
        }

        protected static Guid GetModuleId(Type moduleType) {
            return TypeAttributeRetriever.GetGuid(moduleType);
        }

        protected static string GetModuleDisplayName(Type moduleType) {
            return ModuleBase.GetTypeName(moduleType);
        }

        /// <summary>
        /// Does no validation of its own, because only Create checks the type.
        /// </summary>
        protected internal ModuleInfo(Guid id, Type moduleType, string displayName) {
            Id = id;
            ModuleType = moduleType;
            DisplayName = displayName;
        }

        public Guid Id { get; }
        public Type ModuleType { get; }
        public string DisplayName { get; }

        #region Equality members

        /// <summary>
        /// Identity is ModuleType plus Id and DisplayName is ignored, so two infos that differ only
        /// in name are equal.
        /// </summary>
        public bool Equals(ModuleInfo other) {
            if (other == null) {
                return false;
            }
            if (ReferenceEquals(this, other)) {
                return true;
            }

            return Equals(other.ModuleType, ModuleType) && other.Id.Equals(Id);
        }

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }
            // The exact type match means a subclass instance never equals a plain ModuleInfo
            // through this overload.
            if (obj.GetType() != typeof(ModuleInfo)) {
                return false;
            }
            return Equals((ModuleInfo)obj);
        }

        public override int GetHashCode() {
            unchecked {
                // Example: a null ModuleType gives 0 * 397 ^ the Id's hash, which is just the Id's
                // hash, and unchecked lets the multiply wrap instead of throwing.
                return ((ModuleType != null ? ModuleType.GetHashCode() : 0) * 397) ^ Id.GetHashCode();
            }
        }

        public static bool operator ==(ModuleInfo left, ModuleInfo right) {
            // object.Equals handles null on either side before it calls the virtual
            // Equals(object).
            return Equals(left, right);
        }

        public static bool operator !=(ModuleInfo left, ModuleInfo right) {
            return !Equals(left, right);
        }

        #endregion Equality members
    }
}
