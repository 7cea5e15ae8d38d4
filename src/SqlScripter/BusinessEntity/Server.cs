using System.Collections.Generic;

namespace SqlScripter.BusinessEntity
{
    public class Server
    {
        public string Name { get; set; }

        /// <summary>
        /// Server properties read from the project, such as "Version" (80 for SQL Server 2000).
        /// </summary>
        public Dictionary<string, string> Info { get; private set; }

        public Dictionary<string, Database> Databases { get; private set; }

        public Server()
        {
            Info = new Dictionary<string, string>();
            Databases = new Dictionary<string, Database>();
        }
    }
}
