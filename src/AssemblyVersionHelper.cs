using System.Reflection;

public static class AssemblyVersionHelper
{
    public static string GetVersionBanner()
    {
        var assembly = System.Reflection.Assembly.GetExecutingAssembly();
        var version = assembly.GetName().Version;
        var name = assembly.GetName().Name;
        // If the assembly has no company attribute, the banner ends with an empty company after
        // the dash.
        var company = assembly.GetCustomAttribute<System.Reflection.AssemblyCompanyAttribute>()?.Company ?? "";
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} v{1}.{2}.{3}.{4} - {5}", name, version.Major, version.Minor, version.Build, version.Revision, company);
    }
}
