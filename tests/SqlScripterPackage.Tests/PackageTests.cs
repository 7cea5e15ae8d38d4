using System;
using System.IO;
using System.Linq;
using System.Reflection;
using SqlScripter.BusinessLogic;
using Xunit;

namespace SqlScripterPackage.Tests
{
    /// <summary>
    /// Runs the program through its entry point in the test output folder, where the templates
    /// are; the tests change the current directory and Console, so they stay in this one class.
    /// </summary>
    public class PackageTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "SqlScripterPackageTests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
        }

        private static string Run(params string[] args)
        {
            string directory = Directory.GetCurrentDirectory();
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Directory.SetCurrentDirectory(AppContext.BaseDirectory);
                Console.SetOut(output);
                Assembly.Load("SqlScripterPackage").EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
                Directory.SetCurrentDirectory(directory);
            }
            return output.ToString();
        }

        private string Write(string relativePath, string text)
        {
            string file = Path.Combine(root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return file;
        }

        private string Project(string name, string version)
        {
            Write(name + "-SqlProject/Server/Info.txt", "Name\tSRV" + version + "\nVersion\t" + version + "\n");
            return Path.Combine(root, name + "-SqlProject");
        }

        [Fact]
        public void BuildsThePackageFromTheProject()
        {
            string project = Project("Shop", "90");
            Write("Shop-SqlProject/[Archive]/Tables/[dbo].[Orders].sql", "CREATE TABLE dbo.Orders (Id int)");
            Write("Shop-SqlProject/[Archive]/Tables/notes.txt", "not a script");
            Write("Shop-SqlProject/[Archive]/TableSizes.txt", "Table\tSpace Used\nOrders\t300\n");
            Write("Shop-SqlProject/[Sales]/Views/[dbo].[Totals].sql", "CREATE VIEW dbo.Totals AS SELECT 1 AS One");
            Write("Shop-SqlProject/[Sales]/TableSizes.txt", "Table\tSpace Used\nA\t200\nB\t200\n");
            Directory.CreateDirectory(Path.Combine(project, "[NoScripts]"));
            Write("Shop-SqlProject/Server/AgentJobs/[Nightly].sql", "EXEC msdb.dbo.sp_add_job @job_name = N'Nightly'");

            string output = Run(project);

            Assert.Contains("   Archive", output);
            string package = Path.Combine(root, "Shop-Package");
            string config = File.ReadAllText(Path.Combine(package, "Config.xml"));
            Assert.True(config.IndexOf("name=\"Sales\"") < config.IndexOf("name=\"Archive\""), config);
            Assert.DoesNotContain("NoScripts", config);
            string install = File.ReadAllText(Path.Combine(package, "Scripts/Install.xml"));
            Assert.Contains("Source_Generate_Create_Logins_2005.sql", install);
            Assert.Contains("Source_Generate_Grants_2005.sql", install);
            string tables = File.ReadAllText(Path.Combine(package, "Scripts/LoadData_Tables.xml"));
            Assert.Equal(3, tables.Split("<Step Name=").Length - 1);
            Assert.Contains("Index=\"true\"", tables);
            Assert.Contains("Index=\"false\"", File.ReadAllText(Path.Combine(package, "Scripts/LoadData_TablesHist.xml")));
            Assert.Contains("SRV90", File.ReadAllText(Path.Combine(package, "Scripts/Version.txt")));
            Assert.Equal(new[] { "Archive", "NoScripts", "Sales" }, File.ReadAllLines(Path.Combine(package, "Scripts/SupportTools/tblcopy.keys")).OrderBy(n => n));
            Assert.Equal("CREATE TABLE dbo.Orders (Id int)", File.ReadAllText(Path.Combine(package, "Scripts/[Archive]/Tables/[dbo].[Orders].sql")));
            Assert.True(File.Exists(Path.Combine(package, "Scripts/[Sales]/Views/[dbo].[Totals].sql")));
            Assert.True(File.Exists(Path.Combine(package, "Scripts/Server/AgentJobs/[Nightly].sql")));
            Assert.False(File.Exists(Path.Combine(package, "Scripts/[Archive]/Tables/notes.txt")));
            Assert.NotEmpty(Directory.GetFiles(project, "*.log"));
        }

        [Fact]
        public void VersionAndProjectFilesDecideWhatIsGenerated()
        {
            string project = Project("Old", "80");
            Directory.CreateDirectory(Path.Combine(project, "[Legacy]"));
            Write("Old-SqlProject/Scripts/LoadData.xml", "<Steps>own load</Steps>");
            Write("Old-SqlProject/Scripts/LoadData_Tables.xml", "<TblCopy>own tables</TblCopy>");
            Write("Old-SqlProject/Config.xml", "<Config>own</Config>");

            Run(project);

            string package = Path.Combine(root, "Old-Package");
            string install = File.ReadAllText(Path.Combine(package, "Scripts/Install.xml"));
            Assert.Contains("Source_Generate_Create_Logins_2000.sql", install);
            Assert.Contains("Source_Generate_Grants_2000.sql", install);
            Assert.Equal("<Steps>own load</Steps>", File.ReadAllText(Path.Combine(package, "Scripts/LoadData.xml")));
            Assert.Equal("<TblCopy>own tables</TblCopy>", File.ReadAllText(Path.Combine(package, "Scripts/LoadData_Tables.xml")));
            Assert.False(File.Exists(Path.Combine(package, "Config.xml")));
        }

        [Fact]
        public void ShowsHelpAndFailsWhereThereIsNoProject()
        {
            Assert.Contains("Syntaxis:", Run());

            string missing = Run(Path.Combine(root, "Missing-SqlProject"));
            Assert.Contains("Error: Path not found", missing);
            Assert.Contains("Syntaxis:", missing);

            Directory.CreateDirectory(Path.Combine(root, "Bare-SqlProject"));
            Assert.Contains("Syntaxis:", Run(Path.Combine(root, "Bare-SqlProject")));
            Assert.False(Directory.Exists(Path.Combine(root, "Bare-Package")));

            Assert.Throws<FileNotFoundException>(() => MigrationPackage.ReplaceValuesFromTemplate(Path.Combine(root, "Missing.xml"), "a", "b"));
        }
    }
}
