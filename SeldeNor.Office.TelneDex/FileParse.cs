/*
 * Extracts plain text from documents for indexing, with AllFileParse choosing a method by file
 * extension. Plain text is read with StreamReader and PDFs go through PDFBox. Word .docx and
 * PowerPoint .pptx files are read by automating those applications over COM, and .xlsx goes
 * through the ACE OLE DB provider. The .htm, .html, .doc, .xls and .ppt types go through the
 * Windows IFilter registered for the type, which is loaded from query.dll. The nested structs,
 * enums and interfaces mirror the native IFilter types so that OfficeParse can walk the filter's
 * chunks. Each parser logs its own exceptions and returns an empty or partial string instead of
 * throwing.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.Word;
using org.pdfbox.pdmodel;
using org.pdfbox.util;
using oleDb = System.Data.OleDb;

namespace SeldeNor.Office.TelneDex
{
    /// <summary>
    /// 各种格式文本解析
    /// 索引时使用。
    /// </summary>
    public class FileParse
    {
        /// <summary>
        /// 颠簸文件类型
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public string AllFileParse(string filename)
        {
            string content = "";
            try
            {
                if (System.IO.File.Exists(filename))
                {

                    // Matching uses the lower-cased extension, so .DOCX and .docx behave alike; an
                    // unknown extension, or a name without one, falls to default and yields an
                    // empty string.
                    switch (Path.GetExtension(filename).ToLower())
                    {
                        case ".txt":
                            return TxtParse(filename);
                        case ".pdf":
                            return PdfParse(filename);
                        case ".htm":
                        case ".html":
                        // The legacy binary Office formats and HTML share the IFilter path, which
                        // depends on a filter being registered on the machine for that extension.
                        case ".doc":
                        case ".xls":
                        case ".ppt":
                            return OfficeParse(filename);
                        case ".docx":
                            return Word_2007Parse(filename);
                        case ".xlsx":
                            return Excel_2007Parse(filename);
                        case ".pptx":
                            return PPTXParse_2007(filename);
                        default:
                            return content;
                    }
                }
                else
                {
                    // A missing file is logged rather than thrown, and the method still returns
                    // the empty string.
                    Utility.Log.AddErrorLog("Exception", "FileParse", "AllFileParse", filename + "文件不存在！");
                }
            }
            catch (System.Exception ex)
            {
                Utility.Log.AddErrorLog("Exception", "FileParse", "AllFileParse", filename + "  Error:" + ex.Message);
            }
            return content;
        }

        /// <summary>
        /// 获取首页图片--未实现
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public string GetPdfImage(string filepath)
        {
            filepath = "";
            string imgp = "";
            return imgp;
        }


        /// <summary>
        /// LoadIFilter from the Windows query library finds and creates the IFilter registered for
        /// the file's type; it returns an HRESULT, with 0 meaning success.
        /// </summary>
        [DllImport(@"query.dll", CharSet = CharSet.Unicode)]
        static extern int LoadIFilter(string pwcsPath, ref IUnknown pUnkOuter, ref IFilter ppIUnk);

        /// <summary>
        /// 是否可解析
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static bool IsParseable(string filename)
        {
            // Returns true when a filter could be created for the file, which is the condition
            // OfficeParse needs to read anything.
            return loadIFilter(filename) != (null);

        }
        /// <summary>
        /// 建立ifilter
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        private static IFilter loadIFilter(string filepath)
        {
            IUnknown outer = null;
            IFilter filt = null;

            // No outer object is supplied, so the filter is not aggregated; any nonzero HRESULT,
            // such as when no filter is found for the extension, is turned into null for the
            // callers.
            int res = LoadIFilter(filepath, ref outer, ref filt);
            if (res != 0) return null;
            return filt;
        }
        /// <summary>
        /// word2007解析
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private string Word_2007Parse(string filename)
        {
            // Text is read through Word automation, which needs Word installed; COM optional
            // parameters that are not set receive Missing.Value, so Word applies its defaults.
            string content = "";
            //用COM组件解析word文档
            object file = Missing.Value;
            Microsoft.Office.Interop.Word.Application appword = null;
            //创建一个新的空文档
            Microsoft.Office.Interop.Word.Document worddoc = null;
            try
            {

                //创建Application(用来启动服务的应用程序)
                appword = new Microsoft.Office.Interop.Word.ApplicationClass();
                object filepath = filename;
                object idconvert = false;
                object vissible = file;
                object readonlyval = file;
                object isadd = file;
                object templatepath = file;
                object documenttype = file;
                object lastpasswordType = file;
                object newpasswordType = file;
                object protectStyle = file;
                object formattype = file;
                object re_write = false;
                object encoding_type = file;
                object xmltransform = file;
                object readonly1 = file;
                object openfile = file;
                //打开文档
                worddoc = appword.Documents.Open(ref filepath, ref idconvert, ref readonlyval, ref isadd, ref templatepath, ref documenttype, ref lastpasswordType, ref newpasswordType, ref protectStyle, ref vissible, ref formattype, ref re_write, ref encoding_type, ref xmltransform, ref readonly1, ref openfile);
                worddoc.Activate();
                appword.Visible = false;
                // Content.Text returns the text of the document's main story as one string.
                content = worddoc.Content.Text;
                worddoc.Close(ref file, ref file, ref file);
                // Each reference is set to null right after its normal close, so the finally block
                // repeats Close or Quit only when an exception interrupted this sequence, and
                // errors raised there are ignored.
                worddoc = null;
                appword.Quit(ref file, ref file, ref file);
                appword = null;

            }
            catch (System.Exception ex)
            {
                Utility.Log.AddErrorLog("Exception", "FileParse", "WordParse", filename + "---Error:" + ex.Message);
            }
            finally
            {
                if (worddoc != null)
                {
                    try { worddoc.Close(ref file, ref file, ref file); } catch (System.Exception) { }
                }
                if (appword != null)
                {
                    try { appword.Quit(ref file, ref file, ref file); } catch (System.Exception) { }
                }
            }
            return content;
        }

        /// <summary>
        /// Excel2007解析
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private string Excel_2007Parse(string filename)
        {
            string content = "";
            try
            {
                
                oleDb.OleDbConnection cn = new oleDb.OleDbConnection();
                // HDR=NO makes the first row ordinary data rather than column names, and IMEX=1
                // asks the provider to read mixed-type columns as text; the ACE 12.0 provider must
                // be installed.
                string connstr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filename + ";Extended Properties='Excel 12.0;HDR=NO;IMEX=1';";
                cn.ConnectionString = connstr;
                cn.Open();
                string tableName = "";
                DataTable allSchemaTable = cn.GetOleDbSchemaTable(oleDb.OleDbSchemaGuid.Tables, null);
                for (int i = 0; i < allSchemaTable.Rows.Count; i++)
                {
                    // Column 2 of the Tables schema rowset is TABLE_NAME, which for a workbook
                    // gives each sheet or named range, such as Sheet1$.
                    tableName = allSchemaTable.Rows[i][2].ToString().Trim();
                    // Each sheet is read by its own adapter built from the connection string,
                    // which therefore opens a separate connection; the square brackets allow names
                    // containing spaces or a trailing $.
                    oleDb.OleDbDataAdapter da = new oleDb.OleDbDataAdapter("Select * from [" + tableName + "]", connstr);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                    {
                        for (int k = 0; k < ds.Tables[0].Columns.Count; k++)
                        {
                            // Every cell is appended with a leading space, so a sheet holding a
                            // and b in one row yields " a b". Empty cells add just a space. If a
                            // later sheet fails, the text gathered so far is still returned after
                            // logging.
                            content = content + " " + ds.Tables[0].Rows[j][k].ToString();
                        }
                    }
                }
                cn.Close();
                cn.Dispose();
                cn = null;
                
            }
            catch (System.Exception ex)
            {
                Utility.Log.AddErrorLog("Exception", "FileParse", "ExcelParse", filename + "---Error:" + ex.Message);
            }
            return content;
        }

        /// <summary>
        /// Sequential layout with Unicode strings matches the native STAT_CHUNK that GetChunk
        /// fills; field order and types must not change, and the two enums are marshalled as 4-byte
        /// values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct STAT_CHUNK
        {
            public UInt32 idChunk;
            [MarshalAs(UnmanagedType.U4)]
            public CHUNK_BREAKTYPE breakType;
            [MarshalAs(UnmanagedType.U4)]
            public CHUNKSTATE flags;
            public UInt32 locale;
            [MarshalAs(UnmanagedType.Struct)]
            public FULLPROPSPEC attribute;
            public UInt32 idChunkSource;
            public UInt32 cwcStartSource;
            public UInt32 cwcLenSource;
        }

        /// <summary>
        /// Values 0 to 4 follow each other as in the native CHUNK_BREAKTYPE and tell what kind of
        /// break separates a chunk from the previous one.
        /// </summary>
        public enum CHUNK_BREAKTYPE
        {
            CHUNK_NO_BREAK = 0,
            CHUNK_EOW = (CHUNK_NO_BREAK + 1),
            CHUNK_EOS = (CHUNK_EOW + 1),
            CHUNK_EOP = (CHUNK_EOS + 1),
            CHUNK_EOC = (CHUNK_EOP + 1)
        }

        /// <summary>
        /// Flag bits of a chunk; OfficeParse reads text only when the flags equal CHUNK_TEXT
        /// exactly, so a chunk with any other combination is skipped.
        /// </summary>
        [Flags]
        public enum CHUNKSTATE
        {
            CHUNK_TEXT = 0x1,
            CHUNK_VALUE = 0x2,
            CHUNK_FILTER_OWNED_VALUE = 0x4
        }

        /// <summary>
        /// ulKind selects whether propid or the name behind the lpwstr pointer identifies the
        /// property; the name is kept as a raw pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct PROPSPEC
        {
            public UInt32 ulKind;
            public UInt32 propid;
            public IntPtr lpwstr;
        }

        /// <summary>
        /// Pairs a property-set GUID with one property inside that set; it is embedded in
        /// STAT_CHUNK and is the element type of Init's attribute array.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FULLPROPSPEC
        {
            public Guid guidPropSet;
            public PROPSPEC psProperty;
        }

        /// <summary>
        /// Pack = 1 lays the three 32-bit fields out with no padding for BindRegion.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct FILTERREGION
        {
            public UInt32 idChunk;
            public UInt32 cwcStart;
            public UInt32 cwcExtent;
        }
        /// <summary>
        /// Of these constants, only FILTER_S_LAST_TEXT is referenced in this class, by
        /// OfficeParse's GetText loop.
        /// </summary>
        public class Constants
        {
            //These are PID values from ntquery.h which agree with prop.h but are 
            //augmented with additional shell-properties (created thru makeprop)
            public const UInt32 PID_STG_DIRECTORY = 0x00000002;
            public const UInt32 PID_STG_CLASSID = 0x00000003;
            public const UInt32 PID_STG_STORAGETYPE = 0x00000004;
            public const UInt32 PID_STG_VOLUME_ID = 0x00000005;
            public const UInt32 PID_STG_PARENT_WORKID = 0x00000006;
            public const UInt32 PID_STG_SECONDARYSTORE = 0x00000007;
            public const UInt32 PID_STG_FILEINDEX = 0x00000008;
            public const UInt32 PID_STG_LASTCHANGEUSN = 0x00000009;
            public const UInt32 PID_STG_NAME = 0x0000000a;
            public const UInt32 PID_STG_PATH = 0x0000000b;
            public const UInt32 PID_STG_SIZE = 0x0000000c;
            public const UInt32 PID_STG_ATTRIBUTES = 0x0000000d;
            public const UInt32 PID_STG_WRITETIME = 0x0000000e;
            public const UInt32 PID_STG_CREATETIME = 0x0000000f;
            public const UInt32 PID_STG_ACCESSTIME = 0x00000010;
            public const UInt32 PID_STG_CHANGETIME = 0x00000011;
            public const UInt32 PID_STG_CONTENTS = 0x00000013;
            public const UInt32 PID_STG_SHORTNAME = 0x00000014;

            public const Int32 FILTER_E_END_OF_CHUNKS = unchecked((Int32)0x80041700);
            public const Int32 FILTER_E_NO_MORE_TEXT = unchecked((Int32)0x80041701);
            public const Int32 FILTER_E_NO_MORE_VALUES = unchecked((Int32)0x80041702);
            public const Int32 FILTER_E_NO_TEXT = unchecked((Int32)0x80041705);
            public const Int32 FILTER_E_NO_VALUES = unchecked((Int32)0x80041706);
            public const Int32 FILTER_S_LAST_TEXT = 0x00041709;
        }


        /// <summary>
        /// The methods must stay in the native vtable order. GetChunk and GetText keep PreserveSig,
        /// so their end-of-data HRESULTs come back as ints that the loops can test. A failing
        /// HRESULT from Init, GetValue or BindRegion is instead raised as a COMException.
        /// </summary>
        [ComImport()]
        [Guid("89BCB740-6119-101A-BCB7-00DD010655AF")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IFilter
        {
            void Init([MarshalAs(UnmanagedType.U4)] IFILTER_INIT grfFlags, UInt32 cAttributes, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] FULLPROPSPEC[] aAttributes, ref UInt32 pdwFlags);
            [PreserveSig]
            int GetChunk(out STAT_CHUNK pStat);
            [PreserveSig]
            int GetText(ref UInt32 pcwcBuffer, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder awcBuffer);
            void GetValue(ref UIntPtr ppPropValue);
            void BindRegion([MarshalAs(UnmanagedType.Struct)] FILTERREGION origPos, ref Guid riid, ref UIntPtr ppunk);
        }

        /// <summary>
        /// Declared to give LoadIFilter's outer-object parameter a COM type; loadIFilter passes
        /// null for it.
        /// </summary>
        [ComImport(), Guid("00000000-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        interface IUnknown
        {
            [PreserveSig]
            IntPtr QueryInterface(ref Guid guid, out IntPtr allocator);
            [PreserveSig]
            IntPtr AddRef();
            [PreserveSig]
            IntPtr Release();
        }

        /// <summary>
        /// Init flags; OfficeParse passes NONE, requesting none of these normalisations or
        /// attribute sets.
        /// </summary>
        [Flags]
        public enum IFILTER_INIT : uint
        {
            NONE = 0,
            CANON_PARAGRAPHS = 1,
            HARD_LINE_BREAKS = 2,
            CANON_HYPHENS = 4,
            CANON_SPACES = 8,
            APPLY_INDEX_ATTRIBUTES = 16,
            APPLY_CRAWL_ATTRIBUTES = 256,
            APPLY_OTHER_ATTRIBUTES = 32,
            INDEXING_ONLY = 64,
            SEARCH_LINKS = 128,
            FILTER_OWNED_VALUE_OK = 512
        }

        /// <summary>
        /// Named HRESULT values, typed as uint so that the codes with the high bit set fit without
        /// unchecked casts.
        /// </summary>
        public enum IFilterReturnCodes : uint
        {
            E_INVALIDARG = 0x80070057,
            E_NOTIMPL = 0x80004001,
            S_OK = 0,
            E_ACCESSDENIED = 0x80070005,
            E_HANDLE = 0x80070006,
            E_FAIL = 0x80000008,
            E_OUTOFMEMORY = 0x8007000E,

            FILTER_E_ACCESS = 0x80041003,
            FILTER_W_MONIKER_CLIPPED = 0x41704,
            FILTER_E_NO_TEXT = 0x80041005,
            FILTER_E_NO_MORE_TEXT = 0x80041001,
            FILTER_S_LAST_TEXT = 0x41709,
            FILTER_E_EMBEDDING_UNAVAILABLE = 0x80041007,
            FILTER_E_LINK_UNAVAILABLE = 0x80041008,
            FILTER_E_PASSWORD = 0x8004100B,
            FILTER_E_END_OF_CHUNKS = 0x80041000,
            FILTER_E_NO_MORE_VALUES = 0x80041002,
            FILTER_S_LAST_VALUES = 0x4170A,
            FILTER_E_UNKNOWNFORMAT = 0x8004100C
        }

        /// <summary>
        /// Reads an IFilter's text chunks in order and concatenates them with no separator. It
        /// returns an empty string when no filter can be loaded or on any error. When a filter was
        /// loaded, its COM object is released in finally.
        /// </summary>
        public static string OfficeParse(string filename)
        {
            IFilter filter;
            filter = null;
            try
            {
                StringBuilder sb = new StringBuilder();
                //every search engine has its own way of identifying which
                //file extensions it can parse; there is no standard way; do whatever
                //works for you
                filter = loadIFilter(filename);
                if (filter != null)
                {

                    STAT_CHUNK stat;
                    stat = new STAT_CHUNK();
                    uint flags = 0;
                    // Init must run before the first GetChunk; with zero attributes requested, the
                    // filter emits its default chunks.
                    filter.Init(IFILTER_INIT.NONE, 0, null, ref flags);

                    int res = 0;

                    res = filter.GetChunk(out stat);
                    // GetChunk returns 0 while chunks remain; any other result, whether the
                    // end-of-chunks code or an error, ends the walk with the text collected so
                    // far.
                    while (res == 0)
                    {

                        if ((stat.flags == CHUNKSTATE.CHUNK_TEXT))
                        {
                            uint sbsize = 60000;
                            int res2 = 0;
                            // res2 starts at 0 so the first GetText always runs. Reading continues
                            // while the result is S_OK or FILTER_S_LAST_TEXT, so one more call
                            // follows the last-text signal. That call is expected to return a
                            // nonzero end code, which stops the loop.
                            while ((res2 == Constants.FILTER_S_LAST_TEXT) || (res2 == 0))
                            {
                                // sbsize is in-out: on entry it is the buffer capacity, on return
                                // the number of characters written, so it is reset before every
                                // call. If a filter delivers 60000 characters per call, a
                                // 150000-character chunk takes three reads of 60000, 60000 and
                                // 30000.
                                sbsize = 60000;
                                StringBuilder buffer = new StringBuilder((int)sbsize);
                                res2 = filter.GetText(ref sbsize, buffer);
                                if (sbsize > 0 && buffer.Length > 0)
                                {
                                    // Only the first sbsize characters are taken, the count the
                                    // filter reported, not the whole buffer.
                                    string s = buffer.ToString(0, (int)sbsize);
                                    sb.Append(s);
                                }
                            }
                        }

                        res = filter.GetChunk(out stat);

                    }
                }
                return sb.ToString();


            }
            catch (Exception ex)
            {
                Utility.Log.AddErrorLog("Exception", "FileParse", "OfficeParse", filename + "---Error:" + ex.Message);

                return "";
            }
            finally
            {
                // Runs whether the walk finished or threw.
                if (filter != null)
                    Marshal.ReleaseComObject(filter);

            }

        }
        /// <summary>
        /// PDF解析
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public string PdfParse(string filename)
        {
            // PDFBox loads the whole document, and PDFTextStripper extracts the text of every page
            // into one string.
            string content = "";
            try
            {
                
                PDDocument document;
                document = PDDocument.load(filename);
                
                PDFTextStripper stripper = new PDFTextStripper();
                content = stripper.getText(document);
                document.close();
                document = null;

                
            }
            catch (Exception ex)
            {
                Utility.Log.AddErrorLog("Exception", "FileParse", "PdfParse", filename + "---Error:" + ex.Message);
            }
            return content;
        }


        /// <summary>
        /// Office2007解析
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public string PPTXParse_2007(string filename)
        {
            string content = "";
            Microsoft.Office.Interop.PowerPoint.Application pptApp = null;
            Presentation ppt = null;
            try
            {
                string pptxUrl = filename;
                pptApp = new Microsoft.Office.Interop.PowerPoint.ApplicationClass();
                // The presentation is opened read-only, not as untitled and without a window, so
                // PowerPoint shows no UI; PowerPoint must be installed.
                ppt = pptApp.Presentations.Open(pptxUrl, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);
                foreach (Microsoft.Office.Interop.PowerPoint.Slide s in ppt.Slides)
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in s.Shapes)
                        if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue && shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            content += shape.TextFrame.TextRange.Text;

                        }
                }
                ppt.Close();
                // As in the Word parser, clearing the references after a normal close means
                // finally acts only when an exception left PowerPoint open.
                ppt = null;
                pptApp.Quit();
                pptApp = null;
                
            }
            catch (System.Exception ex)
            {
                Utility.Log.AddErrorLog("Exception", "FileParse", "PPTParse", filename + "---Error:" + ex.Message);
            }
            finally
            {
                if (ppt != null)
                {
                    try { ppt.Close(); } catch (System.Exception) { }
                }
                if (pptApp != null)
                {
                    try { pptApp.Quit(); } catch (System.Exception) { }
                }
            }
            return content;
        }

        /// <summary>
        /// Txt解析
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public string TxtParse(string filename)
        {
            string contents = "";
            StreamReader file = null;
            try
            {
                
                // On .NET Framework, Encoding.Default is the system ANSI code page. This
                // StreamReader overload still detects a byte order mark, so UTF-8 or UTF-16 files
                // with a BOM decode by that mark. Files without a BOM are decoded with the ANSI
                // page.
                file = new StreamReader(filename, Encoding.Default);
                contents = file.ReadToEnd();
                file.Close();
                file.Dispose();
                // Clearing the reference after closing keeps finally from closing it twice, so
                // finally closes the reader only when ReadToEnd threw.
                file = null;
            }
            catch (Exception ex)
            {
                Utility.Log.AddErrorLog("Exception", "FileParse", "TxtParse", filename + "---Error:" + ex.Message);
            }
            finally
            {
                if (file != null)
                {
                    file.Close();
                    file.Dispose();
                }
                
            }
            
            return contents;
        }

    }
}
