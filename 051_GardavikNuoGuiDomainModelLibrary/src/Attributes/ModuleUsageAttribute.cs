/*
 * Tags classes and properties with the calculation modules that use them and checks them against a
 * licensed module set. A type or member is relevant when its tag and the licence both wholly
 * contain some named nonzero CalculationModuleType value; untagged types and untagged members both
 * default to All, so tags only narrow relevance. With a member name, the type and the member must
 * both pass.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Gardavik.NuoGui.DomainModel.Library.Attributes
{
    [AttributeUsageAttribute(AttributeTargets.Class | AttributeTargets.Property)]
    public class CalculationModuleUsageAttribute : Attribute
    {
        public CalculationModuleUsageAttribute(CalculationModuleType moduleUsage)
        {
            ModuleUsage = moduleUsage;
        }

        /// <summary>
        /// Set only by the constructor, so the tag stays fixed once reflection reads it.
        /// </summary>
        public CalculationModuleType ModuleUsage { get; private set; }
    }

    public static class CalculationModuleUsageAttributeHelper
    {
        public static CalculationModuleType GetUsage(Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            // default for undefined types : All
            return type.GetCustomAttributes(true).OfType<CalculationModuleUsageAttribute>().FirstOrDefault()?.ModuleUsage ?? CalculationModuleType.All;
        }

        public static CalculationModuleType GetUsage(MemberInfo mi)
        {
            if (mi == null)
                throw new ArgumentNullException("mi");

            // default for undefined members : All
            return mi.GetCustomAttributes(true).OfType<CalculationModuleUsageAttribute>().FirstOrDefault()?.ModuleUsage ?? CalculationModuleType.All;
        }

        /// <summary>
        /// Extension on the licensed set; since each tested value is nonzero, a None licence or
        /// None usage is never relevant.
        /// </summary>
        public static bool IsRelevant(this CalculationModuleType licensedModules, CalculationModuleType usage)
        {
            return Enum.GetValues(typeof(CalculationModuleType)).Cast<CalculationModuleType>().Where(x => (int)x != 0).Any(x => (licensedModules & x) == x && (usage & x) == x);
        }

        public static CalculationModuleType GetRelevantModules(Func<CalculationModuleType, bool> isRelevantFunc)
        {
            // Collects every named value except zero and All that the predicate accepts and ORs
            // them together, starting from None.
            return Enum.GetValues(typeof(CalculationModuleType)).Cast<CalculationModuleType>().Where(x => (int)x != 0 && x != CalculationModuleType.All).Where(isRelevantFunc).Aggregate(CalculationModuleType.None, (current, item) => current | item);
        }

        public static bool IsRelevant(CalculationModuleType licensedModules, Type type, string memberName)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            return IsRelevantOnTypeLevel(licensedModules, type) && (string.IsNullOrEmpty(memberName) || IsRelevantOnMemberLevel(licensedModules, type, memberName));
        }

        private static bool IsRelevantOnTypeLevel(CalculationModuleType licensedModules, Type type)
        {
            CalculationModuleType actualUsage = GetUsage(type);
            return IsRelevant(licensedModules, actualUsage);
        }

        private static bool IsRelevantOnMemberLevel(CalculationModuleType licensedModules, Type type, string memberName)
        {
            // A name with no public member makes GetMember return an empty array, and the index
            // throws.
            CalculationModuleType actualUsage = GetUsage(type.GetMember(memberName)[0]);
            return IsRelevant(licensedModules, actualUsage);
        }
    }
}
