using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace NorreMex.Eneschopenka.Api_15.Dzdpn20v2_Dznp25
{
    // 
    // Tento zdrojový kód byl automaticky vygenerován pomocí nástroje xsd, Version=4.8.3928.0.
    // 


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public enum TypKlientaType {
        
        /// <remarks/>
        FO,
        
        /// <remarks/>
        PO,
        
        /// <remarks/>
        OSVC,
        
        /// <remarks/>
        OVM,
        
        /// <remarks/>
        PZS,
        
        /// <remarks/>
        OVM_FO,
        
        /// <remarks/>
        OVM_PFO,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public enum AplikacniStatusKodType {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        CHYBA,
        
        /// <remarks/>
        VAROVANI,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public enum SpravcePojisteniType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("101")]
        Item101,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("102")]
        Item102,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("103")]
        Item103,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("104")]
        Item104,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("105")]
        Item105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("199")]
        Item199,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public enum KanalIdType {
        
        /// <remarks/>
        PortalIKR,
        
        /// <remarks/>
        IKRWS,
        
        /// <remarks/>
        ePodani,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("e-Podatelna")]
        ePodatelna,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("e-Vypravna")]
        eVypravna,
        
        /// <remarks/>
        MPSV,
        
        /// <remarks/>
        B2B,
        
        /// <remarks/>
        CzechPoint,
        
        /// <remarks/>
        ISDS,
        
        /// <remarks/>
        AccessPoint,
        
        /// <remarks/>
        ZUR,
        
        /// <remarks/>
        UI3001,
        
        /// <remarks/>
        PortalWeb,
        
        /// <remarks/>
        SIP,
        
        /// <remarks/>
        MIP,
        
        /// <remarks/>
        ISIM,

        /// <remarks/>
        EVCZ,
    }

   /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public enum StatusKodType {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        CHYBA,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public enum ChybaSubKodType {
        
        /// <remarks/>
        PREKROCEN_CAS,
        
        /// <remarks/>
        PREKROCEN_SEZNAM,
        
        /// <remarks/>
        NENI_OPRAVNENI,
        
        /// <remarks/>
        NEPLATNY_CAS,
        
        /// <remarks/>
        NEPLATNA_VERZE,
        
        /// <remarks/>
        NENI_K_DISPOZICI,
        
        /// <remarks/>
        NEVALIDNI_DATA,
        
        /// <remarks/>
        APLIKACNI_CHYBA,
        
        /// <remarks/>
        SPECIFIKACE_V_POPISU,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public enum KodDruhuNemociType {
        
        /// <remarks/>
        URZ,
        
        /// <remarks/>
        NEM,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.cssz.cz/nem/DZNP/2025")]
    public enum StatusTypeKod {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        CHYBA,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1")]
    public enum TypPodaniNpType {
        
        /// <remarks/>
        RPDP1,
        
        /// <remarks/>
        RPDP2,
        
        /// <remarks/>
        PDP,
        
        /// <remarks/>
        RPOP1,
        
        /// <remarks/>
        RPOP2,
        
        /// <remarks/>
        PTNP,
        
        /// <remarks/>
        PHDZD,
        
        /// <remarks/>
        HOLNP,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreNpMessages:v1")]
    public enum DruhDavkyNpType {
        
        /// <remarks/>
        M,
        
        /// <remarks/>
        T,
        
        /// <remarks/>
        N,
        
        /// <remarks/>
        L,
        
        /// <remarks/>
        Z,
    }
   
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v2")]
    public enum ZmenaUdajeNaPripaduType {

        /// <remarks/>
        datumNeschopenOd,

        /// <remarks/>
        datumNeschopenDo,

        /// <remarks/>
        adresaMistaPobytu,

        /// <remarks/>
        vychazky,

        /// <remarks/>
        lekar,

        /// <remarks/>
        upresneniNeschopnosti,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/baseTypes")]
    public enum PriznakType {

        /// <remarks/>
        A,

        /// <remarks/>
        N,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        Hospitalizace,
        
        /// <remarks/>
        InkurabilniStav,
        
        /// <remarks/>
        NavazujiciRozhodnuti,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1", IncludeInSchema=false)]
    public enum ItemsChoiceType1 
    {
        
        /// <remarks/>
        DatumNarozeni,
        
        /// <remarks/>
        Prijmeni,
        
        /// <remarks/>
        RodneCislo,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreNpMessages:v1", IncludeInSchema=false)]
    public enum ItemChoiceType1 
    {
        
        /// <remarks/>
        NarizenaKarantena,
        
        /// <remarks/>
        NemuzePecovatODite,
        
        /// <remarks/>
        Onemocnela,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkreVratDzNp:v1", IncludeInSchema=false)]
    public enum ItemChoiceType2 
    {
        
        /// <remarks/>
        DatumOcekavanehoPorodu,
        
        /// <remarks/>
        DatumPorodu,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.cssz.cz/nem/DZNP/2025", IncludeInSchema=false)]
    public enum ItemsChoiceType 
    {
        
        /// <remarks/>
        DatumNarozeni,
        
        /// <remarks/>
        Prijmeni,
        
        /// <remarks/>
        RodneCislo,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:cz:isvs:cssz:schemas:IkrMessageTypes:v1", IncludeInSchema=false)]
    public enum ItemChoiceType3 
    {
        
        /// <remarks/>
        ChybaSubKod,
        
        /// <remarks/>
        VarovaniSubKod,
        
        /// <remarks/>
        VysledekSubKod,
    }
}
