/*
 * Looks up one company by registration number in the ARES registry over SOAP, keeps the returned
 * name, address, numbers and flags in private fields, and writes them to a text file in a chosen
 * code page. CallAresWs must run before Save, because Save only reads the fields that lookup fills
 * in. If no company name was found, for example after an ARES error reply, Save deletes the output
 * file instead of writing it. Failures while calling the service, writing or deleting are logged
 * through ErrorProvider and end the process with exit code 1.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using JalsaRa.AresBasic;
using System.ServiceModel;
using System.Threading;

namespace JalsaRa.BL
{
    /// <summary>
    /// Entity representing Customer Data
    /// </summary>
    class Customer
    {
        /// <summary>
        /// These fields are set only by CallAresWs and read by Save; each stays null until a
        /// successful lookup sets it, and Save writes a null field as an empty line.
        /// </summary>
        private string m_companyName;
        private string m_street;
        private string m_streetNo;
        private string m_city;
        private string m_postal;
        private string m_taxNo;
        private string m_regNo;
        private string m_taxPayer;
        private string m_priznakySubjektu;
        private string m_subjectType;

        /// <summary>
        /// Default output file encoding
        /// </summary>
        public int OutputFileEncoding { get; set; }
        
        
        /// <summary>
        /// Leaves every field null, so calling Save without CallAresWs deletes the output file.
        /// </summary>
        public Customer()
        {   
        }

        /// <summary>
        /// Constructor - exit the application if regNo is empty
        /// </summary>
        /// <param name="regNo">Registration number</param>
        public Customer(string regNo)
        {
            // Null or empty input ends the whole process with exit code 1; a non-empty value is
            // not stored, so CallAresWs needs it passed again.
            if (string.IsNullOrEmpty(regNo))
            {
                System.Environment.Exit(1);
            }
        }
        
        /// <summary>
        /// Call Ares service 
        /// </summary>
        /// <param name="regNo">Registration number</param>
        public void CallAresWs(string regNo)
        {
            try
            {
                // The OS check picks the transport below: plain HTTP with no binding security on
                // Windows XP, HTTPS with transport security elsewhere.
                bool isWindowsXp = OsHelper.IsWindowsXP();

                Ares_dotazy request = new Ares_dotazy();
                request.vystup_format = vystup_format.XML;
          
                // Items and ItemsElementName are parallel arrays for XmlSerializer's choice
                // mapping: ItemsElementName[0] names the element used for Items[0], so the
                // registration number is sent as an ICO element.
                dotaz dotaz1 = new dotaz();
                ItemsChoiceType[] ItemsElementName1 = new ItemsChoiceType[1];
                ItemsElementName1[0] = ItemsChoiceType.ICO;
                object[] Items1 = new object[1];
                Items1[0] = regNo;
                dotaz1.Items = Items1;
                dotaz1.ItemsElementName = ItemsElementName1;

                //Id
                dotaz1.Pomocne_ID = 1;

                request.Dotaz = new dotaz[] { dotaz1 };
                // Requests the basic answer form, which is read below through odpoved_basic and
                // vypis_basic.
                request.dotaz_typ = ares_dotaz_typ.Basic;
                request.user_mail = "contact@supplier.example";
                request.answerNamespaceRequired = "http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_answer_basic/v_1.0.2";

                var binding = new BasicHttpBinding();
                binding.Name = "HttpSoapBasicBinding";

                var url = string.Empty;

                if (isWindowsXp)
                {
                    url = "http://wwwinfo.mfcr.cz/cgi-bin/ares/xar.cgi";
                }
                else
                {
                    binding.Security.Mode = BasicHttpSecurityMode.Transport;
                    url = "https://wwwinfo.mfcr.cz/cgi-bin/ares/xar.cgi";
                }
                // A non-empty aresUrl setting in JalsaRa.exe.config replaces the built-in address.
                string aresUrl = System.Configuration.ConfigurationManager.AppSettings["aresUrl"];
                // The override replaces the address but not the security mode chosen above, so its
                // scheme has to match it: WCF fails on an http address with Transport security, or
                // an https address without it.
                url = string.IsNullOrEmpty(aresUrl) ? url : aresUrl;
                // Address
                var address = new EndpointAddress(url);

                HttpSoapBasicClient clientWs = new HttpSoapBasicClient(binding, address);

                // Open channel
                clientWs.Open();

                // Call WebService method
                Ares_odpovedi response = clientWs.GetXmlFile(request);

                clientWs.Close();

                // convert always one customer (it's only ico, not list of ico)
                odpoved_basic itemResult = response.Odpoved[0];

                // An error reply leaves every field untouched, so after the message box Save finds
                // no company name and deletes the output file.
                if (itemResult.Error != null)
                {
                    string message = string.Format("Odpověď z registru ARES obsahuje následující chybu:\r\nKód chyby: {0}\r\nText: {1}",
                                                   itemResult.Error.Error_kod,
                                                   itemResult.Error.Error_text);

                    MessageBox.Show(message,
                                    Application.ProductName,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);

                    return;
                }

                if (itemResult.Vypis_basic != null)
                {
                    // Only the first entry is read, since the request carried a single ICO.
                    vypis_basic companyDetail = itemResult.Vypis_basic[0];

                    m_companyName = companyDetail.Obchodni_firma != null ? companyDetail.Obchodni_firma.Value : null;

                    if (companyDetail.Adresa_ARES != null)
                    {
                        // When the address has no street name, Nazev_casti_obce stands in as the
                        // street, so Save still writes something on the street line.
                        if (companyDetail.Adresa_ARES.Nazev_ulice == null)
                        {
                            m_street = companyDetail.Adresa_ARES.Nazev_casti_obce;
                        }
                        else
                        {
                            m_street = companyDetail.Adresa_ARES.Nazev_ulice;
                        }
                    }

                    // Cislo_domovni and the optional Cislo_orientacni are joined with a slash: 12
                    // and 3 give "12/3", and 12 with no Cislo_orientacni gives "12".
                    m_streetNo = companyDetail.Adresa_ARES != null ? companyDetail.Adresa_ARES.Cislo_domovni.ToString() +
                        (companyDetail.Adresa_ARES.Cislo_orientacni != null ? "/" + companyDetail.Adresa_ARES.Cislo_orientacni : null) : null;
                    m_city = companyDetail.Adresa_ARES != null ? companyDetail.Adresa_ARES.Nazev_obce : null;
                    m_postal = companyDetail.Adresa_ARES != null ? companyDetail.Adresa_ARES.PSC : null;
                    m_regNo = companyDetail.ICO != null ? companyDetail.ICO.Value : null;
                    m_taxNo = companyDetail.DIC != null ? companyDetail.DIC.Value : null;
                    m_subjectType = companyDetail.Pravni_forma != null ? companyDetail.Pravni_forma.Kod_PF.ToString() : null;
                    m_priznakySubjektu = companyDetail.Priznaky_subjektu;
                    // m_taxPayer is the single character at index 5 of Priznaky_subjektu, or empty
                    // when that string is null or empty.
                    m_taxPayer = GetPlatceDph(m_priznakySubjektu);
                }
            }
            catch(Exception ex)
            {
                ErrorProvider.SaveErrorToLog(ex);
                // After logging, the method waits 300 ms and then ends the process with exit code
                // 1, so no caller code runs after a failed lookup.
                Thread.Sleep(300);
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Save Output File
        /// </summary>
        /// <param name="fileName">File path</param>
        public void Save(string fileName)
        {
            // Writes eight lines in a fixed order: name, street with house number, city, postal
            // code, registration number, tax number, legal form code and the VAT payer character.
            // An existing file is overwritten, not appended to.
            if (!string.IsNullOrEmpty(m_companyName))
            {
                try
                {
                    StreamWriter streamWriter = new StreamWriter(fileName, false, Encoding.GetEncoding(GetOutputEncoding()));

                    streamWriter.WriteLine(m_companyName); 
                    streamWriter.WriteLine(m_street + " " + m_streetNo);
                    streamWriter.WriteLine(m_city);
                    streamWriter.WriteLine(m_postal);
                    streamWriter.WriteLine(m_regNo);
                    streamWriter.WriteLine(m_taxNo);
                    streamWriter.WriteLine(m_subjectType);
                    streamWriter.WriteLine(m_taxPayer);
                    
                    streamWriter.Close();
                }
                catch (Exception ex)
                {
                    ErrorProvider.SaveErrorToLog(ex);
                    Environment.Exit(1);
                }
            }
            else
            {
                // With no company name the file is removed, so a file left from an earlier run
                // cannot pass for this lookup's result.
                Delete(fileName);
            }
        }

        /// <summary>
        /// Delete output file
        /// </summary>
        /// <param name="fileName">File name</param>
        public void Delete(string fileName)
        {
            FileInfo fileInfo = new FileInfo(fileName);

            // A missing file is not an error. Only a delete that fails, for example on a locked
            // file, is logged and ends the process.
            if (fileInfo.Exists)
            {
                try
                {
                    fileInfo.Delete();
                }
                catch (Exception ex)
                {
                    ErrorProvider.SaveErrorToLog(ex);
                    Environment.Exit(1);
                }
            }
        }
        
        
        #region "Private method"

        /// <summary>
        /// Get Output encoding
        /// </summary>
        /// <returns>Literal encoding</returns>
        private int GetOutputEncoding()
        {
            int encoding = 0;

            // Only 852 and 1250 pass through unchanged. Any other value falls back to 1250,
            // including the unset default 0; for example, 437 yields 1250.
            switch (OutputFileEncoding)
            {
                case 852:
                    encoding = 852;
                    break;
                case 1250:
                    encoding = 1250;
                    break;
                default:
                    encoding = 1250;
                    break;
            }
            return encoding;
        }

        /// <summary>
        /// Convert string to Uppper Case
        /// </summary>
        /// <param name="value">Input value</param>
        /// <returns>Upper featters</returns>
        private string GetUpperCase(string value)
        {
            return value.ToUpper();
        }

        /// <summary>
        /// Format Czech postal code
        /// </summary>
        /// <param name="value">Input value</param>
        /// <returns>Format PSC</returns>
        private string GetCzPostal(string value)
        {
            // Inserts a space after the third character, so "11000" becomes "110 00". Substring
            // throws if the input has fewer than three characters.
            return value.Substring(0, 3) + " " + value.Substring(3);
        }


        /// <summary>
        /// Get VAT payer
        /// </summary>
        private string GetPlatceDph(string priznakySubjektu)
        {
            string platceDph = string.Empty;

            if (!string.IsNullOrEmpty(priznakySubjektu))
            {
                // Substring(5, 1) needs at least six characters, and a shorter non-empty string
                // throws. Inside CallAresWs that exception is caught and logged, and the process
                // ends.
                platceDph = priznakySubjektu.Substring(5, 1);
            }

            return platceDph;
        }
        
        #endregion
    }
}
