/*
 * Base for an item that binds a reflected member to a data definition so that a visualization can
 * read a value through it. The constructor stores both references as given, and Validate checks
 * them later. Both must be set, and the member must belong to the definition's data type. The
 * member must also be either a readable public instance property or a public parameterless
 * instance method that returns a value.
 */
using System.Globalization;
using System.Reflection;
using JetBrains.Annotations;
using Gardavik.Plugin.Framework.Properties;

namespace Gardavik.Plugin.Framework
{
    public abstract class VisualizationItem
    {
        protected VisualizationItem([NotNull] DataDefinitionBase dataDefinition, [NotNull] MemberInfo memberInfo)
        {
            DataDefinition = dataDefinition;
            MemberInfo = memberInfo;
        }

        [NotNull]
        public DataDefinitionBase DataDefinition { get; }

        [NotNull]
        public MemberInfo MemberInfo { get; }

        /// <summary>
        /// Null-conditional so that error messages can still be built when MemberInfo is null.
        /// </summary>
        [CanBeNull]
        public string MemberName => MemberInfo?.Name;

        /// <summary>
        /// Both members are annotated not-null but never checked in the constructor, so a null
        /// argument only surfaces here as a GardavikException.
        /// </summary>
        public virtual void Validate()
        {
            ValidateMember();
        }

        private void ValidateMember()
        {
            // The null checks come first because every later check dereferences both references.
            if (DataDefinition == null)
            {
                throw new GardavikException(Resources.VisualizationItem_Validate_UndefinedDataDefinition);
            }

            if (MemberInfo == null)
            {
                throw new GardavikException(Resources.VisualizationItem_Validate_UndefinedMember);
            }

            // The member's declaring type must be the data type or one of its base types or
            // interfaces. A property declared on a base class passes for a derived data type,
            // while a member of an unrelated type fails.
            if ((MemberInfo.DeclaringType == null) || !MemberInfo.DeclaringType.IsAssignableFrom(DataDefinition.DataType))
            {
                throw new GardavikException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.VisualizationItem_Validate_MismatchBetweenMemberAndDataDefinition,
                        MemberName,
                        DataDefinition.Caption));
            }

            PropertyInfo propertyInfo = MemberInfo as PropertyInfo;
            MethodInfo methodInfo = MemberInfo as MethodInfo;
            if (propertyInfo != null)
            {
                // CanRead ensures that a getter exists, and passing true finds it even when it is
                // not public. A private getter is therefore rejected here instead of coming back
                // as null.
                if (!propertyInfo.CanRead ||
                    !propertyInfo.GetGetMethod(true).IsPublic ||
                    propertyInfo.GetGetMethod(true).IsStatic)
                {
                    throw new GardavikException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.VisualizationItem_Validate_MemberIsInvalidProperty,
                            MemberName));
                }
            }
            else if (methodInfo != null)
            {
                // IsSpecialName excludes accessors and operator methods, and the object check
                // excludes members declared on object itself, such as GetType.
                if (!methodInfo.IsPublic ||
                    methodInfo.IsStatic ||
                    methodInfo.ReturnType == typeof (void) ||
                    methodInfo.GetParameters().Length != 0 ||
                    methodInfo.IsSpecialName ||
                    methodInfo.DeclaringType == typeof (object))
                {
                    throw new GardavikException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.VisualizationItem_Validate_MemberIsInvalidMethod,
                            MemberName));
                }
            }
            else
            {
                // Fields, events, constructors and nested types all end up here.
                throw new GardavikException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.VisualizationItem_Validate_MemberIsNotPropertyOrMethod,
                        MemberName));
            }
        }
    }
}
