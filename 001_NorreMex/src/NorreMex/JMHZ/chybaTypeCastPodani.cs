using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace NorreMex.JMHZ
{
    [Serializable]
    [XmlType(AnonymousType=true, Namespace="http://schemas.cssz.cz/JMHZ/dotazNaStav/2025")]
    [GeneratedCode("Xsd2Code", "7.0.70.0+91a017da7f576de07f5b3e294ca222088569b0ba")]
    public enum chybaTypeCastPodani
    {
        global,
        souhrn,
        pvpoj,
        form,
        nezarazeno,
    }
}
