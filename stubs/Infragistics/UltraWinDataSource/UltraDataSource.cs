// Stand-in for the Infragistics data source component: a table whose columns the designer declares and whose rows the code adds; grids bind to its view.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component, ISupportInitialize, IListSource
    {
        private readonly DataTable _table = new DataTable();

        public UltraDataSource()
        {
            Band = new UltraDataBand(_table);
            Rows = new UltraDataRowsCollection(_table);
        }

        public UltraDataSource(IContainer container) : this()
        {
            container?.Add(this);
        }

        public UltraDataBand Band { get; }

        public UltraDataRowsCollection Rows { get; }

        bool IListSource.ContainsListCollection => false;

        IList IListSource.GetList() => _table.DefaultView;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraDataBand
    {
        private readonly DataTable _table;

        internal UltraDataBand(DataTable table)
        {
            _table = table;
            Columns = new UltraDataColumnsCollection(table);
        }

        public string Key
        {
            get => _table.TableName;
            set => _table.TableName = value;
        }

        public UltraDataColumnsCollection Columns { get; }
    }

    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Key = key;
        }

        public string Key { get; }

        public Type DataType { get; set; } = typeof(string);

        public object DefaultValue { get; set; }
    }

    public class UltraDataColumnsCollection
    {
        private readonly DataTable _table;

        internal UltraDataColumnsCollection(DataTable table)
        {
            _table = table;
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn column in columns)
            {
                _table.Columns.Add(new DataColumn(column.Key, column.DataType) { DefaultValue = column.DefaultValue ?? DBNull.Value });
            }
        }
    }

    public class UltraDataRow
    {
        internal UltraDataRow(DataRow row)
        {
            Row = row;
        }

        /// <summary>A row not yet added, holding pairs of column key and value.</summary>
        public UltraDataRow(object[] keysAndValues)
        {
            KeysAndValues = keysAndValues;
        }

        internal object[] KeysAndValues { get; }

        internal DataRow Row { get; set; }

        public int Index => Row.Table.Rows.IndexOf(Row);
    }

    public class UltraDataRowsCollection
    {
        private readonly DataTable _table;

        internal UltraDataRowsCollection(DataTable table)
        {
            _table = table;
        }

        public int Count => _table.Rows.Count;

        /// <summary>Adds a row holding the values in the order of the columns.</summary>
        public UltraDataRow Add(object[] values) => new UltraDataRow(_table.Rows.Add(values));

        public void Clear() => _table.Rows.Clear();

        /// <summary>Adds rows made with key and value pairs.</summary>
        public void AddRange(object[] rows)
        {
            foreach (UltraDataRow row in rows)
            {
                var dataRow = _table.NewRow();
                for (var i = 0; i + 1 < row.KeysAndValues.Length; i += 2)
                {
                    dataRow[(string)row.KeysAndValues[i]] = row.KeysAndValues[i + 1];
                }

                _table.Rows.Add(dataRow);
                row.Row = dataRow;
            }
        }
    }
}
