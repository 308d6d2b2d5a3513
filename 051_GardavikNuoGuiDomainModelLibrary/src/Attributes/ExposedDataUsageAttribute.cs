/*
 * Tags classes and properties with exposed data areas and decides whether a type, or one of its
 * members, is relevant to the active areas. The type tag and, when a member name is given, the
 * member tag must both share a bit with the active set; untagged types count as All but untagged
 * members as None, so only explicitly tagged members can pass.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Gardavik.NuoGui.DomainModel.Library.Attributes
{
    public static class ExposedDataUsageAttributeHelper
    {
        public static ExposedDataType GetUsage(Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            // default for undefined types : All
            return type.GetCustomAttributes(true).OfType<ExposedDataUsageAttribute>().FirstOrDefault()?.Usage ?? ExposedDataType.All;
        }

        public static ExposedDataType GetUsage(MemberInfo mi)
        {
            if (mi == null)
                throw new ArgumentNullException("mi");

            // default for undefined members : None
            return mi.GetCustomAttributes(true).OfType<ExposedDataUsageAttribute>().FirstOrDefault()?.Usage ?? ExposedDataType.None;
        }

        public static bool IsRelevant(ExposedDataType activeExposedDataTypes, ExposedDataType usage)
        {
            // Enum.GetValues lists every nonzero name, single bits included, so this is true
            // exactly when the two sets share a bit: active Room|Building with usage Building
            // matches on 16, while usage None never matches.
            return Enum.GetValues(typeof(ExposedDataType)).Cast<ExposedDataType>().Where(x => (int)x != 0).Any(x => (activeExposedDataTypes & x) == x && (usage & x) == x);
        }

        public static ExposedDataType GetRelevantExposedTypes(Func<ExposedDataType, bool> isRelevantFunc)
        {
            // Zero and All are excluded and aliases repeat single bits, so OR-ing the accepted
            // values yields only the single bits the predicate accepted.
            return Enum.GetValues(typeof(ExposedDataType)).Cast<ExposedDataType>().Where(x => (int)x != 0 && x != ExposedDataType.All).Where(isRelevantFunc).Aggregate(ExposedDataType.None, (current, item) => current | item);
        }

        public static bool IsRelevant(ExposedDataType activeExposedDataTypes, Type type, string memberName)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            return IsRelevantOnTypeLevel(activeExposedDataTypes, type) && (string.IsNullOrEmpty(memberName) || IsRelevantOnMemberLevel(activeExposedDataTypes, type, memberName));
        }

        private static bool IsRelevantOnTypeLevel(ExposedDataType activeExposedDataTypes, Type type)
        {
            ExposedDataType actualUsage = GetUsage(type);
            return IsRelevant(activeExposedDataTypes, actualUsage);
        }

        private static bool IsRelevantOnMemberLevel(ExposedDataType activeExposedDataTypes, Type type, string memberName)
        {
            // With no public member of that name GetMember returns an empty array and the index
            // throws; for overloads the first match is used.
            ExposedDataType actualUsage = GetUsage(type.GetMember(memberName)[0]);
            return IsRelevant(activeExposedDataTypes, actualUsage);
        }
    }

    [AttributeUsageAttribute(AttributeTargets.Class | AttributeTargets.Property)]
    public class ExposedDataUsageAttribute : Attribute
    {
        public ExposedDataUsageAttribute(ExposedDataType usage)
        {
            Usage = usage;
        }

        public ExposedDataType Usage { get; }
    }
}
