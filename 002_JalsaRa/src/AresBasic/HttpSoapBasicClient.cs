namespace JalsaRa.AresBasic
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://wwwinfo.mfcr.cz/ares/xml_doc/wsdl", ConfigurationName="AresBasic.HttpSoapBasic")]
    public interface HttpSoapBasic
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Ares_odpovedi")]
        JalsaRa.AresBasic.Ares_odpovedi GetXmlFile(JalsaRa.AresBasic.Ares_dotazy Ares_dotazy);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class HttpSoapBasicClient : System.ServiceModel.ClientBase<JalsaRa.AresBasic.HttpSoapBasic>, JalsaRa.AresBasic.HttpSoapBasic
    {
        
        public HttpSoapBasicClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public JalsaRa.AresBasic.Ares_odpovedi GetXmlFile(JalsaRa.AresBasic.Ares_dotazy Ares_dotazy)
        {
            return base.Channel.GetXmlFile(Ares_dotazy);
        }
    }
}
