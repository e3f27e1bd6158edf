/*
 * Tests NorreMex end to end, in two ways. The built NorreMex.exe is run under Mono while xdotool
 * reads and confirms its window. The submission, polling, parsing and PDF steps are also called
 * in-process, as the windows call them, against the gateway at Gateway. Every in-process test
 * starts with Configure, which points all of Configuration's files into a new temporary folder and
 * resets the URL, so a test never sees another test's files or a relay URL left behind. Where the
 * gateway's answer must differ, a local HttpListener either returns its own SOAP fault or forwards
 * to the gateway and edits the reply. PDFs are checked by page count with PdfSharp and by text
 * with pdftotext.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using NorreMex.Common;
using NorreMex.Eneschopenka;
using NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25;
using NorreMex.Enums;
using NorreMex.Helpers;
using NorreMex.JMHZ;
using ItemsChoiceType = NorreMex.JMHZ.ItemsChoiceType;
using NorreMex.Lanravo;
using NorreMex.UI;
using PdfSharp.Pdf.IO;
using Rebex.Net;
using Rebex.Samples;
using Xunit;
using Zenrolia.Tests;

namespace NorreMex.Tests
{
    // One class: Configuration and Program hold static settings, so these tests must not run in parallel.
    public class NorreMexTests : IClassFixture<ServicesStandIn>
    {
        /// <summary>
        /// Base address of the gateway. Its ws/public.svc is the SOAP endpoint and its cssz.cer is
        /// the certificate URL that Configure sets.
        /// </summary>
        private const string Gateway = "https://localhost:44380/LANRAVO/";
        /// <summary>
        /// The application's build output, five levels up from the test output. Its exe, podani.xml
        /// and Templates are used directly.
        /// </summary>
        private static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "../../../../../001_NorreMex/src/NorreMex/bin/Debug/net48"));

        /// <summary>
        /// Deleting and recreating the folder leaves nothing from an earlier run. The empty-folder
        /// check and every file assert depend on that.
        /// </summary>
        private static string NewFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "NorreMex.Tests", name);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Arguments come in key, value pairs. VelveRa("callType", "XYZ") gives a configuration
        /// element holding appSettings with one add element, key callType and value XYZ. An odd
        /// count throws IndexOutOfRangeException at i + 1.
        /// </summary>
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
            // The working directory is the test folder, which is where the tests put VelveRa.xml
            // and look for the program's files.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = folder };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                // search --sync waits until a window named NorreMex exists and prints its title.
                // timeout ends xdotool after 30 seconds, so a window that never appears cannot
                // hang the test.
                string title = Xdotool("search --sync --name NorreMex getwindowname");
                // Up to 30 rounds: wait one second for the program to end, otherwise press Return
                // in the focused window to confirm a message box. A program still running
                // afterwards is killed, and the assert requires a normal end with code 0.
                for (int i = 0; i < 30 && !process.WaitForExit(1000); i++) Xdotool("key Return");
                if (!process.HasExited) process.Kill();
                Assert.True(process.WaitForExit(5000) && process.ExitCode == 0, "NorreMex did not end after OK");
                return title;
            }
        }

        private static string Xdotool(string arguments)
        {
            return Output("timeout", "30 xdotool " + arguments);
        }

        /// <summary>
        /// Standard output is read to the end before WaitForExit, so a child that fills the pipe
        /// cannot block while the test waits for it.
        /// </summary>
        private static string Output(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }

        /// <summary>
        /// With no VelveRa.xml in the working folder, the window title is just NorreMex and the
        /// program writes nothing into the folder.
        /// </summary>
        [Fact]
        public void WithoutVelveRaShowsItsMessageAndWritesNothing()
        {
            string folder = NewFolder("start-none");

            Assert.Equal("NorreMex", Run(Path.Combine(Bin, "NorreMex.exe"), folder));
            Assert.Empty(Directory.GetFileSystemEntries(folder));
        }

        // A bad callType; a missing Rebex library; a Rebex library of another version (another DLL under its name).
        [Theory]
        [InlineData("XYZ", null, null, "Hodnota XYZ není povolena.")]
        [InlineData("ELDOTAZ", "Rebex.Http.dll", null, "Nebyla nalezena požadovaná knihovna Rebex.Http.dll.")]
        [InlineData("ELDOTAZ", "Rebex.Networking.dll", "System.Buffers.dll", "jsou nutné následující knihovny:\r\nRebex.Networking.dll (6.0.8000.0)\r\n")]
        public void AFailedStartShowsTheErrorAndLogsIt(string callType, string rebexLibrary, string replacement, string logged)
        {
            // The whole build output is copied so the exe runs from the test folder. There a Rebex
            // library can be removed, or replaced by another DLL under its name.
            string folder = NewFolder("start-" + callType + rebexLibrary);
            foreach (string file in Directory.GetFiles(Bin))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            if (rebexLibrary != null)
            {
                File.Delete(Path.Combine(folder, rebexLibrary));
                if (replacement != null) File.Copy(Path.Combine(Bin, replacement), Path.Combine(folder, rebexLibrary));
            }
            // errorLog is a relative name, so the log lands in the working folder that is read
            // below.
            File.WriteAllText(Path.Combine(folder, "VelveRa.xml"), VelveRa("callType", callType, "errorLog", "chyby.log"));

            // With VelveRa.xml present the title carries the version, even though the start then
            // fails.
            Assert.StartsWith("NorreMex - verze: ", Run(Path.Combine(folder, "NorreMex.exe"), folder));
            Assert.Contains(logged, File.ReadAllText(Path.Combine(folder, "chyby.log")));
        }

        // Configuration.Initialize in a new AppDomain whose configuration file is the VelveRa.xml.
        private static void InitializeConfiguration()
        {
            // Runs inside the new AppDomain, whose static fields are its own, so results go back
            // through SetData. Only ArgumentException is caught. The values are read even after
            // it, to show what Initialize had set before it stopped.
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
            // The new AppDomain reads its configuration from the written file, leaving the test
            // domain's Configuration untouched. The domain is unloaded in finally even when an
            // assert fails.
            AppDomain domain = AppDomain.CreateDomain("VelveRa", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file });
            try
            {
                // A static method is passed, so no object has to cross into the other domain.
                domain.DoCallBack(InitializeConfiguration);

                Assert.Equal(error, domain.GetData("error"));
                Assert.Equal(expectedCallType, domain.GetData("callType"));
                Assert.Equal(expectedDocumentType, domain.GetData("documentType"));
            }
            finally { AppDomain.Unload(domain); }
        }

        /// <summary>The settings the windows' steps read, and the call type and binding Program sets on Mono.</summary>
        private static string Configure(string name, CallTypes callType = CallTypes.ELPODPIS)
        {
            // Every setting the steps read is set here, not just the ones a test changes.
            // Configuration is static, and earlier tests leave their values behind, such as a
            // relay URL. Outputs go to the new folder; templates and the encryption PFX come from
            // the build output.
            string folder = NewFolder(name);
            Configuration.CallType = callType;
            Configuration.UserEncryptCertPath = Path.Combine(Bin, "../../../../../../stubs/certs/user-enc.pfx");
            Configuration.UserEncryptCertPass = "heslo";
            Configuration.DecryptedXmlFilename = Path.Combine(folder, "odpoved-desifrovana.xml");
            Configuration.OutputPdfFileName = Path.Combine(folder, "vystup.pdf");
            Configuration.VznikDpnPdf = Path.Combine(Bin, "Templates", "vznik.pdf");
            Configuration.TrvaniDpnPdf = Path.Combine(Bin, "Templates", "trvani.pdf");
            Configuration.UkonceniDpnPdf = Path.Combine(Bin, "Templates", "ukonceni.pdf");
            Configuration.ZmenyDpnPdf = Path.Combine(Bin, "Templates", "zmena.pdf");
            Configuration.StornoDpnPdf = Path.Combine(Bin, "Templates", "storno.pdf");
            Configuration.DznpPdf = Path.Combine(Bin, "Templates", "dznp.pdf");
            // Tests redirect gateway traffic by changing TestingUrl alone, as the relay tests do
            // after calling Configure.
            Configuration.IsTestEnvironment = true;
            Configuration.TestingUrl = Gateway + "ws/public.svc";
            Configuration.CsszEncryptCertPath = Path.Combine(folder, "cssz.cer");
            Configuration.CsszEncryptCertUrl = Gateway + "cssz.cer";
            Configuration.GovtalkMessageFilename = Path.Combine(folder, "podani-obalka.xml");
            Configuration.CompleteResponseMessageFilename = Path.Combine(folder, "odpoved.xml");
            Configuration.OutputMessageFilename = Path.Combine(folder, "vysledek.uuu");
            // The record file is written in code page 1250, which is how the filing test reads it
            // back.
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

        /// <summary>
        /// Takes the first certificate with a private key in the current user's personal store. The
        /// machine running the tests needs one, or First throws.
        /// </summary>
        private static X509Certificate2 Signer()
        {
            return CertificateHelper.GetSigningCertificates().First().Certificate;
        }

        [Fact]
        public void SignsEncryptsSavesSubmitsAndRecordsTheFiling()
        {
            Configure("submit");
            byte[] document = Document();
            X509Certificate2 signer = Signer();

            string id = SubmissionSender.Send(document, ETypes.Pvpoj25, signer).CorrelationId;
            SubmissionSender.WriteRecord(ETypes.Pvpoj25.ToString(), id, "OK", null);

            // The ID must be an upper-case GUID in the 8-4-4-4-12 form.
            Assert.Matches("^[0-9A-F]{8}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}$", id);
            XNamespace ns = "http://www.cssz.cz/XMLSchema/envelope";
            XElement envelope = XElement.Load(Configuration.GovtalkMessageFilename);
            Assert.Equal("PVPOJ25", envelope.Attribute("eType").Value);
            // The signature is detached. SignedCms gets the original document as content, and
            // Decode reads only the signature from the envelope's Header. CheckSignature(true)
            // verifies the signature alone, not the certificate chain.
            var signature = new SignedCms(new ContentInfo(document), true);
            signature.Decode(Convert.FromBase64String(envelope.Element(ns + "Header").Element(ns + "Signature").Value));
            signature.CheckSignature(true);
            Assert.Equal(signer.Thumbprint, signature.SignerInfos[0].Certificate.Thumbprint);
            var body = new EnvelopedCms();
            body.Decode(Convert.FromBase64String(envelope.Element(ns + "Body").Value));
            // The body is encrypted for one recipient, identified by issuer and serial number.
            // That recipient must be the certificate saved at CsszEncryptCertPath.
            var recipient = (X509IssuerSerial)body.RecipientInfos[0].RecipientIdentifier.Value;
            Assert.Equal(new X509Certificate2(Configuration.CsszEncryptCertPath).SerialNumber, recipient.SerialNumber);

            // The record file must hold exactly one line; Single throws otherwise.
            string[] record = File.ReadAllLines(Configuration.OutputMessageFilename, Encoding.GetEncoding(1250)).Single().Split(';');
            // Every field except the fourth is compared: type, VS, ID, OK, an empty error,
            // subject, period and sender. The fourth, the timestamp, only has to parse in the
            // yyyy-MM-ddTHH:mm:ss form.
            Assert.Equal(new[] { "Pvpoj25", "1234567890", id, "OK", "", "Přehled o výši pojistného", "11/2026", "Účetní kancelář Novák" },
                record.Where((field, i) => i != 3));
            DateTime.ParseExact(record[3], "yyyy-MM-ddTHH:mm:ss", null);
        }

        // HZUPN20 is filed under CSSZ_NEM_PRI like Nempri.
        [Theory]
        [InlineData(ETypes.Pvpoj25, "PVPOJ25", GOVTALK_CLASSES.CSSZ_PVPOJ)]
        [InlineData(ETypes.Pvpoj19, "PVPOJ19", GOVTALK_CLASSES.CSSZ_PVPOJ)]
        [InlineData(ETypes.DZDPN20V2, "DZDPN20-V2", GOVTALK_CLASSES.CSSZ_DZDPN)]
        [InlineData(ETypes.HZUPN20, "HZUPN20", GOVTALK_CLASSES.CSSZ_NEM_PRI)]
        [InlineData(ETypes.PREZEC, "PREZEC26", GOVTALK_CLASSES.CSSZ_PREZEC)]
        public void EachDocumentTypeHasItsETypeAndClass(ETypes documentType, string eType, GOVTALK_CLASSES govTalkClass)
        {
            // Any base64 text works for the signature and body, since only the eType attribute is
            // read. The eType need not equal the enum name, as DZDPN20V2 and PREZEC show.
            Assert.Equal(eType, XElement.Parse(new CsszMessageEnvelope("c2ln", "Ym9keQ==", documentType).CsszMessage).Attribute("eType").Value);
            Assert.Equal(govTalkClass, EtypeToGovtalkClass.TypesOfGovTalk[documentType]);
        }

        [Fact]
        public void ASignatureThatDoesNotMatchTheBodyGetsTheGovTalkError()
        {
            Configure("submit-bad");
            byte[] document = Document(), other = Encoding.UTF8.GetBytes("<pvpoj />");
            X509Certificate2 signer = Signer();
            // Sign and Encrypt take ref parameters, so the bytes, the certificate and the
            // recipient array must all be variables.
            X509Certificate2[] cssz = { SubmissionSender.GetCsszCertificate() };
            // The signature covers other bytes than the encrypted document. The gateway refuses
            // with GovTalk error 1002, which SendSubmission turns into an ArgumentException.
            var envelope = new CsszMessageEnvelope(Convert.ToBase64String(MessageHelper.Sign(ref other, ref signer)),
                Convert.ToBase64String(MessageHelper.Encrypt(ref document, ref cssz)), ETypes.Pvpoj25);

            var error = Assert.Throws<ArgumentException>(() => new LanravoService(true).SendSubmission(envelope.CsszMessage, GOVTALK_CLASSES.CSSZ_PVPOJ));
            Assert.StartsWith("Při odesílání podání došlo k chybě:\r\nGovtalkError: id: 0, number: 1002, error: ", error.Message);
        }

        // A gateway that answers the Submit with a SOAP fault: the fault reaches the caller.
        [Fact]
        public void ASoapFaultOnSubmissionIsThrown()
        {
            Configure("submit-fault");
            string relay;
            // The listener answers a single request, with a SOAP fault. TestingUrl is pointed at
            // it after Configure, and the listener is closed in finally, which also ends a task
            // still waiting in GetContext.
            HttpListener listener = Listen(out relay);
            Task.Run(() => Fault(listener.GetContext()));
            Configuration.TestingUrl = relay + "LANRAVO/ws/public.svc";
            try
            {
                // ThrowsAny also accepts the typed FaultException<T>. The message is the fault's
                // Reason text.
                var error = Assert.ThrowsAny<FaultException>(() => SubmissionSender.Send(Document(), ETypes.Pvpoj25, Signer()));
                Assert.Equal("Brána je dočasně mimo provoz.", error.Message);
            }
            finally { listener.Close(); }
        }

        private static void Fault(HttpListenerContext context)
        {
            // Builds a SOAP 1.2 fault whose Action names the Submit operation's GGErrorException
            // fault, with a detail element of that name. It is returned with HTTP status 500.
            const string wcf = "http://www.government-gateway.cz/wcf/submission";
            XNamespace soap = "http://www.w3.org/2003/05/soap-envelope", wsa = "http://www.w3.org/2005/08/addressing";
            var fault = new XElement(soap + "Envelope",
                new XElement(soap + "Header", new XElement(wsa + "Action", new XAttribute(soap + "mustUnderstand", "1"), wcf + "/IBusinessTransactions/SubmitGGErrorExceptionFault")),
                new XElement(soap + "Body", new XElement(soap + "Fault",
                    new XElement(soap + "Code", new XElement(soap + "Value", "s:Receiver")),
                    new XElement(soap + "Reason", new XElement(soap + "Text", new XAttribute(XNamespace.Xml + "lang", "cs"), "Brána je dočasně mimo provoz.")),
                    new XElement(soap + "Detail", new XElement(XName.Get("GGErrorException", wcf))))));
            // DisableFormatting sends the XML without added whitespace.
            byte[] bytes = Encoding.UTF8.GetBytes(fault.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = 500;
            context.Response.ContentType = "application/soap+xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        [Theory]
        [InlineData(false, "Pvpoj25;123;ID-1;2026-12-14T08:30:00;CHYBA;Chyba;Předmět;11/2026;Účetní")]
        [InlineData(true, "\"Pvpoj25\";\"123\";\"ID-1\";\"2026-12-14T08:30:00\";\"CHYBA\";\"Chyba\";\"Předmět\";\"11/2026\";\"Účetní\"")]
        public void LanravoUuuReplacesTheFileWithOnePlainOrQuotedLine(bool quoted, string line)
        {
            string file = Path.Combine(NewFolder("uuu"), "vysledek.uuu");
            File.WriteAllText(file, "earlier record\r\n");

            // append false replaces the earlier record, so the file holds only the new line. With
            // QuoteFields, each field is wrapped in QuoteChar.
            new LanravoUuu
            {
                DocumentType = "Pvpoj25", Vs = "123", LanravoID = "ID-1", ReceivedToXmlString = "2026-12-14T08:30:00", ResponseType = "CHYBA",
                Error = "Chyba", Subject = "Předmět", Period = "11/2026", Sender = "Účetní", Delimiter = ';', QuoteFields = quoted, QuoteChar = '"'
            }.ExportToCsv(file, false, Encoding.GetEncoding(1250));

            Assert.Equal(new[] { line }, File.ReadAllLines(file, Encoding.GetEncoding(1250)));
        }

        [Fact]
        public void PollGetsTheProcessingResultAndSavesTheWholeAnswer()
        {
            // A fresh submission gives an ID the gateway knows, so the poll gets a processing
            // result.
            Configure("poll", CallTypes.ELDOTAZ);
            string id = SubmissionSender.Send(Document(), ETypes.Pvpoj25, Signer()).CorrelationId;

            LanravoService service = FormPoll.Poll(id);

            Assert.Null(service.ResponseData.GovTalkErrors);
            Assert.Equal("CSSZ_PVPOJ", service.ResponseBody.ProcessingResult.type);
            var item = Assert.Single(service.MessageBodyProcessingResultItems);
            Assert.Equal(new[] { "1", "OK" }, new[] { item.sqnr, item.status });
            string answer = Encoding.UTF8.GetString(Convert.FromBase64String(service.ResponseData.BodyBase64XML));
            Assert.Contains("ProcessingResult", answer);
            // The saved response is the decoded body followed by Environment.NewLine, so the file
            // ends with a line break.
            Assert.Equal(answer + Environment.NewLine, File.ReadAllText(Configuration.CompleteResponseMessageFilename));
        }

        [Fact]
        public void AnUnknownIdGetsTheGovTalkErrorText()
        {
            Configure("poll-unknown", CallTypes.ELDOTAZ);

            LanravoService service = FormPoll.Poll("NEZNAME-ID");

            // For an unknown ID the error text starts with a header line, then the error number
            // with the ID in parentheses. The response file is still created, but empty.
            Assert.StartsWith("Brána vrátila chybu:\r\n2001 (NEZNAME-ID): ", SubmissionSender.GetGovTalkErrors(service.ResponseData));
            Assert.Equal("", File.ReadAllText(Configuration.CompleteResponseMessageFilename));
        }

        // PollForResponse drops the items without sqnr. The stand-in numbers all its items, so its own Poll
        // answer is passed on through a local http listener that adds one item without sqnr.
        [Fact]
        public void ItemsWithoutSqnrAreDropped()
        {
            Configure("poll-sqnr", CallTypes.ELDOTAZ);
            string id = SubmissionSender.Send(Document(), ETypes.Pvpoj25, Signer()).CorrelationId;
            string relay;
            HttpListener listener = Listen(out relay);
            // GetContext blocks until each request arrives. Each of the two calls serves exactly
            // one request, in order.
            Task.Run(() => { Relay(listener.GetContext()); Relay(listener.GetContext()); }); // Poll, Dispose
            Configuration.TestingUrl = relay + "LANRAVO/ws/public.svc";
            try
            {
                LanravoService service = FormPoll.Poll(id);

                // ResponseBody keeps both Details items, the added one included. Only
                // MessageBodyProcessingResultItems drops the item without sqnr.
                Assert.Equal(2, service.ResponseBody.ProcessingResult.Details.Length);
                Assert.Equal("1", Assert.Single(service.MessageBodyProcessingResultItems).sqnr);
            }
            finally { listener.Close(); }
        }

        /// <summary>An http listener on a free local port, at the address relay.</summary>
        private static HttpListener Listen(out string relay)
        {
            // Port 0 lets the system pick a free port, which is read and then released for the
            // HttpListener. The prefix ends with '/', as HttpListener requires.
            TcpListener free = TcpListener.Create(0);
            free.Start();
            relay = string.Format("http://localhost:{0}/", ((IPEndPoint)free.LocalEndpoint).Port);
            free.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(relay);
            listener.Start();
            return listener;
        }

        private static void Relay(HttpListenerContext context)
        {
            // Forwards the request body to the gateway's SOAP endpoint with the same Content-Type,
            // which for SOAP 1.2 also carries the action.
            var request = (HttpWebRequest)WebRequest.Create(Gateway + "ws/public.svc");
            request.Method = "POST";
            request.ContentType = context.Request.ContentType;
            using (Stream stream = request.GetRequestStream()) context.Request.InputStream.CopyTo(stream);
            XDocument soap;
            using (WebResponse response = request.GetResponse()) soap = XDocument.Load(response.GetResponseStream());
            // Only an answer with a non-empty BodyBase64XML is changed; any other answer passes
            // through as the gateway sent it.
            XElement body = soap.Descendants().FirstOrDefault(e => e.Name.LocalName == "BodyBase64XML" && !e.IsEmpty);
            if (body != null)
            {
                // The body is decoded, and the first Details element gets one more Item in its own
                // namespace, with status OK and no sqnr. The body is then encoded again.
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

        // FormEneschop.SendAndParse: send, poll, save and decrypt the answer, load it with the parser.
        private static EneschopenkaZenroviaParser SendAndParse<T>(T request, ETypes documentType)
        {
            // Generic, so XmlSerializer gets the request's concrete type as T. Unlike the window,
            // it does not call ExportEncryptedToXml.
            string id = SubmissionSender.Send(Encoding.UTF8.GetBytes(XmlHelper.SerializeToString(request)), documentType, Signer()).CorrelationId;
            new EneschopenkaServices().SaveEncryptedFullMessage(Configuration.CompleteResponseMessageFilename, SubmissionSender.PollForAnswer(id).ResponseData);
            return new EneschopenkaZenroviaParser(EtypeToGovtalkClass.TypesOfGovTalk[documentType].ToString());
        }

        private static int Pages()
        {
            // Import mode opens the file for reading its pages. The document is disposed so the
            // file is not left open.
            using (var pdf = PdfReader.Open(Configuration.OutputPdfFileName, PdfDocumentOpenMode.Import)) return pdf.PageCount;
        }

        /// <summary>The PDF's text (pdftotext), each line trimmed.</summary>
        private static string Text()
        {
            // With '-', pdftotext writes to standard output. Trimming each line keeps layout
            // padding out of the Contains checks.
            return string.Join("\n", Output("pdftotext", "\"" + Configuration.OutputPdfFileName + "\" -").Split('\n').Select(line => line.Trim()));
        }

        [Fact]
        public void DownloadsTheNoticesOfAPeriodIntoOnePdfPageEach()
        {
            Configure("eneschop", CallTypes.ENESCHOP);
            var request = new DzdpnType
            {
                VENDOR = new DzdpnTypeVENDOR { productName = Configuration.AppName, productVersion = Configuration.AppVersion },
                SENDER = new DzdpnTypeSENDER(),
                Zamestnavatel = new ZamestnavatelType { VS = Configuration.VS },
                IntervalNotifikaci = new IntervalNotifikaciType { DatumOd = new DateTime(2025, 1, 1), DatumDo = new DateTime(2025, 3, 31) },
                SifrovaciCertifikat = CertificateHelper.UserEncryptCert.RawData
            };

            EneschopenkaZenroviaParser parser = SendAndParse(request, ETypes.DZDPN20V2);
            new PdfBuilder(GOVTALK_CLASSES.CSSZ_DZDPN).BuildPdf(parser.ParseDzdpnNotifications());

            // IntervalNotifikaci gives the period as dd.MM.yyyy - dd.MM.yyyy. The counts 3, 1, 1,
            // 2 and 1 add up to the total 8, and there is one PDF page per notice.
            Assert.Equal("01.01.2025 - 31.03.2025", parser.IntervalNotifikaci);
            Assert.Equal(new[] { 3, 1, 1, 2, 1, 8 }, new[] { parser.VznikDpnCount, parser.TrvaniDpnCount, parser.UkonceniDpnCount,
                parser.ZmenaDpnCount, parser.StornoDpnCount, parser.TotalDpnCount });
            Assert.Equal(8, Pages());
        }

        // By period: one page per record (the paper care case with its dates, care data and hospitalisation in
        // their lines); a period without records: the header page with the zero total. By decision number: one page
        // per record of an OK number, one page with the error of a CHYBA number. (The empty first page is gone.)
        [Theory]
        [InlineData(2025, null, "období 8", 8, "Rodné číslo: 1803120025\nDatumOd: 19.02.2025\nTrvaniKeDni: 24.02.2025\nDatum do: 28.02.2025\nNarizenaKarantena: A\nHospitalizace\n")]
        [InlineData(2024, null, "období 0", 1, "Celkem záznamů: 0")]
        [InlineData(2025, "EB10000006", "EB10000006 OK 2", 2, "Počet záznamů k číslu rozhodnutí EB10000006: 2")]
        [InlineData(2025, "EB99999999", "EB99999999 CHYBA", 1, "CHYBA:\nRozhodnutí EB99999999 bylo zrušeno lékařem.")]
        public void DownloadsBenefitRecordsByPeriodOrDecisionNumberIntoAPdf(int year, string decision, string answer, int pages, string printed)
        {
            Configure("eneschop-dznp" + year + decision, CallTypes.ENESCHOP);
            var request = new DznpType { Zamestnavatel = new ZamestnavatelType { VS = Configuration.VS }, SifrovaciCertifikat = CertificateHelper.UserEncryptCert.RawData };
            // Without a decision number the request covers the first quarter of the given year.
            // The gateway's data has records for 2025 and none for 2024.
            if (decision == null)
                request.Item = new DznpTypeVratDzNpZaObdobi { DatumOd = new DateTime(year, 1, 1), DatumDo = new DateTime(year, 3, 31) };
            else
                request.Item = new DznpTypeVratDzNpDleCislaRozhodnuti { CisloRozhodnuti = new[] { decision } };

            DznpOdpovedData data = SendAndParse(request, ETypes.DZNP25).ParseDznpNotifications();
            new PdfBuilder(GOVTALK_CLASSES.CSSZ_DZNP).BuildPdf(data);

            // Sums the answer up as one string: the period's total, or each decision with its
            // status and count. Trim drops the trailing space when a CHYBA answer has no
            // OdpovedData.
            Assert.Equal(answer, data.OdpovedZaObdobi != null ? "období " + data.OdpovedZaObdobi.OdpovedData.CelkovyPocetZaznamu
                : string.Join(";", data.OdpovedDleCislaRozhodnuti.DzNpDleCislaRozhodnuti.Select(d => (d.CisloRozhodnuti + " " + d.Status.Kod + " " + d.OdpovedData?.CelkovyPocetZaznamu).Trim())));
            Assert.Equal(pages, Pages());
            Assert.Contains(printed, Text());
        }

        /// <summary>Writes a decrypted answer where FormEneschop's steps leave it, and loads it with the parser.</summary>
        private static EneschopenkaZenroviaParser Parser(string name, GOVTALK_CLASSES govTalkClass, string answer)
        {
            Configure(name, CallTypes.ENESCHOP);
            // The answer is written where SaveEncryptedFullMessage leaves the decrypted answer, so
            // the parser reads it without any gateway call.
            File.WriteAllText(Configuration.DecryptedXmlFilename, answer);
            return new EneschopenkaZenroviaParser(govTalkClass.ToString());
        }

        private static string Dzdpn(IEnumerable<string> notices)
        {
            // The root declares the n and i prefixes so each notice can use them. An empty list
            // leaves an empty Notifikace element.
            return "<DZDPNOdpoved xmlns='http://schemas.cssz.cz/nem/DZDPN20-V2' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' "
                + "xmlns:n='urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2' xmlns:i='urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1'><IntervalNotifikaci>"
                + "<DatumOd>2025-01-01</DatumOd><DatumDo>2025-03-31</DatumDo></IntervalNotifikaci><Notifikace>" + string.Concat(notices) + "</Notifikace></DZDPNOdpoved>";
        }

        // A notice of the kind with the parts the kinds need; each kind skips the elements it does not have (the
        // doctor of each kind: LekarVystavil, LekarPotvrdil, LekarRozhodl, Lekar).
        private static string Notice(string kind, string parts, string doctor = "")
        {
            // xsi:type selects the notice kind. All four doctor elements are written, each with
            // the same name plus any extra content passed in doctor, such as an ICPE address.
            return "<Notifikace xsi:type='n:" + kind + "'><n:Zamestnani/><n:Zamestnanec/><n:UpresneniNeschopnosti/>" + parts + string.Concat(
                new[] { "LekarVystavil", "LekarPotvrdil", "LekarRozhodl", "Lekar" }.Select(e => "<n:" + e + "><i:JmenoLekare>MUDr. Hana Jelínková</i:JmenoLekare>" + doctor + "</n:" + e + ">")) + "</Notifikace>";
        }

        // One Vznik, two Trvani, three Ukonceni, four Zmena, five Storno, and six Oznam, which are none of these.
        [Fact]
        public void EachKindOfNoticeIsCountedInItsOwnListAndAnOznamIsSkipped()
        {
            string[] kinds = { "VznikDpnInfoV2Type", "TrvaniDpnInfoV2Type", "UkonceniDpnInfoV2Type", "ZmenaDpnInfoV2Type", "StornoDpnInfoV2Type", "VznikDpnOznamV2Type" };
            // Kind i is repeated i + 1 times, so the counts run from 1 to 5. The six Oznam notices
            // appear in no count and no list, and the total 15 is 1 + 2 + 3 + 4 + 5.
            EneschopenkaZenroviaParser parser = Parser("eneschop-kinds", GOVTALK_CLASSES.CSSZ_DZDPN, Dzdpn(kinds.SelectMany((kind, i) => Enumerable.Repeat(Notice(kind, ""), i + 1))));

            NeschopenkaData data = parser.ParseDzdpnNotifications();

            Assert.Equal(new[] { 1, 2, 3, 4, 5, 15 }, new[] { parser.VznikDpnCount, parser.TrvaniDpnCount, parser.UkonceniDpnCount,
                parser.ZmenaDpnCount, parser.StornoDpnCount, parser.TotalDpnCount });
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, new[] { data.VznikDpnDataList.Count, data.TrvaniDpnDataList.Count, data.UkonceniDpnDataList.Count,
                data.ZmenaDpnDataList.Count, data.StornoDpnDataList.Count });
        }

        // The address and outings (Vznik, Zmena) and the doctor's ICPE address (Vznik, Trvani, Ukonceni, Zmena), with and
        // without an orientation number and an end date.
        [Theory]
        [InlineData("5", "2025-02-02", "od 12.01.2025 do 02.02.2025\r\nKrátká 1520/5, Brno, 60200,CZ\r\n", "od 13.01.2025 do 02.02.2025\r\n09:00 - 11:00\r\n", "Krátká 1520/5, 60200 Brno (CZ)")]
        [InlineData(null, null, "od 12.01.2025 \r\nKrátká 1520, Brno, 60200,CZ\r\n", "od 13.01.2025 \r\n09:00 - 11:00\r\n", "Krátká 1520, 60200 Brno (CZ)")]
        public void AddressesOutingsAndIcpeWithAndWithoutOrientationNumberAndEnd(string orientation, string end, string address, string outings, string icpe)
        {
            // The address is written once with the prefix x: and copied as n: for the stay address
            // and as i: for the ICPE address, so both hold the same values.
            string place = "<x:Ulice>Krátká</x:Ulice><x:CisloPopisne>1520</x:CisloPopisne>" + (orientation == null ? "" : "<x:CisloOrientacni>" + orientation + "</x:CisloOrientacni>")
                + "<x:NazevObce>Brno</x:NazevObce><x:PostovniSmerovaciCislo>60200</x:PostovniSmerovaciCislo><x:KodStatu>CZ</x:KodStatu>";
            string parts = "<n:AdresaMistaPobytu>" + place.Replace("x:", "n:") + "<n:DatumAdresaOd>2025-01-12</n:DatumAdresaOd>"
                + (end == null ? "" : "<n:DatumAdresaDo>" + end + "</n:DatumAdresaDo>") + "</n:AdresaMistaPobytu><n:Vychazky><i:DatumVychazkyOd>2025-01-13</i:DatumVychazkyOd>"
                + (end == null ? "" : "<i:DatumVychazkyDo>" + end + "</i:DatumVychazkyDo>") + "<i:IntervalVychazek><i:CasOd>09:00</i:CasOd><i:CasDo>11:00</i:CasDo></i:IntervalVychazek></n:Vychazky>";
            string[] kinds = { "VznikDpnInfoV2Type", "TrvaniDpnInfoV2Type", "UkonceniDpnInfoV2Type", "ZmenaDpnInfoV2Type" };

            NeschopenkaData data = Parser("eneschop-formats", GOVTALK_CLASSES.CSSZ_DZDPN,
                Dzdpn(kinds.Select(kind => Notice(kind, parts, "<i:AdresaIcpe>" + place.Replace("x:", "i:") + "</i:AdresaIcpe>")))).ParseDzdpnNotifications();

            // The stay address follows a line with its dates and reads street number/orientation,
            // town, postcode,country; with no end date, that dates line stops after the start date
            // and a space. The ICPE address puts the postcode before the town and the country in
            // parentheses.
            Assert.Equal(new[] { address, address, outings, outings }, new[] { data.VznikDpnDataList[0].AdresaPobytu, data.ZmenaDpnDataList[0].AdresaPobytu,
                data.VznikDpnDataList[0].VychazkyInterval, data.ZmenaDpnDataList[0].VychazkyInterval });
            Assert.Equal(new[] { icpe, icpe, icpe, icpe }, new[] { data.VznikDpnDataList[0].AdresaICPE, data.TrvaniDpnDataList[0].AdresaICPE,
                data.UkonceniDpnDataList[0].AdresaICPE, data.ZmenaDpnDataList[0].AdresaICPE });
        }

        // ZmenaAtributu: " *" after the dates (an open end is empty, then the marker), the address and the doctor;
        // flags for the outings and the incapacity details.
        [Theory]
        [InlineData(null, "", "02.03.2025|||MUDr. Hana Jelínková|False|False")]
        [InlineData(null, "datumNeschopenDo", "02.03.2025| *||MUDr. Hana Jelínková|False|False")]
        [InlineData("2025-03-20", "datumNeschopenOd datumNeschopenDo adresaMistaPobytu lekar vychazky upresneniNeschopnosti",
            "02.03.2025 *|20.03.2025 *| *|MUDr. Hana Jelínková *|True|True")]
        public void TheChangedFieldsOfAZmenaAreMarked(string end, string changed, string marked)
        {
            // Each space-separated name becomes one ZmenaAtributu element. RemoveEmptyEntries
            // makes the empty string give none.
            string parts = "<n:DatumNeschopenOd>2025-03-02</n:DatumNeschopenOd>" + (end == null ? "" : "<n:DatumNeschopenDo>" + end + "</n:DatumNeschopenDo>")
                + string.Concat(changed.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(a => "<n:ZmenaAtributu>" + a + "</n:ZmenaAtributu>"));

            ZmenaDpnData zmena = Parser("eneschop-zmena", GOVTALK_CLASSES.CSSZ_DZDPN, Dzdpn(new[] { Notice("ZmenaDpnInfoV2Type", parts) })).ParseDzdpnNotifications().ZmenaDpnDataList.Single();

            // string.Join writes null as empty text, so an unmarked address and a missing end date
            // both show as empty fields.
            Assert.Equal(marked, string.Join("|", zmena.sDatumNeschopenOd, zmena.sDatumNeschopenDo, zmena.AdresaPobytu, zmena.LekarJmeno,
                zmena.VychazkyChanged, zmena.UpresneniNeschopnostiChanged));
        }

        // An answer without the Notifikace element has no notices; a Zmena without UpresneniNeschopnosti is read, its
        // incapacity details empty.
        [Fact]
        public void AnAnswerWithoutNoticesAndAZmenaWithoutIncapacityDetailsAreRead()
        {
            // Removing the empty Notifikace element makes the parser return null rather than empty
            // lists.
            Assert.Null(Parser("eneschop-none", GOVTALK_CLASSES.CSSZ_DZDPN, Dzdpn(new string[0]).Replace("<Notifikace></Notifikace>", "")).ParseDzdpnNotifications());

            ZmenaDpnData zmena = Parser("eneschop-bare", GOVTALK_CLASSES.CSSZ_DZDPN, Dzdpn(new[] { Notice("ZmenaDpnInfoV2Type", "").Replace("<n:UpresneniNeschopnosti/>", "") }))
                .ParseDzdpnNotifications().ZmenaDpnDataList.Single();
            // string.Join prints null and empty alike, so this holds whether the four fields are
            // null or empty strings.
            Assert.Equal("|||", string.Join("|", zmena.Uraz, zmena.PracovniUraz, zmena.UrazJinaOsoba, zmena.Alkohol));
        }

        // An answer element of no known kind leaves Item empty (XmlSerializer skips it).
        [Fact]
        public void ADznpAnswerOfAnUnknownKindIsRefused()
        {
            EneschopenkaZenroviaParser parser = Parser("eneschop-unknown", GOVTALK_CLASSES.CSSZ_DZNP, "<DZNPOdpoved xmlns='http://schemas.cssz.cz/nem/DZNP/2025' verze='2025.1'>"
                + "<Zamestnavatel><VS xmlns='urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1'>1234567890</VS></Zamestnavatel><VratDzNpNeznamouOdpoved /></DZNPOdpoved>");

            Assert.Equal("DZNP - neznámý typ odpovědi.", Assert.Throws<ArgumentException>(() => parser.ParseDznpNotifications()).Message);
        }

        [Fact]
        public void AnAnswerOfAnotherClassIsSavedRawAndRefused()
        {
            Configure("eneschop-pvpoj", CallTypes.ENESCHOP);
            var service = new LanravoService(true);
            // A PVPOJ submission is polled directly, so the answer has a class the ENESCHOP steps
            // do not handle.
            service.PollForResponse(SubmissionSender.Send(Document(), ETypes.Pvpoj25, Signer()).CorrelationId, Configuration.VS);

            var error = Assert.Throws<ArgumentException>(() => new EneschopenkaServices().SaveEncryptedFullMessage(Configuration.CompleteResponseMessageFilename, service.ResponseData));

            Assert.Equal("Typ podání není DZDPN nebo DZNP", error.Message);
            // The raw complete message is saved before the class check throws, and no decrypted
            // file is written.
            Assert.Contains("<ProcessingResult type=\"CSSZ_PVPOJ\">", File.ReadAllText(Configuration.CompleteResponseMessageFilename));
            Assert.False(File.Exists(Configuration.DecryptedXmlFilename));
        }

        // FormDotazJmhz's query by report id (year null) or by month and year, sent as DZMH25.
        private static string AskDzmh(string idOrMonth, string year)
        {
            // Month and year are sent as text, as the window sends its trimmed input. The signer
            // is the store's first signing certificate.
            var request = new DzmhType { vs = Configuration.VS };
            if (year == null)
            {
                request.Items = new object[] { idOrMonth };
                request.ItemsElementName = new[] { ItemsChoiceType.idPodani };
            }
            else
            {
                request.Items = new object[] { idOrMonth, year };
                request.ItemsElementName = new[] { ItemsChoiceType.mesic, ItemsChoiceType.rok };
            }
            request.sifrovaciCertifikat = Convert.ToBase64String(CertificateHelper.UserEncryptCert.RawData);
            return SubmissionSender.Send(Encoding.UTF8.GetBytes(XmlHelper.SerializeToString(request)), ETypes.DZMH25, Signer()).CorrelationId;
        }

        // The answer's state and errors (castPodani, typChyby, kod), or the query's error when nothing is found; one page.
        [Theory]
        [InlineData("JMHZ-2025-000214", null, "JMHZ-2025-000214|2/2025|ZPRACOVANO_S_CHYBOU|souhrn zpracovani S014|pvpoj zpracovani E102|form prijem F007|nezarazeno zpracovani N001")]
        [InlineData("3", "2025", "JMHZ-2025-000298|3/2025|PRIJATO")]
        [InlineData("JMHZ-2025-999999", null, "JMHZ-2025-999999|/||NENALEZENO Hlášení JMHZ-2025-999999 pro VS 1234567890 nebylo nalezeno.")]
        public void AsksForTheStateOfAMonthlyReportAndPrintsIt(string idOrMonth, string year, string state)
        {
            Configure("jmhz", CallTypes.DOTAZ_JMHZ);

            DzmhOdpovedType answer = SubmissionSender.PollForAnswer(AskDzmh(idOrMonth, year)).DzmhOdpoved;
            new PdfBuilder(GOVTALK_CLASSES.CSSZ_DZMH).BuildPdf(answer);

            // Joins the id, month/year and state, then each error as part, kind and code, and last
            // the query error. A not-found answer gives the empty period "/" and an empty state.
            var parts = new List<string> { answer.idPodani, answer.mesic + "/" + answer.rok, answer.stav };
            parts.AddRange((answer.chyba ?? new chybaType[0]).Select(c => c.castPodani + " " + c.typChyby + " " + c.kod));
            if (answer.chybaDotazu != null) parts.Add(answer.chybaDotazu.kod + " " + answer.chybaDotazu.text);
            Assert.Equal(state, string.Join("|", parts));
            // Every answer, found or not, prints on a single page.
            Assert.Equal(1, Pages());
        }

        // The DZMH answer is decrypted, then decompressed and read only for DOTAZ_JMHZ (the test above reads it).
        [Fact]
        public void PolledForAnotherCallTypeTheDzmhAnswerIsNotRead()
        {
            Configure("jmhz-eldotaz", CallTypes.DOTAZ_JMHZ);
            string id = AskDzmh("JMHZ-2025-000101", null);
            // The call type is switched after sending and before polling, so the call type at poll
            // time decides whether DzmhOdpoved is filled.
            Configuration.CallType = CallTypes.ELDOTAZ;

            LanravoService service = SubmissionSender.PollForAnswer(id);

            // The answer's data still names aes128 encryption, while DzmhOdpoved stays null.
            Assert.Equal("aes128", service.ResponseBody.ProcessingResponse.Data.encryptionAlgorithm);
            Assert.Null(service.DzmhOdpoved);
        }
    }
}
