using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace SeldeNor.Control.Print
{
    /// <summary>
    /// Simplifies print system (Window Control Print) within a C# Application
    /// </summary>
    /// 	<code>
    /// {
    /// 	//EXAMPLE 1:
    /// 	SystemPrint systemPrint = new SystemPrint();
    /// 	systemPrint.PrintDocumentList(dataGridView1);
    /// 
    /// 	//EXAMPLE 2:
    /// 	SystemPrint systemPrint = new SystemPrint();
    /// 	systemPrint.WithTitle = true;
    /// 	systemPrint.TitleText = "Reports";
    /// 	systemPrint.PrintDocumentList(dataGridView1);
    /// }
    /// </code>
    public class SystemPrint
    {
        private bool centerOnPage = true;
        private bool withTitle = true;
        private bool withPageNum = true;
        private System.Drawing.Color titleColor = System.Drawing.Color.Black;
        private System.Drawing.Font titleFont = new System.Drawing.Font("Tahoma", 18f, FontStyle.Bold, GraphicsUnit.Point);
        private IViewPrinter viewPrinter;
        private PrintDocument MyPrintDocument;
        private string titleText;

        /// <summary>
        /// Runs once per page. HasMorePages starts false on each page, so the job ends on the first
        /// page where DrawView returns false.
        /// </summary>
        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            // viewPrinter is only set while PrintDocumentList is running, so this handler expects
            // printing to start from the preview dialog.
            if (viewPrinter.DrawView(e.Graphics))
            {
                e.HasMorePages = true;
            }
        }

        private void ShowPrintPreview()
        {
            PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
            printPreviewDialog.Document = PrintingDocument;
            printPreviewDialog.ShowDialog();
        }

        /// <remarks>Used to preview and print the contents of a DataGridView</remarks>
        /// <code>
        /// {
        /// 	{
        /// 		//PRINT fromDataGridView
        ///			systemPrint.PrintDocumentList(dataGridView1);
        /// 	}
        /// }
        /// </code>
        public void PrintDocumentList(DataGridView dataGridView)
        {
            try
            {
                // Property values are copied in here, so changing them later does not affect a
                // preview that is already open.
                viewPrinter = new DataGridViewPrinter(dataGridView, PrintingDocument, CenterOnPage, WithTitle,
                    TitleText, TitleFont, TitleColor, WithPageNum);
                // ShowDialog is modal, so pages are rendered and printed from the preview before
                // this call returns and viewPrinter is cleared.
                ShowPrintPreview();
            }
            catch (Exception ex2)
            {
                MessageBox.Show("パラメータが正しくありません。 \n" + ex2.Message, "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
            finally
            {
                viewPrinter = null;
            }
        }

        private void SettingPrintDocument()
        {
            PrintDialog printDialog = new PrintDialog();
            printDialog.AllowCurrentPage = false;
            printDialog.AllowPrintToFile = false;
            printDialog.ShowHelp = false;
            printDialog.PrintToFile = false;
            printDialog.AllowSomePages = false;
            printDialog.ShowNetwork = false;
            printDialog.AllowSelection = false;
            // The dialog is never shown, so these are the default printer's settings.
            MyPrintDocument.PrinterSettings = printDialog.PrinterSettings;
            MyPrintDocument.DefaultPageSettings = printDialog.PrinterSettings.DefaultPageSettings;
            // Margins are in hundredths of an inch, so 40 is 0.4 inch on each side. This must come
            // after the assignment above, or it would be replaced.
            MyPrintDocument.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
            MyPrintDocument.DocumentName = "Chobo";
        }

        /// <remarks>Used to get or set Value CENTER is only needed when printing</remarks>
        public bool CenterOnPage
        {
            get
            {
                return centerOnPage;
            }
            set
            {
                centerOnPage = value;
            }
        }

        /// <remarks>Used to print do not set property</remarks>
        public PrintDocument PrintingDocument
        {
            get
            {
                // Creating the document once keeps OnPrintPage subscribed only once, so pages are
                // not drawn twice.
                if (MyPrintDocument == null)
                {
                    MyPrintDocument = new PrintDocument();
                    MyPrintDocument.PrintPage += OnPrintPage;
                    SettingPrintDocument();
                }
                return MyPrintDocument;
            }
        }

        /// <remarks>Used to get or set Title COLOR</remarks>
        public System.Drawing.Color TitleColor
        {
            get
            {
                return titleColor;
            }
            set
            {
                titleColor = value;
            }
        }

        /// <remarks>Used to get or set Title FONT</remarks>
        public System.Drawing.Font TitleFont
        {
            get
            {
                return titleFont;
            }
            set
            {
                titleFont = value;
            }
        }

        /// <remarks>Used to get or set Title TEXT</remarks>
        public string TitleText
        {
            get
            {
                return titleText;
            }
            set
            {
                titleText = value;
            }
        }

        /// <remarks>Used to get or set Value Page NO: is only needed when printing</remarks>
        public bool WithPageNum
        {
            get
            {
                return withPageNum;
            }
            set
            {
                withPageNum = value;
            }
        }

        /// <remarks>Used to get or set Value TITLE is only needed when printing</remarks>
        public bool WithTitle
        {
            get
            {
                return withTitle;
            }
            set
            {
                withTitle = value;
            }
        }
    }
}
