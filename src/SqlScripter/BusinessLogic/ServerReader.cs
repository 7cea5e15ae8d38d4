using System;
using System.Collections.Generic;
using System.IO;
using SqlScripter.BusinessEntity;

namespace SqlScripter.BusinessLogic
{
    /// <summary>
    /// Reads the server that a project folder describes: Server\Info.txt holds its properties, one
    /// "key&lt;TAB&gt;value" a line, and each "[&lt;name&gt;]" folder is one of its databases.
    /// </summary>
    public static class ServerReader
    {
        public static bool LoadData(string path, List<Server> servers)
        {
            string infoFile = FolderManager.MapPath(path + @"\Server\Info.txt");
            if (!File.Exists(infoFile))
            {
                return false;
            }
            Server server = new Server();
            foreach (string line in File.ReadAllLines(infoFile))
            {
                string[] pair = line.Split(new[] { '\t' }, 2);
                if (pair.Length == 2)
                {
                    server.Info[pair[0]] = pair[1];
                }
            }
            server.Name = server.Info["Name"];
            string[] folders = Directory.GetDirectories(FolderManager.MapPath(path), "[*]");
            Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
            foreach (string folder in folders)
            {
                string folderName = Path.GetFileName(folder);
                Database db = new Database { Name = folderName.Substring(1, folderName.Length - 2), Path = folder };
                LoadTableSizes(db);
                server.Databases.Add(db.Name, db);
            }
            servers.Add(server);
            return true;
        }

        /// <summary>
        /// TableSizes.txt is tab-separated, its first line the column names; without it the
        /// database has no rows.
        /// </summary>
        private static void LoadTableSizes(Database db)
        {
            string file = Path.Combine(db.Path, "TableSizes.txt");
            if (!File.Exists(file))
            {
                return;
            }
            string[] lines = File.ReadAllLines(file);
            string[] columns = lines[0].Split('\t');
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Length > 0)
                {
                    db.TableSizes.Add(new TableSizeRow(columns, lines[i].Split('\t')));
                }
            }
        }
    }
}
