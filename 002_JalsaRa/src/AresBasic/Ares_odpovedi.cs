using System;
using System.Xml.Serialization;

namespace JalsaRa.AresBasic
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_answer_basic/v_1.0.2")]
    public class Ares_odpovedi : System.ComponentModel.INotifyPropertyChanged
    {
        
        private odpoved_basic[] odpovedField;
        
        [System.Xml.Serialization.XmlElementAttribute("Odpoved", Order=0)]
        public odpoved_basic[] Odpoved
        {
            get
            {
                return this.odpovedField;
            }
            set
            {
                this.odpovedField = value;
                this.RaisePropertyChanged("Odpoved");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public class odpoved_basic : System.ComponentModel.INotifyPropertyChanged
    {
        
        private error errorField;
        
        private vypis_basic[] vypis_basicField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public error Error
        {
            get
            {
                return this.errorField;
            }
            set
            {
                this.errorField = value;
                this.RaisePropertyChanged("Error");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Vypis_basic", Order=1)]
        public vypis_basic[] Vypis_basic
        {
            get
            {
                return this.vypis_basicField;
            }
            set
            {
                this.vypis_basicField = value;
                this.RaisePropertyChanged("Vypis_basic");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public class error : System.ComponentModel.INotifyPropertyChanged
    {
        
        private int error_kodField;
        
        private string error_textField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Error_kod
        {
            get
            {
                return this.error_kodField;
            }
            set
            {
                this.error_kodField = value;
                this.RaisePropertyChanged("Error_kod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Error_text
        {
            get
            {
                return this.error_textField;
            }
            set
            {
                this.error_textField = value;
                this.RaisePropertyChanged("Error_text");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public class vypis_basic : System.ComponentModel.INotifyPropertyChanged
    {
        
        private ico iCOField;
        
        private obchodni_firma obchodni_firmaField;
        
        private pravni_forma pravni_formaField;
        
        private dic dICField;
        
        private adresa_ARES adresa_ARESField;
        
        private string priznaky_subjektuField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ico ICO
        {
            get
            {
                return this.iCOField;
            }
            set
            {
                this.iCOField = value;
                this.RaisePropertyChanged("ICO");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public obchodni_firma Obchodni_firma
        {
            get
            {
                return this.obchodni_firmaField;
            }
            set
            {
                this.obchodni_firmaField = value;
                this.RaisePropertyChanged("Obchodni_firma");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public pravni_forma Pravni_forma
        {
            get
            {
                return this.pravni_formaField;
            }
            set
            {
                this.pravni_formaField = value;
                this.RaisePropertyChanged("Pravni_forma");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public dic DIC
        {
            get
            {
                return this.dICField;
            }
            set
            {
                this.dICField = value;
                this.RaisePropertyChanged("DIC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public adresa_ARES Adresa_ARES
        {
            get
            {
                return this.adresa_ARESField;
            }
            set
            {
                this.adresa_ARESField = value;
                this.RaisePropertyChanged("Adresa_ARES");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Priznaky_subjektu
        {
            get
            {
                return this.priznaky_subjektuField;
            }
            set
            {
                this.priznaky_subjektuField = value;
                this.RaisePropertyChanged("Priznaky_subjektu");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public class ico : System.ComponentModel.INotifyPropertyChanged
    {
        
        private string valueField;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public class obchodni_firma : System.ComponentModel.INotifyPropertyChanged
    {
        
        private string valueField;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public class dic : System.ComponentModel.INotifyPropertyChanged
    {
        
        private string valueField;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public class pravni_forma : System.ComponentModel.INotifyPropertyChanged
    {
        
        private int kod_PFField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Kod_PF
        {
            get
            {
                return this.kod_PFField;
            }
            set
            {
                this.kod_PFField = value;
                this.RaisePropertyChanged("Kod_PF");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_datatypes/v_1.0.2")]
    public class adresa_ARES : System.ComponentModel.INotifyPropertyChanged
    {
        
        private string nazev_obceField;
        
        private string nazev_casti_obceField;
        
        private string nazev_uliceField;
        
        private int cislo_domovniField;
        
        private string cislo_orientacniField;
        
        private string pSCField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Nazev_obce
        {
            get
            {
                return this.nazev_obceField;
            }
            set
            {
                this.nazev_obceField = value;
                this.RaisePropertyChanged("Nazev_obce");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Nazev_casti_obce
        {
            get
            {
                return this.nazev_casti_obceField;
            }
            set
            {
                this.nazev_casti_obceField = value;
                this.RaisePropertyChanged("Nazev_casti_obce");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Nazev_ulice
        {
            get
            {
                return this.nazev_uliceField;
            }
            set
            {
                this.nazev_uliceField = value;
                this.RaisePropertyChanged("Nazev_ulice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int Cislo_domovni
        {
            get
            {
                return this.cislo_domovniField;
            }
            set
            {
                this.cislo_domovniField = value;
                this.RaisePropertyChanged("Cislo_domovni");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Cislo_orientacni
        {
            get
            {
                return this.cislo_orientacniField;
            }
            set
            {
                this.cislo_orientacniField = value;
                this.RaisePropertyChanged("Cislo_orientacni");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string PSC
        {
            get
            {
                return this.pSCField;
            }
            set
            {
                this.pSCField = value;
                this.RaisePropertyChanged("PSC");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
