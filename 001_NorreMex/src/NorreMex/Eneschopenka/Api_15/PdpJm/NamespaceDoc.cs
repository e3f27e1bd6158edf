namespace NorreMex.Eneschopenka.Api_15.PdpJm
{
    /// <summary>
    /// PdfBuilder.cs imports this namespace. The DZNP types it prints live in
    /// Api_15.Dzdpn20v2_Dznp25, so nothing else is declared here; a type with a name used
    /// in PdfBuilder would clash with its twin there (CS0104).
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
