/*
 * Reorders definitions so that those with a position number follow their numbers, while those
 * without a number stay in their original slots. Positioned items fill the positioned slots in
 * ascending number order. For example, A(none), B(3), C(1) becomes A, C, B.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ReportDefinitionSort
    {
        public virtual IEnumerable<DefinitionBase> GetOrderedDefinitions(IEnumerable<DefinitionBase> definitions, System.Func<DefinitionBase, decimal?> getPositionNumberFunc)
        {
            // The position function is called once per definition, when enumeration starts,
            // because the result is materialised into an array.
            var definitionsArray = definitions
                .Select(x => (Definition: x, PositionNumber: getPositionNumberFunc(x)))
                .ToArray();

            // OrderBy is stable, so positioned definitions with equal numbers keep their input
            // order.
            var definitionsEnumerator = definitionsArray
                .Where(y => y.Item2 != null)
                .OrderBy(y => y.Item2)
                .Select(y => y.Item1)
                .GetEnumerator();

            using (definitionsEnumerator)
            {
                foreach (var (definition, positionNumber) in definitionsArray)
                {
                    // The enumerator yields exactly as many items as there are positioned slots,
                    // so each slot takes the next one.
                    yield return !positionNumber.HasValue
                        ? definition
                        : GetNextDefinition();
                }
            }

            DefinitionBase GetNextDefinition()
            {
                definitionsEnumerator.MoveNext();
                return definitionsEnumerator.Current;
            }
        }
    }
}
