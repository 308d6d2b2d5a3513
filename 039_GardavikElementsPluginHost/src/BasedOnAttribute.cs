using Gardavik.Elements.Common;
using System;
using System.ComponentModel;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Marks that some property is based on some other property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class BasedOnAttribute : AttributeProviderAttribute
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BasedOnAttribute" /> class.
        /// </summary>
        /// <param name="declaringType">The type of the declaring object.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <exception cref="ArgumentNullException"><paramref name="declaringType" /> is <see langword="null" />.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="propertyName" /> is <see langword="null" />.</exception>
        public BasedOnAttribute(Type declaringType, string propertyName)
            : base(GetQualifiedName(declaringType), propertyName)
        {
            DeclaringType = declaringType;
        }

        /// <summary>
        /// Runs inside the constructor initializer, so this is the only place to reject a null type
        /// before the base receives a qualified name.
        /// </summary>
        private static string GetQualifiedName(Type declaringType)
        {
            if (declaringType == null)
            {
                throw new ArgumentNullException(nameof(declaringType));
            }

            // The assembly qualified name lets the base resolve the type even outside the
            // declaring assembly.
            return declaringType.AssemblyQualifiedName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The type of the declaring object.
        /// </summary>
        public Type DeclaringType { get; }

        #endregion
    }

}
