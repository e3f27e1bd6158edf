using System;
using System.Xml.Serialization;

namespace NorreMex.JMHZ
{
    /// <summary>
    /// The error of the query itself, e.g. no report found for the id or the month and year.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://schemas.cssz.cz/JMHZ/dotazNaStav/2025")]
    public partial class chybaDotazuType
    {
        private string kodField;

        private string textField;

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
    }
}
