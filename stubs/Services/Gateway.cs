// Stand-in for the CSSZ e-filing gateway (LANRAVO): Submit, Poll, Dispose and the CSSZ certificate.
// SOAP 1.2 with WS-Addressing 1.0 as the WCF client (IBusinessTransactions, DataContractSerializer)
// sends it; the filings are kept in memory under their correlation ids.
using System.Collections.Concurrent;
using System.Formats.Asn1;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Linq;

/// <summary>
/// One POST endpoint reads the first element of the SOAP body and dispatches on its local name,
/// treating any name other than Submit and Poll as Dispose. Submit decrypts the filing with the
/// CSSZ certificate, verifies its detached signature and class, and stores it under a new
/// upper-case GUID; a failure at any of these steps becomes a GovTalk error (1001–1003) in
/// SubmitResult. Poll marks the filing, parses it, builds an encrypted answer for the query classes
/// from data files read on every poll, and returns it base64 in PollResult, with processing errors
/// placed inside the ProcessingResult. Dispose removes a filing only once Poll has marked it.
/// </summary>
static class Gateway
{
    static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
    static readonly XNamespace Wsa = "http://www.w3.org/2005/08/addressing";
    static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
    static readonly XNamespace Wcf = "http://www.government-gateway.cz/wcf/submission";
    static readonly XNamespace GovTalk = "http://www.govtalk.gov.uk/CM/envelope";
    static readonly XNamespace Envelope = "http://www.cssz.cz/XMLSchema/envelope";
    static readonly XNamespace Dzdpn = "http://schemas.cssz.cz/nem/DZDPN20-V2";
    static readonly XNamespace Dznp = "http://schemas.cssz.cz/nem/DZNP/2025";
    static readonly XNamespace Ikr = "urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1";
    static readonly XNamespace VratDzNp = "urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1";
    static readonly XNamespace Jmhz = "http://schemas.cssz.cz/JMHZ/dotazNaStav/2025";

    // Members of the client's GOVTALK_CLASSES: the classes the gateway accepts as tclass.
    static readonly string[] Classes =
    {
        "CSSZ_PVPOJ", "CSSZ_DZDPN", "CSSZ_RELDP", "CSSZ_ONZ", "CSSZ_OSVC_PRE", "CSSZ_OZUSPOJ", "CSSZ_NEM_PRI", "CSSZ_HPN",
        "CSSZ_ZZVDPN", "CSSZ_VPDPP", "CZZS_NPOSVC", "CSSZ_DZNP", "CSSZ_JMHZ", "CSSZ_DZMH", "CSSZ_REGZEC", "CSSZ_REGZELDOPL", "CSSZ_PREZEC"
    };

    class Filing
    {
        public string Class, EType;
        public byte[] Document;
        public bool Polled;
    }

    static readonly ConcurrentDictionary<string, Filing> Filings = new();

    public static void Map(WebApplication app, string data, string certs)
    {
        var cssz = X509CertificateLoader.LoadPkcs12FromFile(Path.Combine(certs, "cssz.pfx"), "heslo");
        var gatewayData = Path.Combine(data, "gateway");

        app.MapGet("/LANRAVO/cssz.cer", () => Results.Bytes(File.ReadAllBytes(Path.Combine(certs, "cssz.cer")), "application/pkix-cert"));

        app.MapPost("/LANRAVO/ws/public.svc", async (HttpRequest request) =>
        {
            var soap = await XDocument.LoadAsync(request.Body, LoadOptions.None, default);
            var header = Child(soap.Root, "Header");
            var messageId = Child(header, "MessageID")?.Value;
            var operation = Child(soap.Root, "Body").Elements().First();

            switch (operation.Name.LocalName)
            {
                case "Submit":
                    return Reply("Submit", messageId, Submit(Child(operation, "tclass")?.Value, Child(operation, "bodies"), cssz));
                case "Poll":
                    return Reply("Poll", messageId, Poll(Child(operation, "correlationid")?.Value, gatewayData));
                default:
                    Dispose(Child(operation, "correlationid")?.Value);
                    return Reply("Dispose", messageId, null);
            }
        });
    }

    static XElement Child(XElement parent, string localName) =>
        parent?.Elements().FirstOrDefault(e => e.Name.LocalName == localName);

    static XElement Submit(string tclass, XElement bodies, X509Certificate2 cssz)
    {
        var part = Child(bodies, "BodyPart");
        var partId = Child(part, "Id")?.Value ?? "0";
        var message = Child(part, "Body")?.Elements().FirstOrDefault();

        byte[] document;
        try
        {
            var enveloped = new EnvelopedCms();
            enveloped.Decode(Convert.FromBase64String(Child(message, "Body").Value));
            enveloped.Decrypt(new X509Certificate2Collection(cssz));
            document = enveloped.ContentInfo.Content;
            // The client's EnvelopedCms (Mono, like .NET Framework) encrypts the data as a DER OCTET STRING.
            if (document.Length > 0 && document[0] == 0x04)
                document = AsnDecoder.ReadOctetString(document, AsnEncodingRules.BER, out _);
        }
        catch (Exception ex)
        {
            return Result("SubmitResult", null, null, partId, 1001, "Obálku podání nelze přečíst ani rozšifrovat: " + ex.Message);
        }

        try
        {
            var signed = new SignedCms(new ContentInfo(document), true);
            signed.Decode(Convert.FromBase64String(Child(Child(message, "Header"), "Signature").Value));
            signed.CheckSignature(true);
        }
        catch (Exception ex)
        {
            return Result("SubmitResult", null, null, partId, 1002, "Elektronický podpis podání není platný: " + ex.Message);
        }

        if (!Classes.Contains(tclass))
            return Result("SubmitResult", null, null, partId, 1003, $"Neznámá třída podání „{tclass}“.");

        var id = Guid.NewGuid().ToString().ToUpperInvariant();
        Filings[id] = new Filing
        {
            Class = tclass,
            EType = message.Attribute("eType")?.Value,
            Document = document
        };
        return Result("SubmitResult", null, id, null, 0, null);
    }

    static XElement Poll(string correlationId, string gatewayData)
    {
        if (correlationId == null || !Filings.TryGetValue(correlationId, out var filing))
            return Result("PollResult", null, correlationId, correlationId, 2001, "Podání s tímto ID brána nezná nebo již bylo vyzvednuto.");

        filing.Polled = true;
        var result = new XElement(Envelope + "ProcessingResult", new XAttribute("type", filing.Class));
        XElement response = null;
        try
        {
            var document = XDocument.Load(new MemoryStream(filing.Document));
            response = Answer(filing, document, gatewayData);
            result.Add(new XElement(Envelope + "Details",
                new XElement(Envelope + "Item", new XAttribute("sqnr", "1"), new XAttribute("status", "OK"), "Dokument byl přijat a zpracován.")));
        }
        catch (Exception ex)
        {
            result.Add(
                new XElement(Envelope + "Details",
                    new XElement(Envelope + "Item", new XAttribute("sqnr", "1"), new XAttribute("status", "CHYBA"), "Dokument nebyl zpracován.")),
                new XElement(Envelope + "Error", new XAttribute("RaisedBy", "LANRAVO"), new XAttribute("Number", ex is XmlException ? "3001" : "3002"),
                    (ex is XmlException ? "Dokument není správně utvořený XML: " : "Chyba zpracování dokumentu: ") + ex.Message));
        }

        var bodies = new XElement(Wcf + "bodies",
            new XElement(GovTalk + "Body",
                new XElement(Envelope + "Message", new XAttribute("version", "1.2"), new XAttribute("eType", filing.EType ?? ""),
                    new XElement(Envelope + "Header"),
                    new XElement(Envelope + "Body", result, response))));
        var xml = Encoding.UTF8.GetBytes(bodies.ToString(SaveOptions.DisableFormatting));
        return Result("PollResult", Convert.ToBase64String(xml), correlationId, null, 0, null);
    }

    // The client disposes right after Submit (only an acknowledgement) and right after each Poll
    // (the answer was handed over: the filing goes).
    static void Dispose(string correlationId)
    {
        if (correlationId != null && Filings.TryGetValue(correlationId, out var filing) && filing.Polled)
            Filings.TryRemove(correlationId, out _);
    }

    // ProcessingResponse for the query classes: the answer document built from the data files, gzipped
    // and enveloped (AES-128) for the certificate the request carried. Null for the other classes.
    static XElement Answer(Filing filing, XDocument document, string gatewayData)
    {
        var request = document.Root;
        XElement answer;
        switch (filing.Class)
        {
            case "CSSZ_DZDPN":
                answer = DzdpnAnswer(request, XElement.Load(Path.Combine(gatewayData, "dzdpn.xml")));
                break;
            case "CSSZ_DZNP":
                answer = DznpAnswer(request, XElement.Load(Path.Combine(gatewayData, "dznp.xml")));
                break;
            case "CSSZ_DZMH":
                answer = DzmhAnswer(request, XElement.Load(Path.Combine(gatewayData, "dzmh.xml")));
                break;
            default:
                return null;
        }

        var certificate = Child(request, "SifrovaciCertifikat") ?? Child(request, "sifrovaciCertifikat")
            ?? throw new InvalidDataException("Dotaz nenese šifrovací certifikát.");
        var zipped = new MemoryStream();
        using (var gzip = new GZipStream(zipped, CompressionLevel.Optimal))
            gzip.Write(Encoding.UTF8.GetBytes(answer.ToString(SaveOptions.DisableFormatting)));
        var enveloped = new EnvelopedCms(new ContentInfo(zipped.ToArray()), new AlgorithmIdentifier(new Oid("2.16.840.1.101.3.4.1.2")));
        enveloped.Encrypt(new CmsRecipient(X509CertificateLoader.LoadCertificate(Convert.FromBase64String(certificate.Value))));
        return new XElement(Envelope + "ProcessingResponse",
            new XElement(Envelope + "Data", new XAttribute("compression", "gzip"), new XAttribute("encryptionAlgorithm", "aes128"),
                Convert.ToBase64String(enveloped.Encode())));
    }

    static bool InPeriod(string date, string from, string to) =>
        DateTime.Parse(date).Date >= DateTime.Parse(from) && DateTime.Parse(date).Date <= DateTime.Parse(to);

    // DZDPNOdpoved: the notices of the request's VS created in its IntervalNotifikaci.
    static XElement DzdpnAnswer(XElement request, XElement notices)
    {
        var vs = Child(Child(request, "Zamestnavatel"), "VS").Value;
        var interval = Child(request, "IntervalNotifikaci");
        var from = Child(interval, "DatumOd").Value;
        var to = Child(interval, "DatumDo").Value;

        // The file's wrapper with its namespace declarations: the xsi:type values refer to their prefixes.
        var selected = new XElement(notices.Name, notices.Attributes(),
            notices.Elements().Where(n => Child(Child(n, "Zamestnani"), "VariabilniSymbol")?.Value == vs
                && InPeriod(Child(n, "DatumVznikuNotifikace").Value, from, to)));
        return new XElement(Dzdpn + "DZDPNOdpoved",
            new XElement(Dzdpn + "IntervalNotifikaci", new XElement(Dzdpn + "DatumOd", from), new XElement(Dzdpn + "DatumDo", to)),
            selected);
    }

    // DZNPOdpoved: the VS's records changed in the period, or per asked decision number its records
    // (status OK) or an error status.
    static XElement DznpAnswer(XElement request, XElement employers)
    {
        var vs = Child(Child(request, "Zamestnavatel"), "VS").Value;
        var records = employers.Elements().Where(e => (string)e.Attribute("vs") == vs).Elements().ToList();
        var period = Child(request, "VratDzNpZaObdobi");
        XElement question;
        if (period != null)
        {
            var from = Child(period, "DatumOd").Value;
            var to = Child(period, "DatumDo").Value;
            question = new XElement(Dznp + "VratDzNpZaObdobiOdpoved",
                new XElement(Dznp + "ObdobiZmen", new XElement(Dznp + "DatumOd", from), new XElement(Dznp + "DatumDo", to)),
                OdpovedData(records.Where(r => r.Name.Namespace == VratDzNp
                    && InPeriod((Child(Child(r, "StavZpracovani"), "CasZmeny") ?? Child(r, "DatumPapirovehoPodani")).Value, from, to))));
        }
        else
        {
            question = new XElement(Dznp + "VratDzNpDleCislaRozhodnutiOdpoved",
                Child(request, "VratDzNpDleCislaRozhodnuti").Elements().Select(number => ByDecisionNumber(number.Value, vs, records)));
        }
        return new XElement(Dznp + "DZNPOdpoved", new XAttribute("verze", "2025.1"),
            new XElement(Dznp + "Zamestnavatel", new XElement(Ikr + "VS", vs)),
            question);
    }

    static XElement ByDecisionNumber(string number, string vs, List<XElement> records)
    {
        var errorStatus = records.FirstOrDefault(r => r.Name == Dznp + "DzNpDleCislaRozhodnuti" && Child(r, "CisloRozhodnuti").Value == number);
        if (errorStatus != null)
            return errorStatus;

        var found = records.Where(r => r.Name.Namespace == VratDzNp && Child(r, "CisloRozhodnuti").Value == number).ToList();
        return new XElement(Dznp + "DzNpDleCislaRozhodnuti",
            new XElement(Dznp + "CisloRozhodnuti", number),
            found.Count > 0
                ? new[] { new XElement(Dznp + "Status", new XElement(Dznp + "Kod", "OK")), OdpovedData(found) }
                : new[] { new XElement(Dznp + "Status", new XElement(Dznp + "Kod", "CHYBA"),
                    new XElement(Dznp + "Popis", $"Rozhodnutí {number} nebylo pro VS {vs} nalezeno.\nZkontrolujte číslo rozhodnutí.")) });
    }

    static XElement OdpovedData(IEnumerable<XElement> records)
    {
        var list = records.ToList();
        return new XElement(Dznp + "OdpovedData", new XElement(VratDzNp + "CelkovyPocetZaznamu", list.Count), list);
    }

    // DZMHOdpoved: the VS's report by its id, or the last one for the month and year; when there is
    // none, the asked values with chybaDotazu.
    static XElement DzmhAnswer(XElement request, XElement employers)
    {
        var vs = Child(request, "vs").Value;
        var id = Child(request, "idPodani")?.Value;
        var month = Child(request, "mesic")?.Value;
        var year = Child(request, "rok")?.Value;
        var report = employers.Elements().Where(e => (string)e.Attribute("vs") == vs).Elements()
            .LastOrDefault(r => id != null ? Child(r, "idPodani")?.Value == id
                : (int?)Child(r, "mesic") == (int?)Child(request, "mesic") && (int?)Child(r, "rok") == (int?)Child(request, "rok"));
        return report ?? new XElement(Jmhz + "DZMHOdpoved",
            id != null ? new XElement(Jmhz + "idPodani", id) : null,
            month != null ? new[] { new XElement(Jmhz + "mesic", month), new XElement(Jmhz + "rok", year) } : null,
            new XElement(Jmhz + "chybaDotazu",
                new XElement(Jmhz + "kod", "NENALEZENO"),
                new XElement(Jmhz + "text", id != null
                    ? $"Hlášení {id} pro VS {vs} nebylo nalezeno."
                    : $"Hlášení za {month}/{year} pro VS {vs} nebylo nalezeno.")));
    }

    // PollResponseData as the DataContractSerializer writes it: members in alphabetical order, nil for null.
    static XElement Result(string name, string body, string correlationId, string errorId, int number, string text) =>
        new XElement(Wcf + name, new XAttribute(XNamespace.Xmlns + "i", Xsi),
            Member("BodyBase64XML", body),
            Member("CorrelationID", correlationId),
            text == null
                ? Member("GovTalkErrors", null)
                : new XElement(Wcf + "GovTalkErrors",
                    new XElement(Wcf + "Errors",
                        new XElement(Wcf + "GovTalkError",
                            Member("Id", errorId), new XElement(Wcf + "Number", number), Member("Text", text)))));

    static XElement Member(string name, string value) =>
        value == null ? new XElement(Wcf + name, new XAttribute(Xsi + "nil", "true")) : new XElement(Wcf + name, value);

    static IResult Reply(string operation, string messageId, XElement result)
    {
        var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XAttribute(XNamespace.Xmlns + "a", Wsa),
            new XElement(Soap + "Header",
                new XElement(Wsa + "Action", new XAttribute(Soap + "mustUnderstand", "1"), $"{Wcf.NamespaceName}/IBusinessTransactions/{operation}Response"),
                messageId == null ? null : new XElement(Wsa + "RelatesTo", messageId)),
            new XElement(Soap + "Body", new XElement(Wcf + (operation + "Response"), result)));
        return Results.Text(envelope.ToString(SaveOptions.DisableFormatting), "application/soap+xml; charset=utf-8", Encoding.UTF8);
    }
}
