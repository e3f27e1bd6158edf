// Stand-in for the CSSZ e-filing gateway (LANRAVO): Submit, Poll, Dispose and the CSSZ certificate.
// SOAP 1.2 with WS-Addressing 1.0 as the WCF client (IBusinessTransactions, DataContractSerializer)
// sends it; the filings are kept in memory under their correlation ids.
using System.Collections.Concurrent;
using System.Formats.Asn1;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Linq;

static class Gateway
{
    static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
    static readonly XNamespace Wsa = "http://www.w3.org/2005/08/addressing";
    static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
    static readonly XNamespace Wcf = "http://www.government-gateway.cz/wcf/submission";
    static readonly XNamespace GovTalk = "http://www.govtalk.gov.uk/CM/envelope";
    static readonly XNamespace Envelope = "http://www.cssz.cz/XMLSchema/envelope";

    // Members of the client's GOVTALK_CLASSES: the classes the gateway accepts as tclass.
    static readonly string[] Classes =
    {
        "CSSZ_PVPOJ", "CSSZ_DZDPN", "CSSZ_RELDP", "CSSZ_ONZ", "CSSZ_OSVC_PRE", "CSSZ_OZUSPOJ", "CSSZ_NEM_PRI", "CSSZ_HPN",
        "CSSZ_ZZVDPN", "CSSZ_VPDPP", "CZZS_NPOSVC", "CSSZ_DZNP", "CSSZ_JMHZ", "CSSZ_DZMH", "CSSZ_REGZEC", "CSSZ_REGZELDOPL", "CSSZ_PREZEC"
    };

    class Filing
    {
        public string Class, EType, Vs;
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
            var optionals = Child(operation, "optionals");

            switch (operation.Name.LocalName)
            {
                case "Submit":
                    return Reply("Submit", messageId, Submit(Child(operation, "tclass")?.Value, Child(operation, "bodies"), optionals, cssz));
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

    static XElement Submit(string tclass, XElement bodies, XElement optionals, X509Certificate2 cssz)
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

        var vs = optionals?.Elements().FirstOrDefault(o => Child(o, "ParameterName")?.Value == "key");
        var id = Guid.NewGuid().ToString().ToUpperInvariant();
        Filings[id] = new Filing
        {
            Class = tclass,
            EType = message.Attribute("eType")?.Value,
            Vs = Child(vs, "ParameterValue")?.Value,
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

    // ProcessingResponse with the answer document for the query classes; null for the others.
    static XElement Answer(Filing filing, XDocument document, string gatewayData)
    {
        return null;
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
