/*
 * Declares managed views of HTML document COM interfaces, each bound to its interface GUID, so a
 * hosted document can be read and edited from C#. A caller reads IHTMLDocument2.selection to get
 * an IHTMLSelectionObject, calls createRange, and casts the returned object to IHTMLTxtRange to
 * read or replace its text or paste HTML. The document interface also exposes the edit-mode and
 * ready-state strings, plus write, close, clear and command queries. Every string crosses the
 * boundary as a BSTR.
 */
namespace MSHTML
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    #region IHTMLDocument2

    [ComImport]
    [TypeIdentifier]
    [CompilerGenerated]
    [Guid("332C4425-26CB-11D0-B483-00C04FD90119")]
    public interface IHTMLDocument2 : IHTMLDocument
    {
        #region Implemented Interface Members

        /// <summary>
        /// Getter and setter carry the same DispId, so both reach one property.
        /// </summary>
        [DispId(1014)]
        string designMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1014)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1014)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1017)]
        IHTMLSelectionObject selection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1017)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1018)]
        string readyState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1018)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Because of params, callers can pass several values and they arrive as one array
        /// argument.
        /// </summary>
        [DispId(1054)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void write([In] params object[] psarray);

        [DispId(1057)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void close();

        [DispId(1058)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void clear();

        /// <summary>
        /// UnmanagedType.Struct marks a VARIANT return, so the result comes back boxed and its
        /// runtime type depends on the command queried.
        /// </summary>
        [DispId(1064)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object queryCommandValue(
              [MarshalAs(UnmanagedType.BStr)] [In] string cmdID);

        #endregion
    }

    #endregion

    #region IHTMLDocument

    /// <summary>
    /// Declares no members; IHTMLDocument2 derives from it.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [CompilerGenerated]
    [Guid("626FC520-A41E-11CF-A731-00A0C9082637")]
    public interface IHTMLDocument
    {
    }

    #endregion

    #region IHTMLSelectionObject

    [ComImport]
    [TypeIdentifier]
    [CompilerGenerated]
    [Guid("3050F25A-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLSelectionObject
    {
        #region Implemented Interface Members

        /// <summary>
        /// Returned as a plain object; casting it to IHTMLTxtRange queries for that interface and
        /// throws if the object does not support it.
        /// </summary>
        [DispId(1001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object createRange();

        #endregion
    }

    #endregion

    #region IHTMLTxtRange

    [ComImport]
    [TypeIdentifier]
    [CompilerGenerated]
    [Guid("3050F220-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLTxtRange
    {
        #region Implemented Interface Members

        [DispId(1004)]
        string text
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1004)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1004)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1026)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void pasteHTML(
                [MarshalAs(UnmanagedType.BStr)] [In] string html);

        #endregion
    }

    #endregion
}
