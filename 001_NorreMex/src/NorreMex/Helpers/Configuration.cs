namespace NorreMex.Helpers
{
    using System;
    using System.Configuration;
    using System.Windows.Forms;

    using NorreMex.Enums;

    /// <summary>
    /// Třída představující nastavení aplikace.
    /// </summary>
    public static class Configuration
    {
        /// <summary>
        /// Typ podávaného dokumentu.
        /// </summary>
        public static ETypes DocumentType { get; set; }

        /// <summary>
        /// Název souboru XML vstupu, pokud není prázdný.
        /// </summary>
        public static string InputXmlFileName { get; set; }

        /// <summary>
        /// Kódování vstupního XML dokumentu
        /// </summary>
        public static int InputXmlEncoding { get; set; }

        /// <summary>
        /// Příznak používání testovacího prostředí.
        /// </summary>
        public static bool IsTestEnvironment { get; set; }

        /// <summary>
        /// Produkční url systému služeb ePrac.
        /// </summary>
        public static string ProductionUrl { get; set; }

        /// <summary>
        /// Testovací url systému služeb ePrac.
        /// </summary>
        public static string TestingUrl { get; set; }

        /// <summary>
        /// Certifikát odesílatele.
        /// </summary>
        public static string UserEncryptCertPath { get; set; }

        /// <summary>
        /// Heslo odesílacího certifikátu.
        /// </summary>
        public static string UserEncryptCertPass { get; set; }

        /// <summary>
        /// Certifikát CSSZ pro šifrování obsahu Body zprávy.
        /// </summary>
        public static string CsszEncryptCertPath { get; set; }

        /// <summary>
        /// Url pro DownloadRootCert - stažení šifrovacího certifikátu ČSSZ
        /// </summary>
        public static string CsszEncryptCertUrl { get; set; }

        /// <summary>
        /// Kontaktní email odesilatele.
        /// </summary>
        public static string Email { get; set; }

        /// <summary>
        /// Variabilní symbol.
        /// </summary>
        public static string VS { get; set; }

        /// <summary>
        /// Předmět podání.
        /// </summary>
        public static string Subject { get; set; }

        /// <summary>
        /// Odesilatel.
        /// </summary>
        public static string Sender { get; set; }

        /// <summary>
        /// Kontrolní období.
        /// </summary>
        public static string Period { get; set; }

        /// <summary>
        /// Interní ID dokladu.
        /// </summary>
        public static string CorrId { get; set; }

        /// <summary>
        /// Zda zapamatovat certifikát pro podepisování.
        /// </summary>
        public static bool RememberSignCertificate { get; set; }

        /// <summary>
        /// Název souboru pro uložení certifikátu, pokud je příznak RememberSignCertificate roven true.
        /// </summary>
        public static string LastSignCertFilename { get; set; }

        /// <summary>
        /// Typ volání služby ePrac.
        /// </summary>
        public static CallTypes CallType { get; set; }

        /// <summary>
        /// Název souboru pro logování.
        /// </summary>
        public static string ErrorLogFile { get; set; }

        /// <summary>
        /// Soubor pro zápis rebex logu.
        /// </summary>
        public static string RebexLogFile { get; set; }

        /// <summary>
        /// Název souboru pro zápis celé obálky GovTalk.
        /// </summary>
        public static string OutputMessageFilename { get; set; }

        /// <summary>
        /// Kódování zprávy GovTalk pro uložení do souboru.
        /// </summary>
        public static int OutputMessageEncoding { get; set; }

        /// <summary>
        /// Název zobrazovaný v titulním pruhu aplikace.
        /// </summary>
        public static string AppTitle { get; set; }

        /// <summary>
        /// Jméno aplikace.
        /// </summary>
        public static string AppName { get; set; }

        /// <summary>
        /// Příznak používání Rebex.
        /// </summary>
        public static bool UseRebex { get; set; }

        /// <summary>
        /// Používat vždy Rebex.
        /// </summary>
        public static bool UseRebexOnly { get; set; }

        /// <summary>
        /// Cesta k souboru pro ukládání dotazu v XML.
        /// </summary>
        public static string GovtalkMessageFilename { get; set; }

        /// <summary>
        /// Příznak, je-li true povolují se všechny certifikáty serverů.
        /// </summary>
        public static bool AcceptAllCertificates { get; set; }

        /// <summary>
        /// Soubor pro uložení kompletní struktury odpovědi obsahující v CDATA dokument v elemetu Body.
        /// </summary>
        public static string CompleteResponseMessageFilename { get; set; }

        /// <summary>
        /// Název výstupního souboru s PDF.
        /// </summary>
        public static string OutputPdfFileName { get; set; }

        /// <summary>
        /// Název souboru pro uložení dešifrovaného dokumentu.
        /// </summary>
        public static string DecryptedXmlFilename { get; set; }

        /// <summary>
        /// Název souboru pro uložení zašifrovaného dokumentu.
        /// </summary>
        public static string EncryptedXmlFilename { get; set; }

        /// <summary>
        /// Verze aplikace.
        /// </summary>
        public static string AppVersion { get; set; }

        /// <summary>
        /// Název PDF tiskové sestavy - Vznik DPN
        /// </summary>
        public static string VznikDpnPdf { get; set; }

        /// <summary>
        /// Název PDF tiskové sestavy - Trvání DPN
        /// </summary>
        public static string TrvaniDpnPdf { get; set; }

        /// <summary>
        /// Název PDF tiskové sestavy - Ukončení DPN
        /// </summary>
        public static string UkonceniDpnPdf { get; set; }

        /// <summary>
        /// Název PDF tiskové sestavy - Změny DPN
        /// </summary>
        public static string ZmenyDpnPdf { get; set; }

        /// <summary>
        /// Název PDF tiskové sestavy - Storno DPN
        /// </summary>
        public static string StornoDpnPdf { get; set; }

        /// <summary>
        /// Název PDF tiskové sestavy - DZNP
        /// </summary>
        public static string DznpPdf { get; set; }

        /// <summary>
        /// Název souboru pro instalaci Creatoru PDF Pilot
        /// </summary>
        public static string CreatorPilotSetup { get; set; }

        /// <summary>
        /// Inicializace log systémů
        /// </summary>
        /// <exception cref="Exception">Při inicializaci došlo kchybě.</exception>
        public static void InitializeLogs()
        {
            // Both log paths are read before Initialize so that errors raised while loading the
            // rest of the configuration can still be logged. A missing key leaves the property
            // null rather than throwing.
            try
            {
                // A null result means the "errorLog" key is absent from appSettings; callers must
                // handle a null path.
                ErrorLogFile = ConfigurationManager.AppSettings["errorLog"];
                RebexLogFile = ConfigurationManager.AppSettings["rebexLogFile"];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Načte aplikační konfiguraci.
        /// </summary>
        /// <exception cref="ArgumentException">Hodnota atributu není korektní.</exception>
        /// <exception cref="Exception">Chyba při inicializaci konfigurace aplikace.</exception>
        public static void Initialize()
        {
            try
            {
                // Aplikační title a název
                AppName = Application.ProductName;
                // AppVersion must be set before GetAppTitle runs, because the title is built from
                // AppName and AppVersion.
                AppVersion = Application.ProductVersion;
                AppTitle = GetAppTitle();

                // The same flag is used for validation and parsing, so a value accepted by the
                // check always parses. For example, "request" and "REQUEST" both pass.
                bool ignoreAttrCase = true;

                // call Type
                string callTypeAttributeValue = ConfigurationManager.AppSettings["callType"];
                // The "xmlType" key is read for every call type, but it is only checked and parsed
                // when the call type is Request.
                string documentTypeAttributeValue = ConfigurationManager.AppSettings["xmlType"];

                // The value is checked before Enum.Parse so that a bad value fails with a readable
                // message. A missing key (null) also fails here, because Enum.TryParse returns
                // false for null.
                if (!IsCallTypeValid(callTypeAttributeValue, ignoreAttrCase))
                {
                    // A null value yields the message " není povolena." with an empty value in
                    // front.
                    throw new ArgumentException($"Hodnota {callTypeAttributeValue} není povolena.");
                }

                // Enum.TryParse also accepts numeric strings, so a value such as "5" passes the
                // check and becomes CallTypes 5 even if no member has that value.
                CallType = (CallTypes)Enum.Parse(typeof(CallTypes), callTypeAttributeValue, ignoreAttrCase);

                // For other call types DocumentType is not assigned and keeps its previous or
                // default value. Code that reads it must first check that CallType is Request.
                if (CallType == CallTypes.Request)
                {
                    // XML výstup
                    if (!IsDocumentTypeValid(documentTypeAttributeValue, ignoreAttrCase))
                    {
                        // Throwing here stops Initialize, so none of the settings below are
                        // loaded.
                        throw new ArgumentException($"Hodnota {documentTypeAttributeValue} není platnou hodnotou podání.");
                    }

                    // Typ podávaného dokumentu
                    DocumentType = (ETypes)Enum.Parse(typeof(ETypes), documentTypeAttributeValue, ignoreAttrCase);
                }

                // Název vstupního XML souboru
                InputXmlFileName = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["inputXmlFilename"]) ? string.Empty : ConfigurationManager.AppSettings["inputXmlFilename"];

                // Kódování vstupního XML souboru
                InputXmlEncoding = Convert.ToInt32(ConfigurationManager.AppSettings["inputXmlEncoding"]);

                // Kontaktní Email
                Email = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["email"]) ? string.Empty : ConfigurationManager.AppSettings["email"];

                // Variabilní symbol
                VS = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["vs"]) ? string.Empty : ConfigurationManager.AppSettings["vs"];

                // Odesílatel
                Sender = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["sender"]) ? string.Empty : ConfigurationManager.AppSettings["sender"];

                // Předmět podání
                Subject = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["subject"]) ? string.Empty : ConfigurationManager.AppSettings["subject"];

                // Period
                Period = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["period"]) ? string.Empty : ConfigurationManager.AppSettings["period"];

                // Interni ID
                CorrId = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["idLanravo"]) ? string.Empty : ConfigurationManager.AppSettings["idLanravo"];

                // Použití testovacího prostředí
                IsTestEnvironment = Convert.ToBoolean(ConfigurationManager.AppSettings["useTestEnvironment"]);

                // Produkční url
                ProductionUrl = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["prodUrl"]) ? string.Empty : ConfigurationManager.AppSettings["prodUrl"];

                // Testovací url
                TestingUrl = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["testUrl"]) ? string.Empty : ConfigurationManager.AppSettings["testUrl"];

                // Cesta k veřejnému certifikátu ČSSZ
                CsszEncryptCertPath = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["csszCert"]) ? string.Empty : ConfigurationManager.AppSettings["csszCert"];

                // Url pro akci stažení certifikátu
                CsszEncryptCertUrl = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["csszCertUrl"]) ? string.Empty : ConfigurationManager.AppSettings["csszCertUrl"];

                // Cesta k certifikátu odesílatele
                UserEncryptCertPath = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["userEncryptionCert"]) ? string.Empty : ConfigurationManager.AppSettings["userEncryptionCert"];

                // Heslo k certifikátu odesílatele
                UserEncryptCertPass = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["userEncryptionCertPassword"]) ? string.Empty : ConfigurationManager.AppSettings["userEncryptionCertPassword"];

                // Cesta k souboru pro ukládání odpovědi v XML včetně CDATA se zabaleným XML
                OutputMessageFilename = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["outputMessageFilename"]) ? string.Empty : ConfigurationManager.AppSettings["outputMessageFilename"];

                // Kódování
                OutputMessageEncoding = Convert.ToInt32(ConfigurationManager.AppSettings["outputMessageEncoding"]);

                // Název souboru pro ukládání kompletní odpovědi 
                CompleteResponseMessageFilename = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["completeResponseXmlFilename"]) ? "uctoapep-cssz-response.xml" : ConfigurationManager.AppSettings["completeResponseXmlFilename"];

                // Název souboru pro ukládání zakódovaného XML do Base64 stringu
                EncryptedXmlFilename = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["encryptedXmlFilename"]) ? "uctoapep-raw.xml" : ConfigurationManager.AppSettings["encryptedXmlFilename"];

                // Název souboru pro ukládání dešifrovaného XML do string
                DecryptedXmlFilename = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["decryptedXmlFilename"]) ? "uctoapep-decr.xml" : ConfigurationManager.AppSettings["decryptedXmlFilename"];

                // název PDF souboru ve výstupu
                OutputPdfFileName = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["outputPdfFilename"]) ? "neschopenky.pdf" : ConfigurationManager.AppSettings["outputPdfFilename"];

                // Vznik DPN
                VznikDpnPdf = ConfigurationManager.AppSettings["vznikDpnPdfFilename"];

                // Trvání DPN
                TrvaniDpnPdf = ConfigurationManager.AppSettings["trvaniDpnPdfFilename"];

                // Ukončení DPN
                UkonceniDpnPdf = ConfigurationManager.AppSettings["ukonceniDpnPdfFilename"];

                // Změny DPN
                ZmenyDpnPdf = ConfigurationManager.AppSettings["zmenyDpnPdfFilename"];

                // Storno DPN
                StornoDpnPdf = ConfigurationManager.AppSettings["stornoDpnPdfFilename"];

                // DZNP / DSNP
                DznpPdf = ConfigurationManager.AppSettings["dznpPdfFilename"];

                // Tovární instalační soubor Creator PDF Pilot
                CreatorPilotSetup = ConfigurationManager.AppSettings["creatorPilotSetupFilename"];

                // Název souboru pro ukládání požadavku; GovTalk včetně ds:Signature
                GovtalkMessageFilename = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["govtalkMessageFilename"]) ? string.Empty : ConfigurationManager.AppSettings["govtalkMessageFilename"];

                // Název souboru pro zapamatování posledního certifikátu.
                bool parsed = false;
                // The file name is fixed and cannot be changed through configuration. The "parsed"
                // variable only receives the TryParse result and is not read afterwards.
                LastSignCertFilename = "ZenroliaZenroviaLastCert.uuu";

                // Nastavení použití pouze Rebex
                if (bool.TryParse(ConfigurationManager.AppSettings["useRebexOnly"], out parsed))
                {
                    // Convert.ToBoolean runs only after TryParse has succeeded, so it cannot throw
                    // here. A missing or invalid value leaves UseRebexOnly unchanged instead of
                    // failing startup.
                    UseRebexOnly = Convert.ToBoolean(ConfigurationManager.AppSettings["useRebexOnly"]);
                }

                // Ignorovat certifikáty
                if (bool.TryParse(ConfigurationManager.AppSettings["acceptAllCertificates"], out parsed))
                {
                    // As with useRebexOnly, a missing or unparsable value keeps the current value,
                    // which is false unless it was set earlier. Any bool.TryParse form such as
                    // "True" or " true " is accepted.
                    AcceptAllCertificates = Convert.ToBoolean(ConfigurationManager.AppSettings["acceptAllCertificates"]);
                }
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace. Convert.ToInt32 and
                // Convert.ToBoolean errors from the encoding and environment keys also surface
                // here. A missing key for those becomes 0 or false, but a non-numeric or
                // non-boolean value throws FormatException.
                throw;
            }
        }

        /// <summary>
        /// Vrací, zda je zadaný string validní typ dokumentu schématu podání ePrac.
        /// </summary>
        /// <param name="value">Hodnota, která se má testovat.</param>
        /// <param name="ignoreCase">Logická hodnota, ve které se malá a velká písmena neberou v úvahu.</param>
        /// <returns>Hodnota true, je-li hodnota platná; v opačném případě hodnota false.</returns>
        private static bool IsDocumentTypeValid(string value, bool ignoreCase)
        {
            ETypes parsedValue;
            // Returns false for null, empty, or an unknown name. Numeric strings are accepted
            // whether or not they match a defined member.
            return Enum.TryParse(value, ignoreCase, out parsedValue);
        }

        /// <summary>
        /// Vrací, zda je zadaný string validní typ volání služby ePrac.
        /// </summary>
        /// <param name="value">Hodnota, která se má testovat.</param>
        /// <param name="ignoreCase">Logická hodnota, ve které se malá a velká písmena neberou v úvahu.</param>
        /// <returns>Hodnota true, je-li hodnota platná; v opačném případě hodnota false.</returns>
        private static bool IsCallTypeValid(string value, bool ignoreCase)
        {
            CallTypes callType;
            // Same rules as IsDocumentTypeValid, applied to CallTypes.
            return Enum.TryParse(value, ignoreCase, out callType);
        }

        /// <summary>
        /// Vrací titulek aplikace.
        /// </summary>
        private static string GetAppTitle()
        {
            // Must be called only after AppName and AppVersion are set. Otherwise null values show
            // up as empty text in the title.
            return $"{AppName} - verze: {AppVersion}";
        }

        /// <summary>
        /// Normalises the value to upper case and trims it, then allows only the three listed
        /// names. Any other value throws ArgumentException. A null value throws
        /// NullReferenceException from ToUpper before the switch is reached.
        /// </summary>
        private static string GetCallType(string value)
        {
            // ToUpper uses the current culture, so the result can differ by locale, for example
            // with Turkish casing rules.
            string callType = value.ToUpper().Trim();
            switch (callType)
            {
                case "ELPODPIS":
                    return callType;
                case "ELDOTAZ":
                    return callType;
                case "ENESCHOP":
                    return callType;
                default:
                    throw new ArgumentException("Nepovolená hodnota Typ volání.");
            }
        }
    }
}
