using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace NorreMex.Cssz.Lanravo
{
    [System.Runtime.Serialization.DataContractAttribute(Name="GGErrorException", Namespace="http://www.government-gateway.cz/wcf/submission")]
    public partial class GGErrorException
    {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="PollResponseData", Namespace="http://www.government-gateway.cz/wcf/submission")]
    public partial class PollResponseData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BodyBase64XML { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CorrelationID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NorreMex.Cssz.Lanravo.GovTalkErrors GovTalkErrors { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="GovTalkErrors", Namespace="http://www.government-gateway.cz/wcf/submission")]
    public partial class GovTalkErrors
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NorreMex.Cssz.Lanravo.GovTalkError[] Errors { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="GovTalkError", Namespace="http://www.government-gateway.cz/wcf/submission")]
    public partial class GovTalkError
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Number { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="BodyPart", Namespace="http://www.government-gateway.cz/wcf/submission")]
    public partial class BodyPart
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Xml.XmlElement Body { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="OptionalParameter", Namespace="http://www.government-gateway.cz/wcf/submission")]
    public partial class OptionalParameter
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParameterName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParameterType { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParameterValue { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DataResponseBody", Namespace="http://www.government-gateway.cz/wcf/submission")]
    public partial class DataResponseBody
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BusinessTransactionsClient : System.ServiceModel.ClientBase<NorreMex.Cssz.Lanravo.IBusinessTransactions>, NorreMex.Cssz.Lanravo.IBusinessTransactions
    {
        public BusinessTransactionsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public NorreMex.Cssz.Lanravo.PollResponseData Submit(string tclass, NorreMex.Cssz.Lanravo.BodyPart[] bodies, NorreMex.Cssz.Lanravo.OptionalParameter[] optionals)
        {
            return base.Channel.Submit(tclass, bodies, optionals);
        }

        public NorreMex.Cssz.Lanravo.PollResponseData Poll(string correlationid, NorreMex.Cssz.Lanravo.OptionalParameter[] optionals)
        {
            return base.Channel.Poll(correlationid, optionals);
        }

        public void Dispose(string correlationid, NorreMex.Cssz.Lanravo.OptionalParameter[] optionals)
        {
            base.Channel.Dispose(correlationid, optionals);
        }

        public NorreMex.Cssz.Lanravo.DataResponseBody DataRequest(string tclass, NorreMex.Cssz.Lanravo.OptionalParameter[] optionals)
        {
            return base.Channel.DataRequest(tclass, optionals);
        }
    }
}
