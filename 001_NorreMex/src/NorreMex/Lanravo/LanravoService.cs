/*
 * Submits XML filings to a SOAP business-transaction service and polls for their results, exposing
 * what came back through public properties. The constructor picks the endpoint (a configured URL,
 * or a built-in default when the setting is empty), and builds one client that every call on the
 * instance shares. SendSubmission records a correlation ID that is later passed to
 * PollForResponse. PollForResponse decodes the returned body into processing results and, for gzip
 * payloads, may decrypt and decompress the data into a typed answer. Each call opens and then
 * closes the shared client, and a closed WCF client cannot be reopened, so each instance serves
 * one request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;

using NorreMex.Cssz.Lanravo;
using NorreMex.Enums;
using NorreMex.Helpers;
namespace NorreMex.Lanravo
{
    public class LanravoService
    {

        private const string PRODUCTION_URL = "https://epodani.cssz.cz/LANRAVO/ws/public.svc";

        private const string TEST_URL = "https://t-epodani.cssz.cz/LANRAVO/ws/public.svc";

        private string _productionUrl { get; set; }
        private string _testUrl { get; set; }

        private readonly BusinessTransactionsClient _client;

        /// <summary>
        /// Set only by SendSubmission from the service's reply; callers pass it to PollForResponse
        /// later.
        /// </summary>
        public string CorrelationId { get; private set; }

        /// <summary>
        /// Overwritten by both SendSubmission and PollForResponse, so it holds the raw reply of the
        /// most recent call.
        /// </summary>
        public PollResponseData ResponseData { get; private set; }

        public List<MessageBodyProcessingResultItem> MessageBodyProcessingResultItems { get; private set; }

        public MessageBodyProcessingResultError MessageBodyProcessingResultError { get; set; }


        public MessageBody ResponseBody { get; set; }
        /// <summary>
        /// Filled only when a poll returns gzip data and the configured call type is DOTAZ_JMHZ; it
        /// otherwise keeps its earlier value.
        /// </summary>
        public JMHZ.DzmhOdpovedType DzmhOdpoved { get; set; }

        public LanravoService(bool isTestEnvironment)
        {
            // An empty or null configured URL falls back to the built-in constant.
            _productionUrl = string.IsNullOrEmpty(Configuration.ProductionUrl) ? PRODUCTION_URL : Configuration.ProductionUrl;

            _testUrl = string.IsNullOrEmpty(Configuration.TestingUrl) ? TEST_URL : Configuration.TestingUrl;

            if (isTestEnvironment)
            {
                _client = CreateProxyClient(_testUrl);

            }
            else
            {
                _client = CreateProxyClient(_productionUrl);
            }
        }

        private BusinessTransactionsClient CreateProxyClient(string address)
        {
            // Transport mode secures only the HTTPS channel. Together with the settings below it
            // sends no message-level credentials and makes no security-context or negotiation
            // handshake.
            var binding = new WSHttpBinding(SecurityMode.Transport)
            {
                UseDefaultWebProxy = true
            };
            binding.Security.Message.EstablishSecurityContext = false;
            binding.Security.Message.NegotiateServiceCredential = false;
            // Replies larger than 512000 bytes, or single text values longer than 64000 characters
            // (such as a large base64 body), fail with a quota error.
            binding.MaxReceivedMessageSize = 512000;
            binding.ReaderQuotas.MaxStringContentLength = 64000;
            binding.Security.Message.ClientCredentialType = MessageCredentialType.None;

            var endpoint = new EndpointAddress(address);
            BusinessTransactionsClient client;
            // When a global binding is set, it replaces the one built above entirely, so none of
            // these limits or security settings apply.
            if (Program.RebexBinding != null)
            {
                client = new BusinessTransactionsClient(Program.RebexBinding, endpoint);
                return client;
            }

            client = new BusinessTransactionsClient(binding, endpoint);
            return client;
        }

        public void SendSubmission(string data, GOVTALK_CLASSES govtalkClass)
        {
            var xmlDocument = new XmlDocument();
            // Malformed input throws XmlException here, before any network call.
            xmlDocument.LoadXml(data);


            // The whole document travels as the single body part, with Id "0".
            var bodyPart = new BodyPart
            {
                Id = "0",
                Body = xmlDocument.DocumentElement
            };

            var bodyParts = new BindingList<BodyPart> { bodyPart };

            var optionalParameters = new BindingList<OptionalParameter>();
            optionalParameters.Add(new OptionalParameter { ParameterName = "email", ParameterValue = Configuration.Email });
            // The key parameter carries Configuration.VS with type "vars". PollForResponse and
            // Dispose send the same shape.
            optionalParameters.Add(new OptionalParameter { ParameterName = "key", ParameterType = "vars", ParameterValue = Configuration.VS });

            try
            {
                _client.Open();
                var response = _client.Submit(govtalkClass.ToString(), bodyParts.ToArray(), optionalParameters.ToArray());

                // The correlation ID and reply are stored before the error check, so a caller that
                // catches the exception can still read them.
                CorrelationId = response.CorrelationID;
                ResponseData = response;
                // Calls the service's Dispose operation for this correlation ID with no
                // parameters, then closes the channel. Both happen before errors are inspected, so
                // the channel is closed even when the method throws.
                _client.Dispose(CorrelationId, null);
                _client.Close();
                if (response.GovTalkErrors != null)
                {
                    var errorMessage = "Při odesílání podání došlo k chybě:\r\n";
                    // Each error adds one line with its id, number and text after the fixed
                    // prefix.
                    foreach (var ex in response.GovTalkErrors.Errors)
                    {
                        errorMessage += $"GovtalkError: id: {ex.Id}, number: {ex.Number}, error: {ex.Text}\r\n";
                    }
                    throw new ArgumentException(errorMessage);
                }
            }
            catch (FaultException ex)
            {
                var fault = ex.CreateMessageFault();
                var detail = fault.GetDetail<GGErrorException>();

                throw;
            }
            catch (XmlException ex)
            {
                throw;
            }
            catch (System.ServiceModel.Security.MessageSecurityException ex)
            {
                throw;
            }
        }

        public void PollForResponse(string correlationID, string vs)
        {

            var optionalParameters = new BindingList<OptionalParameter>();
            // The key parameter is added only when vs is non-empty. Otherwise a null array is sent
            // instead of an empty one.
            if (!string.IsNullOrEmpty(vs))
            {
                optionalParameters.Add(new OptionalParameter { ParameterName = "key", ParameterType = "vars", ParameterValue = vs });

            }

            try
            {
                this._client.Open();
                PollResponseData response;
                if (!string.IsNullOrEmpty(vs))
                {
                    response = _client.Poll(correlationID, optionalParameters.ToArray());
                }
                else
                {
                    response = _client.Poll(correlationID, null);
                }



                ResponseData = response;
                _client.Dispose(response.CorrelationID, null);
                _client.Close();

                // A reply that has errors but still carries a body is decoded only for its
                // processing results and error block. Data payloads are not unpacked in this
                // branch.
                if (response.BodyBase64XML != null && response.GovTalkErrors != null)
                {
                    // The body is base64 text of UTF-8 XML and is deserialized into the bodies
                    // type.
                    var responseXml = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(response.BodyBase64XML));
                    var body = XmlHelper.DeserializeFromString<bodies>(responseXml);

                    MessageBody responseBody = null;

                    // In the test environment the body is written to responseToXml.xml in the
                    // working directory, overwritten on each poll, and the message body is read
                    // back from that file.
                    if (Configuration.IsTestEnvironment)
                    {
                        XmlHelper.Serialize(body, "responseToXml.xml");
                        responseBody = XmlHelper.Deserialize<bodies>("responseToXml.xml").Body.Message.Body;
                    }
                    else
                    {
                        responseBody = body.Body.Message.Body;
                    }

                    ResponseBody = responseBody;

                    // The list is replaced on every poll. Detail items whose sqnr is null or blank
                    // are dropped, so the list may be shorter than Details.
                    MessageBodyProcessingResultItems = new List<MessageBodyProcessingResultItem>();
                    if (body.Body.Message.Body.ProcessingResult != null)
                    {


                        foreach (var resultItem in body.Body.Message.Body.ProcessingResult.Details)
                        {
                            if (!string.IsNullOrWhiteSpace(resultItem.sqnr))
                            {
                                MessageBodyProcessingResultItems.Add(resultItem);
                            }

                        }

                        // The error is stored only when RaisedBy is set. Otherwise the value from
                        // an earlier poll is left in place, because nothing resets it.
                        if (body.Body.Message.Body.ProcessingResult.Error.RaisedBy != null)
                        {
                            this.MessageBodyProcessingResultError = body.Body.Message.Body.ProcessingResult.Error;

                        }
                    }



                }

                // This branch runs when the reply has no errors. It repeats the decoding above and
                // also unpacks any data payload.
                if (response.GovTalkErrors == null)
                {
                    var responseXml = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(response.BodyBase64XML));
                    var body = XmlHelper.DeserializeFromString<bodies>(responseXml);
                    MessageBody responseBody = null;

                    if (Configuration.IsTestEnvironment)
                    {
                        XmlHelper.Serialize(body, "responseToXml.xml");
                        responseBody = XmlHelper.Deserialize<bodies>("responseToXml.xml").Body.Message.Body;
                    }
                    else
                    {
                        responseBody = body.Body.Message.Body;
                    }





                    ResponseBody = responseBody;

                    MessageBodyProcessingResultItems = new List<MessageBodyProcessingResultItem>();
                    if (body.Body.Message.Body.ProcessingResult != null)
                    {


                        foreach (var resultItem in body.Body.Message.Body.ProcessingResult.Details)
                        {
                            if (!string.IsNullOrWhiteSpace(resultItem.sqnr))
                            {
                                MessageBodyProcessingResultItems.Add(resultItem);
                            }

                        }
                    }
                    if (body.Body.Message.Body.ProcessingResponse != null)
                    {
                        // Only gzip payloads are handled. Any other compression value leaves
                        // DzmhOdpoved unchanged.
                        if (body.Body.Message.Body.ProcessingResponse.Data.compression == "gzip")
                        {
                            var bytes = Convert.FromBase64String(body.Body.Message.Body.ProcessingResponse.Data.Value.Trim());

                            // Decryption runs before decompression, since the bytes are compressed
                            // first and then encrypted. On XP it uses the certificate file and
                            // password from configuration, and elsewhere MessageHelper.Decrypt.
                            if (body.Body.Message.Body.ProcessingResponse.Data.encryptionAlgorithm == "aes128")
                            {
                                if (Program.OsVersion.ToLower().Contains("xp"))
                                {
                                    var decryptXp = new Common.RebexDecrypt();
                                    bytes = decryptXp.GetDecryptedData(ref bytes, Configuration.UserEncryptCertPath, Configuration.UserEncryptCertPass);
                                }
                                else
                                {
                                    bytes = MessageHelper.Decrypt(ref bytes);
                                }
                            }

                            // For call types other than DOTAZ_JMHZ the decoded bytes are not used.
                            if (Configuration.CallType == CallTypes.DOTAZ_JMHZ)
                            {
                                var decompressed = MessageHelper.Decompress(ref bytes);
                                var resultStr = System.Text.Encoding.UTF8.GetString(decompressed);

                                DzmhOdpoved = XmlHelper.DeserializeFromString<JMHZ.DzmhOdpovedType>(resultStr);
                                if (Configuration.IsTestEnvironment)
                                {
                                    // In the test environment the parsed answer is also saved to
                                    // dzmh_response.xml.
                                    XmlHelper.Serialize(DzmhOdpoved, "dzmh_response.xml");
                                }
                            }
                        }
                    }
                }

            }
            catch (FaultException e)
            {
                var fault = e.CreateMessageFault();
                var detail = fault.GetDetail<GGErrorException>();

                throw;
            }
            catch (XmlException)
            {
                throw;
            }
            catch (System.ServiceModel.Security.MessageSecurityException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw;
            }

        }


        /// <summary>
        /// Unlike PollForResponse, it always sends the key parameter, even when vs is null or
        /// empty.
        /// </summary>
        public void Dispose(string correlationID, string vs)
        {
            var optionalParameters = new BindingList<OptionalParameter>();
            optionalParameters.Add(new OptionalParameter { ParameterName = "key", ParameterType = "vars", ParameterValue = vs });


            try
            {
                _client.Dispose(correlationID, optionalParameters.ToArray());
            }
            catch (FaultException e)
            {
                // Service faults are caught and not rethrown, so a failed server-side dispose does
                // not reach the caller. Security exceptions and any other exception still
                // propagate.
                var fault = e.CreateMessageFault();
                var detail = fault.GetDetail<GGErrorException>();
            }
            catch (System.ServiceModel.Security.MessageSecurityException)
            {
                throw;
            }
        }
    }
}
