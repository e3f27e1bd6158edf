using System;
using System.Xml.Serialization;

namespace JalsaRa.AresBasic
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2558.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace=@"http://wwwinfo.mfcr.cz/ares/xml_doc/schemas/ares/ares_request_orrg/v_1.0.0")]
    public class Ares_dotazy : System.ComponentModel.INotifyPropertyChanged
    {
        
        private dotaz[] dotazField;
        
        private System.DateTime dotaz_datum_casField;
        
        private int dotaz_pocetField;
        
        private ares_dotaz_typ dotaz_typField;
        
        private vystup_format vystup_formatField;
        
        private string validation_XSLTField;
        
        private string user_mailField;
        
        private string answerNamespaceRequiredField;
        
        private string idField;
        
        public Ares_dotazy()
        {
            this.vystup_formatField = vystup_format.XML;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Dotaz", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public dotaz[] Dotaz
        {
            get
            {
                return this.dotazField;
            }
            set
            {
                this.dotazField = value;
                this.RaisePropertyChanged("Dotaz");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime dotaz_datum_cas
        {
            get
            {
                return this.dotaz_datum_casField;
            }
            set
            {
                this.dotaz_datum_casField = value;
                this.RaisePropertyChanged("dotaz_datum_cas");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int dotaz_pocet
        {
            get
            {
                return this.dotaz_pocetField;
            }
            set
            {
                this.dotaz_pocetField = value;
                this.RaisePropertyChanged("dotaz_pocet");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ares_dotaz_typ dotaz_typ
        {
            get
            {
                return this.dotaz_typField;
            }
            set
            {
                this.dotaz_typField = value;
                this.RaisePropertyChanged("dotaz_typ");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(vystup_format.XML)]
        public vystup_format vystup_format
        {
            get
            {
                return this.vystup_formatField;
            }
            set
            {
                this.vystup_formatField = value;
                this.RaisePropertyChanged("vystup_format");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string validation_XSLT
        {
            get
            {
                return this.validation_XSLTField;
            }
            set
            {
                this.validation_XSLTField = value;
                this.RaisePropertyChanged("validation_XSLT");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string user_mail
        {
            get
            {
                return this.user_mailField;
            }
            set
            {
                this.user_mailField = value;
                this.RaisePropertyChanged("user_mail");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string answerNamespaceRequired
        {
            get
            {
                return this.answerNamespaceRequiredField;
            }
            set
            {
                this.answerNamespaceRequiredField = value;
                this.RaisePropertyChanged("answerNamespaceRequired");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("Id");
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
