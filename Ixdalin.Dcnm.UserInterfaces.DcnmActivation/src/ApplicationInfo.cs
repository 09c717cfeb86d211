using System.Reflection;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation
{
    /// <summary>
    /// Reads the program assembly's title, product, company, copyright and version.
    /// </summary>
    public static class ApplicationInfo
    {
        private static readonly Assembly ProgramAssembly = typeof(ApplicationInfo).Assembly;

        public static string GetAssemblyTitle()
        {
            // GetCustomAttribute returns null when the assembly has no such attribute, so the
            // attribute must be present for this getter and the three below.
            return ProgramAssembly.GetCustomAttribute<AssemblyTitleAttribute>().Title;
        }

        public static string GetAssemblyProduct()
        {
            return ProgramAssembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
        }

        public static string GetAssemblyCompany()
        {
            return ProgramAssembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company;
        }

        public static string GetAssemblyCopyright()
        {
            return ProgramAssembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
        }

        public static string GetAssemblyVersion()
        {
            // This is the version in the assembly's identity, as formatted by Version.ToString,
            // not a file version attribute.
            return ProgramAssembly.GetName().Version.ToString();
        }
    }
}
