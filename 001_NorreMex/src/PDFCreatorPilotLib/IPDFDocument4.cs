/*
 * Declares a COM interface of the native PDF component, bound by its GUID. Each member is
 * dispatched to the native object, and the managed side stores no state. Strings travel as BSTRs.
 * Two calls are linked by their types: AddFont returns an int, and UseFont takes an int font
 * number together with a size in points.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFCreatorPilotLib
{
    [ComImport]
    [Guid("A6AF52AE-5767-49FA-8A9E-7D22643D6301")]
    [TypeIdentifier]
    public interface IPDFDocument4
    {
        /// <summary>
        /// Each DispId must equal the dispatch id in the component's type library, because calls
        /// made through IDispatch are matched by that number, not by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void SetLicenseData([In] [MarshalAs(UnmanagedType.BStr)] string name, [In] [MarshalAs(UnmanagedType.BStr)] string key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string name, [In] bool AutoLaunch);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(42)]
        void Append([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.BStr)] string password);

        /// <summary>
        /// Both accessors share dispatch id 50. The value is limited to the compressionType members
        /// coNone (0) and coFlate (1).
        /// </summary>
        [DispId(50)]
        compressionType Compression
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(50)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(50)]
            [param: In]
            set;
        }

        /// <summary>
        /// The getter and setter use the same dispatch id, 70. One reads the page that later calls
        /// act on, and the other changes it.
        /// </summary>
        [DispId(70)]
        int CurrentPage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(70)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(70)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(71)]
        int GetPageCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(75)]
        void DeletePage([In] int PageNumber);

        /// <summary>
        /// The password crosses as a BSTR in both directions, as the MarshalAs attributes on the
        /// return and the parameter state.
        /// </summary>
        [DispId(141)]
        string UserPassword
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(141)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(141)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The returned int is the number that UseFont takes later. charset is sent as its
        /// fontCharset value, e.g. fcEastEurope is 238.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(150)]
        int AddFont([In] [MarshalAs(UnmanagedType.BStr)] string fontFace, [In] bool bold, [In] bool italic, [In] bool underline, [In] bool strikeout, [In] fontCharset charset);

        /// <summary>
        /// Takes four float colour components.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(242)]
        void SetColorStroke([In] float component1, [In] float component2, [In] float component3, [In] float component4);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(294)]
        void Stroke();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(297)]
        void DrawLineTo([In] float x, [In] float y);

        /// <summary>
        /// MoveTo and DrawLineTo take x and y coordinates as floats. Stroke and SetLineWidth take
        /// no point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(298)]
        void MoveTo([In] float x, [In] float y);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        void SetLineWidth([In] float lineWidth);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(400)]
        void UseFont([In] int fontNumber, [In] float fontSizePt);

        /// <summary>
        /// Both the aligned and the multi-line text calls place text in a box given as left, top,
        /// right and bottom, with horizontal and vertical alignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(431)]
        void ShowUnicodeTextAligned([In] float left, [In] float top, [In] float right, [In] float bottom, [In] TextAlign align, [In] VerticalAlign VerticalAlign, [In] [MarshalAs(UnmanagedType.BStr)] string text);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(432)]
        void ShowUnicodeTextAt([In] float x, [In] float y, [In] [MarshalAs(UnmanagedType.BStr)] string text);

        /// <summary>
        /// Adds a line interval to the box, and unlike the two calls before it, returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(433)]
        int ShowUnicodeTextLines([In] float left, [In] float top, [In] float right, [In] float bottom, [In] float interval, [In] TextAlign align, [In] VerticalAlign VerticalAlign, [In] [MarshalAs(UnmanagedType.BStr)] string text);
    }
}
