/*
 * Turns CSSZ sick-leave data and DZNP and DZMH answers into one PDF file through the
 * PDFCreatorPilot COM component. The constructor creates a single document, sets licence,
 * compression and a shared font, rejects a locked output file, and then loads and checks the
 * template paths for the communication class it was given. Sick-leave records each get an appended
 * template page with fields drawn at fixed coordinates. DZNP answers get header pages, each
 * holding one multi-line text block per record. Every BuildPdf overload deletes page 0 and saves
 * to OutputFilename, and the overload called must match the constructor's class.
 */
using System;
using System.IO;
using System.Linq;

using NorreMex.Common.Import.HelpClasses;
using NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25;
using NorreMex.Enums;
using NorreMex.Eneschopenka;
using NorreMex.Helpers;
using PDFCreatorPilotLib;
using System.Runtime.InteropServices;

namespace NorreMex.Common
{
    /// <summary>
    /// Trida zajistujici vytvoreni PDF dokumentu z dat beznych neschopenek CSSZ
    /// </summary>
    public class PdfBuilder
    {
        // informace o PDFCreatorPilot - licence
        private const string PDF_CREATORPILOT_LIC_NAME = "PDF_CREATORPILOT_LICENSE_NAME";
        /// <summary>
        /// Both licence constants are handed to SetLicenseData in Initialize, name first and key
        /// second, right after the document is created.
        /// </summary>
        private const string PDF_CRATORPILOT_LIC_KEY = "PDF_CREATORPILOT_LICENSE_KEY";

        // COM objekt pro tvorbu PDF
        private PDFCreatorPilotLib.IPDFDocument4 _pdfDoc;

        // sablona pro generovani PDF
        private string _pdfTemplateVznik;
        /// <summary>
        /// These template fields hold file paths read from Configuration by LoadTemplates according
        /// to the communication class. Paths for other classes stay null, so the class given to the
        /// constructor decides which BuildPdf overload has its templates.
        /// </summary>
        private string _pdfTemplateTrvani;
        private string _pdfTemplateUkonceni;
        private string _pdfTemplateZmena;
        private string _pdfTemplateStorno;
        private string _pdfTemplateDznp;
        /// <summary>
        /// Read only by the DZMH overload of BuildPdf, which passes it to JmhzOdpovedReport
        /// together with the shared document.
        /// </summary>
        private string _pdfTemplateDzmhOdpoved;

        // trida komunikace s CSSZ
        private GOVTALK_CLASSES _govtalkClass;

        // pomocny string pro odsazeni dat
        private string _dznpDataLeftMarginTabs;

        // ID globalniho fontu
        private int _globalFont;

        #region Properties
        /// <summary>
        /// Cesta k instalacnimu programu PDFPilotPdf
        /// </summary>
        public string CreatorPilotInstaller { get; set; }

        /// <summary>
        /// Nazev vystupniho souboru s PDF
        /// </summary>
        public string OutputFilename { get; set; }

        /// <summary>
        /// Nazev zpravy, kterou je mozne posilat napriklad do status bar apod.
        /// </summary>
        public string BuildMessage { get; private set; }

        /// <summary>
        /// Heslo pro otevreni vytvoreneho PDF dokumentu ACROBATEM
        /// </summary>
        public string UserPassword { get; set; }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Konstruktor tridy. Pro jeji plnou funkcionalitu je nutne predat tridu komunikace
        /// </summary>
        public PdfBuilder(GOVTALK_CLASSES govtalkClass)
        {
            // Stored before Initialize and LoadTemplates run, because LoadTemplates reads it to
            // decide which template paths to load and check.
            _govtalkClass = govtalkClass;

            // Initialize turns COM failures into a COMException with error code 404. LoadTemplates
            // throws an IOException with code 404 that names the first missing template. Either
            // way the constructor throws and no builder is returned.
            Initialize();
            // Runs after Initialize, so when both the component and a template are missing, the
            // COM error is the one the caller sees.
            LoadTemplates();
        }
        #endregion Constructors

        #region Vstupni metody
        /// <summary>
        /// Metoda kontroluje, zda je nainstalovany program PDFPilot
        /// </summary>
        public static bool TestCreatorPilotInstalled()
        {
            try
            {
                // The check creates the PDF document once and discards it, so it only proves the
                // component is present. It does not set a licence. A COMException means the
                // component is not installed, and any other exception is left to the caller.
                new PDFDocument4();
                return true;
            }
            catch (COMException)
            {
                return false;
            }
        }

        /// <summary>
        /// Metoda vytvori a inicializuje instanci tridy PDFCreatorPilotLib.IDPFDocument4
        /// </summary>
        private void Initialize()
        {
            try
            {
                // Unlike the static check above, this keeps the created document. Every
                // page-building method below draws into this one object, and it is not recreated
                // for later BuildPdf calls on the same instance.
                _pdfDoc = new PDFDocument4();

                // Licence data is set first, before any property, font or page of the document is
                // used.
                _pdfDoc.SetLicenseData(PDF_CREATORPILOT_LIC_NAME, PDF_CRATORPILOT_LIC_KEY);
                // Compression is set on the document itself, not per page, so it holds for every
                // page appended afterwards.
                _pdfDoc.Compression = compressionType.coFlate;
                // pridani fontu pro celou generaci
                _globalFont = _pdfDoc.AddFont("Arial", true, false, false, false, fontCharset.fcANSI);

                // OutputFilename is set here so the lock check below has a path to test. A caller
                // may reassign the property after construction, and the new path is then saved to
                // without that check.
                OutputFilename = Configuration.OutputPdfFileName;
                // Only stored for callers; nothing in this class reads CreatorPilotInstaller.
                CreatorPilotInstaller = Configuration.CreatorPilotSetup;

                // Five tab characters. The DZNP text blocks pass this as their last format
                // argument and put it in front of each sub-row (Stav podání, NázevPZS, Jméno and
                // so on), so changing it shifts all those rows at once.
                _dznpDataLeftMarginTabs = "\t\t\t\t\t";

                // Throws IOException when an existing output file is reported locked. Because this
                // happens inside the try, it goes through the generic catch below and not the COM
                // one.
                CheckDocumentNotOpen();
            }
            catch (COMException)
            {
                // Every COMException raised by the steps above, not only by creating the document,
                // turns into this exception with the fixed message and error code 404.
                throw new COMException("PDFCreatorPilot not found.", 404);
            }
            catch (Exception ex)
            {
                // Non-COM exceptions, such as the IOException from CheckDocumentNotOpen, leave
                // this method with their type and message unchanged.
                throw ex;    
            }
        }

        /// <summary>
        /// Metoda zkontroluje nacteni sablon na pritomnost
        /// </summary>
        private void LoadTemplates()
        {
            // The three ifs compare one enum value against three distinct members, so at most one
            // block runs. For any other class no template path is loaded at all.
            if (_govtalkClass == GOVTALK_CLASSES.CSSZ_DZDPN)
            {
                // There is one template per sick-leave message kind. BuildPdf(NeschopenkaData)
                // uses each of the five for its matching record list.
                _pdfTemplateVznik = Configuration.VznikDpnPdf;
                _pdfTemplateTrvani = Configuration.TrvaniDpnPdf;
                _pdfTemplateUkonceni = Configuration.UkonceniDpnPdf;
                _pdfTemplateZmena = Configuration.ZmenyDpnPdf;
                _pdfTemplateStorno = Configuration.StornoDpnPdf;

                // The paths are checked in order and the first missing one throws, so the message
                // names just that file even when several are missing. The 404 passed to
                // IOException becomes its HResult.
                if (!File.Exists(_pdfTemplateVznik))
                    throw new IOException(string.Format("Šablona {0} nebyla nalezena", _pdfTemplateVznik), 404);
                if (!File.Exists(_pdfTemplateTrvani))
                    throw new IOException(string.Format("Šablona {0} nebyla nalezena", _pdfTemplateTrvani), 404);
                if (!File.Exists(_pdfTemplateUkonceni))
                    throw new IOException(string.Format("Šablona {0} nebyla nalezena", _pdfTemplateUkonceni), 404);
                if (!File.Exists(_pdfTemplateZmena))
                    throw new IOException(string.Format("Šablona {0} nebyla nalezena", _pdfTemplateZmena), 404);
                if (!File.Exists(_pdfTemplateStorno))
                    throw new IOException(string.Format("Šablona {0} nebyla nalezena", _pdfTemplateStorno), 404);
            }
            if (_govtalkClass == GOVTALK_CLASSES.CSSZ_DZNP)
            {
                // This single DZNP template is appended for every header page in
                // BuildPdf(DznpOdpovedData), both for per-decision and per-period answers.
                _pdfTemplateDznp = Configuration.DznpPdf;
                if (!File.Exists(_pdfTemplateDznp))
                    throw new IOException(string.Format("Šablona {0} nebyla nalezena", _pdfTemplateDznp), 404);
            }
            if (_govtalkClass == GOVTALK_CLASSES.CSSZ_DZMH)
            {
                _pdfTemplateDzmhOdpoved = Configuration.DznpPdf;
            }
        }

        /// <summary>
        /// Metoda kontroluje, zda soubor OutputFilename neni jiz otevren v jinem programu. Pokud ano, potom vyhodi vyjimku
        /// </summary>
        private void CheckDocumentNotOpen()
        {
            // A path with no existing file passes. Only an existing file is tested for a lock.
            if (File.Exists(OutputFilename))
            {
                FileInfo fileInfo = new FileInfo(OutputFilename);

                // This runs once, during construction, so a file opened by another program after
                // that is not detected before SaveToFile.
                if (CommonHelper.IsFileLocked(fileInfo))
                    throw new IOException(string.Format("Soubor {0} je již otevřen v jiném programu a nelze s ním pracovat. Zavřete jej a spusťte program znovu ...", OutputFilename));
            }
        }
        #endregion Vstupni metody


        #region Vytvareni PDF stranek s daty pro vsechny typy nemocenek
        #region Tisk pro jednotlive druhy neschopenek
        /// <summary>
        /// Appends the Vznik template at the end of the document, makes its last page current and
        /// draws each field at fixed point coordinates that match the template form. Moving a field
        /// on the template means changing its x and y here. Rows further down the list use larger y
        /// values.
        /// </summary>
        private void AddVznikDpnInfo(VznikDpnData data)
        {
            // Appending at the end keeps the pages in the order in which BuildPdf calls this
            // method.
            _pdfDoc.Append(_pdfTemplateVznik, null);

            // place to the default location
            _pdfDoc.CurrentPage = _pdfDoc.GetPageCount() - 1;

            // set body font
            _pdfDoc.UseFont(_globalFont, 10.0f);

            // Employer name, IČ and VS share one row in the form "Name (IČ number), VS: value". A
            // null part prints as empty, leaving for example "(IČ )".
            _pdfDoc.ShowUnicodeTextAt(70.0f, 174.0f, string.Format("{0} (IČ {1}), VS: {2}", data.NazevZamestnavatele, data.Ico, data.Vs)); // zamestnavatel a vs
            _pdfDoc.ShowUnicodeTextAt(137.0f, 194.0f, data.DruhCinnosti);   // zamestnavatel - cinnost
            _pdfDoc.ShowUnicodeTextAt(154.0f, 236.0f, string.Format("{0} {1}", data.Jmeno, data.Prijmeni)); // zamestnanec - jmeno a prijmeni
            // Dates are printed with the dd.MM.yyyy pattern: two-digit day and month and a
            // four-digit year, separated by literal dots.
            _pdfDoc.ShowUnicodeTextAt(148.0f, 252.0f, data.DatumNarození.ToString("dd.MM.yyyy")); // zamestnanec - datum narození
            _pdfDoc.ShowUnicodeTextAt(128.0f, 268.0f, data.RodneCislo); // zamestnanec - rodne cislo
            _pdfDoc.ShowUnicodeTextAt(148.0f, 317.0f, data.CisloRozhodnuti); // DPN - cislo Rozhodnuti
            _pdfDoc.ShowUnicodeTextAt(161.0f, 333.0f, data.DatumVzniku.ToString("dd.MM.yyyy")); // DPN - evidence od
            _pdfDoc.ShowUnicodeTextAt(96.0f, 349.0f, data.Uraz);  // DPN - zprava o uraze
            _pdfDoc.ShowUnicodeTextAt(150.0f, 390.0f, data.PracovniUraz); // DPN - zprava o pracovnim urazu
            _pdfDoc.ShowUnicodeTextAt(212.0f, 405.0f, data.UrazJinaOsoba); // DPN - zprava o urazu jinou osobou
            _pdfDoc.ShowUnicodeTextAt(386.0f, 419.0f, data.Alkohol);   // DPN - zprava o alkoholu
            // Address and outings text go through ShowUnicodeTextLines. Unlike ShowUnicodeTextAt,
            // it takes extra size and alignment arguments besides the start point, so these two
            // fields can run over several rows.
            _pdfDoc.ShowUnicodeTextLines(70.0f, 450.0f, 1000f, 600f, 12.0f, TextAlign.taLeft, VerticalAlign.vaTop, data.AdresaPobytu);  // DPN - adresa pobytu
            // Outings start at y 527, between the address at 450 and the clinic name at 625. The
            // Zmena page places the same field at 550.
            _pdfDoc.ShowUnicodeTextLines(70.0f, 527.0f, 1000f, 700f, 12.0f, TextAlign.taLeft, VerticalAlign.vaTop, data.VychazkyInterval); // DPN - vychazky
            _pdfDoc.ShowUnicodeTextAt(70.0f, 625.0f, data.NazevPZS);   // DPN - nazev pracoviste zdravotni sluzby
            _pdfDoc.ShowUnicodeTextAt(70.0f, 640.0f, data.LekarJmeno);   // DPN - lekar identifikace
            _pdfDoc.ShowUnicodeTextAt(70.0f, 655.0f, data.AdresaICPE);   // DPN - adresa ZS
            // The note is a single-row call at y 720, below the clinic rows and above the case id
            // at 765.
            _pdfDoc.ShowUnicodeTextAt(70.0f, 720.0f, data.Poznamka);   // DPN - poznamka
            _pdfDoc.ShowUnicodeTextAt(169.0f, 765.0f, data.IdPripadu);   // DPN - id pripadu
            _pdfDoc.ShowUnicodeTextAt(175.0f, 786.0f, data.IdNotifikace);   // DPN - notifikace
            _pdfDoc.ShowUnicodeTextAt(172.0f, 806.0f, data.PlatnostUdajuKeDni.ToString("dd.MM.yyyy"));   // DPN - platnost udaju
        }

        /// <summary>
        /// Same pattern as AddVznikDpnInfo, with the Trvani template and its own coordinates. It
        /// adds DatumVystaveniKeDni and has no injury, alcohol, address or outings fields.
        /// </summary>
        private void AddTrvaniDpnInfo(TrvaniDpnData data)
        {
            _pdfDoc.Append(_pdfTemplateTrvani, null);

            // place to the default location
            _pdfDoc.CurrentPage = _pdfDoc.GetPageCount() - 1;

            // set body font
            _pdfDoc.UseFont(_globalFont, 10.0f);

            _pdfDoc.ShowUnicodeTextAt(71.0f, 204.0f, string.Format("{0} (IČ {1}), VS: {2}", data.NazevZamestnavatele, data.Ico, data.Vs)); // zamestnavatel a vs
            _pdfDoc.ShowUnicodeTextAt(137.0f, 224.0f, data.DruhCinnosti);    // zamestnavatel - druh cinnosti
            _pdfDoc.ShowUnicodeTextAt(154.0f, 279.0f, string.Format("{0} {1}", data.Jmeno, data.Prijmeni)); // zamestnanec - jmeno a prijmeni
            _pdfDoc.ShowUnicodeTextAt(148.0f, 297.0f, data.DatumNarození.ToString("dd.MM.yyyy")); // zamestnanec - datum narození
            _pdfDoc.ShowUnicodeTextAt(128.0f, 315.0f, data.RodneCislo);  // zamestnanec - rodne cislo
            _pdfDoc.ShowUnicodeTextAt(148.0f, 369.0f, data.CisloRozhodnuti);  // DPN - cislo Rozhodnuti
            _pdfDoc.ShowUnicodeTextAt(161.0f, 387.0f, data.DatumVzniku.ToString("dd.MM.yyyy"));  // DPN - evidence od
            // The issue date sits at x 205, y 405, directly below the evidence-from date at y 387.
            _pdfDoc.ShowUnicodeTextAt(205.0f, 405.0f, data.DatumVystaveniKeDni.ToString("dd.MM.yyyy"));// DPN - datum vystaveni
            _pdfDoc.ShowUnicodeTextAt(71.0f, 439.0f, data.NazevPZS);   // DPN - nazev pracoviste zdravotni sluzby
            _pdfDoc.ShowUnicodeTextAt(71.0f, 457.0f, data.LekarJmeno);    // DPN - lekar identifikace
            _pdfDoc.ShowUnicodeTextAt(71.0f, 475.0f, data.AdresaICPE);    // DPN - adresa ZS
            // The note stays at y 720, while the case id, notification and validity rows sit at y
            // 493 to 534. On this page the note therefore prints below them, even though it is
            // drawn before them.
            _pdfDoc.ShowUnicodeTextAt(70.0f, 720.0f, data.Poznamka);    // DPN - poznamka
            _pdfDoc.ShowUnicodeTextAt(169.0f, 493.0f, data.IdPripadu);    // DPN - id prpadu
            _pdfDoc.ShowUnicodeTextAt(175.0f, 511.0f, data.IdNotifikace); // DPN - notifikace
            _pdfDoc.ShowUnicodeTextAt(172.0f, 534.0f, data.PlatnostUdajuKeDni.ToString("dd.MM.yyyy"));    // DPN - platnost udaju
        }

        /// <summary>
        /// Same pattern with the Ukonceni template. It prints the incapacity from and to dates
        /// instead of an issue date, and it has no note.
        /// </summary>
        private void AddUkonceniDpnInfo(UkonceniDpnData data)
        {
            _pdfDoc.Append(_pdfTemplateUkonceni, null);

            // place to the default location
            _pdfDoc.CurrentPage = _pdfDoc.GetPageCount() - 1;

            // set body font
            _pdfDoc.UseFont(_globalFont, 10.0f);

            _pdfDoc.ShowUnicodeTextAt(71.0f, 204.0f, string.Format("{0} (IČ {1}), VS: {2}", data.NazevZamestnavatele, data.Ico, data.Vs)); // zamestnavatel a vs
            _pdfDoc.ShowUnicodeTextAt(137.0f, 225.0f, data.DruhCinnosti);  // zamestnavatel - cinnost
            _pdfDoc.ShowUnicodeTextAt(154.0f, 279.0f, string.Format("{0} {1}", data.Jmeno, data.Prijmeni)); // zamestnanec - jmeno
            _pdfDoc.ShowUnicodeTextAt(148.0f, 297.0f, data.DatumNarození.ToString("dd.MM.yyyy")); // zamestnanec - datum narození
            _pdfDoc.ShowUnicodeTextAt(128.0f, 315.0f, data.RodneCislo); // zamestnanec - rodne cislo
            _pdfDoc.ShowUnicodeTextAt(148.0f, 369.0f, data.CisloRozhodnuti); // DPN - cislo Rozhodnuti
            _pdfDoc.ShowUnicodeTextAt(161.0f, 388.0f, data.DatumNeschopenOd.ToString("dd.MM.yyyy"));   // DPN - neschopen od
            // A DatumNeschopenDo equal to DateTime.MinValue, the value of an unset DateTime,
            // prints as an empty string, and any later value prints as dd.MM.yyyy. No DateTime can
            // be below MinValue, so the test excludes only that one value.
            _pdfDoc.ShowUnicodeTextAt(172.0f, 406.0f, data.DatumNeschopenDo > DateTime.MinValue ? data.DatumNeschopenDo.ToString("dd.MM.yyyy") : string.Empty);   // DPN - neschopen do
            _pdfDoc.ShowUnicodeTextAt(71.0f, 439.0f, data.NazevPZS);    // DPN - nazev pracoviste zdravotni sluzby
            _pdfDoc.ShowUnicodeTextAt(71.0f, 457.0f, data.LekarJmeno);    // DPN - lekar identifikace
            _pdfDoc.ShowUnicodeTextAt(71.0f, 475.0f, data.AdresaICPE);    // DPN - adresa ZS
            _pdfDoc.ShowUnicodeTextAt(169.0f, 493.0f, data.IdPripadu);    // DPN - id prpadu
            _pdfDoc.ShowUnicodeTextAt(175.0f, 511.0f, data.IdNotifikace); // DPN - notifikace
            _pdfDoc.ShowUnicodeTextAt(172.0f, 534.0f, data.PlatnostUdajuKeDni.ToString("dd.MM.yyyy"));    // DPN - platnost udaju
        }

        /// <summary>
        /// Same pattern with the Zmena template. Besides the fields, it draws star marks next to
        /// items flagged as changed and prints its own note label.
        /// </summary>
        private void AddZmenaDpnInfo(ZmenaDpnData data)
        {
            _pdfDoc.Append(_pdfTemplateZmena, null);

            // place to the default location
            _pdfDoc.CurrentPage = _pdfDoc.GetPageCount() - 1;

            // set body font
            _pdfDoc.UseFont(_globalFont, 10.0f);

            _pdfDoc.ShowUnicodeTextAt(70.0f, 175.0f, string.Format("{0} (IČ {1}), VS: {2}", data.NazevZamestnavatele, data.Ico, data.Vs));  // zamestnavatel a vs
            _pdfDoc.ShowUnicodeTextAt(137.0f, 195.0f, data.DruhCinnosti); // zamestnavatel - druh cinnosti
            _pdfDoc.ShowUnicodeTextAt(154.0f, 240.0f, string.Format("{0} {1}", data.Jmeno, data.Prijmeni)); // zamestnanec - jmeno
            _pdfDoc.ShowUnicodeTextAt(148.0f, 256.0f, data.DatumNarození.ToString("dd.MM.yyyy")); // zamestnanec - datum narození
            _pdfDoc.ShowUnicodeTextAt(128.0f, 272.0f, data.RodneCislo);   // zamestnanec - rodne cislo
            // pokud se zmenilo DPN.UpresneniNeschopnosti, uvedu hvezdicku
            if (data.UpresneniNeschopnostiChanged)
                _pdfDoc.ShowUnicodeTextAt(193.0f, 370.0f, "*");
            // The UpresneniNeschopnosti star is drawn at (193, 370) only when its flag is set. The
            // decision number and the rows below are printed whatever the flags say.
            _pdfDoc.ShowUnicodeTextAt(148.0f, 320.0f, data.CisloRozhodnuti);   // DPN - cislo Rozhodnuti
            // This page takes the from-date as the ready-made string sDatumNeschopenOd and prints
            // it as it is, with no date formatting here.
            _pdfDoc.ShowUnicodeTextAt(161.0f, 336.0f, data.sDatumNeschopenOd);    // DPN - evidence od
            _pdfDoc.ShowUnicodeTextAt(96.0f, 352.0f, data.Uraz);        // DPN - zprava o uraze
            _pdfDoc.ShowUnicodeTextAt(150.0f, 390.0f, data.PracovniUraz);  // DPN - zprava o pracovnim urazu
            _pdfDoc.ShowUnicodeTextAt(212.0f, 405.0f, data.UrazJinaOsoba);  // DPN - zprava o urazu jinou osobou
            _pdfDoc.ShowUnicodeTextAt(386.0f, 419.0f, data.Alkohol); // DPN - zprava o alkoholu
            _pdfDoc.ShowUnicodeTextLines(70.0f, 450.0f, 1000f, 600f, 12.0f, TextAlign.taLeft, VerticalAlign.vaTop, data.AdresaPobytu);
            // Only the star depends on VychazkyChanged; the outings text itself is printed in
            // either case.
            if (data.VychazkyChanged)
                _pdfDoc.ShowUnicodeTextAt(158.0f, 536.0f, "*");
            // Outings begin at y 550 here, not 527 as on the Vznik page, and the star at y 536
            // sits just above them.
            _pdfDoc.ShowUnicodeTextLines(70.0f, 550.0f, 1000f, 700f, 12.0f, TextAlign.taLeft, VerticalAlign.vaTop, data.VychazkyInterval);
            _pdfDoc.ShowUnicodeTextAt(71.0f, 675.0f, data.NazevPZS);    // DPN - nazev pracoviste zdravotni sluzby
            _pdfDoc.ShowUnicodeTextAt(71.0f, 690.0f, data.LekarJmeno);    // DPN - lekar identifikace
            _pdfDoc.ShowUnicodeTextAt(71.0f, 705.0f, data.AdresaICPE);    // DPN - adresa ZS
            // This page prints its own "Poznámka" label at y 732 and the note 14 points lower, at
            // y 746. The other sick-leave pages print only the note value.
            _pdfDoc.ShowUnicodeTextAt(70.0f, 732.0f, "Poznámka");
            _pdfDoc.ShowUnicodeTextAt(70.0f, 746.0f, data.Poznamka);    // DPN - poznamka
            _pdfDoc.ShowUnicodeTextAt(169.0f, 765.0f, data.IdPripadu);    // DPN - id prpadu
            _pdfDoc.ShowUnicodeTextAt(175.0f, 786.0f, data.IdNotifikace); // DPN - notifikace
            _pdfDoc.ShowUnicodeTextAt(172.0f, 806.0f, data.PlatnostUdajuKeDni.ToString("dd.MM.yyyy"));    // DPN - platnost udaju
        }

        /// <summary>
        /// Same pattern with the Storno template. The page carries only employer, employee,
        /// decision number, case id, notification and validity date.
        /// </summary>
        private void AddStornoDpnInfo(StornoDpnData data)
        {
            _pdfDoc.Append(_pdfTemplateStorno, null);

            // place to the default location
            _pdfDoc.CurrentPage = _pdfDoc.GetPageCount() - 1;

            // set body font
            _pdfDoc.UseFont(_globalFont, 10.0f);

            _pdfDoc.ShowUnicodeTextAt(71.0f, 201.0f, string.Format("{0} (IČ {1}), VS: {2}", data.NazevZamestnavatele, data.Ico, data.Vs)); // zamestnavatel a vs
            _pdfDoc.ShowUnicodeTextAt(137.0f, 219.0f, data.DruhCinnosti);   // zamestnavatel - druh cinnosti
            _pdfDoc.ShowUnicodeTextAt(154.0f, 269.0f, string.Format("{0} {1}", data.Jmeno, data.Prijmeni)); // zamestnanec - jmeno
            _pdfDoc.ShowUnicodeTextAt(148.0f, 286.0f, data.DatumNarození.ToString("dd.MM.yyyy")); // zamestnanec - datum narození
            _pdfDoc.ShowUnicodeTextAt(128.0f, 305.0f, data.RodneCislo);    // zamestnanec - rodne cislo
            _pdfDoc.ShowUnicodeTextAt(148.0f, 359.0f, data.CisloRozhodnuti);// DPN - cislo Rozhodnuti
            _pdfDoc.ShowUnicodeTextAt(170.0f, 395.0f, data.IdPripadu);  // DPN - id prpadu
            _pdfDoc.ShowUnicodeTextAt(175.0f, 412.0f, data.IdNotifikace);   // DPN - notifikace
            _pdfDoc.ShowUnicodeTextAt(172.0f, 431.0f, data.PlatnostUdajuKeDni.ToString("dd.MM.yyyy"));    // DPN - platnost udaju
        }

        /// <summary>
        /// Builds one record block for a birth-date confirmation and draws it on the current page.
        /// It appends no page itself, so BuildPdf must append a header page first. {15} and {16}
        /// are the record's ItemElementName and Item, and {17}, the last argument, is the indent
        /// before each sub-row.
        /// </summary>
        private void AddPodaniPdp(PodaniPdpNahledType podaniPdp, int idx)
        {
            // The doctor's address is built as "{street} {number}{/orientation}, {postcode},
            // {town}, {country}". Ulice "A", CisloPopisne "12", CisloOrientacni "3", postcode
            // "100", town "B" and country "C" give "A 12/3, 100, B, C". An empty orientation
            // number drops the "/3" part, and a null AdresaIcpe leaves the Adresa row empty, since
            // String.Format prints null arguments as empty.
            string message = string.Format("{0}. {1}\n" +
                            "Číslo rozhodnutí: {2}\n" +
                            "Opravné podání: {3}\n" +
                            "Datum vystavení: {4:dd.MM.yyyy}\n" +
                            "Datum přijetí: {5:dd.MM.yyyy}\n" +
                            "Stav zpracování\n" +
                            "{17}Stav podání: {6}\n" +
                            "{17}Čas změny: {7}\n" +
                            "{17}Poznámka: {8}\n" +
                            "Vystavil\n" +
                            "{17}NázevPZS: {9}\n" +
                            "{17}Ošetřující lékař: {10}\n" +
                            "{17}Adresa: {11}\n" +
                            "Ošetřovaná osoba\n" +
                            "{17}Jméno: {12} {13}\n" +
                            "{17}Rodné číslo: {14}\n" +
                            "{15}: {16} ",
                idx, "Potvrzení o datu porodu", podaniPdp.CisloRozhodnuti, podaniPdp.OpravnePodani, podaniPdp.DatumVystaveni,
                podaniPdp.DatumPrijeti, podaniPdp.StavZpracovani.StavPodani, podaniPdp.StavZpracovani.CasZmeny, podaniPdp.StavZpracovani.Poznamka, 
                podaniPdp.LekarVystavil.NazevPzs, podaniPdp.LekarVystavil.JmenoLekare,
                (podaniPdp.LekarVystavil.AdresaIcpe != null)
                    ? string.Format("{0} {1}{2}, {3}, {4}, {5}", podaniPdp.LekarVystavil.AdresaIcpe.Ulice, podaniPdp.LekarVystavil.AdresaIcpe.CisloPopisne,
                        (!string.IsNullOrEmpty(podaniPdp.LekarVystavil.AdresaIcpe.CisloOrientacni)) ? string.Format("/{0}", podaniPdp.LekarVystavil.AdresaIcpe.CisloOrientacni) : null,
                        podaniPdp.LekarVystavil.AdresaIcpe.PostovniSmerovaciCislo, podaniPdp.LekarVystavil.AdresaIcpe.NazevObce, podaniPdp.LekarVystavil.AdresaIcpe.KodStatu)
                    : null,
                podaniPdp.Pojistenka.Jmeno, podaniPdp.Pojistenka.Prijmeni, podaniPdp.Pojistenka.Item, podaniPdp.ItemElementName, podaniPdp.Item,
                _dznpDataLeftMarginTabs
            );
            // The block goes onto the page made current by the last header appended in BuildPdf,
            // starting below that header's text.
            PlaceDznpDataToPage(message);
        }
        /// <summary>
        /// Hospitalised-child confirmation block: {15} holds the hospitalisation text and {16} the
        /// indent. When HospitalizaceDitete is set, {15} is the label "Hospitalizace dítěte: ", a
        /// newline, and one row per period from ParseHospitalizace. When it is null, the block ends
        /// with an empty line.
        /// </summary>
        private void AddPodaniPhdzd(PodaniPhdzdNahledType podaniPhdzd, int idx)
        {
            string message = string.Format("{0}. {1}\n" +
                            "Číslo rozhodnutí: {2}\n" +
                            "Opravné podání: {3}\n" +
                            "Datum vystavení: {4:dd.MM.yyyy}\n" +
                            "Datum přijetí: {5:dd.MM.yyyy}\n" +
                            "Stav zpracování\n" +
                            "{16}Stav podání: {6}\n" +
                            "{16}Čas změny: {7}\n" +
                            "{16}Poznámka: {8}\n" +
                            "Vystavil\n" +
                            "{16}NázevPZS: {9}\n" +
                            "{16}Ošetřující lékař: {10}\n" +
                            "{16}Adresa: {11}\n" +
                            "Ošetřovaná osoba\n" +
                            "{16}Jméno: {12} {13}\n" +
                            "{16}Rodné číslo: {14}\n" +
                            "{15}",
                idx, "Potvzrzení o hopitalizaci dítěte ze zdravotních důvodů", podaniPhdzd.CisloRozhodnuti, podaniPhdzd.OpravnePodani, podaniPhdzd.DatumVystaveni,
                podaniPhdzd.DatumPrijeti, podaniPhdzd.StavZpracovani.StavPodani, podaniPhdzd.StavZpracovani.CasZmeny, podaniPhdzd.StavZpracovani.Poznamka,
                podaniPhdzd.LekarVystavil.NazevPzs, podaniPhdzd.LekarVystavil.JmenoLekare,
                (podaniPhdzd.LekarVystavil.AdresaIcpe != null)
                    ? string.Format("{0} {1}{2}, {3}, {4}, {5}", podaniPhdzd.LekarVystavil.AdresaIcpe.Ulice, podaniPhdzd.LekarVystavil.AdresaIcpe.CisloPopisne,
                        (!string.IsNullOrEmpty(podaniPhdzd.LekarVystavil.AdresaIcpe.CisloOrientacni)) ? string.Format("/{0}", podaniPhdzd.LekarVystavil.AdresaIcpe.CisloOrientacni) : null,
                        podaniPhdzd.LekarVystavil.AdresaIcpe.PostovniSmerovaciCislo, podaniPhdzd.LekarVystavil.AdresaIcpe.NazevObce, podaniPhdzd.LekarVystavil.AdresaIcpe.KodStatu)
                    : null,
                podaniPhdzd.Dite.Jmeno, podaniPhdzd.Dite.Prijmeni, podaniPhdzd.Dite.Item,
                (podaniPhdzd.HospitalizaceDitete != null) ? string.Format("{0}\n{1}", "Hospitalizace dítěte: ", ParseHospitalizace(podaniPhdzd.HospitalizaceDitete)) : null,
                _dznpDataLeftMarginTabs
            );
            PlaceDznpDataToPage(message);
        }
        /// <summary>
        /// Care-need decision (start) block. {15} is DatumOd as dd.MM.yyyy, {16} and {17} print the
        /// care data's element name and value as "name: value", and {18} is the indent.
        /// </summary>
        private void AddPodaniRpop1(PodaniRpop1NahledType rpop1, int idx)
        {
            string message = string.Format("{0}. {1}\n" +
                            "Číslo rozhodnutí: {2}\n" +
                            "Opravné podání: {3}\n" +
                            "Datum vystavení: {4:dd.MM.yyyy}\n" +
                            "Datum přijetí: {5:dd.MM.yyyy}\n" +
                            "Stav zpracování\n" +
                            "{18}Stav podání: {6}\n" +
                            "{18}Čas změny: {7}\n" +
                            "{18}Poznámka: {8}\n" +
                            "Vystavil\n" +
                            "{18}NázevPZS: {9}\n" +
                            "{18}Ošetřující lékař: {10}\n" +
                            "{18}Adresa: {11}\n" +
                            "Ošetřovaná osoba\n" +
                            "{18}Jméno: {12} {13}\n" +
                            "\t\t\tRodné číslo: {14}\n" +
                            "Datum od: {15:dd.MM.yyyy}\n" +
                            "Údaje ošetřování péče\n" +
                            "{16}: {17}",
                idx, "Rozhodnutí o potřebě ošetřování/péče – vznik", rpop1.CisloRozhodnuti, rpop1.OpravnePodani, rpop1.DatumVystaveni,
                rpop1.DatumPrijeti, rpop1.StavZpracovani.StavPodani, rpop1.StavZpracovani.CasZmeny, rpop1.StavZpracovani.Poznamka,
                rpop1.LekarVystavil.NazevPzs, rpop1.LekarVystavil.JmenoLekare,
                (rpop1.LekarVystavil.AdresaIcpe != null) 
                    ? string.Format("{0} {1}{2}, {3}, {4}, {5}", rpop1.LekarVystavil.AdresaIcpe.Ulice, rpop1.LekarVystavil.AdresaIcpe.CisloPopisne,
                        (!string.IsNullOrEmpty(rpop1.LekarVystavil.AdresaIcpe.CisloOrientacni)) ? string.Format("/{0}", rpop1.LekarVystavil.AdresaIcpe.CisloOrientacni) : null,
                        rpop1.LekarVystavil.AdresaIcpe.PostovniSmerovaciCislo, rpop1.LekarVystavil.AdresaIcpe.NazevObce, rpop1.LekarVystavil.AdresaIcpe.KodStatu)
                    : null,
                rpop1.OsetrovanaOsoba.Jmeno, rpop1.OsetrovanaOsoba.Prijmeni, rpop1.OsetrovanaOsoba.Item,
                rpop1.DatumOd, rpop1.UdajeOsetrovaniPece.ItemElementName, rpop1.UdajeOsetrovaniPece.Item,
                _dznpDataLeftMarginTabs
            );
            PlaceDznpDataToPage(message);
        }

        /// <summary>
        /// Care-need decision (end) block, with the same argument positions as AddPodaniRpop1:
        /// DatumOd at {15}, care data at {16} and {17}, and the indent at {18}.
        /// </summary>
        private void AddPodaniRpop2(PodaniRpop2NahledType rpop2, int idx)
        {
            string message = string.Format("{0}. {1}\n" +
                            "Číslo rozhodnutí: {2}\n" +
                            "Opravné podání: {3}\n" +
                            "Datum vystavení: {4:dd.MM.yyyy}\n" +
                            "Datum přijetí: {5:dd.MM.yyyy}\n" +
                            "Stav zpracování\n" +
                            "{18}Stav podání: {6}\n" +
                            "{18}Čas změny: {7}\n" +
                            "{18}Poznámka: {8}\n" +
                            "Vystavil\n" +
                            "{18}NázevPZS: {9}\n" +
                            "{18}Ošetřující lékař: {10}\n" +
                            "{18}Adresa: {11}\n" +
                            "Ošetřovaná osoba\n" +
                            "{18}Jméno: {12} {13}\n" +
                            "{18}Rodné číslo: {14}\n" +
                            "Datum od: {15:dd.MM.yyyy}\n" +
                            "Údaje ošetřování péče\n" +
                            "{16}: {17} ",
                idx, "Rozhodnutí o potřebě ošetřování/péče – ukončení", rpop2.CisloRozhodnuti, rpop2.OpravnePodani, rpop2.DatumVystaveni,
                rpop2.DatumPrijeti, rpop2.StavZpracovani.StavPodani, rpop2.StavZpracovani.CasZmeny, rpop2.StavZpracovani.Poznamka,
                rpop2.LekarVystavil.NazevPzs, rpop2.LekarVystavil.JmenoLekare,
                (rpop2.LekarVystavil.AdresaIcpe != null)
                    ? string.Format("{0} {1}{2}, {3}, {4}, {5}", rpop2.LekarVystavil.AdresaIcpe.Ulice, rpop2.LekarVystavil.AdresaIcpe.CisloPopisne,
                        (!string.IsNullOrEmpty(rpop2.LekarVystavil.AdresaIcpe.CisloOrientacni)) ? string.Format("/{0}", rpop2.LekarVystavil.AdresaIcpe.CisloOrientacni) : null,
                        rpop2.LekarVystavil.AdresaIcpe.PostovniSmerovaciCislo, rpop2.LekarVystavil.AdresaIcpe.NazevObce, rpop2.LekarVystavil.AdresaIcpe.KodStatu)
                    : null,
                rpop2.OsetrovanaOsoba.Jmeno, rpop2.OsetrovanaOsoba.Prijmeni, rpop2.OsetrovanaOsoba.Item,
                rpop2.DatumOd, rpop2.UdajeOsetrovaniPece.ItemElementName, rpop2.UdajeOsetrovaniPece.Item,
                _dznpDataLeftMarginTabs
            );
            PlaceDznpDataToPage(message);
        }

        /// <summary>
        /// Duration confirmation block. {15} is DatumKeDni as dd.MM.yyyy and {16} is the indent;
        /// the text ends after that date with no trailing newline.
        /// </summary>
        private void AddPodaniPtNp(PodaniPtNpNahledType podaniPtNp, int idx)
        {
            string message = string.Format("{0}. {1}\n" +
                            "Číslo rozhodnutí: {2}\n" +
                            "Opravné podání: {3}\n" +
                            "Datum vystavení: {4:dd.MM.yyyy}\n" +
                            "Datum přijetí: {5:dd.MM.yyyy}\n" +
                            "Stav zpracování\n" +
                            "{16}Stav podání: {6}\n" +
                            "{16}Čas změny: {7}\n" +
                            "{16}Poznámka: {8}\n" +
                            "Vystavil\n" +
                            "{16}NázevPZS: {9}\n" +
                            "{16}Ošetřující lékař: {10}\n" +
                            "{16}Adresa: {11}\n" +
                            "Ošetřovaná osoba\n" +
                            "{16}Jméno: {12} {13}\n" +
                            "{16}Rodné číslo: {14}\n" +
                            "Ke dni: {15:dd.MM.yyyy}",
                idx, "Potvrzení o trvání", podaniPtNp.CisloRozhodnuti, podaniPtNp.OpravnePodani, podaniPtNp.DatumVystaveni,
                podaniPtNp.DatumPrijeti, podaniPtNp.StavZpracovani.StavPodani, podaniPtNp.StavZpracovani.CasZmeny, podaniPtNp.StavZpracovani.Poznamka,
                podaniPtNp.LekarVystavil.NazevPzs, podaniPtNp.LekarVystavil.JmenoLekare,
                (podaniPtNp.LekarVystavil.AdresaIcpe != null)
                    ? string.Format("{0} {1}{2}, {3}, {4}, {5}", podaniPtNp.LekarVystavil.AdresaIcpe.Ulice, podaniPtNp.LekarVystavil.AdresaIcpe.CisloPopisne,
                        (!string.IsNullOrEmpty(podaniPtNp.LekarVystavil.AdresaIcpe.CisloOrientacni)) ? string.Format("/{0}", podaniPtNp.LekarVystavil.AdresaIcpe.CisloOrientacni) : null,
                        podaniPtNp.LekarVystavil.AdresaIcpe.PostovniSmerovaciCislo, podaniPtNp.LekarVystavil.AdresaIcpe.NazevObce, podaniPtNp.LekarVystavil.AdresaIcpe.KodStatu)
                    : null,
                podaniPtNp.OsetrovanaOsoba.Jmeno, podaniPtNp.OsetrovanaOsoba.Prijmeni, podaniPtNp.OsetrovanaOsoba.Item,
                podaniPtNp.DatumKeDni,
                _dznpDataLeftMarginTabs
            );
            PlaceDznpDataToPage(message);
        }
        /// <summary>
        /// Treating-doctor report block. The hospitalisation and takeover dates are formatted
        /// before they are inserted, so their placeholders carry no format of their own. A null
        /// ZmenaHospitalizace gives two empty date rows, a null PrevzetiDoPece gives an empty
        /// takeover date, and {18} is the indent.
        /// </summary>
        private void AddPodaniHolNp(PodaniHolNpNahledType podaniHolNp, int idx)
        {

            string message = string.Format("{0}. {1}\n" +
                            "Číslo rozhodnutí: {2}\n" +
                            "Opravné podání: {3}\n" +
                            "Datum vystavení: {4:dd.MM.yyyy}\n" +
                            "Datum přijetí: {5:dd.MM.yyyy}\n" +
                            "Stav zpracování\n" +
                            "{18}Stav podání: {6}\n" +
                            "{18}Čas změny: {7}\n" +
                            "{18}Poznámka: {8}\n" +
                            "Vystavil\n" +
                            "{18}NázevPZS: {9}\n" +
                            "{18}Ošetřující lékař: {10}\n" +
                            "{18}Adresa: {11}\n" +
                            "Pojištěnec\n" +
                            "{18}Jméno: {12} {13}\n" +
                            "{18}Rodné číslo: {14}\n" +
                            "Hospitalizace od: {15}\n" +
                            "Hospitalizace do: {16}\n" +
                            "Datum převzení do péče: {17} ",
                idx, "Hlášení ošetřujícího lékaře", podaniHolNp.CisloRozhodnuti, podaniHolNp.OpravnePodani, podaniHolNp.DatumVystaveni,
                podaniHolNp.DatumPrijeti, podaniHolNp.StavZpracovani.StavPodani, podaniHolNp.StavZpracovani.CasZmeny, podaniHolNp.StavZpracovani.Poznamka,
                podaniHolNp.LekarVystavil.NazevPzs, podaniHolNp.LekarVystavil.JmenoLekare,
                (podaniHolNp.LekarVystavil.AdresaIcpe != null)
                    ? string.Format("{0} {1}{2}, {3}, {4}, {5}", podaniHolNp.LekarVystavil.AdresaIcpe.Ulice, podaniHolNp.LekarVystavil.AdresaIcpe.CisloPopisne,
                        (!string.IsNullOrEmpty(podaniHolNp.LekarVystavil.AdresaIcpe.CisloOrientacni)) ? string.Format("/{0}", podaniHolNp.LekarVystavil.AdresaIcpe.CisloOrientacni) : null,
                        podaniHolNp.LekarVystavil.AdresaIcpe.PostovniSmerovaciCislo, podaniHolNp.LekarVystavil.AdresaIcpe.NazevObce, podaniHolNp.LekarVystavil.AdresaIcpe.KodStatu)
                    : null,
                podaniHolNp.Pojistenec.Jmeno, podaniHolNp.Pojistenec.Prijmeni, podaniHolNp.Pojistenec.Item.ToString(),
                (podaniHolNp.ZmenaHospitalizace != null) ? string.Format("{0:dd.MM.yyyy}", podaniHolNp.ZmenaHospitalizace.HospitalizaceOd) : string.Empty,
                (podaniHolNp.ZmenaHospitalizace != null) ? string.Format("{0:dd.MM.yyyy}", podaniHolNp.ZmenaHospitalizace.HospitalizaceDo) : string.Empty,
                (podaniHolNp.PrevzetiDoPece != null) ? string.Format("{0:dd.MM.yyyy}", podaniHolNp.PrevzetiDoPece.DatumZmeny) : null,
                _dznpDataLeftMarginTabs
            );
            PlaceDznpDataToPage(message);
        }
        /// <summary>
        /// Long-term care decision (start) block; {15} depends on which choice the record carries.
        /// InkurabilniStav prints "InkurabilniStav: value". Hospitalizace casts Item to a
        /// HospitalizaceType array and lists its periods, and any other Item type makes that cast
        /// throw InvalidCastException. NavazujiciRozhodnuti prints the value alone, and any other
        /// choice leaves the row empty. {16} is DatumOd and {17} the indent.
        /// </summary>
        private void AddPodaniRpdp1(PodaniRpdp1NahledType podaniRpdp1, int idx)
        {
            string message = string.Format("{0}. {1}\n" +
                            "Číslo rozhodnutí: {2}\n" +
                            "Opravné podání: {3}\n" +
                            "Datum vystavení: {4:dd.MM.yyyy}\n" +
                            "Datum přijetí: {5:dd.MM.yyyy}\n" +
                            "Stav zpracování\n" +
                            "{17}Stav podání: {6}\n" +
                            "{17}Čas změny: {7}\n" +
                            "{17}Poznámka: {8}\n" +
                            "Vystavil\n" +
                            "{17}NázevPZS: {9}\n" +
                            "{17}Ošetřující lékař: {10}\n" +
                            "{17}Adresa: {11}\n" +
                            "Ošetřovaná osoba\n" +
                            "{17}Jméno: {12} {13}\n" +
                            "{17}Rodné číslo: {14}\n" +
                            "{15}\n" +
                            "Datum od: {16:dd.MM.yyyy}\n",
                idx, "Rozhodnutí o potřebě dlouhodobé péče – vznik", podaniRpdp1.CisloRozhodnuti, podaniRpdp1.OpravnePodani, podaniRpdp1.DatumVystaveni,
                podaniRpdp1.DatumPrijeti, podaniRpdp1.StavZpracovani.StavPodani, podaniRpdp1.StavZpracovani.CasZmeny, podaniRpdp1.StavZpracovani.Poznamka,
                podaniRpdp1.LekarVystavil.NazevPzs, podaniRpdp1.LekarVystavil.JmenoLekare,
                (podaniRpdp1.LekarVystavil.AdresaIcpe != null)
                    ? string.Format("{0} {1}{2}, {3}, {4}, {5}", podaniRpdp1.LekarVystavil.AdresaIcpe.Ulice, podaniRpdp1.LekarVystavil.AdresaIcpe.CisloPopisne,
                        (!string.IsNullOrEmpty(podaniRpdp1.LekarVystavil.AdresaIcpe.CisloOrientacni)) ? string.Format("/{0}", podaniRpdp1.LekarVystavil.AdresaIcpe.CisloOrientacni) : null,
                        podaniRpdp1.LekarVystavil.AdresaIcpe.PostovniSmerovaciCislo, podaniRpdp1.LekarVystavil.AdresaIcpe.NazevObce, podaniRpdp1.LekarVystavil.AdresaIcpe.KodStatu)
                    : null,
                podaniRpdp1.OsetrovanaOsoba.Jmeno, podaniRpdp1.OsetrovanaOsoba.Prijmeni, podaniRpdp1.OsetrovanaOsoba.Item,
                (podaniRpdp1.ItemElementName == ItemChoiceType.InkurabilniStav) ? string.Format("{0}: {1}", podaniRpdp1.ItemElementName, podaniRpdp1.Item)
                    : (podaniRpdp1.ItemElementName == ItemChoiceType.Hospitalizace) ? ParseHospitalizace((HospitalizaceType[])podaniRpdp1.Item)
                    : (podaniRpdp1.ItemElementName == ItemChoiceType.NavazujiciRozhodnuti) ?  string.Format("{0}", podaniRpdp1.Item)
                    : null,
                podaniRpdp1.DatumOd,
                _dznpDataLeftMarginTabs
            );
            PlaceDznpDataToPage(message);
        }

        /// <summary>
        /// Long-term care decision (end) block. {15} is DatumDo as dd.MM.yyyy and {16} is the
        /// indent; unlike the start block, it has no choice item.
        /// </summary>
        private void AddPodaniRpdp2(PodaniRpdp2NahledType podaniRpdp2, int idx)
        {
            string message = string.Format("{0}. {1}\n" +
                            "Číslo rozhodnutí: {2}\n" +
                            "Opravné podání: {3}\n" +
                            "Datum vystavení: {4:dd.MM.yyyy}\n" +
                            "Datum přijetí: {5:dd.MM.yyyy}\n" +
                            "Stav zpracování\n" +
                            "{16}Stav podání: {6}\n" +
                            "{16}Čas změny: {7}\n" +
                            "{16}Poznámka: {8}\n" +
                            "Vystavil\n" +
                            "{16}NázevPZS: {9}\n" +
                            "{16}Ošetřující lékař: {10}\n" +
                            "{16}Adresa: {11}\n" +
                            "Ošetřovaná osoba\n" +
                            "{16}Jméno: {12} {13}\n" +
                            "{16}Rodné číslo: {14}\n" +
                            "Datum do: {15:dd.MM.yyyy}\n",
                idx, "Rozhodnutí o potřebě dlouhodobé péče – ukončení", podaniRpdp2.CisloRozhodnuti, podaniRpdp2.OpravnePodani, podaniRpdp2.DatumVystaveni,
                podaniRpdp2.DatumPrijeti, podaniRpdp2.StavZpracovani.StavPodani, podaniRpdp2.StavZpracovani.CasZmeny, podaniRpdp2.StavZpracovani.Poznamka,
                podaniRpdp2.LekarVystavil.NazevPzs, podaniRpdp2.LekarVystavil.JmenoLekare,
                (podaniRpdp2.LekarVystavil.AdresaIcpe != null)
                    ? string.Format("{0} {1}{2}, {3}, {4}, {5}", podaniRpdp2.LekarVystavil.AdresaIcpe.Ulice, podaniRpdp2.LekarVystavil.AdresaIcpe.CisloPopisne,
                        (!string.IsNullOrEmpty(podaniRpdp2.LekarVystavil.AdresaIcpe.CisloOrientacni)) ? string.Format("/{0}", podaniRpdp2.LekarVystavil.AdresaIcpe.CisloOrientacni) : null,
                        podaniRpdp2.LekarVystavil.AdresaIcpe.PostovniSmerovaciCislo, podaniRpdp2.LekarVystavil.AdresaIcpe.NazevObce, podaniRpdp2.LekarVystavil.AdresaIcpe.KodStatu)
                    : null,
                podaniRpdp2.OsetrovanaOsoba.Jmeno, podaniRpdp2.OsetrovanaOsoba.Prijmeni, podaniRpdp2.OsetrovanaOsoba.Item,
                podaniRpdp2.DatumDo,
                _dznpDataLeftMarginTabs
            );
            PlaceDznpDataToPage(message);
        }
        /// <summary>
        /// Paper case for care need. Instead of the processing state and submission dates, it shows
        /// the paper submission date, the cancellation date and the case state. A null
        /// UdajeOsetrovaniPece leaves an empty row, and a null Hospitalizace leaves the end empty.
        /// Otherwise the end is "Hospitalizace", a newline, three tabs and the period rows; only
        /// the first period row gets that indent, because ParseHospitalizace joins rows with plain
        /// newlines.
        /// </summary>
        private void AddPripadRpop(PripadRpopNahledType pripadRpop, int idx)
        {
            // The dates are {12}–{14}, the care data {15}, the indent {16} and the hospitalisation
            // text {17}.
            string message = string.Format("{0}. {1}\n" +
                            "Číslo rozhodnutí: {2}\n" +
                            "Vystavil\n" +
                            "{16}NázevPZS: {3}\n" +
                            "{16}Ošetřující lékař: {4}\n" +
                            "{16}Adresa: {5}\n" +
                            "Datum papírového podání: {6:dd.MM.yyyy}\n" +
                            "Datum storna: {7:dd.MM.yyyy}\n" +
                            "Stav případu: {8}\n" +
                            "Ošetřovaná osoba\n" +
                            "{16}Jméno: {9} {10}\n" +
                            "{16}Rodné číslo: {11}\n" +
                            "DatumOd: {12:dd.MM.yyyy}\n" +
                            "TrvaniKeDni: {13:dd.MM.yyyy}\n" +
                            "Datum do: {14:dd.MM.yyyy}\n" +
                            "{15}\n" +
                            "{17}",
                idx, "Rozhodnutí o potřebě ošetřování/péče – papírem", pripadRpop.CisloRozhodnuti,
                pripadRpop.LekarVystavil.NazevPzs, pripadRpop.LekarVystavil.JmenoLekare,
                (pripadRpop.LekarVystavil.AdresaIcpe != null)
                    ? string.Format("{0} {1}{2}, {3}, {4}, {5}", pripadRpop.LekarVystavil.AdresaIcpe.Ulice, pripadRpop.LekarVystavil.AdresaIcpe.CisloPopisne,
                        (!string.IsNullOrEmpty(pripadRpop.LekarVystavil.AdresaIcpe.CisloOrientacni)) ? string.Format("/{0}", pripadRpop.LekarVystavil.AdresaIcpe.CisloOrientacni) : null,
                        pripadRpop.LekarVystavil.AdresaIcpe.PostovniSmerovaciCislo, pripadRpop.LekarVystavil.AdresaIcpe.NazevObce, pripadRpop.LekarVystavil.AdresaIcpe.KodStatu)
                    : null,
                pripadRpop.DatumPapirovehoPodani, pripadRpop.DatumStorna, pripadRpop.StavPripadu,
                pripadRpop.OsetrovanaOsoba.Jmeno, pripadRpop.OsetrovanaOsoba.Prijmeni, pripadRpop.OsetrovanaOsoba.Item,
                pripadRpop.DatumOd, pripadRpop.TrvaniKeDni, pripadRpop.DatumDo,
                (pripadRpop.UdajeOsetrovaniPece != null) ? string.Format("{0}: {1}", pripadRpop.UdajeOsetrovaniPece.ItemElementName, pripadRpop.UdajeOsetrovaniPece.Item)
                    : null,
                _dznpDataLeftMarginTabs,
                (pripadRpop.Hospitalizace != null) ? string.Format("Hospitalizace\n\t\t\t{0}", ParseHospitalizace(pripadRpop.Hospitalizace))
                    : null
            );
            PlaceDznpDataToPage(message);
        }
        /// <summary>
        /// Paper case for long-term care. Every date except DatumPapirovehoPodani is formatted
        /// beforehand: a value equal to DateTime.MinValue becomes an empty string and any other
        /// becomes dd.MM.yyyy, so an unset DatumDo prints just "Datum do: ". {15} is the optional
        /// hospitalisation text, as in AddPripadRpop, {16} is the indent, and there is no care-data
        /// row.
        /// </summary>
        private void AddPripadRpdp(PripadRpdpNahledType pripadRpdp, int idx)
        {
            string message = string.Format("{0}. {1}\n" +
                            "Číslo rozhodnutí: {2}\n" +
                            "Vystavil\n" +
                            "{16}NázevPZS: {3}\n" +
                            "{16}Ošetřující lékař: {4}\n" +
                            "{16}Adresa: {5}\n" +
                            "Datum papírového podání: {6:dd.MM.yyyy}\n" +
                            "Datum storna: {7:}\n" +
                            "Stav případu: {8}\n" +
                            "Ošetřovaná osoba\n" +
                            "{16}Jméno: {9} {10}\n" +
                            "{16}Rodné číslo: {11}\n" +
                            "DatumOd: {12}\n" +
                            "TrvaniKeDni: {13}\n" +
                            "Datum do: {14}\n" +
                            "{15}",
                idx, "Rozhodnutí o potřebě dlouhodobé péče – papírem", pripadRpdp.CisloRozhodnuti,
                pripadRpdp.LekarVystavil.NazevPzs, pripadRpdp.LekarVystavil.JmenoLekare,
                (pripadRpdp.LekarVystavil.AdresaIcpe != null)
                    ? string.Format("{0} {1}{2}, {3}, {4}, {5}", pripadRpdp.LekarVystavil.AdresaIcpe.Ulice, pripadRpdp.LekarVystavil.AdresaIcpe.CisloPopisne,
                        (!string.IsNullOrEmpty(pripadRpdp.LekarVystavil.AdresaIcpe.CisloOrientacni)) ? string.Format("/{0}", pripadRpdp.LekarVystavil.AdresaIcpe.CisloOrientacni) : null,
                        pripadRpdp.LekarVystavil.AdresaIcpe.PostovniSmerovaciCislo, pripadRpdp.LekarVystavil.AdresaIcpe.NazevObce, pripadRpdp.LekarVystavil.AdresaIcpe.KodStatu)
                    : null,
                pripadRpdp.DatumPapirovehoPodani, pripadRpdp.DatumStorna > DateTime.MinValue ? string.Format("{0:dd.MM.yyyy}", pripadRpdp.DatumStorna) : string.Empty, pripadRpdp.StavPripadu,
                pripadRpdp.OsetrovanaOsoba.Jmeno, pripadRpdp.OsetrovanaOsoba.Prijmeni, pripadRpdp.OsetrovanaOsoba.Item,
                pripadRpdp.DatumOd > DateTime.MinValue ? string.Format("{0:dd.MM.yyyy}", pripadRpdp.DatumOd) : string.Empty, 
                pripadRpdp.TrvaniKeDni > DateTime.MinValue ? string.Format("{0:dd.MM.yyyy}", pripadRpdp.TrvaniKeDni) : string.Empty,
                pripadRpdp.DatumDo > DateTime.MinValue ? string.Format("{0:dd.MM.yyyy}", pripadRpdp.DatumDo) : string.Empty,
                (pripadRpdp.Hospitalizace != null) ? string.Format("Hospitalizace\n\t\t\t{0}", ParseHospitalizace(pripadRpdp.Hospitalizace))
                    : null,
                _dznpDataLeftMarginTabs
            );
            PlaceDznpDataToPage(message);
        }
        #endregion Tisk pro jednotlive druhy neschopenek

        /// <summary>
        /// Metoda vytvori PDF soubor OutputFilename z dat z beznych neschopenek NeschopenkaData data
        /// </summary>
        public void BuildPdf(NeschopenkaData data)
        {
            // inicialize message of progress bar
            BuildMessage = "Vytvářím pdf dokument ...";

            // The password is set only when it is non-empty, and before any page is added. A null
            // or empty UserPassword leaves the document's password property untouched.
            if (!string.IsNullOrEmpty(UserPassword))
            {
                _pdfDoc.UserPassword = UserPassword;
            }

            // Pages come out grouped by kind in the fixed order Vznik, Trvani, Ukonceni, Zmena,
            // Storno, whatever order the records arrived in. Each list must be non-null, because
            // foreach over a null list throws NullReferenceException.
            foreach (VznikDpnData vznikDpnData in data.VznikDpnDataList)
            {
                AddVznikDpnInfo(vznikDpnData);
            }

            foreach (TrvaniDpnData trvaniDpnData in data.TrvaniDpnDataList)
            {
                AddTrvaniDpnInfo(trvaniDpnData);
            }

            foreach (UkonceniDpnData ukonceniData in data.UkonceniDpnDataList)
            {
                AddUkonceniDpnInfo(ukonceniData);
            }

            foreach (ZmenaDpnData zmenaData in data.ZmenaDpnDataList)
            {
                AddZmenaDpnInfo(zmenaData);
            }

            foreach (StornoDpnData stornoData in data.StornoDpnDataList)
            {
                AddStornoDpnInfo(stornoData);
            }

            // Delete first empty page from template
            _pdfDoc.DeletePage(0);

            // Saves to OutputFilename as it is now, which is the path from Configuration unless a
            // caller changed the property after construction.
            _pdfDoc.SaveToFile(OutputFilename, false);
        }

        /// <summary>
        /// Metoda vytvori PDF soubor OutputFilename z dat z odpovedi na dz pro nemocenske davky DznpOdpovedData data
        /// </summary>
        public void BuildPdf(DznpOdpovedData data)
        {
            // inicialize message of progress bar
            BuildMessage = "Vytvářím pdf dokument ...";

            // Same password rule as the sick-leave overload: it is applied only for a non-empty
            // value, before any header page is appended.
            if (!string.IsNullOrEmpty(UserPassword))
            {
                _pdfDoc.UserPassword = UserPassword;
            }

            // The per-decision and per-period branches are independent ifs. A response carrying
            // both prints both, with the per-decision pages first.
            if (data.OdpovedDleCislaRozhodnuti != null)
            { // vetev pro Odpoved DLE CISLA ROZHODNUTI
                // Each decision number in the answer gets a header page of its own, appended
                // before its status is checked.
                foreach(var dleCislaRozhodnuti in data.OdpovedDleCislaRozhodnuti.DzNpDleCislaRozhodnuti)
                {
                    // Records are drawn onto the current page, so the count row and the first
                    // record of this decision land on the header page appended here.
                    PrintDznpHeader(data.VS);
                    // OK is the OK status. Any other code prints the status description as an
                    // error list instead of records.
                    if (dleCislaRozhodnuti.Status.Kod == StatusTypeKod.OK)
                    { // vraceny OK status - bud nulovy pocet zaznamu, nebo jsou
                        // The count row sits at 67 mm, above the 80 mm where PlaceDznpDataToPage
                        // starts a record, so it does not collide with record 1 on the same page.
                        _pdfDoc.ShowUnicodeTextAt(MillimetersToPoints(24f), MillimetersToPoints(67f),
                            string.Format("Počet záznamů k číslu rozhodnutí {0}: {1}", dleCislaRozhodnuti.CisloRozhodnuti, dleCislaRozhodnuti.OdpovedData.CelkovyPocetZaznamu));
                        // i numbers records across all record kinds of this decision, not per
                        // kind: two Rpop1 records and one Pdp record come out as 1, 2 and 3.
                        int i = 0;
                        // Int32.Parse of the reported total throws FormatException for non-numeric
                        // text and ArgumentNullException for null, and either ends the whole
                        // build.
                        int recordCount = Int32.Parse(dleCislaRozhodnuti.OdpovedData.CelkovyPocetZaznamu);

                        // print Odpoved data
                        if (dleCislaRozhodnuti.OdpovedData.PodaniRpop1 != null)
                        {
                            foreach (PodaniRpop1NahledType a in dleCislaRozhodnuti.OdpovedData.PodaniRpop1)
                            {
                                i += 1;
                                AddPodaniRpop1(a, i);

                                // A header page is appended after each record except the one
                                // numbered recordCount. With a total of 3, the pages are header+1,
                                // header+2 and header+3, and no empty header is left. This depends
                                // on the record lists of the decision adding up to
                                // CelkovyPocetZaznamu.
                                if (i != recordCount)
                                    PrintDznpHeader(data.VS);
                            }
                        }
                        // The remaining kinds repeat the same steps in a fixed order and continue
                        // the shared counter, so the recordCount test applies to the running
                        // number across all kinds.
                        if (dleCislaRozhodnuti.OdpovedData.PodaniRpop2 != null)
                        {
                            foreach (PodaniRpop2NahledType a in dleCislaRozhodnuti.OdpovedData.PodaniRpop2)
                            {
                                i += 1;
                                AddPodaniRpop2(a, i);

                                if (i != recordCount)
                                    PrintDznpHeader(data.VS);
                            }
                        }
                        if (dleCislaRozhodnuti.OdpovedData.PodaniPdp != null)
                        {
                            foreach (PodaniPdpNahledType a in dleCislaRozhodnuti.OdpovedData.PodaniPdp)
                            {
                                i += 1;
                                AddPodaniPdp(a, i);

                                if (i != recordCount)
                                    PrintDznpHeader(data.VS);
                            }
                        }
                        if (dleCislaRozhodnuti.OdpovedData.PodaniPhdzd != null)
                        {
                            foreach (PodaniPhdzdNahledType a in dleCislaRozhodnuti.OdpovedData.PodaniPhdzd)
                            {
                                i += 1;
                                AddPodaniPhdzd(a, i);

                                if (i != recordCount)
                                    PrintDznpHeader(data.VS);
                            }
                        }
                        if (dleCislaRozhodnuti.OdpovedData.PodaniPtNp != null)
                        {
                            foreach (PodaniPtNpNahledType a in dleCislaRozhodnuti.OdpovedData.PodaniPtNp)
                            {
                                i += 1;
                                AddPodaniPtNp(a, i);

                                if (i != recordCount)
                                    PrintDznpHeader(data.VS);
                            }
                        }
                        if (dleCislaRozhodnuti.OdpovedData.PodaniHolNp != null)
                        {
                            foreach (PodaniHolNpNahledType a in dleCislaRozhodnuti.OdpovedData.PodaniHolNp)
                            {
                                i += 1;
                                AddPodaniHolNp(a, i);

                                if (i != recordCount)
                                    PrintDznpHeader(data.VS);
                            }
                        }
                        if (dleCislaRozhodnuti.OdpovedData.PodaniRpdp1 != null)
                        {
                            foreach (PodaniRpdp1NahledType a in dleCislaRozhodnuti.OdpovedData.PodaniRpdp1)
                            {
                                i += 1;
                                AddPodaniRpdp1(a, i);

                                if (i != recordCount)
                                    PrintDznpHeader(data.VS);
                            }
                        }
                        if (dleCislaRozhodnuti.OdpovedData.PodaniRpdp2 != null)
                        {
                            foreach (PodaniRpdp2NahledType a in dleCislaRozhodnuti.OdpovedData.PodaniRpdp2)
                            {
                                i += 1;
                                AddPodaniRpdp2(a, i);

                                if (i != recordCount)
                                    PrintDznpHeader(data.VS);
                            }
                        }
                        if (dleCislaRozhodnuti.OdpovedData.PripadRpop != null)
                        {
                            foreach (PripadRpopNahledType a in dleCislaRozhodnuti.OdpovedData.PripadRpop)
                            {
                                i += 1;
                                AddPripadRpop(a, i);

                                if (i != recordCount)
                                    PrintDznpHeader(data.VS);
                            }
                        }
                        if (dleCislaRozhodnuti.OdpovedData.PripadRpdp != null)
                        {
                            foreach (PripadRpdpNahledType a in dleCislaRozhodnuti.OdpovedData.PripadRpdp)
                            {
                                i += 1;
                                AddPripadRpdp(a, i);

                                if (i != recordCount)
                                    PrintDznpHeader(data.VS);
                            }
                        }
                    }
                    else
                    { // vraceny nejaky ERROR kod
                        // Error text uses a new Arial font resource, added once for each failing
                        // decision and used at 10 points like the body.
                        int fontId = _pdfDoc.AddFont("Arial", false, false, false, false, fontCharset.fcANSI);
                        // set body font
                        _pdfDoc.UseFont(fontId, 10.0f);

                        string messageNkp = string.Format("Číslo rozhodnutí: {0}", dleCislaRozhodnuti.CisloRozhodnuti);
                        // Status.Popis is split on '\n', giving one printed row per line of the
                        // description. A '\r' before a newline stays in the row text.
                        String[] list = dleCislaRozhodnuti.Status.Popis.Split('\n');
                        string messageKod = "CHYBA:";
                        _pdfDoc.ShowUnicodeTextAt(MillimetersToPoints(20.0f), MillimetersToPoints(67.0f), messageNkp);    // message - cislo rozhodnuti
                        // The "CHYBA:" label sits at 74 mm, one 7 mm step below the decision
                        // number at 67 mm.
                        _pdfDoc.ShowUnicodeTextAt(MillimetersToPoints(20.0f), MillimetersToPoints(74.0f), messageKod);    // Vyse chybove zpravy
                        // offset counts millimetres and grows by 7 before each row. A three-line
                        // description therefore prints at 81, 88 and 95 mm, which is about 230.5,
                        // 250.4 and 270.3 points.
                        int offset = 74;
                        foreach (string l in list)
                        {
                            offset += 7;
                            _pdfDoc.ShowUnicodeTextAt(MillimetersToPoints(24.0f), MillimetersToPoints(offset), l);      // --- podrobne chybove zpravy
                        }
                    }
                }
            }
            // This branch prints a header first and then appends a header after every record. That
            // leaves one empty page at the end when there are records, which is removed below.
            if (data.OdpovedZaObdobi != null)
            { // vetev pro Odpoved ZA OBDOBI
                // This header overload also prints the period of changes. Its page receives the
                // total and the first record.
                PrintDznpHeader(data.OdpovedZaObdobi.ObdobiZmen, data.VS);

                // The total is right-aligned in the area given by the four millimetre values. Its
                // second value, 50, matches the one used for the "Zaměstnavatel" row on the left.
                _pdfDoc.ShowUnicodeTextAligned(MillimetersToPoints(50.0f), MillimetersToPoints(50.0f), MillimetersToPoints(178.0f), MillimetersToPoints(250.0f),
                    TextAlign.taRight, VerticalAlign.vaTop, string.Format("Celkem záznamů: {0}", data.OdpovedZaObdobi.OdpovedData.CelkovyPocetZaznamu));   // message - Počet Zaznamu

                // Zaznamy za obdobi
                int i = 0;
                if (data.OdpovedZaObdobi.OdpovedData.PodaniRpop1 != null)
                {
                    foreach (PodaniRpop1NahledType a in data.OdpovedZaObdobi.OdpovedData.PodaniRpop1)
                    {
                        i += 1;
                        AddPodaniRpop1(a, i);
                        // Here a header is appended after every record with no test against
                        // CelkovyPocetZaznamu, so the reported total is printed but never used for
                        // paging.
                        PrintDznpHeader(data.OdpovedZaObdobi.ObdobiZmen, data.VS);
                    }
                }
                if (data.OdpovedZaObdobi.OdpovedData.PodaniRpop2 != null)
                {
                    foreach (PodaniRpop2NahledType a in data.OdpovedZaObdobi.OdpovedData.PodaniRpop2)
                    {
                        i += 1;
                        AddPodaniRpop2(a, i);
                        PrintDznpHeader(data.OdpovedZaObdobi.ObdobiZmen, data.VS);
                    }
                }
                if (data.OdpovedZaObdobi.OdpovedData.PodaniPdp != null)
                {
                    foreach (PodaniPdpNahledType a in data.OdpovedZaObdobi.OdpovedData.PodaniPdp)
                    {
                        i += 1;
                        AddPodaniPdp(a, i);
                        PrintDznpHeader(data.OdpovedZaObdobi.ObdobiZmen, data.VS);
                    }
                }
                if (data.OdpovedZaObdobi.OdpovedData.PodaniPhdzd != null)
                {
                    foreach (PodaniPhdzdNahledType a in data.OdpovedZaObdobi.OdpovedData.PodaniPhdzd)
                    {
                        i += 1;
                        AddPodaniPhdzd(a, i);
                        PrintDznpHeader(data.OdpovedZaObdobi.ObdobiZmen, data.VS);
                    }
                }
                if (data.OdpovedZaObdobi.OdpovedData.PodaniPtNp != null)
                {
                    foreach (PodaniPtNpNahledType a in data.OdpovedZaObdobi.OdpovedData.PodaniPtNp)
                    {
                        i += 1;
                        AddPodaniPtNp(a, i);
                        PrintDznpHeader(data.OdpovedZaObdobi.ObdobiZmen, data.VS);
                    }
                }
                if (data.OdpovedZaObdobi.OdpovedData.PodaniHolNp != null)
                {
                    foreach (PodaniHolNpNahledType a in data.OdpovedZaObdobi.OdpovedData.PodaniHolNp)
                    {
                        i += 1;
                        AddPodaniHolNp(a, i);
                        PrintDznpHeader(data.OdpovedZaObdobi.ObdobiZmen, data.VS);
                    }
                }
                if (data.OdpovedZaObdobi.OdpovedData.PodaniRpdp1 != null)
                {
                    foreach (PodaniRpdp1NahledType a in data.OdpovedZaObdobi.OdpovedData.PodaniRpdp1)
                    {
                        i += 1;
                        AddPodaniRpdp1(a, i);
                        PrintDznpHeader(data.OdpovedZaObdobi.ObdobiZmen, data.VS);
                    }
                }
                if (data.OdpovedZaObdobi.OdpovedData.PodaniRpdp2 != null)
                {
                    foreach (PodaniRpdp2NahledType a in data.OdpovedZaObdobi.OdpovedData.PodaniRpdp2)
                    {
                        i += 1;
                        AddPodaniRpdp2(a, i);
                        PrintDznpHeader(data.OdpovedZaObdobi.ObdobiZmen, data.VS);
                    }
                }
                if (data.OdpovedZaObdobi.OdpovedData.PripadRpop != null)
                {
                    foreach (PripadRpopNahledType a in data.OdpovedZaObdobi.OdpovedData.PripadRpop)
                    {
                        i += 1;
                        AddPripadRpop(a, i);
                        PrintDznpHeader(data.OdpovedZaObdobi.ObdobiZmen, data.VS);
                    }
                }
                if (data.OdpovedZaObdobi.OdpovedData.PripadRpdp != null)
                {
                    foreach (PripadRpdpNahledType a in data.OdpovedZaObdobi.OdpovedData.PripadRpdp)
                    {
                        i += 1;
                        AddPripadRpdp(a, i);
                        PrintDznpHeader(data.OdpovedZaObdobi.ObdobiZmen, data.VS);
                    }
                }

                // last page not need
                int pageRemain = _pdfDoc.GetPageCount();
                // This removes the header page appended after the last record. When there were no
                // records, the only header page, with the zero total, stays.
                if (i > 0)
                    _pdfDoc.DeletePage(pageRemain - 1);
            }
            // Delete first empty page from template
            _pdfDoc.DeletePage(0);

            _pdfDoc.SaveToFile(OutputFilename, false);
        }

        /// <summary>
        /// Metoda vytvori PDF soubor OutputFilename z dat z odpovedi na dotaz na stav mesicniho hlaseni zamestnavatele (DZMH) DzmhOdpovedType data
        /// </summary>
        public void BuildPdf(JMHZ.DzmhOdpovedType data)
        {
            // The report draws into this builder's document using the DZMH template path. Page 0
            // is deleted only after Build returns, and the file is saved after that.
            JmhzOdpovedReport report = new JmhzOdpovedReport(_pdfDoc, _pdfTemplateDzmhOdpoved);
            report.Build(data);

            // Delete first empty page from template
            _pdfDoc.DeletePage(0);

            _pdfDoc.SaveToFile(OutputFilename, false);
        }

        #region PrintDznpHeader()

        /// <summary>
        /// Appends the DZNP template at the end, makes its last page current, and writes the title
        /// in a 12-point font, then the employer label and VS in the 10-point global font. Counts,
        /// records and error rows are drawn afterwards onto this same page.
        /// </summary>
        private void PrintDznpHeader(string vs)
        {
            _pdfDoc.Append(_pdfTemplateDznp, null);

            // place to the default location
            _pdfDoc.CurrentPage = _pdfDoc.GetPageCount() - 1;

            // A font resource is added on every header, so an answer with many records registers
            // Arial once per page instead of reusing one id.
            int fontId = _pdfDoc.AddFont("Arial", true, false, false, false, fontCharset.fcANSI);
            // nadpis
            _pdfDoc.UseFont(fontId, 12.0f);
            _pdfDoc.ShowUnicodeTextAt(MillimetersToPoints(28.0f), MillimetersToPoints(40.0f), "Odpověď na dotaz zaměstnavatele na další dávky nemocenského pojištění");
            // zaměstnavatel, VS
            _pdfDoc.UseFont(_globalFont, 10.0f);
            _pdfDoc.ShowUnicodeTextAt(MillimetersToPoints(20.0f), MillimetersToPoints(50.0f), "Zaměstnavatel");
            // VS is printed as given; a null VS leaves just "VS: ".
            _pdfDoc.ShowUnicodeTextAt(MillimetersToPoints(24.0f), MillimetersToPoints(57.0f), string.Format("VS: {0}", vs));
        }

        /// <summary>
        /// Same header as the VS-only overload, plus an Období row at 64 mm with both period dates
        /// as dd.MM.yyyy joined by " - ".
        /// </summary>
        private void PrintDznpHeader(ObdobiZmenType obdobi, string vs)
        {
            _pdfDoc.Append(_pdfTemplateDznp, null);

            // place to the default location
            _pdfDoc.CurrentPage = _pdfDoc.GetPageCount() - 1;

            int fontId = _pdfDoc.AddFont("Arial", true, false, false, false, fontCharset.fcANSI);
            // nadpis
            _pdfDoc.UseFont(fontId, 12.0f);
            _pdfDoc.ShowUnicodeTextAt(MillimetersToPoints(28.0f), MillimetersToPoints(40.0f), "Odpověď na dotaz zaměstnavatele na další dávky nemocenského pojištění");
            // zaměstnavatel, VS
            _pdfDoc.UseFont(_globalFont, 10.0f);
            _pdfDoc.ShowUnicodeTextAt(MillimetersToPoints(20.0f), MillimetersToPoints(50.0f), "Zaměstnavatel");
            _pdfDoc.ShowUnicodeTextAt(MillimetersToPoints(24.0f), MillimetersToPoints(57.0f), string.Format("VS: {0}", vs));
            _pdfDoc.ShowUnicodeTextAt(MillimetersToPoints(24.0f), MillimetersToPoints(64.0f), string.Format("Období: {0:dd.MM.yyyy} - {1:dd.MM.yyyy}", obdobi.DatumOd, obdobi.DatumDo));
        }


        /// <summary>
        /// Builds one "Datum od: …  Datum do: …" row per period, each ending in '\n'. Two periods
        /// give two rows and a trailing newline, and an empty array gives an empty string. The
        /// dates are inserted without a format string, so they use their default text form, not
        /// dd.MM.yyyy.
        /// </summary>
        private string ParseHospitalizace(HospitalizaceType[] hospitalizace)
        {
            string hospitalizaceData = string.Empty;
            foreach (HospitalizaceType h in hospitalizace)
            {
                hospitalizaceData += string.Format("Datum od: {0}  Datum do: {1}\n", h.DatumOd, h.DatumDo);
            }
            return hospitalizaceData;
        }

        /// <summary>
        /// The argument is in millimetres and the result is in PDF points.
        /// For example, 20 mm × 2.845714 ≈ 56.9 pt and 80 mm ≈ 227.7 pt.
        /// </summary>
        private float MillimetersToPoints(float mm)
        {
            // All DZNP positions are written in millimetres and pass through this one factor, so
            // changing it moves and scales every such coordinate together. The sick-leave pages
            // use raw points and are not affected.
            return mm * 2.845714f;
        }

        /// <summary>
        /// Draws a whole record block at once on the current page, in a left- and top-aligned text
        /// area that starts 20 mm across and 80 mm down. It appends no page, so each caller relies
        /// on a header page appended just before.
        /// </summary>
        private void PlaceDznpDataToPage(string message)
        {
            // Like the headers, this adds a fresh Arial font resource on each call and uses it at
            // 10 points.
            int fontId = _pdfDoc.AddFont("Arial", false, false, false, false, fontCharset.fcANSI);
            _pdfDoc.UseFont(fontId, 10.0f);
            // The millimetre values convert with the same factor: 9 mm becomes about 25.6 points
            // and 180 mm about 512.2 points.
            _pdfDoc.ShowUnicodeTextLines(MillimetersToPoints(20.0f), MillimetersToPoints(80.0f), MillimetersToPoints(180f), MillimetersToPoints(270f), MillimetersToPoints(9f),
                TextAlign.taLeft, VerticalAlign.vaTop, message);
        }
        #endregion PrintDznpHeader()
        #endregion Vytvareni PDF stranek s daty pro vsechny typy nemocenek
    }
}
