using System;
using System.Xml.Serialization;

namespace JalsaRa.AresBasic
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_request_orrg/v_1.0.0", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute(":Aktivni")]
        Aktivni,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Datum_platnosti")]
        Datum_platnosti,
        
        [System.Xml.Serialization.XmlEnumAttribute(":ICO")]
        ICO,
        
        [System.Xml.Serialization.XmlEnumAttribute(":ID_vety")]
        ID_vety,
        
        [System.Xml.Serialization.XmlEnumAttribute(":Klic_ARES")]
        Klic_ARES,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public enum ano_ne {
        
        A,
        
        N,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public enum ares_dotaz_typ {
        
        Standard,
        
        Seznam_Reg,
        
        Vypis_OR,
        
        Vypis_RZP,
        
        Vypis_RES,
        
        Vypis_RZZ,
        
        Basic,
        
        Vypis_CNS,
        
        Vypis_OSS,
        
        Stdadr,
        
        zl,
        
        es,
        
        su,
        
        fo,
        
        ceu,
        
        zm,
        
        szr,
        
        Vypis_OFF,
        
        Vypis_PSH,
        
        Vypis_IR,
        
        Vypis_SKO,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public enum pf_osoba {
        
        P,
        
        F,
        
        Z,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public enum stav_subjektu {
        
        Aktivní,
        
        Zaniklý,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public enum stav_upadce_CEU {
        
        A,
        
        Z,
        
        N,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public enum tzu_osoba {
        
        T,
        
        Z,
        
        U,
        
        E,
        
        Tuzemská,
        
        Zahraniční,
        
        Uprchlík,
        
        Evropská,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public enum vystup_format {
        
        XML,
        
        HTML,
        
        XHTML,
        
        TEXT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public enum xslt_ks {
        
        klient,
        
        server,
        
        savexml,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public enum zdroj_type {
        
        ARES,
        
        OR,
        
        RES,
        
        RZP,
        
        RŽP,
        
        RZZ,
        
        DPH,
        
        SD,
        
        SCP,
        
        CEU,
        
        CEDR,
        
        RARIS,
        
        RCNS,
        
        PSH,
        
        OSS,
        
        SZR,
        
        IR,
        
        SKO,
        
        EZP,
    }
}
