/*
 * Lets an Infragistics grid group and sort columns of applied aspects by a display string rather
 * than by the objects themselves. Each value is reduced through GetAppliedAspectValue: the
 * template's name while the aspect follows its template, otherwise the text of its actual data,
 * otherwise an empty string. Only instances of classes derived from AppliedAspectBase are reduced,
 * because IsSubclassOf is false for the base type itself. Null and other values count as empty.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using Infragistics.Win.UltraWinGrid;
using JetBrains.Annotations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;

namespace Gardavik.Elements.Views.Plugin
{
#pragma warning disable SA1600 // Elements must be documented
    [UsedImplicitly]
    public class AppliedAspectGroupByEvaluator : IGroupByEvaluatorEx
    {
        public object GetGroupByValue([NotNull] UltraGridGroupByRow groupByRow, [NotNull] UltraGridRow row)
        {
            if (groupByRow == null || groupByRow.Value == null)
            {
            	return string.Empty;
            }

            Debug.Assert(groupByRow.Value is AppliedAspectBase, "Expecting values for Template or Actuals objects within a appliedAspects");
            if (groupByRow.Value.GetType().IsSubclassOf(typeof(AppliedAspectBase)))
            {
                return GetAppliedAspectValue((AppliedAspectBase)groupByRow.Value);
            }

            return string.Empty;
        }

        /// <summary>
        /// A row belongs to a group when the group value's ToString matches the cell's display
        /// string, ignoring case under the current culture. A null group value compares as empty,
        /// so it matches rows whose cells reduce to empty.
        /// </summary>
        public bool DoesGroupContainRow([NotNull] UltraGridGroupByRow groupByRow, [NotNull] UltraGridRow row)
        {
            if (groupByRow == null || row == null)
            {
            	return false;
            }

            var value = string.Empty;
            Debug.Assert(row.Cells[groupByRow.Column].Value == null || row.Cells[groupByRow.Column].Value is AppliedAspectBase, "Expecting values for Template or Actuals objects within a appliedAspects");
            if (row.Cells[groupByRow.Column].Value != null && row.Cells[groupByRow.Column].Value.GetType().IsSubclassOf(typeof(AppliedAspectBase)))
            {
                value = GetCellValue(row.Cells[groupByRow.Column]);
            }

            var data = string.Empty;
            if (groupByRow.Value != null)
            {
            	data = groupByRow.Value.ToString();
            }

            return string.Compare(data, value, true, CultureInfo.CurrentCulture) == 0;
        }

        /// <summary>
        /// The cells are read in swapped order, so the ordinal result is inverted. For example,
        /// cell1 "A" and cell2 "B" give Compare("B", "A") &gt; 0, which sorts cell1 after cell2,
        /// i.e. descending.
        /// </summary>
        public int Compare(UltraGridCell cell1, UltraGridCell cell2)
        {
            var value1 = GetCellValue(cell2);
            var value2 = GetCellValue(cell1);

            return string.Compare(value1, value2, StringComparison.Ordinal);
        }

        private static string GetCellValue([NotNull] UltraGridCell cell)
        {
            Debug.Assert(cell.Value == null || cell.Value is AppliedAspectBase, "Expecting values for Template or Actuals objects within a appliedAspects");
            if (cell.Value == null || !cell.Value.GetType().IsSubclassOf(typeof(AppliedAspectBase)))
            {
            	return string.Empty;
            }

            return GetAppliedAspectValue((AppliedAspectBase)cell.Value);
        }

        private static string GetAppliedAspectValue([NotNull] AppliedAspectBase appliedAspectBase)
        {
            // An overridden aspect falls through to its actual data even when a template is set.
            // For example, template "Std" with IsOverridden true and actual data 5 yields "5".
            if (appliedAspectBase.Template != null && !appliedAspectBase.IsOverridden)
            {
                return appliedAspectBase.Template.Name;
            }
            if (appliedAspectBase.Actual != null)
            {
                return appliedAspectBase.Actual.Data.ToString();
            }

            return string.Empty;
        }
    }
}
#pragma warning restore SA1600 // Elements must be documented
