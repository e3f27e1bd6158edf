/*
 * Checks four input values, one method each, and records each outcome in a flag that a matching
 * read-only property exposes. Every validator first resets its flag to false, so a property
 * reflects only the most recent call and reads false before any call.
 */
using System.Text.RegularExpressions;

namespace JalsaRa.BL
{
    /// <summary>
    /// Representing InputValidator
    /// </summary>
    public class InputValidator
    {
        private bool m_isControlCharValid;
        private bool m_isRegNoValid;
        private bool m_isOutputFileValid;
        private bool m_isEncodeValid;
        
        public bool IsControlCharValid
        {
            get { return m_isControlCharValid; }
        }

        public bool IsRegNoValid
        {
            get { return m_isRegNoValid; }
        }

        public bool IsOutputFileValid
        {
            get { return m_isOutputFileValid; }
        }

        public bool IsEncodeValid
        {
            get { return m_isEncodeValid; }    
        }

        public void ControlCharValidator(string value)
        {
            m_isControlCharValid = false;

            // Valid only when the value is exactly the single character $.
            if (!string.IsNullOrEmpty(value) && value == "$")
            {
                m_isControlCharValid = true;
            }
        }

        public void RegNumberValidator(string value)
        {
            m_isRegNoValid = false;

            // Any length from 1 to 8 passes. The characters are not checked, so "12ab" is valid.
            if (!string.IsNullOrEmpty(value) && value.Length <= 8)
            {
                m_isRegNoValid = true;
            }
        }

        public void OutputFileValidator(string value)
        {
            m_isOutputFileValid = false;

            // Any length from 1 to 255 passes. Whether the path exists or can be written is not
            // checked.
            if (!string.IsNullOrEmpty(value) && value.Length <= 255)
            {
                m_isOutputFileValid = true;
            }
        }

        public void EncodingValidator(string value)
        {
            m_isEncodeValid = false;

            // The pattern matches any non-digit, so a match means rejection: "852" passes, while
            // "85a" and "-1" fail. The size of the number is not limited.
            Regex r = new Regex("[^0-9]");

            if (!string.IsNullOrEmpty(value) && !r.IsMatch(value))
            {
                m_isEncodeValid = true;
            }
        }      

    }
}
