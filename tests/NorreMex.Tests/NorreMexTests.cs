using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using NorreMex.Common;
using NorreMex.Enums;
using NorreMex.Helpers;
using NorreMex.Lanravo;
using NorreMex.UI;
using Rebex.Net;
using Rebex.Samples;
using Xunit;

namespace NorreMex.Tests
{
    /// <summary>
    /// Starts the gateway stand-in (stubs/Services, built) when nothing listens on localhost:44380,
    /// and stops it again after the tests.
    /// </summary>
    public sealed class GatewayStandIn : IDisposable
    {
        private readonly Process m_process;

        public GatewayStandIn()
        {
            if (Listening()) return;
            string dll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "../../../../../stubs/Services/bin/Debug/net10.0/Services.dll"));
            m_process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\"") { UseShellExecute = false });
            for (int i = 0; i < 150 && !Listening(); i++) Thread.Sleep(100);
        }

        private static bool Listening()
        {
            try { using (new TcpClient("localhost", 44380)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            if (m_process != null) { m_process.Kill(); m_process.Dispose(); }
        }
    }

    // One class: Configuration and Program hold static settings, so these tests must not run in parallel.
    public class NorreMexTests : IClassFixture<GatewayStandIn>
    {
        private const string Gateway = "https://localhost:44380/LANRAVO/";
        private static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "../../../../../001_NorreMex/src/NorreMex/bin/Debug/net48"));

        private static string NewFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "NorreMex.Tests", name);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string VelveRa(params string[] keysAndValues)
        {
            var settings = new XElement("appSettings");
            for (int i = 0; i < keysAndValues.Length; i += 2)
                settings.Add(new XElement("add", new XAttribute("key", keysAndValues[i]), new XAttribute("value", keysAndValues[i + 1])));
            return new XElement("configuration", settings).ToString();
        }

        /// <summary>Runs NorreMex.exe in the folder as the calling program does, returns the title of its
        /// window and presses OK (Return) until the program ends.</summary>
        private static string Run(string exe, string folder)
        {
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = folder };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                string title = Xdotool("search --sync --name NorreMex getwindowname");
                for (int i = 0; i < 30 && !process.WaitForExit(1000); i++) Xdotool("key Return");
                if (!process.HasExited) process.Kill();
                Assert.True(process.WaitForExit(5000) && process.ExitCode == 0, "NorreMex did not end after OK");
                return title;
            }
        }

        private static string Xdotool(string arguments)
        {
            var start = new ProcessStartInfo("timeout", "30 xdotool " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }

        [Fact]
        public void N0_WithoutVelveRaShowsItsMessageAndWritesNothing()
        {
            string folder = NewFolder("n0-none");

            Assert.Equal("NorreMex", Run(Path.Combine(Bin, "NorreMex.exe"), folder));
            Assert.Empty(Directory.GetFileSystemEntries(folder));
        }

        // A bad callType; a missing Rebex library; a Rebex library of another version (another DLL under its name).
        [Theory]
        [InlineData("XYZ", null, null, "Hodnota XYZ není povolena.")]
        [InlineData("ELDOTAZ", "Rebex.Http.dll", null, "Nebyla nalezena požadovaná knihovna Rebex.Http.dll.")]
        [InlineData("ELDOTAZ", "Rebex.Networking.dll", "System.Buffers.dll", "jsou nutné následující knihovny:\r\nRebex.Networking.dll (6.0.8000.0)\r\n")]
        public void N0_AFailedStartShowsTheErrorAndLogsIt(string callType, string rebexLibrary, string replacement, string logged)
        {
            string folder = NewFolder("n0-" + callType + rebexLibrary);
            foreach (string file in Directory.GetFiles(Bin))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            if (rebexLibrary != null)
            {
                File.Delete(Path.Combine(folder, rebexLibrary));
                if (replacement != null) File.Copy(Path.Combine(Bin, replacement), Path.Combine(folder, rebexLibrary));
            }
            File.WriteAllText(Path.Combine(folder, "VelveRa.xml"), VelveRa("callType", callType, "errorLog", "chyby.log"));

            Assert.StartsWith("NorreMex - verze: ", Run(Path.Combine(folder, "NorreMex.exe"), folder));
            Assert.Contains(logged, File.ReadAllText(Path.Combine(folder, "chyby.log")));
        }

        // Configuration.Initialize in a new AppDomain whose configuration file is the VelveRa.xml.
        private static void InitializeConfiguration()
        {
            try { Configuration.Initialize(); }
            catch (ArgumentException ex) { AppDomain.CurrentDomain.SetData("error", ex.Message); }
            AppDomain.CurrentDomain.SetData("callType", Configuration.CallType);
            AppDomain.CurrentDomain.SetData("documentType", Configuration.DocumentType);
        }

        // Values in any case; Request is ELPODPIS, so xmlType is read; for ELDOTAZ it is not read. A bad
        // value stops Initialize before anything is set.
        [Theory]
        [InlineData("eldotaz", "XYZ", CallTypes.ELDOTAZ, ETypes.Unknown, null)]
        [InlineData("Request", "pvpoj25", CallTypes.ELPODPIS, ETypes.Pvpoj25, null)]
        [InlineData("ElPodpis", "DZDPN20V2", CallTypes.ELPODPIS, ETypes.DZDPN20V2, null)]
        [InlineData("XYZ", "Pvpoj25", default(CallTypes), ETypes.Unknown, "Hodnota XYZ není povolena.")]
        [InlineData("ELPODPIS", "XYZ", CallTypes.ELPODPIS, ETypes.Unknown, "Hodnota XYZ není platnou hodnotou podání.")]
        public void ConfigurationParsesCallTypeAndXmlType(string callType, string xmlType, CallTypes expectedCallType, ETypes expectedDocumentType, string error)
        {
            string file = Path.Combine(NewFolder("config"), "VelveRa.xml");
            File.WriteAllText(file, VelveRa("callType", callType, "xmlType", xmlType));
            AppDomain domain = AppDomain.CreateDomain("VelveRa", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file });
            try
            {
                domain.DoCallBack(InitializeConfiguration);

                Assert.Equal(error, domain.GetData("error"));
                Assert.Equal(expectedCallType, domain.GetData("callType"));
                Assert.Equal(expectedDocumentType, domain.GetData("documentType"));
            }
            finally { AppDomain.Unload(domain); }
        }

        /// <summary>The settings FormMain's and FormPoll's steps read, and the binding Program makes on Mono.</summary>
        private static string Configure(string name)
        {
            string folder = NewFolder(name);
            Configuration.IsTestEnvironment = true;
            Configuration.TestingUrl = Gateway + "ws/public.svc";
            Configuration.CsszEncryptCertPath = Path.Combine(folder, "cssz.cer");
            Configuration.CsszEnryptCertUrl = Gateway + "cssz.cer";
            Configuration.GovtalkMessageFilename = Path.Combine(folder, "podani-obalka.xml");
            Configuration.CompleteResponseMessageFilename = Path.Combine(folder, "odpoved.xml");
            Configuration.OutputMessageFilename = Path.Combine(folder, "vysledek.uuu");
            Configuration.OutputMessageEncoding = 1250;
            Configuration.Email = "ucetni@kancelar.example";
            Configuration.VS = "1234567890";
            Configuration.Sender = "Účetní kancelář Novák";
            Configuration.Subject = "Přehled o výši pojistného";
            Configuration.Period = "11/2026";
            Program.OsVersion = WindowsVersion.GetOSFullName();
            Program.RebexBinding = new WcfBinding();
            Program.RebexBinding.RequestCreator.Settings.SslAllowedVersions = TlsVersion.TLS12;
            return folder;
        }

        private static byte[] Document()
        {
            return File.ReadAllBytes(Path.Combine(Bin, "podani.xml"));
        }

        private static X509Certificate2 Signer()
        {
            return CertificateHelper.GetSigningCertificates().First().Certificate;
        }

        [Fact]
        public void N1_SignsEncryptsSavesSubmitsAndRecordsTheFiling()
        {
            Configure("n1");
            byte[] document = Document();
            X509Certificate2 signer = Signer();

            string id = SubmissionSender.Send(document, ETypes.Pvpoj25, signer).CorrelationId;
            SubmissionSender.WriteRecord(ETypes.Pvpoj25.ToString(), id, "OK", null);

            Assert.Matches("^[0-9A-F]{8}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}$", id);
            XNamespace ns = "http://www.cssz.cz/XMLSchema/envelope";
            XElement envelope = XElement.Load(Configuration.GovtalkMessageFilename);
            Assert.Equal("PVPOJ25", envelope.Attribute("eType").Value);
            var signature = new SignedCms(new ContentInfo(document), true);
            signature.Decode(Convert.FromBase64String(envelope.Element(ns + "Header").Element(ns + "Signature").Value));
            signature.CheckSignature(true);
            Assert.Equal(signer.Thumbprint, signature.SignerInfos[0].Certificate.Thumbprint);
            var body = new EnvelopedCms();
            body.Decode(Convert.FromBase64String(envelope.Element(ns + "Body").Value));
            var recipient = (X509IssuerSerial)body.RecipientInfos[0].RecipientIdentifier.Value;
            Assert.Equal(new X509Certificate2(Configuration.CsszEncryptCertPath).SerialNumber, recipient.SerialNumber);

            string[] record = File.ReadAllLines(Configuration.OutputMessageFilename, Encoding.GetEncoding(1250)).Single().Split(';');
            Assert.Equal(new[] { "Pvpoj25", "1234567890", id, "OK", "", "Přehled o výši pojistného", "11/2026", "Účetní kancelář Novák" },
                record.Where((field, i) => i != 3));
            DateTime.ParseExact(record[3], "yyyy-MM-ddTHH:mm:ss", null);
        }

        // Pvpoj19 is written as PVPOJ16, as it stands; HZUPN20 is filed under CSSZ_NEM_PRI like Nempri.
        [Theory]
        [InlineData(ETypes.Pvpoj25, "PVPOJ25", GOVTALK_CLASSES.CSSZ_PVPOJ)]
        [InlineData(ETypes.Pvpoj19, "PVPOJ16", GOVTALK_CLASSES.CSSZ_PVPOJ)]
        [InlineData(ETypes.DZDPN20V2, "DZDPN20-V2", GOVTALK_CLASSES.CSSZ_DZDPN)]
        [InlineData(ETypes.HZUPN20, "HZUPN20", GOVTALK_CLASSES.CSSZ_NEM_PRI)]
        [InlineData(ETypes.PREZEC, "PREZEC26", GOVTALK_CLASSES.CSSZ_PREZEC)]
        public void EachDocumentTypeHasItsETypeAndClass(ETypes documentType, string eType, GOVTALK_CLASSES govTalkClass)
        {
            Assert.Equal(eType, XElement.Parse(new CsszMessageEnvelope("c2ln", "Ym9keQ==", documentType).CsszMessage).Attribute("eType").Value);
            Assert.Equal(govTalkClass, EtypeToGovtalkClass.TypesOfGovTalk[documentType]);
        }

        [Fact]
        public void N1_ASignatureThatDoesNotMatchTheBodyGetsTheGovTalkError()
        {
            Configure("n1-bad");
            byte[] document = Document(), other = Encoding.UTF8.GetBytes("<pvpoj />");
            X509Certificate2 signer = Signer();
            X509Certificate2[] cssz = { SubmissionSender.GetCsszCertificate() };
            var envelope = new CsszMessageEnvelope(Convert.ToBase64String(MessageHelper.Sign(ref other, ref signer)),
                Convert.ToBase64String(MessageHelper.Encrypt(ref document, ref cssz)), ETypes.Pvpoj25);

            var error = Assert.Throws<ArgumentException>(() => new LanravoService(true).SendSubmission(envelope.CsszMessage, GOVTALK_CLASSES.CSSZ_PVPOJ));
            Assert.StartsWith("Při odesílání podání došlo k chybě:\r\nGovtalkError: id: 0, number: 1002, error: ", error.Message);
        }

        [Theory]
        [InlineData(false, "Pvpoj25;123;ID-1;2026-12-14T08:30:00;CHYBA;Chyba;Předmět;11/2026;Účetní")]
        [InlineData(true, "\"Pvpoj25\";\"123\";\"ID-1\";\"2026-12-14T08:30:00\";\"CHYBA\";\"Chyba\";\"Předmět\";\"11/2026\";\"Účetní\"")]
        public void LanravoUuuReplacesTheFileWithOnePlainOrQuotedLine(bool quoted, string line)
        {
            string file = Path.Combine(NewFolder("uuu"), "vysledek.uuu");
            File.WriteAllText(file, "earlier record\r\n");

            new LanravoUuu
            {
                DocumentType = "Pvpoj25", Vs = "123", LanravoID = "ID-1", ReceivedToXmlString = "2026-12-14T08:30:00", ResponseType = "CHYBA",
                Error = "Chyba", Subject = "Předmět", Period = "11/2026", Sender = "Účetní", Delimiter = ';', SemiColonDelimited = quoted, SemiSolonChar = '"'
            }.ExportToCsv(file, false, Encoding.GetEncoding(1250));

            Assert.Equal(new[] { line }, File.ReadAllLines(file, Encoding.GetEncoding(1250)));
        }

        [Fact]
        public void N2_PollGetsTheProcessingResultAndSavesTheWholeAnswer()
        {
            Configure("n2");
            string id = SubmissionSender.Send(Document(), ETypes.Pvpoj25, Signer()).CorrelationId;

            LanravoService service = FormPoll.Poll(id);

            Assert.Null(service.ResponseData.GovTalkErrors);
            Assert.Equal("CSSZ_PVPOJ", service.ResponseBody.ProcessingResult.type);
            var item = Assert.Single(service.MessageBodyProcessingResultItems);
            Assert.Equal(new[] { "1", "OK" }, new[] { item.sqnr, item.status });
            string answer = Encoding.UTF8.GetString(Convert.FromBase64String(service.ResponseData.BodyBase64XML));
            Assert.Contains("ProcessingResult", answer);
            Assert.Equal(answer + Environment.NewLine, File.ReadAllText(Configuration.CompleteResponseMessageFilename));
        }

        [Fact]
        public void N2_AnUnknownIdGetsTheGovTalkErrorText()
        {
            Configure("n2-unknown");

            LanravoService service = FormPoll.Poll("NEZNAME-ID");

            Assert.StartsWith("Brána vrátila chybu:\r\n2001 (NEZNAME-ID): ", SubmissionSender.GetGovTalkErrors(service.ResponseData));
            Assert.Equal("", File.ReadAllText(Configuration.CompleteResponseMessageFilename));
        }

        // PollForResponse drops the items without sqnr. The stand-in numbers all its items, so its own Poll
        // answer is passed on through a local http listener that adds one item without sqnr.
        [Fact]
        public void N2_ItemsWithoutSqnrAreDropped()
        {
            Configure("n2-sqnr");
            string id = SubmissionSender.Send(Document(), ETypes.Pvpoj25, Signer()).CorrelationId;
            TcpListener free = TcpListener.Create(0);
            free.Start();
            string relay = string.Format("http://localhost:{0}/", ((IPEndPoint)free.LocalEndpoint).Port);
            free.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(relay);
            listener.Start();
            Task.Run(() => { Relay(listener.GetContext()); Relay(listener.GetContext()); }); // Poll, Dispose
            Configuration.TestingUrl = relay + "LANRAVO/ws/public.svc";
            try
            {
                LanravoService service = FormPoll.Poll(id);

                Assert.Equal(2, service.ResponseBody.ProcessingResult.Details.Length);
                Assert.Equal("1", Assert.Single(service.MessageBodyProcessingResultItems).sqnr);
            }
            finally { listener.Close(); }
        }

        private static void Relay(HttpListenerContext context)
        {
            var request = (HttpWebRequest)WebRequest.Create(Gateway + "ws/public.svc");
            request.Method = "POST";
            request.ContentType = context.Request.ContentType;
            using (Stream stream = request.GetRequestStream()) context.Request.InputStream.CopyTo(stream);
            XDocument soap;
            using (WebResponse response = request.GetResponse()) soap = XDocument.Load(response.GetResponseStream());
            XElement body = soap.Descendants().FirstOrDefault(e => e.Name.LocalName == "BodyBase64XML" && !e.IsEmpty);
            if (body != null)
            {
                XElement bodies = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(body.Value)));
                XElement details = bodies.Descendants().First(e => e.Name.LocalName == "Details");
                details.Add(new XElement(details.Name.Namespace + "Item", new XAttribute("status", "OK"), "Bez pořadového čísla."));
                body.Value = Convert.ToBase64String(Encoding.UTF8.GetBytes(bodies.ToString(SaveOptions.DisableFormatting)));
            }
            byte[] bytes = Encoding.UTF8.GetBytes(soap.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "application/soap+xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
