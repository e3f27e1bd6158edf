// Stand-in for the paid Rebex library (Rebex.Http): an HTTP request that hands on to
// System.Net.HttpWebRequest, with the creator's TLS settings and log writer.
using System;
using System.IO;
using System.Net;

namespace Rebex.Net
{
    public class HttpRequest : WebRequest
    {
        private readonly HttpRequestCreator _creator;
        private readonly HttpWebRequest _inner;
        private readonly WebHeaderCollection _headers = new WebHeaderCollection();
        private bool _prepared;

        internal HttpRequest(HttpRequestCreator creator, Uri uri)
        {
            _creator = creator;
            // CreateHttp looks up the built-in "http:"/"https:" creator, not the one Register adds.
            _inner = WebRequest.CreateHttp(uri);
            if (creator.Settings.SslAcceptAllCertificates)
                _inner.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
        }

        public override int Timeout
        {
            get { return _inner.Timeout; }
            set { _inner.Timeout = value; }
        }

        public override string Method
        {
            get { return _inner.Method; }
            set { _inner.Method = value; }
        }

        public override WebHeaderCollection Headers
        {
            get { return _headers; }
        }

        public override Stream GetRequestStream()
        {
            Prepare();
            return _inner.GetRequestStream();
        }

        public override WebResponse GetResponse()
        {
            Prepare();
            try
            {
                var response = (HttpWebResponse)_inner.GetResponse();
                Log(LogLevel.Info, string.Format("Response: {0} {1}", (int)response.StatusCode, response.StatusDescription));
                return response;
            }
            catch (WebException ex)
            {
                Log(LogLevel.Info, "Response: " + ex.Message);
                throw;
            }
        }

        // Copies the headers onto the inner request (HttpWebRequest takes Content-Type, Connection
        // and Expect only through its properties) and applies the allowed TLS versions.
        private void Prepare()
        {
            if (_prepared)
                return;
            _prepared = true;

            foreach (string name in _headers)
            {
                string value = _headers[name];
                switch (name.ToLowerInvariant())
                {
                    case "content-type":
                        _inner.ContentType = value;
                        break;
                    case "connection":
                        _inner.KeepAlive = string.Equals(value, "Keep-Alive", StringComparison.OrdinalIgnoreCase);
                        break;
                    case "expect":
                        _inner.ServicePoint.Expect100Continue = string.Equals(value, "100-continue", StringComparison.OrdinalIgnoreCase);
                        break;
                    default:
                        _inner.Headers.Add(name, value);
                        break;
                }
            }

            // HttpWebRequest has no per-request TLS setting; the process-wide one is used.
            if ((_creator.Settings.SslAllowedVersions & TlsVersion.TLS12) != 0)
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            Log(LogLevel.Info, string.Format("Request: {0} {1}", _inner.Method, _inner.RequestUri));
            Log(LogLevel.Debug, "Headers: " + _headers.ToString().TrimEnd().Replace("\r\n", "; "));
        }

        private void Log(LogLevel level, string message)
        {
            if (_creator.LogWriter != null)
                _creator.LogWriter.Write(level, typeof(HttpRequest), 0, "HTTP", message);
        }
    }
}
