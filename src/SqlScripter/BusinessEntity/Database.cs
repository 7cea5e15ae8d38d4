using System.Collections.Generic;

namespace SqlScripter.BusinessEntity
{
    public class Database
    {
        public string Name { get; set; }

        /// <summary>
        /// The database's "[&lt;name&gt;]" folder in the project.
        /// </summary>
        public string Path { get; set; }

        public List<TableSizeRow> TableSizes { get; private set; }

        public Database()
        {
            TableSizes = new List<TableSizeRow>();
        }
    }
}
