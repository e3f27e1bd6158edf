// Stand-in for the PDF Creator Pilot COM server (coclass PDFDocument4, CLSID 465FE951-D267-4D90-A019-7994822E137E).
// There is no COM under Mono: this class implements the project's IPDFDocument4 and hands the work on to PDFsharp 6.2.4,
// with fonts read from DejaVu Sans (Debian's fonts-dejavu-core).
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace PDFCreatorPilotLib
{
    /// <summary>
    /// PDF document: a new one holds one empty A4 page. Coordinates are points, Y measured from the top of the page.
    /// </summary>
    public class PDFDocument4 : IPDFDocument4
    {
        private readonly PdfDocument _document = new PdfDocument();
        // fonts from AddFont: face and style; the font number is the index
        private readonly List<KeyValuePair<string, XFontStyleEx>> _fonts = new List<KeyValuePair<string, XFontStyleEx>>();
        private XFont _font;
        private int _currentPage;
        // graphics open on _graphicsPage; closed before pages are deleted and before saving
        private XGraphics _graphics;
        private PdfPage _graphicsPage;
        // path built by MoveTo/DrawLineTo, drawn by Stroke
        private XGraphicsPath _path = new XGraphicsPath();
        private XPoint _point;
        private double _lineWidth = 1;
        private XColor _strokeColor = XColors.Black;
        private string _userPassword;
        private string _licenseName;
        private string _licenseKey;

        static PDFDocument4()
        {
            GlobalFontSettings.FontResolver = new DejaVuFontResolver();
        }

        public PDFDocument4()
        {
            _document.AddPage().Size = PdfSharp.PageSize.A4;
        }

        public void SetLicenseData(string name, string key)
        {
            _licenseName = name;
            _licenseKey = key;
        }

        public void SaveToFile(string name, bool AutoLaunch)
        {
            CloseGraphics();
            _document.Save(name);
        }

        public void Append(string FileName, string password)
        {
            using (PdfDocument template = PdfReader.Open(FileName, password, PdfDocumentOpenMode.Import))
            {
                foreach (PdfPage page in template.Pages)
                    _document.AddPage(page);
            }
        }

        public compressionType Compression
        {
            get { return _document.Options.CompressContentStreams ? compressionType.coFlate : compressionType.coNone; }
            set
            {
                _document.Options.CompressContentStreams = value == compressionType.coFlate;
                _document.Options.NoCompression = value == compressionType.coNone;
            }
        }

        public int CurrentPage
        {
            get { return _currentPage; }
            set { _currentPage = value; }
        }

        public int GetPageCount()
        {
            return _document.PageCount;
        }

        public void DeletePage(int PageNumber)
        {
            CloseGraphics();
            _document.Pages.RemoveAt(PageNumber);
        }

        public string UserPassword
        {
            get { return _userPassword; }
            set
            {
                _userPassword = value;
                _document.SecuritySettings.UserPassword = value;
            }
        }

        public int AddFont(string fontFace, bool bold, bool italic, bool underline, bool strikeout, fontCharset charset)
        {
            _fonts.Add(new KeyValuePair<string, XFontStyleEx>(fontFace, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular));
            return _fonts.Count - 1;
        }

        public void SetColorStroke(float component1, float component2, float component3, float component4)
        {
            // RGB colour space: components 1-3 are red, green and blue from 0 to 1
            _strokeColor = XColor.FromArgb((int)(component1 * 255), (int)(component2 * 255), (int)(component3 * 255));
        }

        public void Stroke()
        {
            Graphics().DrawPath(new XPen(_strokeColor, _lineWidth), _path);
            _path = new XGraphicsPath();
        }

        public void DrawLineTo(float x, float y)
        {
            _path.AddLine(_point.X, _point.Y, x, y);
            _point = new XPoint(x, y);
        }

        public void MoveTo(float x, float y)
        {
            _path.StartFigure();
            _point = new XPoint(x, y);
        }

        public void SetLineWidth(float lineWidth)
        {
            _lineWidth = lineWidth;
        }

        public void UseFont(int fontNumber, float fontSizePt)
        {
            _font = new XFont(_fonts[fontNumber].Key, fontSizePt, _fonts[fontNumber].Value, new XPdfFontOptions(PdfFontEncoding.Unicode));
        }

        /// <summary>
        /// One line of text placed in the box; TextAlign and VerticalAlign have the order of XStringAlignment and XLineAlignment.
        /// </summary>
        public void ShowUnicodeTextAligned(float left, float top, float right, float bottom, TextAlign align, VerticalAlign VerticalAlign, string text)
        {
            // a COM null string is empty text
            if (string.IsNullOrEmpty(text))
                return;
            XStringFormat format = new XStringFormat { Alignment = (XStringAlignment)align, LineAlignment = (XLineAlignment)VerticalAlign };
            Graphics().DrawString(text, _font, XBrushes.Black, new XRect(left, top, right - left, bottom - top), format);
        }

        /// <summary>
        /// Text whose top left corner is at x, y.
        /// </summary>
        public void ShowUnicodeTextAt(float x, float y, string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            Graphics().DrawString(text, _font, XBrushes.Black, x, y, XStringFormats.TopLeft);
        }

        /// <summary>
        /// Text broken at '\n' and wrapped at spaces to the box width, one line every interval points; lines below the
        /// box bottom are left out. Returns the number of lines drawn.
        /// </summary>
        public int ShowUnicodeTextLines(float left, float top, float right, float bottom, float interval, TextAlign align, VerticalAlign VerticalAlign, string text)
        {
            if (string.IsNullOrEmpty(text))
                return 0;
            XGraphics graphics = Graphics();
            List<string> lines = new List<string>();
            // a tab is drawn as four spaces (DejaVu has no tab glyph)
            foreach (string paragraph in text.Replace("\t", "    ").Replace("\r", string.Empty).Split('\n'))
            {
                string line = null;
                foreach (string word in paragraph.Split(' '))
                {
                    if (line != null && graphics.MeasureString(line + " " + word, _font).Width > right - left)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                        line = line == null ? word : line + " " + word;
                }
                lines.Add(line);
            }

            int count = Math.Min(lines.Count, (int)((bottom - top) / interval));
            // vaTop, vaCenter, vaBottom move the lines down by none, half or all of the room left in the box
            double y = top + (bottom - top - count * interval) * (int)VerticalAlign / 2;
            XStringFormat format = new XStringFormat { Alignment = (XStringAlignment)align, LineAlignment = XLineAlignment.Near };
            for (int i = 0; i < count; i++)
                graphics.DrawString(lines[i], _font, XBrushes.Black, new XRect(left, y + i * interval, right - left, interval), format);
            return count;
        }

        /// <summary>
        /// Graphics of the current page, opened to draw over the page's content.
        /// </summary>
        private XGraphics Graphics()
        {
            PdfPage page = _document.Pages[_currentPage];
            if (page != _graphicsPage)
            {
                CloseGraphics();
                _graphics = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                _graphicsPage = page;
            }
            return _graphics;
        }

        private void CloseGraphics()
        {
            if (_graphics != null)
            {
                _graphics.Dispose();
                _graphics = null;
                _graphicsPage = null;
            }
        }
    }

    /// <summary>
    /// Every font face is DejaVu Sans, regular or bold.
    /// </summary>
    internal class DejaVuFontResolver : IFontResolver
    {
        private const string FontFolder = "/usr/share/fonts/truetype/dejavu";

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            return new FontResolverInfo(bold ? "DejaVuSans-Bold" : "DejaVuSans");
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(Path.Combine(FontFolder, faceName + ".ttf"));
        }
    }
}
