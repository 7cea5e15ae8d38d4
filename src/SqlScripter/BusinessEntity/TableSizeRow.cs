using System.Collections.Generic;
using System.Globalization;

namespace SqlScripter.BusinessEntity
{
    /// <summary>
    /// One table's line of a database's TableSizes.txt, read by column name.
    /// </summary>
    public class TableSizeRow
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public TableSizeRow(string[] columns, string[] fields)
        {
            for (int i = 0; i < columns.Length && i < fields.Length; i++)
            {
                values[columns[i]] = fields[i];
            }
        }

        public long GetLong(string column)
        {
            return long.Parse(values[column], CultureInfo.InvariantCulture);
        }
    }
}
