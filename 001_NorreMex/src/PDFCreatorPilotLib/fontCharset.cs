/*
 * COM enum of character-set codes passed to AddFont. The members carry explicit, unordered values,
 * e.g. fcEastEurope is 238 and fcDefault is 1, so the int sent to the component is the written
 * number, not the member's position.
 */
using System;
using System.Runtime.InteropServices;

namespace PDFCreatorPilotLib
{
    [Guid("83761DE6-90C1-48C7-9030-274CA8DA8099")]
    [TypeIdentifier("f68529f8-9f30-4aee-b5d0-6da79cb9e802", "PDFCreatorPilotLib.fontCharset")]
    public enum fontCharset
    {
        fcANSI = 0,
        fcEastEurope = 238,
        fcRussian = 204,
        fcGreek = 161,
        fcTurkish = 162,
        fcBaltic = 186,
        fcShiftJIS = 128,
        fcHangeul = 129,
        fcGB2312 = 134,
        fcChineseBIG5 = 136,
        fcDefault = 1,
        fcSymbol = 2,
        fcMac = 77,
        fcJohab = 130,
        fcVietnamese = 163,
        fcHebrew = 177,
        fcArabic = 178,
        fcThai = 222,
        fcOEM = 255,
    }
}
