// Stand-in for the paid Rebex library (Rebex.Networking): the TLS versions, mapped onto
// System.Net.SecurityProtocolType by Rebex.Http's HttpRequest.
using System;

namespace Rebex.Net
{
    [Flags]
    public enum TlsVersion
    {
        None = 0,
        TLS12 = 1
    }
}
