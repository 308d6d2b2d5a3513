/*
 * Report table view that builds a merge table from string-keyed column configurations, a row
 * style, table and header widths and optional header suppression. It can also show a text message.
 */
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IReportTableView : ITableView
    {
        void CreateMergeTable(IDictionary<string, ColumnConfiguration> columnConfigurations,
                         bool suppressColumnHeaders, string rowStyle, TypographyWidth tableWidth, TypographyWidth tableHeaderWidth);

        void SetText(string message);
    }
}
