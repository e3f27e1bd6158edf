using System;
using System.ServiceModel;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ServiceModel.Configuration;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace NorreMex.Cssz.Lanravo
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.government-gateway.cz/wcf/submission", ConfigurationName="Cssz.Lanravo.IBusinessTransactions")]
    public interface IBusinessTransactions
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.government-gateway.cz/wcf/submission/IBusinessTransactions/Submit", ReplyAction="http://www.government-gateway.cz/wcf/submission/IBusinessTransactions/SubmitResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NorreMex.Cssz.Lanravo.GGErrorException), Action="http://www.government-gateway.cz/wcf/submission/IBusinessTransactions/SubmitGGErrorException" +
            "Fault", Name="GGErrorException")]
        NorreMex.Cssz.Lanravo.PollResponseData Submit(string tclass, NorreMex.Cssz.Lanravo.BodyPart[] bodies, NorreMex.Cssz.Lanravo.OptionalParameter[] optionals);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.government-gateway.cz/wcf/submission/IBusinessTransactions/Poll", ReplyAction="http://www.government-gateway.cz/wcf/submission/IBusinessTransactions/PollResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NorreMex.Cssz.Lanravo.GGErrorException), Action="http://www.government-gateway.cz/wcf/submission/IBusinessTransactions/PollGGErrorExcep" +
            "tionFault", Name="GGErrorException")]
        NorreMex.Cssz.Lanravo.PollResponseData Poll(string correlationid, NorreMex.Cssz.Lanravo.OptionalParameter[] optionals);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.government-gateway.cz/wcf/submission/IBusinessTransactions/Dispose", ReplyAction="http://www.government-gateway.cz/wcf/submission/IBusinessTransactions/DisposeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NorreMex.Cssz.Lanravo.GGErrorException), Action="http://www.government-gateway.cz/wcf/submission/IBusinessTransactions/DisposeGGError" +
            "ExceptionFault", Name="GGErrorException")]
        void Dispose(string correlationid, NorreMex.Cssz.Lanravo.OptionalParameter[] optionals);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.government-gateway.cz/wcf/submission/IBusinessTransactions/DataRequest", ReplyAction="http://www.government-gateway.cz/wcf/submission/IBusinessTransactions/DataRequestRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(NorreMex.Cssz.Lanravo.GGErrorException), Action="http://www.government-gateway.cz/wcf/submission/IBusinessTransactions/DataRequestGGError" +
            "ExceptionFault", Name="GGErrorException")]
        NorreMex.Cssz.Lanravo.DataResponseBody DataRequest(string tclass, NorreMex.Cssz.Lanravo.OptionalParameter[] optionals);
    }
}
