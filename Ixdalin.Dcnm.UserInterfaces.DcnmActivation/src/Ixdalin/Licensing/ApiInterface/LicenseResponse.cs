namespace Ixdalin.Licensing.ApiInterface
{
    /// <summary>
    /// Reply of the licence web API; ResponseData holds the response file, as bytes, when there is one.
    /// </summary>
    public class LicenseResponse
    {
        public LicenseStatus Status { get; set; }

        public string ResultData { get; set; }

        public byte[] ResponseData { get; set; }
    }
}
