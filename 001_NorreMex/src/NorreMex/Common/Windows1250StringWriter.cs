/*
 * A StringWriter that reports code page 1250, so XML written through it names that encoding.
 */
using System.Text;
using System.IO;

namespace NorreMex.Common
{
    public sealed class Windows1250StringWriter: StringWriter
    {
        public override Encoding Encoding { get { return Encoding.GetEncoding(1250); } }
    }
}
