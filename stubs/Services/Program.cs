// Stand-in for the outside services that can't be had here: the ARES business registry
// (Ares.cs) and the CSSZ e-filing gateway LANRAVO (Gateway.cs). One Kestrel program, https on
// localhost with the certificate that stubs/certs.sh makes.
// Usage: dotnet Services.dll [--port 44380] [--certs DIR]
using Microsoft.AspNetCore.Server.Kestrel.Core;
using System.Text;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
var builder = WebApplication.CreateBuilder(args);
var port = int.Parse(builder.Configuration["port"] ?? "44380");
var certs = builder.Configuration["certs"] ?? Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "certs");
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.ConfigureKestrel(k =>
{
    k.AllowSynchronousIO = true;
    k.ListenLocalhost(port, o =>
    {
        o.Protocols = HttpProtocols.Http1;
        o.UseHttps(Path.Combine(certs, "localhost.pfx"), "heslo");
    });
});
var app = builder.Build();
var data = Path.Combine(AppContext.BaseDirectory, "Data");
Ares.Map(app, data);
Gateway.Map(app, data, certs);
app.Run();
