using System;
using System.Runtime.InteropServices;

namespace PDFCreatorPilotLib
{
    /// <summary>
    /// COM enum for vertical text alignment, used beside TextAlign. vaTop, vaCenter and vaBottom
    /// are 0, 1 and 2.
    /// </summary>
    [Guid("9A844E42-AA47-4A5F-811E-42BEF6B03A70")]
    [TypeIdentifier("f68529f8-9f30-4aee-b5d0-6da79cb9e802", "PDFCreatorPilotLib.VerticalAlign")]
    public enum VerticalAlign
    {
        vaTop,
        vaCenter,
        vaBottom,
    }
}
