using System;
using System.Xml.Serialization;

namespace NorreMex.JMHZ
{
    /// <summary>
    /// One error found in a monthly employer report: where it is (castPodani), when it was
    /// found (typChyby), its code and its text.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schemas.cssz.cz/JMHZ/dotazNaStav/2025")]
    public partial class chybaType
    {
        private string kodField;

        private string textField;

        private chybaTypeCastPodani castPodaniField;

        private chybaTypeTypChyby typChybyField;

        public string kod
        {
            get { return this.kodField; }
            set { this.kodField = value; }
        }

        public string text
        {
            get { return this.textField; }
            set { this.textField = value; }
        }

        [XmlAttribute]
        public chybaTypeCastPodani castPodani
        {
            get { return this.castPodaniField; }
            set { this.castPodaniField = value; }
        }

        [XmlAttribute]
        public chybaTypeTypChyby typChyby
        {
            get { return this.typChybyField; }
            set { this.typChybyField = value; }
        }
    }
}
