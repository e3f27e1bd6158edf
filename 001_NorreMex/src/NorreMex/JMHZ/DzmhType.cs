using System;
using System.Xml.Serialization;

namespace NorreMex.JMHZ
{
    /// <summary>
    /// DZMH query: the state of a monthly employer report, asked by report id (idPodani) or by
    /// month and year (mesic, rok). The answer is encrypted for sifrovaciCertifikat.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schemas.cssz.cz/JMHZ/dotazNaStav/2025")]
    [XmlRoot("DZMH", Namespace="http://schemas.cssz.cz/JMHZ/dotazNaStav/2025", IsNullable=false)]
    public partial class DzmhType
    {
        private string vsField;

        private object[] itemsField;

        private ItemsChoiceType[] itemsElementNameField;

        private string sifrovaciCertifikatField;

        public string vs
        {
            get { return this.vsField; }
            set { this.vsField = value; }
        }

        [XmlElement("idPodani", typeof(string))]
        [XmlElement("mesic", typeof(string), DataType="positiveInteger")]
        [XmlElement("rok", typeof(string), DataType="positiveInteger")]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName
        {
            get { return this.itemsElementNameField; }
            set { this.itemsElementNameField = value; }
        }

        /// <summary>
        /// The user's encryption certificate (DER), as base64 text.
        /// </summary>
        public string sifrovaciCertifikat
        {
            get { return this.sifrovaciCertifikatField; }
            set { this.sifrovaciCertifikatField = value; }
        }
    }
}
