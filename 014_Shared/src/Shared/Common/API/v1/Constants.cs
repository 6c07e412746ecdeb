namespace Shared.Common.API.v1
{
    public class Constants
    {
        public const bool IsEmbeddedServerApplication = false;

        public const string URIprefixEmbeddedServer = "http://127.0.0.1:5000";
        public const string URIprefixRemoteServer = "http://192.168.168.20:5000";

        // base path for mediator requests. Results automatically in URI path "mediator/{mediatorRequest}"
        public const string BasePath = "/api/v1/mediator";
    }
}
