/*
 * Loads a decrypted XML response from `Configuration.DecryptedXmlFilename` and turns it into
 * display data objects. The constructor picks one of two generated response types from the govtalk
 * class string and deserializes eagerly. Only the matching `Parse` method has its response field
 * loaded. For DZDPN, `ParseDzdpnNotifications` sorts the notification array by runtime type into
 * five lists, counts them, then runs a per-type mapper. Each mapper copies employer, employee,
 * doctor, date and address fields into a new data object and appends it to the shared
 * `_neschopenkaData`. For DZNP, `ParseDznpNotifications` copies the variable symbol and version
 * and stores the response item under the property matching its type.
 */
using System;
using System.Collections.Generic;
using NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25;
using NorreMex.Enums;
using NorreMex.Helpers;

namespace NorreMex.Eneschopenka
{
    public class EneschopenkaZenroviaParser
    {
        /// <summary>
        /// Set by the constructor only when the govtalk class is not CSSZ_DZNP; otherwise it stays
        /// null and `ParseDzdpnNotifications` cannot be used.
        /// </summary>
        DzdpnOdpovedType _odpovedDzdpn;
        /// <summary>
        /// Set by the constructor only for the CSSZ_DZNP class; it is read only by
        /// `ParseDznpNotifications`.
        /// </summary>
        DznpOdpovedType _odpovedDznp;

        #region Objekty pro schránkku

        /// <summary>
        /// Shared result that every per-type mapper appends to; `ParseDzdpnNotifications` returns
        /// this same instance on each call.
        /// </summary>
        NeschopenkaData _neschopenkaData;
        /// <summary>
        /// Result object for the DZNP path, filled in place and returned by
        /// `ParseDznpNotifications`.
        /// </summary>
        DznpOdpovedData _dznpOdpovedData;

        #endregion Objekty pro schránkku

        #region Public Properties

        /// <summary>
        /// Filled by `FillDataToLists` with the generated notification objects in document order,
        /// before any mapping happens.
        /// </summary>
        public List<VznikDpnInfoV2Type> VznikDpnList { get; private set; }

        public List<TrvaniDpnInfoV2Type> TrvaniDpnList { get; private set; }

        public List<ZmenaDpnInfoV2Type> ZmenaDpnList { get; private set; }

        public List<UkonceniDpnInfoV2Type> UkonceniDpnList { get; private set; }

        public List<StornoDpnInfoV2Type> StornoDpnList { get; private set; }

        /// <summary>
        /// Counts are set by `FillCounters` from the lists, so they stay zero until a non-empty
        /// notification array has been parsed.
        /// </summary>
        public int VznikDpnCount { get; private set; }

        public int TrvaniDpnCount { get; private set; }

        public int ZmenaDpnCount { get; private set; }

        public int UkonceniDpnCount { get; private set; }

        public int StornoDpnCount { get; private set; }

        /// <summary>
        /// Sum of the five per-type counts, computed in `FillCounters` after the lists are filled.
        /// </summary>
        public int TotalDpnCount { get; private set; }

        /// <summary>
        /// Set by `ParseDzdpnNotifications` as two dates with two-digit day and month and a
        /// four-digit year, joined by " - ".
        /// </summary>
        public string IntervalNotifikaci { get; private set; }

        #endregion Public Properties

        #region Constructor & Intialization

        /// <summary>
        /// All deserialization happens here, so a missing or malformed decrypted file makes
        /// construction fail rather than a later `Parse` call.
        /// </summary>
        public EneschopenkaZenroviaParser(String govtalkClass)
        {
            Initialize(govtalkClass);
        }

        /// <summary>
        /// Creates the empty lists and result objects first, then loads exactly one of the two
        /// response fields.
        /// </summary>
        private void Initialize(String govtalkClass)
        {
            VznikDpnList = new List<VznikDpnInfoV2Type>();
            TrvaniDpnList = new List<TrvaniDpnInfoV2Type>(); 
            ZmenaDpnList = new List<ZmenaDpnInfoV2Type>(); 
            UkonceniDpnList = new List<UkonceniDpnInfoV2Type>();
            StornoDpnList = new List<StornoDpnInfoV2Type>();

            _neschopenkaData = new NeschopenkaData();
            _dznpOdpovedData = new DznpOdpovedData();

            // Only a string equal to the enum member's name selects the DZNP branch; any other
            // value, including null, falls through to DZDPN deserialization.
            if (govtalkClass == GOVTALK_CLASSES.CSSZ_DZNP.ToString())
                DeserializeDznp(Configuration.DecryptedXmlFilename);
            else
                DeserializeDzdpn(Configuration.DecryptedXmlFilename);
        }

        /// <summary>
        /// Výpis notifikací z manuálu k datové schránce
        /// </summary>
        /// <param name="filename"></param>
        private void DeserializeDzdpn(String filename)
        {
            try
            {
                // Any exception from `XmlHelper.Deserialize` is thrown again from the catch and so
                // leaves the constructor.
                _odpovedDzdpn = XmlHelper.Deserialize<DzdpnOdpovedType>(filename);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Výpis notifikací z manuálu k datové schránce
        /// </summary>
        /// <param name="filename"></param>
        private void DeserializeDznp(String filename)
        {
            try
            {
                // As with DZDPN, a deserialization exception propagates out of the constructor.
                _odpovedDznp = XmlHelper.Deserialize<DznpOdpovedType>(filename);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Constructor & Intialization

        #region Parse Notifications

        /// <summary>
        /// Parsovani notifikací
        /// </summary>
        /// <returns></returns>
        public NeschopenkaData ParseDzdpnNotifications()
        {
            // The interval is written before the empty check below, so it is available even when
            // null is returned.
            IntervalNotifikaci = String.Format("{0:dd.MM.yyyy} - {1:dd.MM.yyyy}", _odpovedDzdpn.IntervalNotifikaci.DatumOd, _odpovedDzdpn.IntervalNotifikaci.DatumDo);

            // A missing or empty notification array returns null rather than empty data, and the
            // counters stay zero. IntervalNotifikaci is already set above, so the caller can still
            // show the period.
            if (_odpovedDzdpn.Notifikace == null || _odpovedDzdpn.Notifikace.Length == 0)
                return null;

            // Always true at this point, because the null and empty cases have already returned.
            if (_odpovedDzdpn.Notifikace.Length != 0)
                FillDataToLists(_odpovedDzdpn);

            // Lists are not cleared between calls, so calling this again appends every
            // notification a second time.
            return _neschopenkaData;
        }

        public DznpOdpovedData ParseDznpNotifications()
        {
            // `Zamestnavatel` is dereferenced without a check, so a response without it throws a
            // `NullReferenceException` here.
            _dznpOdpovedData.VS = _odpovedDznp.Zamestnavatel.VS;
            _dznpOdpovedData.Verze = _odpovedDznp.verze;

            // A null `Item` matches none of the type tests and so reaches the `ArgumentException`
            // branch.
            if (_odpovedDznp.Item is DznpOdpovedTypeVratDzNpDleCislaRozhodnutiOdpoved)
            {
                _dznpOdpovedData.OdpovedDleCislaRozhodnuti = (DznpOdpovedTypeVratDzNpDleCislaRozhodnutiOdpoved)_odpovedDznp.Item;
            }
            else if (_odpovedDznp.Item is DznpOdpovedTypeVratDzNpZaObdobiOdpoved)
            {
                // Only one of `OdpovedDleCislaRozhodnuti` and `OdpovedZaObdobi` is set per call;
                // the cancel-changes response leaves both untouched.
                _dznpOdpovedData.OdpovedZaObdobi = (DznpOdpovedTypeVratDzNpZaObdobiOdpoved)_odpovedDznp.Item;
            }
            else if (_odpovedDznp.Item is DznpOdpovedTypeZrusVraceniZmenOdpoved)
            {
                
            }
            else
            {
                throw new ArgumentException("DZNP - neznámý typ odpovědi.");
            }

            return _dznpOdpovedData;
        }

        /// <summary>
        /// The type tests are separate `if` statements rather than else-if, so an object is checked
        /// against all five types.
        /// </summary>
        private void FillDataToLists(DzdpnOdpovedType odpovedType)
        {
           

            foreach (NotifikaceAbstractV2Type notification in odpovedType.Notifikace)
            {
                if (notification is VznikDpnInfoV2Type)
                    VznikDpnList.Add(notification as VznikDpnInfoV2Type);

                if (notification is TrvaniDpnInfoV2Type)
                    TrvaniDpnList.Add(notification as TrvaniDpnInfoV2Type);

                if (notification is UkonceniDpnInfoV2Type)
                    UkonceniDpnList.Add(notification as UkonceniDpnInfoV2Type);

                if (notification is ZmenaDpnInfoV2Type)
                    ZmenaDpnList.Add(notification as ZmenaDpnInfoV2Type);

                if (notification is StornoDpnInfoV2Type)
                    StornoDpnList.Add(notification as StornoDpnInfoV2Type);

            }


            // Counters are filled before the mappers run, so they reflect how many notifications
            // were sorted, even if a mapper later throws.
            FillCounters();

            // Mapping happens only after all lists are complete, so each output list keeps
            // document order within its type.
            RunParsers();
        }

        private void FillCounters()
        {
            VznikDpnCount = VznikDpnList.Count;
            TrvaniDpnCount = TrvaniDpnList.Count;
            UkonceniDpnCount = UkonceniDpnList.Count;
            ZmenaDpnCount = ZmenaDpnList.Count;
            StornoDpnCount = StornoDpnList.Count;

            TotalDpnCount = VznikDpnCount + TrvaniDpnCount + UkonceniDpnCount + ZmenaDpnCount + StornoDpnCount;
        }

        /// <summary>
        /// Parsuji jednotlivé druhy notifikací neschopenek
        /// </summary>
        private void RunParsers()
        {
            foreach (VznikDpnInfoV2Type vzdp in VznikDpnList)
            {
                ParseVznikDpnInfo(vzdp);
            }

            foreach (TrvaniDpnInfoV2Type trdp in TrvaniDpnList)
            {
                ParseTrvaniDpnInfo(trdp);
            }

            foreach (UkonceniDpnInfoV2Type ukdp in UkonceniDpnList)
            {
                ParseUkonceniDpnInfo(ukdp);
            }

            foreach (ZmenaDpnInfoV2Type zmdp in ZmenaDpnList)
            {
                ParseZmenaDpnInfo(zmdp);
            }

            foreach (StornoDpnInfoV2Type stdp in StornoDpnList)
            {
                ParseStornoDpnInfo(stdp);
            }
        }

        private void FillDzNPDataDleCislaRozhodnutiToLists(DznpOdpovedTypeVratDzNpDleCislaRozhodnutiOdpoved odpoved)
        {
            foreach (DznpOdpovedTypeVratDzNpDleCislaRozhodnutiOdpovedDzNpDleCislaRozhodnuti vratDzNpDleCislaRozhodnuti in odpoved.DzNpDleCislaRozhodnuti)
            { }
        }

        #endregion Parse Notifications

        #region Parsovani jednotlivych typu notifikaci

        /// <summary>
        /// Parsuje data z "Notifikace vzniku dočasné pracovní neschopnosti"
        /// </summary>
        /// <param name="vznikDpn"></param>
        private void ParseVznikDpnInfo(VznikDpnInfoV2Type vznikDpn)
        {
            // The data object is created outside the try; if any step throws, nothing is added for
            // this notification.
            VznikDpnData vznikDpnData = new VznikDpnData();
            try
            {
                vznikDpnData.NazevZamestnavatele = vznikDpn.Zamestnani.NazevZamestnavatele;
                vznikDpnData.Ico = vznikDpn.Zamestnani.IdentifikacniCisloOrganizace;
                vznikDpnData.Vs = vznikDpn.Zamestnani.VariabilniSymbol;
                vznikDpnData.KodDruhuCinnosti = vznikDpn.Zamestnani.KodDruhuCinnosti;
                vznikDpnData.DruhCinnosti = vznikDpn.Zamestnani.NazevDruhuCinnosti;
                /*///// Zamestnanec /////*/
                vznikDpnData.Jmeno = vznikDpn.Zamestnanec.Jmeno;
                vznikDpnData.Prijmeni = vznikDpn.Zamestnanec.Prijmeni;
                vznikDpnData.RodneCislo = vznikDpn.Zamestnanec.RodneCislo;
                vznikDpnData.DatumNarození = vznikDpn.Zamestnanec.DatumNarozeni;
                vznikDpnData.CisloRozhodnuti = vznikDpn.CisloRozhodnuti;
                vznikDpnData.DatumVzniku = vznikDpn.DatumNeschopenOd;

                // `Uraz` becomes empty when there are no details, and "Ano" or "Ne" by the URZ
                // code when the code is flagged as specified. When details exist without the code,
                // `Uraz` is not assigned here.
                if (vznikDpn.UpresneniNeschopnosti == null || vznikDpn.UpresneniNeschopnosti.KodDruhuNemociSpecified)
                    vznikDpnData.Uraz = vznikDpn.UpresneniNeschopnosti != null ? (vznikDpn.UpresneniNeschopnosti.KodDruhuNemoci == KodDruhuNemociType.URZ ? "Ano" : "Ne") : String.Empty;
                if (vznikDpn.UpresneniNeschopnosti != null)
                {
                    // These three fields are assigned only when the details block exists;
                    // otherwise they keep whatever `VznikDpnData` initialises them to.
                    vznikDpnData.PracovniUraz = vznikDpn.UpresneniNeschopnosti.PracovniUraz.ToString();
                    vznikDpnData.UrazJinaOsoba = vznikDpn.UpresneniNeschopnosti.UrazJinaOsoba.ToString();
                    vznikDpnData.Alkohol = vznikDpn.UpresneniNeschopnosti.AlkoholOmamneLatky.ToString();
                }

                // Starts from empty and grows by one two-line block per residence address.
                vznikDpnData.AdresaPobytu = String.Empty;
                if (vznikDpn.AdresaMistaPobytu != null && vznikDpn.AdresaMistaPobytu.Length > 0)
                {
                    foreach (AdresaDpnV2Type adresa in vznikDpn.AdresaMistaPobytu)
                    {
                            // The first line is "od " plus a date, then "do " plus a date unless
                            // `DatumAdresaDo` is `MinValue`, which leaves a trailing space.
                            // Example second line: Ulice "U", CisloPopisne "12", CisloOrientacni
                            // "3", city "O", postcode "P", state "S" gives "U 12/3, O, P,S". An
                            // empty orientation number drops the slash, giving "U 12, O, P,S".
                            vznikDpnData.AdresaPobytu += String.Format("od {0} {1}\r\n{2} {3}{8}{4}, {5}, {6},{7}\r\n", adresa.DatumAdresaOd.ToString("dd.MM.yyyy"),  adresa.DatumAdresaDo == DateTime.MinValue ? String.Empty : String.Format("do {0}", adresa.DatumAdresaDo.ToString("dd.MM.yyyy")), adresa.Ulice, adresa.CisloPopisne, adresa.CisloOrientacni, adresa.NazevObce, adresa.PostovniSmerovaciCislo, adresa.KodStatu, String.IsNullOrEmpty(adresa.CisloOrientacni) ? "" : "/");
                    }
                }
                // `MinValue` marks that no outing permission was given.
                vznikDpnData.PovoleneVychazkyOd = DateTime.MinValue;
                vznikDpnData.PovoleneVychazkyDo = DateTime.MinValue;
                vznikDpnData.VychazkyInterval = string.Empty;
                if (vznikDpn.Vychazky != null && vznikDpn.Vychazky.Length > 0)
                {
                    foreach (VychazkyType vychazkyType in vznikDpn.Vychazky)
                    {
                        // These fields are overwritten on each loop pass, so after the loop they
                        // hold the last outing entry's dates. `VychazkyInterval` accumulates every
                        // entry.
                        vznikDpnData.PovoleneVychazkyOd = vychazkyType.DatumVychazkyOd;
                        vznikDpnData.PovoleneVychazkyDo = vychazkyType.DatumVychazkyDo;
                        // Each outing entry adds one "od ... do ..." line, omitting "do" when the
                        // end date is `MinValue`, followed by one line per time interval.
                        vznikDpnData.VychazkyInterval += String.Format("od {0} {1}\r\n", vznikDpnData.PovoleneVychazkyOd.ToString("dd.MM.yyyy"), vznikDpnData.PovoleneVychazkyDo > DateTime.MinValue ?  "do " + vznikDpnData.PovoleneVychazkyDo.ToString("dd.MM.yyyy") : String.Empty);
                        if (vychazkyType.IntervalVychazek != null)
                            foreach (IntervalVychazekType intervalVychazekType in vychazkyType.IntervalVychazek)
                            {
                                vznikDpnData.VychazkyInterval += String.Format("{0} - {1}\r\n", intervalVychazekType.CasOd.ToString(), intervalVychazekType.CasDo.ToString());
                            }
                    }
                }
                // `LekarVystavil` is dereferenced without a check, so its absence throws and is
                // wrapped by the catch below.
                vznikDpnData.NazevPZS = vznikDpn.LekarVystavil.NazevPzs;
                vznikDpnData.LekarJmeno = vznikDpn.LekarVystavil.JmenoLekare;
                vznikDpnData.AdresaICPE = String.Empty;
                if (vznikDpn.LekarVystavil.AdresaIcpe != null)
                {
                    // Example with Ulice "U", CisloPopisne "12", CisloOrientacni "3", postcode
                    // "P", city "O", state "S": "U 12/3, P O (S)". When the orientation number is
                    // empty, argument {6} is null, which `String.Format` renders as nothing: "U
                    // 12, P O (S)". Postcode precedes city here, unlike the residence address.
                    vznikDpnData.AdresaICPE = String.Format("{0} {1}{6}{2}, {3} {4} ({5})", vznikDpn.LekarVystavil.AdresaIcpe.Ulice, vznikDpn.LekarVystavil.AdresaIcpe.CisloPopisne, vznikDpn.LekarVystavil.AdresaIcpe.CisloOrientacni, vznikDpn.LekarVystavil.AdresaIcpe.PostovniSmerovaciCislo, vznikDpn.LekarVystavil.AdresaIcpe.NazevObce, vznikDpn.LekarVystavil.AdresaIcpe.KodStatu,String.IsNullOrEmpty(vznikDpn.LekarVystavil.AdresaIcpe.CisloOrientacni) ? null : "/");
                }
                vznikDpnData.Poznamka = vznikDpn.Poznamka;
                vznikDpnData.IdNotifikace = vznikDpn.IdNotifikace;
                vznikDpnData.IdPripadu = vznikDpn.IdPripadu;
                vznikDpnData.DatumVznikuNotifikace = vznikDpn.DatumVznikuNotifikace;
                // This is the local time of parsing, not a value taken from the notification.
                vznikDpnData.PlatnostUdajuKeDni = DateTime.Now;

                /// Přidání dat z "Notifikace vzniku DPN" do List<T> objektù
                _neschopenkaData.VznikDpnDataList.Add(vznikDpnData);
            }
            catch (Exception ex)
            {

                // Wraps the failure in a plain `Exception` that carries a mapper-specific prefix
                // and only the original message, so the original exception type is lost to
                // callers.
                throw new Exception(String.Format("ParseVznikDpnInfoException\r\n {0}",ex.Message));
            }
        }

        /// <summary>
        /// Parsuje data z "Notifikace trvání dočasné pracovní neschopnosti"
        /// </summary>
        /// <param name="trvaniDpn"></param>
        private void ParseTrvaniDpnInfo(TrvaniDpnInfoV2Type trvaniDpn)
        {
            // The duration mapper has no residence, outing or injury fields; it adds the
            // issue-as-of date and the confirming doctor instead.
            TrvaniDpnData trvaniDpnData = new TrvaniDpnData();
            try
            {
                trvaniDpnData.NazevZamestnavatele = trvaniDpn.Zamestnani.NazevZamestnavatele;
                trvaniDpnData.Ico = trvaniDpn.Zamestnani.IdentifikacniCisloOrganizace;
                trvaniDpnData.Vs = trvaniDpn.Zamestnani.VariabilniSymbol;
                trvaniDpnData.KodDruhuCinnosti = trvaniDpn.Zamestnani.KodDruhuCinnosti;
                trvaniDpnData.DruhCinnosti = trvaniDpn.Zamestnani.NazevDruhuCinnosti;
                /*///// Zamestnanec /////*/
                trvaniDpnData.Jmeno = trvaniDpn.Zamestnanec.Jmeno;
                trvaniDpnData.Prijmeni = trvaniDpn.Zamestnanec.Prijmeni;
                trvaniDpnData.RodneCislo = trvaniDpn.Zamestnanec.RodneCislo;
                trvaniDpnData.DatumNarození = trvaniDpn.Zamestnanec.DatumNarozeni;
                trvaniDpnData.CisloRozhodnuti = trvaniDpn.CisloRozhodnuti;
                trvaniDpnData.DatumVzniku = trvaniDpn.DatumNeschopenOd;
                // Only this notification type carries `DatumVystaveniKeDni`.
                trvaniDpnData.DatumVystaveniKeDni = trvaniDpn.DatumVystaveniKeDni;

                // Uses `LekarPotvrdil`, which is dereferenced without a null check.
                trvaniDpnData.NazevPZS = trvaniDpn.LekarPotvrdil.NazevPzs;
                trvaniDpnData.LekarJmeno = trvaniDpn.LekarPotvrdil.JmenoLekare;
                trvaniDpnData.AdresaICPE = String.Empty;
                if (trvaniDpn.LekarPotvrdil.AdresaIcpe != null)
                {
                    // Same ICPE address layout as in the start mapper, including the slash that is
                    // omitted when the orientation number is empty.
                    trvaniDpnData.AdresaICPE = String.Format("{0} {1}{6}{2}, {3} {4} ({5})", trvaniDpn.LekarPotvrdil.AdresaIcpe.Ulice, trvaniDpn.LekarPotvrdil.AdresaIcpe.CisloPopisne, trvaniDpn.LekarPotvrdil.AdresaIcpe.CisloOrientacni, trvaniDpn.LekarPotvrdil.AdresaIcpe.PostovniSmerovaciCislo, trvaniDpn.LekarPotvrdil.AdresaIcpe.NazevObce, trvaniDpn.LekarPotvrdil.AdresaIcpe.KodStatu, String.IsNullOrEmpty(trvaniDpn.LekarPotvrdil.AdresaIcpe.CisloOrientacni) ? null : "/");
                }
                trvaniDpnData.Poznamka = trvaniDpn.Poznamka;
                trvaniDpnData.IdNotifikace = trvaniDpn.IdNotifikace;
                trvaniDpnData.IdPripadu = trvaniDpn.IdPripadu;
                trvaniDpnData.DatumVznikuNotifikace = trvaniDpn.DatumVznikuNotifikace;
                // Local time of parsing, as in the other mappers.
                trvaniDpnData.PlatnostUdajuKeDni = DateTime.Now;

                /// Přidání dat z "Notifikace trvaní DPN" do List<T> objektù
                _neschopenkaData.TrvaniDpnDataList.Add(trvaniDpnData);
            }
            catch (Exception ex)
            {
                // A failure here is reported with the prefix "ParseTrvanikDpnInfoException"
                // followed by the original message.
                throw new Exception(String.Format("ParseTrvanikDpnInfoException\r\n {0}", ex.Message));
            }
        }

        /// <summary>
        /// Parsuje data z "Notifikace ukončení dočasné pracovní neschopnosti"
        /// </summary>
        /// <param name="ukonceniDpn"></param>
        private void ParseUkonceniDpnInfo(UkonceniDpnInfoV2Type ukonceniDpn)
        {
            // The end mapper records both the start and end dates of the incapacity and the
            // deciding doctor, without residence or outing data.
            UkonceniDpnData ukonceniDpnInfo = new UkonceniDpnData();
            try
            {
                ukonceniDpnInfo.NazevZamestnavatele = ukonceniDpn.Zamestnani.NazevZamestnavatele;
                ukonceniDpnInfo.Ico = ukonceniDpn.Zamestnani.IdentifikacniCisloOrganizace;
                ukonceniDpnInfo.Vs = ukonceniDpn.Zamestnani.VariabilniSymbol;
                ukonceniDpnInfo.KodDruhuCinnosti = ukonceniDpn.Zamestnani.KodDruhuCinnosti;
                ukonceniDpnInfo.DruhCinnosti = ukonceniDpn.Zamestnani.NazevDruhuCinnosti;
                /*///// Zamestnanec /////*/
                ukonceniDpnInfo.Jmeno = ukonceniDpn.Zamestnanec.Jmeno;
                ukonceniDpnInfo.Prijmeni = ukonceniDpn.Zamestnanec.Prijmeni;
                ukonceniDpnInfo.RodneCislo = ukonceniDpn.Zamestnanec.RodneCislo;
                ukonceniDpnInfo.DatumNarození = ukonceniDpn.Zamestnanec.DatumNarozeni;
                ukonceniDpnInfo.CisloRozhodnuti = ukonceniDpn.CisloRozhodnuti;
                ukonceniDpnInfo.DatumNeschopenOd = ukonceniDpn.DatumNeschopenOd;
                ukonceniDpnInfo.DatumNeschopenDo = ukonceniDpn.DatumNeschopenDo;

                // `LekarRozhodl` is dereferenced without a null check.
                ukonceniDpnInfo.NazevPZS = ukonceniDpn.LekarRozhodl.NazevPzs;
                ukonceniDpnInfo.LekarJmeno = ukonceniDpn.LekarRozhodl.JmenoLekare;
                ukonceniDpnInfo.AdresaICPE = String.Empty;
                if (ukonceniDpn.LekarRozhodl.AdresaIcpe != null)
                {
                    // Same ICPE address layout as the other mappers.
                    ukonceniDpnInfo.AdresaICPE = String.Format("{0} {1}{6}{2}, {3} {4} ({5})", ukonceniDpn.LekarRozhodl.AdresaIcpe.Ulice, ukonceniDpn.LekarRozhodl.AdresaIcpe.CisloPopisne, ukonceniDpn.LekarRozhodl.AdresaIcpe.CisloOrientacni, ukonceniDpn.LekarRozhodl.AdresaIcpe.PostovniSmerovaciCislo, ukonceniDpn.LekarRozhodl.AdresaIcpe.NazevObce, ukonceniDpn.LekarRozhodl.AdresaIcpe.KodStatu, String.IsNullOrEmpty(ukonceniDpn.LekarRozhodl.AdresaIcpe.CisloOrientacni) ? null : "/");
                }
                ukonceniDpnInfo.Poznamka = ukonceniDpn.Poznamka;
                ukonceniDpnInfo.IdNotifikace = ukonceniDpn.IdNotifikace;
                ukonceniDpnInfo.IdPripadu = ukonceniDpn.IdPripadu;
                ukonceniDpnInfo.DatumVznikuNotifikace = ukonceniDpn.DatumVznikuNotifikace;
                ukonceniDpnInfo.PlatnostUdajuKeDni = DateTime.Now;

                /// Přidání dat z "Notifikace ukončení DPN" do List<T> objektù
                _neschopenkaData.UkonceniDpnDataList.Add(ukonceniDpnInfo);
            }
            catch (Exception ex)
            {
                // The wrapped message names this mapper so the failing notification type can be
                // told apart.
                throw new Exception(String.Format("ParseUkonceniDpnInfoException\r\n {0}", ex.Message));
            }
        }

        /// <summary>
        /// Maps a change notification like a start notification, then marks changed fields with "
        /// *" or flags, according to `ZmenaAtributu`.
        /// </summary>
        private void ParseZmenaDpnInfo(ZmenaDpnInfoV2Type zmenaDpn)
        {
            ZmenaDpnData zmenaDpnData = new ZmenaDpnData();
            try
            {
                zmenaDpnData.NazevZamestnavatele = zmenaDpn.Zamestnani.NazevZamestnavatele;
                zmenaDpnData.Ico = zmenaDpn.Zamestnani.IdentifikacniCisloOrganizace;
                zmenaDpnData.Vs = zmenaDpn.Zamestnani.VariabilniSymbol;
                zmenaDpnData.KodDruhuCinnosti = zmenaDpn.Zamestnani.KodDruhuCinnosti;
                zmenaDpnData.DruhCinnosti = zmenaDpn.Zamestnani.NazevDruhuCinnosti;
                /*///// Zamestnanec /////*/
                zmenaDpnData.Jmeno = zmenaDpn.Zamestnanec.Jmeno;
                zmenaDpnData.Prijmeni = zmenaDpn.Zamestnanec.Prijmeni;
                zmenaDpnData.RodneCislo = zmenaDpn.Zamestnanec.RodneCislo;
                zmenaDpnData.DatumNarození = zmenaDpn.Zamestnanec.DatumNarozeni;
                zmenaDpnData.CisloRozhodnuti = zmenaDpn.CisloRozhodnuti;
                zmenaDpnData.DatumNeschopenOd = zmenaDpn.DatumNeschopenOd;
                zmenaDpnData.DatumNeschopenDo = zmenaDpn.DatumNeschopenDo;
                // Display copies of the dates are kept next to the `DateTime` values so change
                // markers can be appended to text.
                zmenaDpnData.sDatumNeschopenOd = zmenaDpn.DatumNeschopenOd.ToString("dd.MM.yyyy");
                // A `DatumNeschopenDo` equal to `MinValue` means no end date and becomes an empty
                // string.
                zmenaDpnData.sDatumNeschopenDo = zmenaDpn.DatumNeschopenDo > DateTime.MinValue ? zmenaDpn.DatumNeschopenDo.ToString("dd.MM.yyyy") : string.Empty;

                // Computed by the same rule as in the start mapper, but whenever details exist the
                // block below overwrites `Uraz` from `KodDruhuNemoci` regardless of the specified
                // flag.
                if (zmenaDpn.UpresneniNeschopnosti == null || zmenaDpn.UpresneniNeschopnosti.KodDruhuNemociSpecified)
                    zmenaDpnData.Uraz = zmenaDpn.UpresneniNeschopnosti != null ? (zmenaDpn.UpresneniNeschopnosti.KodDruhuNemoci == KodDruhuNemociType.URZ ? "Ano" : "Ne") : String.Empty;
                // These default to empty so that a missing details block leaves empty strings
                // rather than unset values.
                zmenaDpnData.PracovniUraz = string.Empty;
                zmenaDpnData.UrazJinaOsoba = string.Empty;
                zmenaDpnData.Alkohol = string.Empty;
                if (zmenaDpn.UpresneniNeschopnosti != null)
                {
                    zmenaDpnData.Uraz = (zmenaDpn.UpresneniNeschopnosti.KodDruhuNemoci == KodDruhuNemociType.URZ ? "Ano" : "Ne");
                    zmenaDpnData.PracovniUraz = zmenaDpn.UpresneniNeschopnosti.PracovniUraz.ToString();
                    zmenaDpnData.UrazJinaOsoba = zmenaDpn.UpresneniNeschopnosti.UrazJinaOsoba.ToString();
                    zmenaDpnData.Alkohol = zmenaDpn.UpresneniNeschopnosti.AlkoholOmamneLatky.ToString();
                }

                // Same residence address layout as in the start mapper, one two-line block per
                // address.
                zmenaDpnData.AdresaPobytu = String.Empty;
                if (zmenaDpn.AdresaMistaPobytu != null && zmenaDpn.AdresaMistaPobytu.Length > 0)
                {
                    foreach (AdresaDpnV2Type adresa in zmenaDpn.AdresaMistaPobytu)
                    {
                        zmenaDpnData.AdresaPobytu += String.Format("od {0} {1}\r\n{2} {3}{8}{4}, {5}, {6},{7}\r\n", adresa.DatumAdresaOd.ToString("dd.MM.yyyy"), adresa.DatumAdresaDo == DateTime.MinValue ? String.Empty : String.Format("do {0}", adresa.DatumAdresaDo.ToString("dd.MM.yyyy")), adresa.Ulice, adresa.CisloPopisne, adresa.CisloOrientacni, adresa.NazevObce, adresa.PostovniSmerovaciCislo, adresa.KodStatu, String.IsNullOrEmpty(adresa.CisloOrientacni) ? "" : "/");
                    }
                }
                // After the loop these fields hold the last outing entry's dates, while
                // `VychazkyInterval` lists all of them.
                zmenaDpnData.PovoleneVychazkyOd = DateTime.MinValue;
                zmenaDpnData.PovoleneVychazkyDo = DateTime.MinValue;
                zmenaDpnData.VychazkyInterval = string.Empty;
                if (zmenaDpn.Vychazky != null && zmenaDpn.Vychazky.Length > 0)
                {
                    foreach (VychazkyType vychazkyType in zmenaDpn.Vychazky)
                    {
                        zmenaDpnData.PovoleneVychazkyOd = vychazkyType.DatumVychazkyOd;
                        zmenaDpnData.PovoleneVychazkyDo = vychazkyType.DatumVychazkyDo;
                        zmenaDpnData.VychazkyInterval += String.Format("od {0} {1}\r\n", zmenaDpnData.PovoleneVychazkyOd.ToString("dd.MM.yyyy"), zmenaDpnData.PovoleneVychazkyDo > DateTime.MinValue ? "do " + zmenaDpnData.PovoleneVychazkyDo.ToString("dd.MM.yyyy") : String.Empty);
                        if (vychazkyType.IntervalVychazek != null)
                            foreach (IntervalVychazekType intervalVychazekType in vychazkyType.IntervalVychazek)
                            {
                                zmenaDpnData.VychazkyInterval += String.Format("{0} - {1}\r\n", intervalVychazekType.CasOd.ToString(), intervalVychazekType.CasDo.ToString());
                            }
                    }
                }

                // The change notification names its doctor `Lekar`, which is dereferenced without
                // a null check.
                zmenaDpnData.NazevPZS = zmenaDpn.Lekar.NazevPzs;
                zmenaDpnData.LekarJmeno = zmenaDpn.Lekar.JmenoLekare;
                zmenaDpnData.AdresaICPE = String.Empty;
                if (zmenaDpn.Lekar.AdresaIcpe != null)
                {
                    // Same ICPE address layout as the other mappers.
                    zmenaDpnData.AdresaICPE = String.Format("{0} {1}{6}{2}, {3} {4} ({5})", zmenaDpn.Lekar.AdresaIcpe.Ulice, zmenaDpn.Lekar.AdresaIcpe.CisloPopisne, zmenaDpn.Lekar.AdresaIcpe.CisloOrientacni, zmenaDpn.Lekar.AdresaIcpe.PostovniSmerovaciCislo, zmenaDpn.Lekar.AdresaIcpe.NazevObce, zmenaDpn.Lekar.AdresaIcpe.KodStatu, String.IsNullOrEmpty(zmenaDpn.Lekar.AdresaIcpe.CisloOrientacni) ? null : "/");
                }
                zmenaDpnData.IdNotifikace = zmenaDpn.IdNotifikace;
                zmenaDpnData.IdPripadu = zmenaDpn.IdPripadu;
                zmenaDpnData.Poznamka = zmenaDpn.Poznamka;
                zmenaDpnData.DatumVznikuNotifikace = zmenaDpn.DatumVznikuNotifikace;
                // Local time of parsing.
                zmenaDpnData.PlatnostUdajuKeDni = DateTime.Now;

                /// Parsování zda nehodovaly změny položek z důvodu vyznačení
                if (zmenaDpn.ZmenaAtributu != null)
                {
                    // Runs after all display strings are built, since those assignments would
                    // otherwise erase the markers. Each listed attribute appends " *" to its text
                    // or sets a flag. An empty `sDatumNeschopenDo` becomes " *", a duplicated
                    // entry appends the marker twice, and values without a case are ignored.
                    foreach (ZmenaUdajeNaPripaduType zmenaUdaje in zmenaDpn.ZmenaAtributu)
                    {
                        switch (zmenaUdaje)
                        {
                            case ZmenaUdajeNaPripaduType.datumNeschopenOd:
                                zmenaDpnData.sDatumNeschopenOd += " *";
                                // `continue` only advances to the next changed attribute.
                                continue;

                            case ZmenaUdajeNaPripaduType.datumNeschopenDo:
                                zmenaDpnData.sDatumNeschopenDo += " *";
                                continue;

                            case ZmenaUdajeNaPripaduType.adresaMistaPobytu:
                                zmenaDpnData.AdresaPobytu += " *";
                                continue;

                            // Outings have no single text field to mark, so a flag is set for the
                            // consumer instead.
                            case ZmenaUdajeNaPripaduType.vychazky:
                                zmenaDpnData.VychazkyChanged = true;
                                continue;

                            case ZmenaUdajeNaPripaduType.lekar:
                                zmenaDpnData.LekarJmeno += " *";
                                continue;

                            // The details block maps to three separate fields, so a single flag is
                            // used instead of a marker.
                            case ZmenaUdajeNaPripaduType.upresneniNeschopnosti:
                                zmenaDpnData.UpresneniNeschopnostiChanged = true;
                                continue;
                        }
                    }
                }

                /// Přidání dat z "Notifikace změny DPN" do List<T> objektù
                _neschopenkaData.ZmenaDpnDataList.Add(zmenaDpnData);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("ParseZmenaDpnInfoException\r\n {0}", ex.Message));
            }
        }

        /// <summary>
        /// Parsuje data z "Storno dočasné pracovní neschopnosti"
        /// </summary>
        /// <param name="stornoDpn"></param>
        private void ParseStornoDpnInfo(StornoDpnInfoV2Type stornoDpn)
        {
            // A cancellation carries only employer, employee and case identifiers plus the note,
            // with no incapacity dates or doctor.
            StornoDpnData stornoDpnData = new StornoDpnData();
            try
            {
                stornoDpnData.NazevZamestnavatele = stornoDpn.Zamestnani.NazevZamestnavatele;
                stornoDpnData.Ico = stornoDpn.Zamestnani.IdentifikacniCisloOrganizace;
                stornoDpnData.Vs = stornoDpn.Zamestnani.VariabilniSymbol;
                stornoDpnData.KodDruhuCinnosti = stornoDpn.Zamestnani.KodDruhuCinnosti;
                stornoDpnData.DruhCinnosti = stornoDpn.Zamestnani.NazevDruhuCinnosti;
                /*///// Zamestnanec /////*/
                stornoDpnData.Jmeno = stornoDpn.Zamestnanec.Jmeno;
                stornoDpnData.Prijmeni = stornoDpn.Zamestnanec.Prijmeni;
                stornoDpnData.RodneCislo = stornoDpn.Zamestnanec.RodneCislo;
                stornoDpnData.DatumNarození = stornoDpn.Zamestnanec.DatumNarozeni;
                stornoDpnData.CisloRozhodnuti = stornoDpn.CisloRozhodnuti;
                stornoDpnData.Poznamka = stornoDpn.Poznamka;
                stornoDpnData.IdNotifikace = stornoDpn.IdNotifikace;
                stornoDpnData.IdPripadu = stornoDpn.IdPripadu;
                stornoDpnData.DatumVznikuNotifikace = stornoDpn.DatumVznikuNotifikace;
                stornoDpnData.PlatnostUdajuKeDni = DateTime.Now;

                /// Přidání dat ze "Storna DPN" do List<T> objektù
                _neschopenkaData.StornoDpnDataList.Add(stornoDpnData);
            }
            catch (Exception ex)
            {
                // Wrapped with a cancellation-specific prefix and only the original message, like
                // the other mappers.
                throw new Exception(String.Format("ParseStornoDpnInfoException\r\n {0}", ex.Message));
            }
        }

        #endregion Parsovani jednotlivych typu notifikaci
    }
}
