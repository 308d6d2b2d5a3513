/*
 * Defines the icon kinds a class can be tagged with, and IconAttribute, a class-level attribute
 * that holds one of them. Only the first eight enum members have their own values. Every later
 * name is an alias for one of those eight, so code reading IconType only ever meets eight distinct
 * values.
 */
using System;

namespace Gardavik.ComponentModel.DataAnnotations
{
    public enum IconType
    {
        /// <summary>Table icon</summary>
        Table,

        /// <summary>Editable table icon</summary>
        EditableTable,

        /// <summary>Chart icon</summary>
        Chart,

        /// <summary>Report icon</summary>
        Report,

        /// <summary>Performance icon</summary>
        Performance,

        /// <summary>3D chart icon</summary>
        Visualization3D,

        /// <summary>Calculation icon</summary>
        Calculation,

        /// <summary>No icon</summary>
        None,

        /// <summary>
        /// From here on each name shares the value of an earlier member. Comparisons and switches
        /// treat it as that member, and turning such a value into text may give either name.
        /// </summary>
        Printer = Report,
        Default = Table, Table64 = Table, TableColumnIcons = Table, DataContainerIcon = Table, Schedule = EditableTable, Graph = Chart, Image = Chart, Png = Chart,
        NoIcon = None, Symbolic = None, Custom = None, Action = Calculation, ActionStar = Calculation,
        ChartStackedBar = Chart, Export = Report, RichText = Report
    }

    [AttributeUsage( AttributeTargets.Class )]
    public sealed class IconAttribute : Attribute
    {
        /// <summary>
        /// Leaves IconType at its zero value, Table.
        /// </summary>
        public IconAttribute() { }

        public IconAttribute( IconType iconType )
        {
            IconType = iconType;
        }

        public IconType IconType { get; set; }
    }
}
