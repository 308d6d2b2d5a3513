/*
 * Finds members of a generated class by kind and name. When none matches, it throws
 * InvalidOperationException instead of returning null, so callers can use the result directly.
 * Typed lookups also compare the declared type with the expected one, using a structural
 * comparison of CodeTypeReference values, before casting to the generic member classes.
 */
using System;
using System.CodeDom;
using System.Globalization;
using System.Linq;
using Gardavik.WinForms.Control.Generic;

namespace Gardavik.WinForms.Control.Extension {
	public static class CodeTypeMemberCollectionExtension {
		public static CodeMemberField FirstField(this CodeTypeMemberCollection members, string name) {
			return members.FirstMember<CodeMemberField>(name);
		}

		public static CodeMemberField<T> FirstField<T>(this CodeTypeMemberCollection members, string name) {
			var field = members.FirstMember<CodeMemberField>(name);
			var defaultFieldType = typeof(T).ToCodeRef();
			if (!Equals(field.Type, defaultFieldType)) {
				string message = string.Format(CultureInfo.InvariantCulture, "field {0} of (referenced) type {1} is found while it is expected to be of type {2}", name, field.Type, typeof(T));
				throw new InvalidOperationException(message);
			}
			// Besides passing the type check, the stored member must have been created as
			// CodeMemberField<T>, because the cast is checked on the object itself.
			return (CodeMemberField<T>)field;
		}

		public static CodeMemberProperty FirstProperty(this CodeTypeMemberCollection members, string name) {
			return members.FirstMember<CodeMemberProperty>(name);
		}

		public static CodeMemberProperty<T> FirstProperty<T>(this CodeTypeMemberCollection members, string name) {
			var propertyMember = members.FirstMember<CodeMemberProperty>(name);

			var defaultfieldType = typeof(T).ToCodeRef();
			if (!Equals(propertyMember.Type, defaultfieldType)) {
				string message = string.Format(CultureInfo.InvariantCulture, "field {0} of (referenced) type {1} is found while it is expected to be of type {2}", name, propertyMember.Type, typeof(T));
				throw new InvalidOperationException(message);
			}
			return (CodeMemberProperty<T>)propertyMember;
		}

		public static CodeMemberMethod FirstMethod(this CodeTypeMemberCollection members, string name) {
			return members.FirstMember<CodeMemberMethod>(name);
		}

		private static TCodeTypeMember FirstMember<TCodeTypeMember>(this CodeTypeMemberCollection members, string name) where TCodeTypeMember: CodeTypeMember {
			if (members == null) throw new ArgumentNullException("members");
			// An empty name is rejected as well, reported as ArgumentNullException.
			if (String.IsNullOrEmpty(name)) throw new ArgumentNullException("name");

			// Takes the first member of the requested kind whose name matches exactly, with case
			// counted. An overloaded method with several declarations therefore returns its
			// earliest one.
			var member = members.OfType<TCodeTypeMember>().FirstOrDefault(x => x.Name == name);
			if (member == null) {
				string message = string.Format(CultureInfo.InvariantCulture, "No {0} with the name '{1}' was found.", typeof(TCodeTypeMember), name);
				throw new InvalidOperationException(message);
			}
			return member;
		}

		private static bool Equals(CodeTypeReference x, CodeTypeReference y) {
			// The same instance, or both null, counts as equal.
			if (ReferenceEquals(x, y)) return true;
			if (ReferenceEquals(x, null) || ReferenceEquals(y, null)) return false;

			// Compares the base type name, the options and the number of type arguments, then
			// recurses into each type argument. For List<string> against List<int>, the base type
			// and count match, and the recursion on the argument decides false.
			bool result = (x.BaseType == y.BaseType) && (x.Options == y.Options) && (x.TypeArguments.Count == y.TypeArguments.Count);
			if (result) {
				for (int i = 0; i < y.TypeArguments.Count; i++) {
					result = Equals(x.TypeArguments[i], y.TypeArguments[i]);
					if (!result)
						break;
				}
			}
			return result;
		}
	}
}
