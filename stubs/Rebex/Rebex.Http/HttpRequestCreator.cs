// Stand-in for the paid Rebex library (Rebex.Http): the request factory, handing on to
// System.Net. Register() makes WebRequest.Create use it for http and https in the whole process.
using System;
using System.Net;

namespace Rebex.Net
{
    public class HttpRequestCreator : IWebRequestCreate
    {
        public HttpRequestCreator()
        {
            Settings = new HttpSettings();
        }

        public HttpSettings Settings { get; private set; }

        public ILogWriter LogWriter { get; set; }

        public void Register()
        {
            // Longer than the built-in "http:" and "https:" prefixes, so these win.
            WebRequest.RegisterPrefix("http://", this);
            WebRequest.RegisterPrefix("https://", this);
        }

        public HttpRequest Create(string url)
        {
            return Create(new Uri(url));
        }

        public HttpRequest Create(Uri uri)
        {
            return new HttpRequest(this, uri);
        }

        WebRequest IWebRequestCreate.Create(Uri uri)
        {
            return Create(uri);
        }
    }

    public class HttpSettings
    {
        public TlsVersion SslAllowedVersions { get; set; }

        public bool SslAcceptAllCertificates { get; set; }
    }
}
