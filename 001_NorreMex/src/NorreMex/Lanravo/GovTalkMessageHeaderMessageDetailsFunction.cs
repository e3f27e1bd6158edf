using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace NorreMex.Lanravo
{
    [Serializable]
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/CM/envelope")]
    [GeneratedCode("xsd", "4.7.2046.0")]
    public enum GovTalkMessageHeaderMessageDetailsFunction
    {
        list,
        read,
        delete,
        add,
        submit,
    }
}
