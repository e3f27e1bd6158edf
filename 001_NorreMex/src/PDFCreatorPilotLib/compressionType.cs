/*
 * COM enum for the Compression property. coNone is 0 and coFlate is 1, the values the native
 * component receives.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFCreatorPilotLib
{
    [Guid("ED0EC5B9-9C48-431A-A033-3B29861CFF66")]
    [TypeIdentifier("f68529f8-9f30-4aee-b5d0-6da79cb9e802", "PDFCreatorPilotLib.compressionType")]
    public enum compressionType
    {
        coNone,
        coFlate,
    }
}
