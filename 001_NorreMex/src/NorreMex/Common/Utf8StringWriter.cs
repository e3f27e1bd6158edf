/*
 * A StringWriter that reports UTF-8, so XML written through it declares utf-8.
 */
using System.Text;
using System.IO;

namespace NorreMex.Common
{
    public sealed class Utf8StringWriter: StringWriter
    {
        public override Encoding Encoding { get { return Encoding.UTF8; } }
    }
}
