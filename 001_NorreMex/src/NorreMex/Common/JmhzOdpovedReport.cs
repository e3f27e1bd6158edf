/*
 * Prints the reply to a query on the status of the employer's monthly report onto a new page added
 * to a shared PDF document. The constructor only stores the document and the template path. Each
 * Build call appends the template again, makes the new last page current and writes the header
 * lines. It then adds an optional query error and a list of report errors, with a horizontal rule
 * after the header and another after the error list. All positions are given in millimetres and
 * scaled to PDF points through MM.
 */
using NorreMex.JMHZ;
using PDFCreatorPilotLib;

namespace NorreMex.Common
{
    /// <summary>
    /// Tisková sestava odpovědi na dotaz na stav měsíčního hlášení zaměstnavatele (DZMH) na šabloně DZNP.
    /// </summary>
    public class JmhzOdpovedReport
    {
        // 1 mm v bodech PDF
        private const float MM = 2.845714f;

        private readonly IPDFDocument4 _pdfDoc;
        private readonly string _template;

        /// <summary>
        /// Neither argument is checked, so a null document fails only at the first Build call.
        /// </summary>
        public JmhzOdpovedReport(IPDFDocument4 pdfDoc, string template)
        {
            _pdfDoc = pdfDoc;
            _template = template;
        }

        /// <summary>
        /// Přidá stranu šablony a vytiskne na ni hlášení, jeho stav a chyby.
        /// </summary>
        public void Build(DzmhOdpovedType data)
        {
            _pdfDoc.Append(_template, null);
            // Page indices count from zero here, so the page count minus one selects the page just
            // appended. Without this, the text would go to whatever page was current before.
            _pdfDoc.CurrentPage = _pdfDoc.GetPageCount() - 1;

            // Both fonts are added again on every Build call, so each report built into the same
            // document registers its own pair.
            int boldFont = _pdfDoc.AddFont("Arial", true, false, false, false, fontCharset.fcANSI);
            int font = _pdfDoc.AddFont("Arial", false, false, false, false, fontCharset.fcANSI);

            _pdfDoc.UseFont(boldFont, 12.0f);
            // Positions are millimetres times MM. For example, 20 * MM is about 56.9 points from
            // the page edge.
            _pdfDoc.ShowUnicodeTextAt(20 * MM, 40 * MM, "Stav měsíčního hlášení zaměstnavatele");
            _pdfDoc.UseFont(font, 10.0f);
            _pdfDoc.ShowUnicodeTextAt(24 * MM, 50 * MM, string.Format("ID podání: {0}", data.idPodani));
            _pdfDoc.ShowUnicodeTextAt(24 * MM, 57 * MM, string.Format("Období: {0}/{1}", data.mesic, data.rok));
            _pdfDoc.ShowUnicodeTextAt(24 * MM, 64 * MM, string.Format("Stav: {0} {1}", data.stav, data.popis));
            DrawLine(71);

            // y is the running vertical position in millimetres and starts 7 mm below the rule at
            // 71. A query error line or the heading adds 7, and each error row adds 6.
            float y = 78;
            if (data.chybaDotazu != null)
            {
                _pdfDoc.ShowUnicodeTextAt(24 * MM, y * MM, string.Format("Chyba dotazu {0}: {1}", data.chybaDotazu.kod, data.chybaDotazu.text));
                y += 7;
            }

            // A null array and an empty array both skip the block, so no heading and no closing
            // rule appear without errors. With a query error and three report errors, the heading
            // lands at 85, the rows at 92, 98 and 104, and the rule at 110. No check against page
            // height is made.
            if (data.chyba != null && data.chyba.Length > 0)
            {
                _pdfDoc.UseFont(boldFont, 10.0f);
                _pdfDoc.ShowUnicodeTextAt(24 * MM, y * MM, "Chyby hlášení (část podání, typ chyby, kód, text):");
                _pdfDoc.UseFont(font, 10.0f);
                y += 7;
                foreach (chybaType chyba in data.chyba)
                {
                    _pdfDoc.ShowUnicodeTextAt(24 * MM, y * MM, string.Format("{0}, {1}, {2}: {3}", chyba.castPodani, chyba.typChyby, chyba.kod, chyba.text));
                    y += 6;
                }
                DrawLine(y);
            }
        }

        /// <summary>
        /// Draws a rule 0.5 wide from 20 mm to 190 mm across, at height y millimetres. The stroke
        /// colour is given as four components, the last set to 1.
        /// </summary>
        private void DrawLine(float y)
        {
            _pdfDoc.SetLineWidth(0.5f);
            _pdfDoc.SetColorStroke(0f, 0f, 0f, 1f);
            _pdfDoc.MoveTo(20 * MM, y * MM);
            _pdfDoc.DrawLineTo(190 * MM, y * MM);
            _pdfDoc.Stroke();
        }
    }
}
