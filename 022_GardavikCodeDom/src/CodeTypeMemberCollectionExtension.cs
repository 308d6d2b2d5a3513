namespace Gardavik.CodeDom
{
    using System;
    using System.CodeDom;
    using System.Globalization;
    using System.Linq;

    using Gardavik.CodeDom.Generic;

    /// <summary>
    /// Extensions to the <see cref="CodeTypeMemberCollection"/> class.
    /// </summary>
    public static class CodeTypeMemberCollectionExtension
    {
        /// <summary>
        /// Find the first <see cref="CodeMemberField"/> with the 
        /// specified <paramref name="name"/> in the specified 
        /// <paramref name="members"/>.
        /// </summary>
        /// <param name="members">
        /// The collection of type members to search.
        /// </param>
        /// <param name="name">
        /// The name of the field to find.
        /// </param>
        /// <returns>
        /// The first <see cref="CodeMemberField"/> with the specified 
        /// <paramref name="name"/> in the <paramref name="members"/>.
        /// </returns>
        public static CodeMemberField FirstField(
            this CodeTypeMemberCollection members,
            string name)
        {
            return FirstMember<CodeMemberField>(members, name);
        }

        public static CodeMemberField<T> FirstField<T>(
            this CodeTypeMemberCollection members,
            string name)
        {
            var field = FirstMember<CodeMemberField>(members, name);
            // Types are compared as CodeTypeReference values using the local Equals below, since
            // reference types are compared by identity otherwise.
            if (!Equals(field.Type, typeof(T).ToCodeRef()))
            {
                throw new InvalidOperationException(string.Format(
                    CultureInfo.InvariantCulture,
                    "field {0} of (referenced) type {1} is found while it is expected to be of type {2}",
                    name,
                    field.Type, 
                    typeof(T)));
            }

            // This cast succeeds only if the found field was built as the generic subclass; a
            // plain CodeMemberField with a matching type still throws InvalidCastException.
            return (CodeMemberField<T>)field;
        }

        public static CodeMemberProperty FirstProperty(
            this CodeTypeMemberCollection members,
            string name)
        {
            return FirstMember<CodeMemberProperty>(members, name);
        }

        public static CodeMemberProperty<T> FirstProperty<T>(
            this CodeTypeMemberCollection members,
            string name)
        {
            var property = FirstMember<CodeMemberProperty>(members, name);
            // The error message says "field" even though this looks up a property.
            if (!Equals(property.Type, typeof(T).ToCodeRef()))
            {
                throw new InvalidOperationException(string.Format(
                    CultureInfo.InvariantCulture,
                    "field {0} of (referenced) type {1} is found while it is expected to be of type {2}",
                    name,
                    property.Type,
                    typeof(T)));
            }

            // As with fields, only instances built as the generic property subclass survive this
            // cast.
            return (CodeMemberProperty<T>)property;
        }

        public static CodeMemberMethod FirstMethod(
            this CodeTypeMemberCollection members,
            string name)
        {
            return FirstMember<CodeMemberMethod>(members, name);
        }
        
        private static TCodeTypeMember FirstMember<TCodeTypeMember>(
            CodeTypeMemberCollection members, 
            string name) where TCodeTypeMember : CodeTypeMember
        {
            if (members == null)
            {
                throw new ArgumentNullException("members");
            }

            // An empty name is rejected along with null, although the exception type names only
            // the null case.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            // Names are compared ordinally and case-sensitively; if several members of this kind
            // share the name, the first in collection order wins.
            var member = members.OfType<TCodeTypeMember>().FirstOrDefault(x => x.Name == name);
            if (member == null)
            {
                throw new InvalidOperationException(string.Format(
                    CultureInfo.InvariantCulture,
                    "No {0} with the name '{1}' was found.",
                    typeof(TCodeTypeMember), 
                    name));
            }

            return member;
        }

        /// <summary>
        /// Determines whether the specified <see cref="CodeTypeReference"/> objects are considered
        /// to be equal.
        /// </summary>
        /// <param name="x">
        /// The first object to compare.
        /// </param>
        /// <param name="y">
        /// The second object to compare.
        /// </param>
        /// <returns>
        /// true if the specified <see cref="CodeTypeReference"/> objects' are considered to
        /// be equal; otherwise, false.
        /// </returns>
        private static bool Equals(CodeTypeReference x, CodeTypeReference y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            // ArrayRank and ArrayElementType are not compared, so two references differing only in
            // those count as equal.
            var areEqual = x.BaseType == y.BaseType 
                && x.Options == y.Options 
                && x.TypeArguments.Count == y.TypeArguments.Count;

            if (areEqual)
            {
                // Type arguments are compared in order and recursively, so nested generics must
                // match at every level.
                for (var i = 0; i < y.TypeArguments.Count; i++)
                {
                    areEqual = Equals(x.TypeArguments[i], y.TypeArguments[i]);
                    if (!areEqual)
                    {
                        break;
                    }
                }
            }

            return areEqual;
        }
    }
}
