/*
 * Win32 standard clipboard format IDs, followed by the display formats and two reserved ID ranges.
 */
namespace SeldeNor.Control.Folder.FolderComboxTreeView.Win32
{
    public enum ClipboardFormats : uint
    {
        CF_TEXT = 1,
        CF_BITMAP = 2,
        CF_METAFILEPICT = 3,
        CF_SYLK = 4,
        CF_DIF = 5,
        CF_TIFF = 6,
        CF_OEMTEXT = 7,
        CF_DIB = 8,
        CF_PALETTE = 9,
        CF_PENDATA = 10,
        CF_RIFF = 11,
        CF_WAVE = 12,
        CF_UNICODETEXT = 13,
        CF_ENHMETAFILE = 14,
        CF_HDROP = 15,
        CF_LOCALE = 16,
        /// <summary>
        /// CF_MAX is one past the last standard ID listed here, so the standard IDs run from 1 to
        /// 16.
        /// </summary>
        CF_MAX = 17,

        CF_OWNERDISPLAY = 0x0080,
        CF_DSPTEXT = 0x0081,
        CF_DSPBITMAP = 0x0082,
        CF_DSPMETAFILEPICT = 0x0083,
        CF_DSPENHMETAFILE = 0x008E,

        /// <summary>
        /// FIRST and LAST bounds are inclusive, so each range holds 256 IDs, e.g. 0x200 through
        /// 0x2FF.
        /// </summary>
        CF_PRIVATEFIRST = 0x0200,
        CF_PRIVATELAST = 0x02FF,

        CF_GDIOBJFIRST = 0x0300,
        CF_GDIOBJLAST = 0x03FF
    }
}
