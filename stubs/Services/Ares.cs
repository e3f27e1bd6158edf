// Stand-in for the ARES business registry (basic extract over SOAP 1.1).
// POST /cgi-bin/ares/xar.cgi takes the SOAP 1.1 envelope that BasicHttpBinding sends for the
// client's GetXmlFile operation (XmlSerializer, wrapped): Body/GetXmlFile/Ares_dotazy. Each
// Dotaz's ICO is looked up in Data/ares.xml, and the answer is Body/GetXmlFileResponse/
// Ares_odpovedi with one Odpoved per Dotaz: the basic extract, or an Error (code, text) when the
// number is not there.
using System.Xml.Linq;

static class Ares
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly XNamespace Wsdl = "http://wwwinfo.mfcr.cz/ares/xml_doc/wsdl";
    static readonly XNamespace Ans = "http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_answer_basic/v_1.0.2";
    static readonly XNamespace D = "http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2";

    public static void Map(WebApplication app, string data)
    {
        var firmy = XDocument.Load(Path.Combine(data, "ares.xml")).Root.Elements("firma")
            .ToDictionary(f => (string)f.Attribute("ICO"));
        app.MapPost("/cgi-bin/ares/xar.cgi", async (HttpRequest request) =>
        {
            var envelope = await XDocument.LoadAsync(request.Body, LoadOptions.None, default);
            var dotazy = envelope.Root.Element(Soap + "Body").Element(Wsdl + "GetXmlFile").Element(Wsdl + "Ares_dotazy");
            var odpovedi = new XElement(Wsdl + "Ares_odpovedi",
                new XAttribute(XNamespace.Xmlns + "are", Ans), new XAttribute(XNamespace.Xmlns + "D", D),
                dotazy.Elements("Dotaz").Select(d => Odpoved((string)d.Element("ICO") ?? "", firmy)));
            var answer = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap),
                new XElement(Soap + "Body", new XElement(Wsdl + "GetXmlFileResponse", odpovedi)));
            return Results.Text(answer.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");
        });
    }

    static XElement Odpoved(string ico, Dictionary<string, XElement> firmy)
    {
        if (!firmy.TryGetValue(ico, out var f))
        {
            return new XElement(Ans + "Odpoved", new XElement(D + "Error",
                new XElement(D + "Error_kod", 1),
                new XElement(D + "Error_text", $"Subjekt s IČO {ico} nebyl nalezen")));
        }
        XElement El(string name) => f.Attribute(name) is { } a ? new XElement(D + name, a.Value) : null;
        return new XElement(Ans + "Odpoved", new XElement(D + "Vypis_basic",
            El("ICO"), El("Obchodni_firma"), new XElement(D + "Pravni_forma", El("Kod_PF")), El("DIC"),
            new XElement(D + "Adresa_ARES", El("Nazev_obce"), El("Nazev_casti_obce"), El("Nazev_ulice"),
                El("Cislo_domovni"), El("Cislo_orientacni"), El("PSC")),
            El("Priznaky_subjektu")));
    }
}
