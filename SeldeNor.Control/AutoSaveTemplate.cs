using System.Windows.Forms;
using SeldeNor.Entity;
using SeldeNor.Control;
using SeldeNor.OperateProxy;
using SeldeNor.Utility;

namespace SeldeNor.Control
{
    /// <summary>
    /// Class for store the AutoSaveTemplate setting
    /// </summary>
    public class AutoSaveTemplate
    {
        /// <summary>
        /// The index template ID of a entity
        /// </summary>
        public string IndexTemplateID = "";

        /// <summary>
        /// The destination folder ID to store file automatically
        /// </summary>
        public string SpecifyFolderID = "";

        /// <summary>
        /// The destination parent index ID to store file automatically
        /// </summary>
        public string SpecifyIndexFieldParentID = "";

        /// <summary>
        /// The destination index ID to store file automatically
        /// </summary>
        public string SpecifyIndexFieldID = "";
    }
}
