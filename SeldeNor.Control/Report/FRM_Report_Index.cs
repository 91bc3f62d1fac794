/*
 * Shows a document's index-template fields as a local report in a full-window ReportViewer. The
 * constructor loads the document's index template if it is missing, picks an embedded report
 * resource by the template's ReportName, and sets the window title. InitializeComponent then
 * builds the viewer and hooks the Load handler. On Load, the handler turns the document name, the
 * template name and each filled field into report parameters, then renders the report. Any failure
 * is reported in a message box and logged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Microsoft.Reporting.WinForms;
using SeldeNor.Entity;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Utility;

namespace SeldeNor.Control.Report
{
    public class FRM_Report_Index : RadForm
    {
        public FRM_Report_Index(DocumentProperty documentProperty)
        {
            // The document is kept so Load can read its name and template later. The constructor
            // fills in its IndexTemplate, so the caller's object is changed too.
            this.document = documentProperty;

            //获取对象的索引模板性质
            if (this.document.IndexTemplate == null)
            {
                // The template is fetched by document ID only when none is attached yet. A
                // template that is already attached is reused without another lookup.
                this.document.IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(this.document.ID);
            }

            // A missing template, whether not attached or not found, falls back to the default
            // report resource.
            if (this.document.IndexTemplate != null)
            {
                // Each branch builds the resource name the same way: a prefix string, the report
                // file for that type, then a suffix string. A ReportName that matches no known
                // type uses the default file.
                if (this.document.IndexTemplate.ReportName == IndexTemplateSettings.ReportType_FaWen)
                {
                    //发文
                    this.reportResource = Module1.Cmile_96_05D28C916D<string>(3705485481u) + IndexTemplateSettings.ReportFile_FaWen + Module1.Cmile_96_E65BC236DD<string>(201920919u);
                }
                else if (this.document.IndexTemplate.ReportName == IndexTemplateSettings.ReportType_ShouWen)
                {
                    //收文
                    this.reportResource = Module1.Cmile_96_C8DD2DF4E0<string>(3639769476u) + IndexTemplateSettings.ReportFile_ShouWen + Module1.Cmile_96_C8DD2DF4E0<string>(1819065068u);
                }
                else if (this.document.IndexTemplate.ReportName == IndexTemplateSettings.ReportType_GongWenChuLi)
                {
                    //公文处理
                    this.reportResource = Module1.Cmile_96_E2F0622090<string>(1377004070u) + IndexTemplateSettings.ReportFile_GongWenChuLi + Module1.Cmile_96_E2F0622090<string>(1607280622u);
                }
                else
                {
                    //默认报表模板
                    this.reportResource = Module1.Cmile_96_E2F0622090<string>(1377004070u) + IndexTemplateSettings.ReportFile_Default + Module1.Cmile_96_05D28C916D<string>(3518580049u);
                }

                this.Text = Module1.Cmile_96_E65BC236DD<string>(3003059850u) + documentProperty.Name + Module1.Cmile_96_83AAD33E1D<string>(480665985u);
            }
            else
            {
                //默认报表模板
                this.reportResource = Module1.Cmile_96_E2F0622090<string>(1377004070u) + IndexTemplateSettings.ReportFile_Default + Module1.Cmile_96_05D28C916D<string>(3518580049u);
                this.Text = Module1.Cmile_96_E65BC236DD<string>(3003059850u) + documentProperty.Name + Module1.Cmile_96_83AAD33E1D<string>(480665985u);
            }

            // This runs last, so the viewer and the Load hookup exist before the form is shown.
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FRM_Report_Index_Load(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is reset in the finally block, so it is cleared even when
                // loading fails.
                this.Cursor = Cursors.WaitCursor;

                //报表
                List<ReportParameter> list = new List<ReportParameter>(this.document.IndexTemplate.FieldsCount * 2 + 2);

                list.Add(new ReportParameter(Module1.Cmile_96_C8DD2DF4E0<string>(1428087397u), this.document.Name));
                list.Add(new ReportParameter(Module1.Cmile_96_83AAD33E1D<string>(2230164440u), this.document.IndexTemplate.Name));

                // If IndexTemplate is still null here, reading FieldsCount throws, and the catch
                // block below handles it.
                for (int i = 0; i < this.document.IndexTemplate.FieldsCount; i++)
                {
                    // Fields with a null value add no parameters. Suffixes keep the field index,
                    // so filling fields 0 and 2 yields suffixes 0 and 2 with no 1.
                    if (this.document.IndexTemplate[i].Value != null)
                    {
                        //字段名称
                        list.Add(new ReportParameter(Module1.Cmile_96_83AAD33E1D<string>(2699712540u) + i.ToString(), this.document.IndexTemplate[i].Name));

                        //字段值
                        list.Add(new ReportParameter(Module1.Cmile_96_E65BC236DD<string>(1584063401u) + i.ToString(), this.document.IndexTemplate[i].Value.ToString()));
                    }
                }

                // The embedded resource must be set before SetParameters, because the parameters
                // are checked against that report's definition.
                this.reportViewer1.LocalReport.ReportEmbeddedResource = this.reportResource;
                this.reportViewer1.LocalReport.SetParameters(list.ToArray());
                this.reportViewer1.RefreshReport();
            }
            catch (Exception exception)
            {
                // The user sees a fixed message, while the exception text goes only to the error
                // log.
                MessageBox.Show(Module1.Cmile_96_83AAD33E1D<string>(924475296u), Module1.Cmile_96_C8DD2DF4E0<string>(431311043u), MessageBoxButtons.OK, MessageBoxIcon.Hand);

                //错误日志
                Log.AddErrorLog(Module1.Cmile_96_E65BC236DD<string>(862157818u), Module1.Cmile_96_05D28C916D<string>(202937451u), Module1.Cmile_96_05D28C916D<string>(1860758750u), exception.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Location = new System.Drawing.Point(5, 5);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(797, 608);
            this.reportViewer1.TabIndex = 0;
            // 
            // FRM_Report_Index
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 618);
            this.Controls.Add(this.reportViewer1);
            this.Name = "FRM_Report_Index";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "订单打印";
            this.ThemeName = "TelerikMetro";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FRM_Report_Index_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        /// <summary>
        /// The embedded report resource name that Load gives to the viewer; the constructor assigns
        /// it on every path.
        /// </summary>
        private string reportResource = Module1.Cmile_96_83AAD33E1D<string>(1738002500u);
        private DocumentProperty document;
        private System.ComponentModel.IContainer components;
    }
}
