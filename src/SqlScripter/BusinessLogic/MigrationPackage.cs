/*
 * Assembles a deployment package folder from a project folder, a Templates folder and the scripted
 * objects of a Server. MigrationPackage.GenerateFiles makes both paths absolute and drives the
 * whole run. It works through a FileSystemHelper, which resolves partial paths against either the
 * project root or the package root. The helper copies, generates or fills in files, and logs each
 * action in progress and then its result through FileLogger. Top-level batch files and config run
 * first, then server folders, tool keys and one folder per database that has scripts. The helper's
 * FolderManager is flushed at the end before the helper is disposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using SqlScripter.BusinessEntity;

namespace SqlScripter.BusinessLogic
{
    /// <summary>
    /// Shared by one package run: reads come from ProjectPath, writes go to PackagePath, and
    /// template files come from the relative Templates folder.
    /// </summary>
    public class FileSystemHelper : IDisposable
    {
        /// <summary>
        /// FolderManager over the package path; this class forwards Flush and Dispose to it, and
        /// CompareAndCopy writes through it.
        /// </summary>
        private readonly FolderManager fmPackage;
        private bool _disposed;

        public string ProjectPath { get; private set; }
        public string PackagePath { get; private set; }

        public FileSystemHelper(string projectPath, string packagePath)
        {
            ProjectPath = projectPath;
            PackagePath = packagePath;
            fmPackage = new FolderManager(packagePath, deleteOnDispose: false);
        }

        public void Flush()
        {
            fmPackage.Flush();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Standard dispose pattern; _disposed makes repeated calls harmless, and only the explicit
        /// path disposes the owned FolderManager.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    fmPackage.Dispose();
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Checks a file under the project root, not the package; GenerateFiles uses it to decide
        /// whether Config.xml must be generated.
        /// </summary>
        public bool Exists(string partialPath)
        {

            return File.Exists(Path.Combine(ProjectPath, partialPath));
        }

        public void DeleteFolder(string partialPath)
        {
            DirectoryInfo di = new DirectoryInfo(Path.Combine(ProjectPath, partialPath));
            if (di.Exists)
            {
                var fls = FileLogger.LogActionInProgress("Deleting folder " + partialPath);
                // Up to four attempts, i = 1..4, with waits of 1, 2 and 3 seconds between
                // failures; the fourth failure is rethrown after being logged.
                for (int i = 1; i < 5; i++)
                {
                    try
                    {
                        di.Delete(true);
                        FileLogger.LogActionResult(fls, true);
                    }
                    catch (Exception ex)
                    {
                        FileLogger.LogActionResult(fls, ex);
                        if (i == 4)
                        {
                            throw;
                        }
                        System.Threading.Thread.Sleep(1000 * i);
                        continue;
                    }
                    // Reached only after a successful delete, ending the retry loop.
                    break;
                }
            }
        }

        /// <summary>
        /// Paths are under PackagePath. The method returns true or throws, so a caller's test of
        /// the result always passes when it returns.
        /// </summary>
        public bool CreateFolder(string partialPath, bool deleteContent = false)
        {
            DirectoryInfo di = new DirectoryInfo(FolderManager.MapPath(Path.Combine(PackagePath, partialPath)));
            // With deleteContent the existing folder is removed recursively first, so the folder
            // is recreated empty on every run.
            if (di.Exists && deleteContent)
            {
                di.Delete(true);
            }
            var fls = FileLogger.LogActionInProgress("Creating folder " + partialPath);
            try
            {
                di.Create();
                FileLogger.LogActionResult(fls, true);
                return true;
            }
            catch (Exception ex)
            {
                FileLogger.LogActionResult(fls, ex);
                throw;
            }
        }

        /// <summary>
        /// Copies only the top-level files of Templates\partialPath into the same relative folder
        /// of the package, creating that folder if needed.
        /// </summary>
        public void CopyFolderFromTemplate(string partialPath)
        {
            DirectoryInfo di = new DirectoryInfo(FolderManager.MapPath(Path.Combine(PackagePath, partialPath)));
            if (!di.Exists)
            {
                di.Create();
            }
            var fls = FileLogger.LogActionInProgress("Copying folder " + partialPath);
            try
            {
                string templateSourcePath = Path.Combine("Templates", partialPath);
                foreach (string fileName in FolderManager.GetFiles(templateSourcePath, "*.*", SearchOption.TopDirectoryOnly))
                {
                    // Substring strips the template folder prefix plus one separator, e.g.
                    // Templates\Scripts\SupportTools\x.exe becomes x.exe; this relies on the
                    // returned file paths starting with templateSourcePath.
                    FolderManager.CopyFile(fileName, Path.Combine(di.FullName, fileName.Substring(templateSourcePath.Length + 1)));
                }
                FileLogger.LogActionResult(fls, true);
            }
            catch (Exception ex)
            {
                FileLogger.LogActionResult(fls, ex);
                throw;
            }
        }

        /// <summary>
        /// Precedence: a project copy overwrites the package file, an existing package file is kept
        /// as is, and only if both are missing is the template copied.
        /// </summary>
        internal void CopyFileOrCopyFromTemplateIfMissing(string partialPath)
        {
            string source = FolderManager.MapPath(Path.Combine(this.ProjectPath, partialPath));
            string destination = FolderManager.MapPath(Path.Combine(this.PackagePath, partialPath));
            if (File.Exists(source))
            {
                File.Copy(source, destination, overwrite: true);
            }
            else if (File.Exists(destination))
            {
                // do nothing
            }
            else
            {
                CopyFileFromTemplate(partialPath);
            }
        }

        /// <summary>
        /// Same precedence as CopyFileOrCopyFromTemplateIfMissing, but the fallback content comes
        /// from contentGenerator. The generator is invoked only when both files are missing.
        /// </summary>
        internal void CopyFileOrGenerateIfMissing(string partialPath, Func<string> contentGenerator)
        {
            string source = FolderManager.MapPath(Path.Combine(this.ProjectPath, partialPath));
            string destination = FolderManager.MapPath(Path.Combine(this.PackagePath, partialPath));
            if (File.Exists(source))
            {
                File.Copy(source, destination, overwrite: true);
            }
            else if (File.Exists(destination))
            {
                // do nothing
            }
            else
            {
                FolderManager.WriteAllText(destination, contentGenerator());
            }
        }

        /// <summary>
        /// valuesToReplace holds search/replacement pairs. With none, the template is copied only
        /// when the target does not exist yet, so edits in the package survive. With pairs, the
        /// filled-in text always overwrites the target. Returns the mapped target path.
        /// </summary>
        public string CopyFileFromTemplate(string partialPath, params string[] valuesToReplace)
        {
            var fls = FileLogger.LogActionInProgress("Copying file " + partialPath);
            string targetFile = null;
            try
            {
                string templateSourceFile = Path.Combine("Templates", partialPath);
                targetFile = FolderManager.MapPath(Path.Combine(PackagePath, partialPath));

                if (valuesToReplace.Length == 0)
                {
                    if (!File.Exists(targetFile))
                    {
                        FolderManager.CopyFile(templateSourceFile, targetFile);
                    }
                }
                else
                {
                    string buffer = MigrationPackage.ReplaceValuesFromTemplate(templateSourceFile, valuesToReplace);
                    FolderManager.WriteAllText(targetFile, buffer);
                }
                FileLogger.LogActionResult(fls, true);
            }
            catch (Exception ex)
            {
                FileLogger.LogActionResult(fls, ex);
                throw;
            }
            return targetFile;
        }

        /// <summary>
        /// Mirrors ProjectPath\partialPath into PackagePath\Scripts\partialPath; a missing source
        /// folder means nothing is done and nothing is logged.
        /// </summary>
        public void CompareAndCopy(string partialPath)
        {
            string source = FolderManager.MapPath(Path.Combine(ProjectPath, partialPath));
            string target = FolderManager.MapPath(Path.Combine(PackagePath + @"\Scripts", partialPath));
            if (!Directory.Exists(source))
            {
                return;
            }
            var fls = FileLogger.LogActionInProgress("Copying file " + partialPath);
            try
            {
                if (!Directory.Exists(target))
                {
                    Directory.CreateDirectory(target);
                }
                // Companion files are named after the folder itself: for partialPath [db]\Tables
                // they are Tables.split and Tables.sql inside that folder, and both are
                // overwritten unconditionally.
                string sourceFileNameTemplate = FolderManager.MapPath(source + @"\" + Path.GetFileName(source));
                string targetFileNameTemplate = FolderManager.MapPath(target + @"\" + Path.GetFileName(source));
                if (File.Exists(sourceFileNameTemplate + ".split"))
                {
                    File.Copy(sourceFileNameTemplate + ".split", targetFileNameTemplate + ".split", true);
                }
                if (File.Exists(sourceFileNameTemplate + ".sql"))
                {
                    File.Copy(sourceFileNameTemplate + ".sql", targetFileNameTemplate + ".sql", true);
                }
                foreach (string scriptSourceFilePath in FolderManager.GetFiles(source, "[*].sql", SearchOption.TopDirectoryOnly))
                {
                    string buffer = FolderManager.ReadAllText(scriptSourceFilePath, false);
                    string currentBuffer = FolderManager.ReadAllText(Path.Combine(target, Path.GetFileName(scriptSourceFilePath)), true);
                    // if new file is different than current file update it
                    if (currentBuffer != buffer && currentBuffer + Environment.NewLine + @"GO" + Environment.NewLine != buffer)
                    {
                        string fileName = Path.GetFileName(scriptSourceFilePath);
                        fmPackage.WriteText(target, fileName, buffer);
                    }
                }
                FileLogger.LogActionResult(fls, true);
            }
            catch (Exception ex)
            {
                FileLogger.LogActionResult(fls, ex);
                throw;
            }
        }
    }
    /// <summary>
    /// Generates the package for Server; ProjectPath and PackagePath must be set before
    /// GenerateFiles, which rewrites them as absolute paths.
    /// </summary>
    public class MigrationPackage
    {
        /// <summary>
        /// Readonly and initialized false, so CreateConfigFile writes target names equal to source
        /// names.
        /// </summary>
        private readonly bool IsSingleServerTestDeployment = false;

        public string ProjectPath { get; set; }
        public string PackagePath { get; set; }

        public Server Server { get; set; }

        public void GenerateFiles()
        {
            // Made absolute before the helper is built, so every later Path.Combine and the
            // relative Templates lookups resolve from fixed roots.
            PackagePath = Path.GetFullPath(PackagePath);
            ProjectPath = Path.GetFullPath(ProjectPath);
            using (FileSystemHelper fsh = new FileSystemHelper(ProjectPath, PackagePath))
            {
                if (fsh.CreateFolder("."))
                {
                    fsh.CopyFileFromTemplate("Install.bat");
                    fsh.CopyFileFromTemplate("PreLoad.bat");
                    fsh.CopyFileFromTemplate("LoadData.bat");
                    fsh.CopyFileFromTemplate("PostLoad.bat");
                    fsh.CopyFileFromTemplate("Check.bat");
                    fsh.CopyFileFromTemplate("ValidateIndexFiles.bat");
                    if (!fsh.Exists("Config.xml"))
                    {
                        CreateConfigFile(fsh);
                    }
                    fsh.CreateFolder("Documentos");
                    fsh.CreateFolder("Logs");
                    fsh.CreateFolder("Scripts");
                    // int.Parse throws if the Version entry is missing or not numeric. Values at
                    // or below 80 select the _2000 script names, others the _2005 ones,
                    // substituted into Install.xml.
                    if (int.Parse(Server.Info["Version"]) <= 80)
                    {
                        fsh.CopyFileFromTemplate(@"Scripts\Install.xml", "Source_Generate_Create_Logins.sql", "Source_Generate_Create_Logins_2000.sql", "Source_Generate_Grants.sql", "Source_Generate_Grants_2000.sql");
                    }
                    else
                    {
                        fsh.CopyFileFromTemplate(@"Scripts\Install.xml", "Source_Generate_Create_Logins.sql", "Source_Generate_Create_Logins_2005.sql", "Source_Generate_Grants.sql", "Source_Generate_Grants_2005.sql");
                    }

                    fsh.CopyFileOrCopyFromTemplateIfMissing(@"Scripts\LoadData.xml");
                    fsh.CopyFileOrCopyFromTemplateIfMissing(@"Scripts\PreLoad.xml");
                    fsh.CopyFileOrCopyFromTemplateIfMissing(@"Scripts\PostLoad.xml");
                    fsh.CopyFileOrCopyFromTemplateIfMissing(@"Scripts\Check.xml");     
                    // The lambdas defer table-list generation until neither a project nor a
                    // package copy exists; the plain list sets Index to false, the other to true.
                    fsh.CopyFileOrGenerateIfMissing(@"Scripts\LoadData_TablesHist.xml", () => this.GenerateTblCopyDynamicExpression(@"Templates\Scripts\LoadData_TablesHist.xml", false));
                   
                    fsh.CopyFileOrGenerateIfMissing(@"Scripts\LoadData_Tables.xml", () => this.GenerateTblCopyDynamicExpression(@"Templates\Scripts\LoadData_Tables.xml", true));

                }
                // Repeats the Scripts folder creation; CreateFolder without deleteContent keeps
                // existing content.
                fsh.CreateFolder("Scripts");
                CreateVersionFile(fsh);
                // Scripts\Server is emptied each run before its subfolders and server-level
                // scripts are recreated.
                fsh.CreateFolder(@"Scripts\Server", deleteContent: true);
                fsh.CreateFolder(@"Scripts\Server\AgentJobs");
                fsh.CreateFolder(@"Scripts\Server\DTS");
                fsh.CreateFolder(@"Scripts\Server\DTS\Current");
                fsh.CreateFolder(@"Scripts\Server\DTS\New");
                fsh.CreateFolder(@"Scripts\Server\FS");
                fsh.CreateFolder(@"Scripts\Server\SSIS");
                fsh.CopyFolderFromTemplate(@"Scripts\SupportScripts");
                fsh.CopyFolderFromTemplate(@"Scripts\SupportTools");
                fsh.CopyFileFromTemplate(@"Scripts\Server\Target_Install_AgentOperators.sql");
                fsh.CopyFileFromTemplate(@"Scripts\Server\Target_Install_Create_DumpDevices.sql");
                fsh.CompareAndCopy(@"Server\AgentJobs");
                // Keys are produced for every database in Server.Databases, not only those passing
                // HasSqlObject.
                CreateTblCopyLicenseFile(@"Templates\Scripts\SupportTools", PackagePath + @"\Scripts\SupportTools", this.Server.Databases.Keys);
                foreach (Database db in this.Server.Databases.Values)
                {
                    if (HasSqlObject(db))
                    {
                        Console.WriteLine("   " + db.Name);
                        var db2 = "[" + db.Name+ "]";
                        // Each database folder under Scripts is emptied and rebuilt, so
                        // CompareAndCopy then compares against an empty target and copies every
                        // script of that object type.
                        fsh.CreateFolder(@"Scripts\" + db2, deleteContent: true);
                        fsh.CompareAndCopy(db2);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.UserDataType);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.RuleDefault);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.XmlSchemaCollection);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.PartitionSchemeFunction);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.Table);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.Constraint);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.ForeignKey);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.Index);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.XmlIndex);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.Trigger);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.DdlTrigger);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.UserDefinedFunction);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.View);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.Synonym);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.StoredProcedure);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.SeedData);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.SeedDataWithKeys);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.FulltextCatalog);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.FulltextStoplist);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.Schema);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.Role);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.User);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.RoleMember);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.Permission);
                        fsh.CompareAndCopy(db2 + @"\" + SqlObjectType.SubProgramming);
                    }
                }
                // Flushes the package FolderManager that CompareAndCopy wrote through, before the
                // using block disposes it.
                fsh.Flush();
            }
        }
        /// <summary>
        /// Runs tblcopy.exe from the template folder once per database with the argument /a
        /// followed by the name. The resulting tblcopy.keys is then moved into the package,
        /// replacing any earlier copy there.
        /// </summary>
        private void CreateTblCopyLicenseFile(string path, string targetPath, IEnumerable<string> dbNames)
        {
            var fileName = FolderManager.MapPath(path + @"\tblcopy.keys");
            // Removes a keys file left in the template folder by an earlier run before the tool is
            // invoked.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            foreach (var dbName in dbNames)
            {
                using var p = new Process
                {
                    StartInfo =
                        {
                            FileName = FolderManager.MapPath(path + @"\tblcopy.exe"),
                            ArgumentList = { "/a" + dbName },
                            UseShellExecute = false,
                            RedirectStandardOutput = true,
                            WorkingDirectory = FolderManager.MapPath(path),
                        }
                };
                p.Start();
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // redirected output pipe.
                Console.Write(p.StandardOutput.ReadToEnd());
                p.WaitForExit();
            }
            if (File.Exists(FolderManager.MapPath(targetPath + @"\tblcopy.keys")))
            {
                File.Delete(FolderManager.MapPath(targetPath + @"\tblcopy.keys"));
            }
            // With no databases tblcopy.exe never runs, so there is no keys file to move.
            if (dbNames.Any())
            {
                File.Move(fileName, FolderManager.MapPath(targetPath + @"\tblcopy.keys"));
            }
        }
        /// <summary>
        /// True when any of six object subfolders under db.Path holds a top-level file matching
        /// *].sql; databases without such files get no package folder or config entry.
        /// </summary>
        private bool HasSqlObject(Database db)
        {
            return FolderManager.GetFiles(db.Path + @"\Tables", "*].sql", SearchOption.TopDirectoryOnly).Length > 0
                || FolderManager.GetFiles(db.Path + @"\StoredProcedures", "*].sql", SearchOption.TopDirectoryOnly).Length > 0
                || FolderManager.GetFiles(db.Path + @"\Views", "*].sql", SearchOption.TopDirectoryOnly).Length > 0
                || FolderManager.GetFiles(db.Path + @"\Functions_Inline", "*].sql", SearchOption.TopDirectoryOnly).Length > 0
                || FolderManager.GetFiles(db.Path + @"\Functions_Scalar", "*].sql", SearchOption.TopDirectoryOnly).Length > 0
                || FolderManager.GetFiles(db.Path + @"\Functions_Table", "*].sql", SearchOption.TopDirectoryOnly).Length > 0;
        }
        private void CreateVersionFile(FileSystemHelper fsh)
        {
            // Pairs: <ServerName> becomes the server name, <Date> today's date as dd-MMM-yyyy with
            // invariant-culture month abbreviations.
            fsh.CopyFileFromTemplate(@"Scripts\Version.txt",
                "<ServerName>", this.Server.Name,
                "<Date>", DateTime.Today.ToString(@"dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Builds the &lt;dbs&gt; list and fills it into the Config.xml template together with
        /// fixed source-server attribute values.
        /// </summary>
        private void CreateConfigFile(FileSystemHelper fsh)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("   <dbs>");
            sb.AppendLine("      <!--<db name=\"\" sourceName=\"\" targetName=\"\"/>-->");
            // Orders databases by descending total Space Used through the negated sum: totals 10
            // and 30 become -10 and -30, so the 30 database comes first.
            foreach (Database db in this.Server.Databases.Values.OrderBy(t => -t.TableSizes.Sum(row => row.GetLong("Space Used"))))
            {
                if (HasSqlObject(db))
                {
                    // Escapes the name for XML so characters such as & or quotes cannot break the
                    // attribute.
                    string name = System.Security.SecurityElement.Escape(db.Name);
                    if (IsSingleServerTestDeployment)
                    {
                        sb.AppendLine("      <db name=\"" + name + "\" targetName=\"" + name + "_Target\"/>");
                    }
                    else
                    {
                        sb.AppendLine("      <db name=\"" + name + "\" targetName=\"" + name + "\"/>");
                    }
                }
            }
            sb.AppendLine("   </dbs>");
            // replace in search and replace
            fsh.CopyFileFromTemplate("Config.xml",
                "name=\"___SOURCE_SERVER___\" user=\"___SOURCE_USER___\" password=\"___SOURCE_PASSWORD___\"", "name=\"(local)\" user=\"sa\" password=\"++++\"",
                "<dbs/>", sb.ToString());
        }
        /// <summary>
        /// Builds one Group and one Step per database, numbered from 1, and substitutes them for
        /// &lt;Group /&gt; and &lt;Step /&gt; in the template. With databases A and B, the steps
        /// reference ExpressionGroupID 1 and 2. createIndex sets the Index attribute; the other
        /// step attributes are fixed.
        /// </summary>
        private string GenerateTblCopyDynamicExpression(string partialPath, bool createIndex)
        {
            StringBuilder sbg = new StringBuilder();
            sbg.AppendLine();
            StringBuilder sbs = new StringBuilder();
            sbs.AppendLine();
            int groupCount = 0;
            foreach (Database db in this.Server.Databases.Values)
            {
                groupCount++;
                // The database name in the XML comment is not escaped, unlike the Step Name
                // attribute below.
                sbg.AppendLine(@"    <Group ID=""" + groupCount + @""">"
                    + @"  <!-- " + db.Name + @" -->");
                sbg.AppendLine(@"       <Expression Include=""true"">.+</Expression>");
                sbg.AppendLine(@"    </Group>");
                sbs.AppendLine(@"    <Step Name=""" + System.Security.SecurityElement.Escape(db.Name) + @"""" + " "
                    + @"ExpressionGroupID=""" + groupCount + @"""" + " "
                    + @"Schema=""false"" Data=""true"" Trigger=""false"" Index=""" + (createIndex ? "true" : "false") + @""" ForeignKey=""false"" Threads=""15"" CommandTimeout=""3000"" BatchCount=""10000"" BlobBatchCount=""1000"" />");
            }
            return ReplaceValuesFromTemplate(partialPath,
                "<Group />", sbg.ToString(),
                "<Step />", sbs.ToString());
        }
        /// <summary>
        /// Reads the template and applies the search/replacement pairs in order, so a later pair
        /// also sees text inserted by an earlier one. An odd number of values makes
        /// valuesToReplace[i + 1] throw IndexOutOfRangeException.
        /// </summary>
        public static string ReplaceValuesFromTemplate(string sourceFile, params string[] valuesToReplace)
        {
            string buffer = FolderManager.ReadAllText(sourceFile, false);
            // A null result from ReadAllText is turned into FileNotFoundException naming the
            // template file.
            if (buffer == null)
            {
                throw new FileNotFoundException("ReplaceValuesFromTemplate", sourceFile);
            }
            for (int i = 0; i < valuesToReplace.Length; i += 2)
            {
                buffer = buffer.Replace(valuesToReplace[i], valuesToReplace[i + 1]);
            }
            return buffer;
        }
    }
}
