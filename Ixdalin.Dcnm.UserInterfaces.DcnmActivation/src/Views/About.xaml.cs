using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Navigation;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views
{
    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About
    {
        #region Constructors
        public About()
        {
            InitializeComponent();
            // The window binds to itself, so XAML bindings resolve against the properties below.
            DataContext = this;
        }
        #endregion

        #region Properties.
        public bool NoticeFileAvailable
        {
            get { return !string.IsNullOrEmpty(NoticeFilePath); }
        }

        public string NoticeFilePath
        {
            get
            {
                // The path is rebuilt on every read. The assembly's CodeBase URI is unescaped, so
                // %20 becomes a space, and its directory is joined with the notice file name from
                // resources; an empty result means no file was found.
                var urib = new UriBuilder(new Uri(Assembly.GetExecutingAssembly().CodeBase));
                var applicationpath = Uri.UnescapeDataString(urib.Path);
                var directoryname = Path.GetDirectoryName(applicationpath);
                var fileNamePathLocation = Path.Combine(directoryname, Properties.Resources.About_TextBlock_LicenseNoticeLink);
                if (File.Exists(fileNamePathLocation))
                {
                    return fileNamePathLocation;
                }
                return string.Empty;
            }
        }

        public String AssemblyProduct
        {
            get { return ApplicationInfo.GetAssemblyProduct(); }
        }

        public String AssemblyVersion
        {
            get { return String.Format(CultureInfo.InvariantCulture, "{0} {1}", Properties.Resources.About_Version, ApplicationInfo.GetAssemblyVersion()); }
        }

        public String AssemblyCopyright
        {
            get { return ApplicationInfo.GetAssemblyCopyright(); }
        }

        public String AssemblyCompany
        {
            get { return ApplicationInfo.GetAssemblyCompany(); }
        }

        public String AboutTitle
        {
            get { return String.Format(CultureInfo.InvariantCulture, Properties.Resources.About_Title, ApplicationInfo.GetAssemblyTitle()); }
        }
        #endregion

        #region Handlers
        private void OnLinkRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // LocalPath turns the link URI back into a file path, which Process.Start hands to the
            // program associated with that file.
            System.Diagnostics.Process.Start(e.Uri.LocalPath);
        }

        private void OnAboutOkClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion
    }
}
