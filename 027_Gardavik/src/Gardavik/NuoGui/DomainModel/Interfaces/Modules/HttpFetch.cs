namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// The connection a license server fetches through: directly, or through a proxy ("host:port") with its credentials.
    /// </summary>
    public class HttpFetch
    {
        public HttpFetch()
            : this(string.Empty, string.Empty, string.Empty)
        {
        }

        public HttpFetch(string proxy, string userName, string password)
        {
            Proxy = proxy;
            UserName = userName;
            Password = password;
        }

        public string Proxy { get; }
        public string UserName { get; }
        public string Password { get; }
    }
}
