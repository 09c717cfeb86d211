namespace Ixdalin.Licensing.ApiInterface
{
    /// <summary>
    /// A request file, as bytes, for the licence web API to process.
    /// </summary>
    public class LicenseRequest
    {
        public byte[] RequestData { get; set; }
    }
}
