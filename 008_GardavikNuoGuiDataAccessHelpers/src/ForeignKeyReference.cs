/*
 * Holds one foreign key column of a table and derives an index name from it, e.g. table Order and
 * column CustomerId give IX_FK_Order_CustomerId.
 */
namespace Gardavik.NuoGui.DataAccess.Helpers
{
    internal class ForeignKeyReference
    {
        internal const string IndexNamingPrefix = "IX_FK_";

        public string TableName { get; set; }
        public string ColumnName { get; set; }
        public string ReferencedTableName { get; set; }

        internal string IndexName
        {
            get { return IndexNamingPrefix + TableName + "_" + ColumnName; }
        }
    }
}
