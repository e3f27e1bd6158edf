/*
 * COM enum for horizontal text alignment. taLeft, taCenter and taRight take the implicit values 0,
 * 1 and 2.
 */
using System;
using System.Runtime.InteropServices;

namespace PDFCreatorPilotLib
{
    [Guid("D553F11D-A7B8-4422-81A7-D0D76F603518")]
    [TypeIdentifier("f68529f8-9f30-4aee-b5d0-6da79cb9e802", "PDFCreatorPilotLib.TextAlign")]
    public enum TextAlign
    {
        taLeft,
        taCenter,
        taRight,
    }
}
