public static class AssemblyVersionHelper
{
    public static string GetVersionBanner()
    {
        var assembly = System.Reflection.Assembly.GetExecutingAssembly();
        var fileVersion = assembly.GetName().Version;
        var name = assembly.GetName().Name;
        object attribute = null;
        var customAttributes = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), true);
        if (customAttributes.Length > 0)
        {
            attribute = customAttributes[0];
        }
        var company = (attribute as System.Reflection.AssemblyCompanyAttribute)?.Company ?? "";
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, string.Format("{0} v{1}.{2}.{3}.{4} - {5}", name, fileVersion.Major, fileVersion.Minor, fileVersion.Build, fileVersion.Revision, company), System.Array.Empty<object>());
    }
}
