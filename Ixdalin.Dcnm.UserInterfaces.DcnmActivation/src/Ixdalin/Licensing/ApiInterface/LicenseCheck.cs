namespace Ixdalin.Licensing.ApiInterface
{
    /// <summary>
    /// The ids whose access the licence web API checks for the user.
    /// </summary>
    public class LicenseCheck
    {
        public LicenseCheckType CheckType { get; set; }

        public string[] Ids { get; set; }
    }
}
