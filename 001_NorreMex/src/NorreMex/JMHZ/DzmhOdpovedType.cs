/*
 * Maps the DZMH answer root element for XmlSerializer. Every value stays either text or a nested
 * error object, so callers must parse mesic and rok themselves.
 */
using System;
using System.Xml.Serialization;

namespace NorreMex.JMHZ
{
    /// <summary>
    /// Answer to a DZMH query: the state of one monthly employer report (JMHZ) and its errors.
    /// When no report matches the query, only chybaDotazu is filled.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schemas.cssz.cz/JMHZ/dotazNaStav/2025")]
    [XmlRoot("DZMHOdpoved", Namespace="http://schemas.cssz.cz/JMHZ/dotazNaStav/2025", IsNullable=false)]
    public partial class DzmhOdpovedType
    {
        private string idPodaniField;

        private string mesicField;

        private string rokField;

        private string stavField;

        private string popisField;

        private chybaType[] chybaField;

        private chybaDotazuType chybaDotazuField;

        public string idPodani
        {
            get { return this.idPodaniField; }
            set { this.idPodaniField = value; }
        }

        /// <summary>
        /// DataType positiveInteger only names the schema type. The value stays a string, so a
        /// month such as 7 arrives as the text 7 and must be parsed before any numeric comparison.
        /// </summary>
        [XmlElement(DataType="positiveInteger")]
        public string mesic
        {
            get { return this.mesicField; }
            set { this.mesicField = value; }
        }

        [XmlElement(DataType="positiveInteger")]
        public string rok
        {
            get { return this.rokField; }
            set { this.rokField = value; }
        }

        public string stav
        {
            get { return this.stavField; }
            set { this.stavField = value; }
        }

        public string popis
        {
            get { return this.popisField; }
            set { this.popisField = value; }
        }

        /// <summary>
        /// Each error is a separate chyba element directly under the root, with no wrapper. When
        /// none are present the array can stay null, so check for null before looping.
        /// </summary>
        [XmlElement("chyba")]
        public chybaType[] chyba
        {
            get { return this.chybaField; }
            set { this.chybaField = value; }
        }

        public chybaDotazuType chybaDotazu
        {
            get { return this.chybaDotazuField; }
            set { this.chybaDotazuField = value; }
        }
    }
}
