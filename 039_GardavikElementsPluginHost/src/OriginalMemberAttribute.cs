using System;
using System.Reflection;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Specifies the original member definition identification of a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class OriginalMemberAttribute : Attribute
    {
        /// <summary>
        /// The flags cache that a lookup was done, so a member that is not found is looked up only
        /// once and its null result is kept.
        /// </summary>
        private bool _hasProperty;
        private PropertyInfo _propertyInfo;
        private bool _hasMethod;
        private MethodInfo _methodInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="OriginalMemberAttribute" /> class.
        /// </summary>
        /// <param name="dataDefinitionGuid">The GUID of the data definition that is assigned as aspect value.</param>
        /// <param name="declaringType">The type of the member that is assigned as aspect value.</param>
        /// <param name="memberName">Name of the member that is assigned as aspect value.</param>
        public OriginalMemberAttribute(string dataDefinitionGuid, Type declaringType, string memberName)
        {
            DataDefinitionGuid = dataDefinitionGuid;
            DeclaringType = declaringType;
            MemberName = memberName;
        }

        /// <summary>
        /// Gets the data definition id that is assigned as aspect value.
        /// </summary>
        public Guid DataDefinitionId => Guid.Parse(DataDefinitionGuid);

        /// <summary>
        /// Gets the data definition GUID that is assigned as aspect value, as string.
        /// </summary>
        public string DataDefinitionGuid { get; }

        /// <summary>
        /// Gets the declaring type of the member that is assigned as aspect value.
        /// </summary>
        public Type DeclaringType { get; }

        /// <summary>
        /// Gets the name of the member that is assigned as aspect value.
        /// </summary>
        public string MemberName { get; }

        /// <summary>
        /// Gets the <see cref="PropertyInfo" /> of the member.
        /// </summary>
        private PropertyInfo PropertyInfo
        {
            get
            {
                if (!_hasProperty)
                {
                    // Only public instance properties are found, so a static or non-public member
                    // of this name falls through to the method lookup.
                    _propertyInfo = DeclaringType.GetProperty(MemberName, BindingFlags.Public | BindingFlags.Instance);
                    _hasProperty = true;
                }

                return _propertyInfo;
            }
        }

        private MethodInfo MethodInfo
        {
            get
            {
                if (!_hasMethod)
                {
                    // Only a public instance method that takes no parameters matches, so overloads
                    // with parameters are ignored.
                    _methodInfo = DeclaringType.GetMethod(MemberName, BindingFlags.Public | BindingFlags.Instance, null, new Type[] { }, null);
                    _hasMethod = true;
                }

                return _methodInfo;
            }
        }

        /// <summary>
        /// Gets the type of the member that is assigned as aspect value.
        /// </summary>
        public Type MemberType => PropertyInfo?.PropertyType ?? MethodInfo.ReturnType;
    }
}
