namespace Ixdalin.Licensing.ApiInterface
{
    /// <summary>
    /// Credentials of a log-on to the licence web API.
    /// </summary>
    public class LogOn
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public int ProtocolVersion { get; set; }
    }
}
