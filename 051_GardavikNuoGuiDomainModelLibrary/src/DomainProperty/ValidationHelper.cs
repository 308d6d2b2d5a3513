/*
 * Runs each rule of a set against one value and turns every failing rule's message into a
 * ValidationError. The two public Validate overloads differ only in where the value and rules come
 * from and in the property name put on each error. The private ValidateValue does the rule loop
 * that both share.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.Validation;

namespace Gardavik.NuoGui.DomainModel.Library.DomainProperty
{
    public static class ValidationHelper
    {
        /// <summary>
        /// Validate a value with a rule collection.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="rules"></param>
        /// <returns></returns>
        public static ValidationError[] Validate(object value, IValidationRule[] rules)
        {
            // A bare value has no property, so the errors built here carry an empty property name.
            return ValidateValue(value, rules)
                .Select(errorMessage => new ValidationError(string.Empty, errorMessage))
                .ToArray();
        }

        /// <summary>
        /// Validate a DomainProperty.
        /// </summary>
        /// <param name="domainProperty"></param>
        /// <returns></returns>
        public static ValidationError[] Validate(IDomainProperty domainProperty)
        {
            return ValidateValue(domainProperty.Value, domainProperty.Rules)
                .Select(errorMessage => new ValidationError(
                    domainProperty.PropertyName, errorMessage))
                .ToArray();
        }

        /// <summary>
        /// Validate a value with a rule collection.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="rules"></param>
        /// <returns></returns>
        private static string[] ValidateValue(object value, IEnumerable<IValidationRule> rules)
        {
            // A null or empty rule set yields an empty array rather than null, so callers can
            // iterate the result without a null check.
            if (rules == null || rules.Any() == false) return new string[] { };

            Collection<string> errorMessages = new Collection<string>();

            foreach (IValidationRule validationRule in rules)
            {
                string result;
                // A failing rule does not stop the loop, so one value can produce several
                // messages, one per failing rule, in rule order.
                if (!validationRule.TryValidate(value,
                                                    out result))
                    errorMessages.Add(result);
            }

            return errorMessages.ToArray();
        }
    }
}
