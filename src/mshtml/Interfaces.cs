/*
 * Declares COM interop views for reading an HTML document's selection: cast a document object to
 * IHTMLDocument2, read selection, call createRange, then cast the result to IHTMLTxtRange to get
 * or set its text.
 */
namespace mshtml
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// TypeIdentifier lets this local declaration stand equivalent to any other interface with the
    /// same Guid.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("332C4425-26CB-11D0-B483-00C04FD90119")]
    public interface IHTMLDocument2 : IHTMLDocument
    {
        [DispId(0x3f9)]
        IHTMLSelectionObject selection { [DispId(0x3f9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, TypeIdentifier, Guid("626FC520-A41E-11CF-A731-00A0C9082637")]
    public interface IHTMLDocument
    {
    }

    [ComImport, Guid("3050F25A-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLSelectionObject
    {
        /// <summary>
        /// The range arrives as a plain IDispatch object, so callers must cast it to IHTMLTxtRange.
        /// </summary>
        [DispId(0x3e9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object createRange();
    }

    [ComImport, TypeIdentifier, Guid("3050F220-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLTxtRange
    {
        /// <summary>
        /// Text crosses COM as a BSTR in both directions.
        /// </summary>
        [DispId(0x3ec)]
        string text { [DispId(0x3ec)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3ec)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
