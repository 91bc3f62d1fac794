/*
 * Shows a settings panel that loads date/time formats, the application name, login-form and
 * web-service flags, field count, thumbnail size and a record count into controls, lets the user
 * edit them, and writes them back. InitUserControl turns Save off and calls bind, which reads the
 * static settings classes and the /Configuration/GeneralSettings node of the XML file at
 * SystemConfig.ConfigPath. Most change handlers only turn Save back on. btnSave_Click copies the
 * values through saveUserSetting, calls each settings class's Save, then writes numSuoYin into
 * that XML node. Switching the radio buttons runs a database update at once, not on Save.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Telerik.WinControls;
using SeldeNor.Office;
using Telerik.WinControls.UI;
using Telerik.WinControls.Enumerations;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.DataBase;
using SeldeNor.OperateProxy.UserAndGroup;
using System.IO;
using System.Diagnostics;
using SeldeNor.AppSetings;
using SeldeNor.Entity;
using SeldeNor.Control;
using SeldeNor.Utility;

namespace SeldeNor.Office
{
    public class CO_SystemSetting : UserControl, InterfacLoadData
    {
        /// <summary>
        /// Set true only by a key press in tabApp_txt1 and reset by InitUserControl;
        /// saveUserSetting writes ApplicationName back only while it is true.
        /// </summary>
        private bool _isEdit; 
        private bool _isChange; 
        private RadButton btnCancel;
        private LinkLabel btnChangePWS;
        private RadButton btnSave;
        private RadCheckBox checkBox2;
        private RadGroupBox groupBox1;
        private RadGroupBox groupBox2;
        private RadGroupBox groupBox3;
        private RadGroupBox groupBox4;
        private System.ComponentModel.IContainer components;
        private Label label8;
        private RadCheckBox tabApp_chk1;
        private ComboBox tabApp_cmb1;
        private ComboBox tabApp_cmb2;
        private Label tabApp_lab3;
        private Label tabApp_lab3_lab1;
        private Label tabApp_lab4;
        private Label tabApp_lab4_lab1;
        private NumericUpDown tabApp_numUp1;
        private NumericUpDown tabApp_numUp2;
        private Label label1;
        private RadGroupBox groupBox5;
        private Label label2;
        private RadGroupBox groupBox6;
        private NumericUpDown numSuoYin;
        private Label label3;
        private Label label4;
        private LinkLabel linkLabel3;
        private Label label5;
        private RadRadioButton radio_cunpanName;
        private RadRadioButton radio_cunpanID;
        private Label label7;
        private RadCheckBox radCheckBox_server;
        private RadTextBox tabApp_txt1;

        public CO_SystemSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the password dialog modally for the logged-on user and disposes it once it closes;
        /// with no user logged on, it shows a message instead.
        /// </summary>
        private void btnChangePWS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (UserProxy.LogonedUser != null)
            {
                FRM_UpdateUserPws o = new FRM_UpdateUserPws(UserProxy.LogonedUser);
                o.ShowDialog();
                o.Dispose();
                o = null;
            }
            else
            {
                MessageBox.Show("未登录，无法更改登录密码 ", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The settings classes are assigned first and then saved, so each Save call sees the new
        /// values.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            saveUserSetting();
            GeneralSettings.Save();
            DocumentSettings.Save();
            IndexTemplateSettings.Save();
            SystemConfig.Save();
            // The XML file is loaded after the settings classes have saved, so this edit works on
            // the file as it stands then. Any load, parse or save error is swallowed, and Save is
            // still turned off.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(SystemConfig.ConfigPath);
                XmlNode _Sysnode = doc.SelectSingleNode("/Configuration/GeneralSettings");
                // _isNull is true when the node exists. The first branch therefore runs when the
                // node is missing and appends a new GeneralSettings element under the root.
                bool _isNull = _Sysnode != null;
                if (!_isNull)
                {
                    XmlNode _root = doc.DocumentElement;
                    XmlElement _ele = doc.CreateElement("GeneralSettings");
                    _ele.InnerText = numSuoYin.Value.ToString();
                    _root.AppendChild(_ele);
                }
                else
                {
                    _Sysnode.InnerText = numSuoYin.Value.ToString();
                }
                doc.Save(SystemConfig.ConfigPath);
            }
            catch { }
            btnSave.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. tabApp_chk1 and radCheckBox_server share one Click
        /// handler, and both radio buttons share radio_cunpanID_CheckedChanged. numSuoYin allows 0
        /// to 100000 and starts at 200. tabApp_numUp2 tops out at 120, and tabApp_numUp1 is created
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            numSuoYin = new NumericUpDown();
            label3 = new Label();
            label5 = new Label();
            label4 = new Label();
            linkLabel3 = new LinkLabel();
            radio_cunpanName = new RadRadioButton();
            radio_cunpanID = new RadRadioButton();
            label7 = new Label();
            groupBox1 = new RadGroupBox();
            label8 = new Label();
            groupBox2 = new RadGroupBox();
            tabApp_cmb2 = new ComboBox();
            tabApp_cmb1 = new ComboBox();
            tabApp_lab4 = new Label();
            tabApp_lab3_lab1 = new Label();
            tabApp_lab4_lab1 = new Label();
            tabApp_lab3 = new Label();
            groupBox3 = new RadGroupBox();
            tabApp_txt1 = new RadTextBox();
            tabApp_chk1 = new RadCheckBox();
            tabApp_numUp2 = new NumericUpDown();
            label1 = new Label();
            groupBox4 = new RadGroupBox();
            label2 = new Label();
            groupBox6 = new RadGroupBox();
            checkBox2 = new RadCheckBox();
            groupBox5 = new RadGroupBox();
            tabApp_numUp1 = new NumericUpDown();
            btnCancel = new RadButton();
            btnSave = new RadButton();
            btnChangePWS = new LinkLabel();
            radCheckBox_server = new RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)this.groupBox4).BeginInit();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.tabApp_txt1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tabApp_chk1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.groupBox3).BeginInit();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.tabApp_numUp2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.groupBox1).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.tabApp_numUp1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.checkBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.groupBox6).BeginInit();
            groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.numSuoYin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.groupBox2).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.groupBox5).BeginInit();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.radio_cunpanName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.radio_cunpanID).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnSave).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.radCheckBox_server).BeginInit();
            SuspendLayout();
            // 
            // groupBox4
            // 
            groupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            groupBox4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right));
            groupBox4.Controls.Add(btnChangePWS);
            groupBox4.Controls.Add(tabApp_txt1);
            groupBox4.Controls.Add(tabApp_chk1);
            groupBox4.GroupBoxStyle = RadGroupBoxStyle.Office;
            groupBox4.HeaderText = "快速检索页面";
            groupBox4.Location = new System.Drawing.Point(30, 16);
            groupBox4.Margin = new System.Windows.Forms.Padding(4);
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            groupBox4.Size = new System.Drawing.Size(817, 54);
            groupBox4.TabIndex = 14;
            groupBox4.TabStop = false;
            groupBox4.Text = "快速检索页面";
            groupBox4.ThemeName = "TelerikMetro";
            // 
            // btnChangePWS
            // 
            btnChangePWS.AutoSize = true;
            btnChangePWS.Location = new System.Drawing.Point(670, 25);
            btnChangePWS.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            btnChangePWS.Name = "btnChangePWS";
            btnChangePWS.Size = new System.Drawing.Size(97, 15);
            btnChangePWS.TabIndex = 8;
            btnChangePWS.TabStop = true;
            btnChangePWS.Text = "「更改登录密码」";
            btnChangePWS.LinkClicked += new LinkLabelLinkClickedEventHandler(btnChangePWS_LinkClicked);
            // 
            // tabApp_txt1
            // 
            tabApp_txt1.AutoSize = false;
            tabApp_txt1.Location = new System.Drawing.Point(116, 16);
            tabApp_txt1.Margin = new System.Windows.Forms.Padding(4);
            tabApp_txt1.Name = "tabApp_txt1";
            tabApp_txt1.Size = new System.Drawing.Size(310, 32);
            tabApp_txt1.TabIndex = 6;
            tabApp_txt1.ThemeName = "TelerikMetro";
            tabApp_txt1.KeyPress += new KeyPressEventHandler(tabApp_txt1_KeyPress);
            // 
            // tabApp_chk1
            // 
            tabApp_chk1.Location = new System.Drawing.Point(461, 16);
            tabApp_chk1.Margin = new System.Windows.Forms.Padding(4);
            tabApp_chk1.Name = "tabApp_chk1";
            tabApp_chk1.Size = new System.Drawing.Size(201, 32);
            tabApp_chk1.TabIndex = 7;
            tabApp_chk1.Text = "登录时 显示 “转向登录页面” 按钮";
            tabApp_chk1.ThemeName = "TelerikMetro";
            tabApp_chk1.Click += new EventHandler(tabApp_chk1_CheckedChanged);
            // 
            // groupBox3
            // 
            groupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            groupBox3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right));
            groupBox3.Controls.Add(tabApp_numUp2);
            groupBox3.Controls.Add(label1);
            groupBox3.GroupBoxStyle = RadGroupBoxStyle.Office;
            groupBox3.HeaderText = "「档案管理」页面的缩略图分辨率";
            groupBox3.Location = new System.Drawing.Point(30, 288);
            groupBox3.Margin = new System.Windows.Forms.Padding(4);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            groupBox3.Size = new System.Drawing.Size(817, 54);
            groupBox3.TabIndex = 13;
            groupBox3.TabStop = false;
            groupBox3.Text = "「档案管理」页面的缩略图分辨率";
            groupBox3.ThemeName = "TelerikMetro";
            // 
            // tabApp_numUp2
            // 
            tabApp_numUp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabApp_numUp2.Location = new System.Drawing.Point(116, 24);
            tabApp_numUp2.Margin = new System.Windows.Forms.Padding(4);
            tabApp_numUp2.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            tabApp_numUp2.Name = "tabApp_numUp2";
            tabApp_numUp2.Size = new System.Drawing.Size(85, 24);
            tabApp_numUp2.TabIndex = 11;
            tabApp_numUp2.ValueChanged += new EventHandler(tabApp_numUp2_ValueChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(216, 29);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(37, 15);
            label1.TabIndex = 0;
            label1.Text = "原图:";
            // 
            // groupBox1
            // 
            groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            groupBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right));
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(tabApp_numUp1);
            groupBox1.GroupBoxStyle = RadGroupBoxStyle.Office;
            groupBox1.HeaderText = "「系统时间」页面设置";
            groupBox1.Location = new System.Drawing.Point(30, 152);
            groupBox1.Margin = new System.Windows.Forms.Padding(4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            groupBox1.Size = new System.Drawing.Size(817, 54);
            groupBox1.TabIndex = 11;
            groupBox1.TabStop = false;
            groupBox1.Text = "「系统时间」页面设置";
            groupBox1.ThemeName = "TelerikMetro";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label8.ForeColor = System.Drawing.Color.IndianRed;
            label8.Location = new System.Drawing.Point(209, 31);
            label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(287, 12);
            label8.TabIndex = 11;
            label8.Text = "(可以常用目录门类的检索号作为数据初始化的起始号。)";
            // 
            // tabApp_numUp1
            // 
            tabApp_numUp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabApp_numUp1.Enabled = false;
            tabApp_numUp1.Location = new System.Drawing.Point(116, 26);
            tabApp_numUp1.Margin = new System.Windows.Forms.Padding(4);
            tabApp_numUp1.Name = "tabApp_numUp1";
            tabApp_numUp1.Size = new System.Drawing.Size(85, 24);
            tabApp_numUp1.TabIndex = 10;
            tabApp_numUp1.ValueChanged += new EventHandler(tabApp_numUp1_ValueChanged);
            // 
            // checkBox2
            // 
            checkBox2.Location = new System.Drawing.Point(6, 20);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(282, 16);
            checkBox2.TabIndex = 1;
            checkBox2.Text = "启动系统时，自动检查条目重号和录入人员信息错误";
            // 
            // groupBox6
            // 
            groupBox6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            groupBox6.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right));
            groupBox6.Controls.Add(radCheckBox_server);
            groupBox6.Controls.Add(label3);
            groupBox6.Controls.Add(label5);
            groupBox6.Controls.Add(linkLabel3);
            groupBox6.Controls.Add(numSuoYin);
            groupBox6.Controls.Add(label4);
            groupBox6.GroupBoxStyle = RadGroupBoxStyle.Office;
            groupBox6.HeaderText = "年度检索库设置";
            groupBox6.Location = new System.Drawing.Point(30, 356);
            groupBox6.Margin = new System.Windows.Forms.Padding(4);
            groupBox6.Name = "groupBox6";
            groupBox6.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            groupBox6.Size = new System.Drawing.Size(817, 104);
            groupBox6.TabIndex = 16;
            groupBox6.TabStop = false;
            groupBox6.Text = "年度检索库设置";
            groupBox6.ThemeName = "TelerikMetro";
            // 
            // radCheckBox_server
            // 
            radCheckBox_server.Location = new System.Drawing.Point(167, 62);
            radCheckBox_server.Margin = new System.Windows.Forms.Padding(4);
            radCheckBox_server.Name = "radCheckBox_server";
            radCheckBox_server.Size = new System.Drawing.Size(248, 32);
            radCheckBox_server.TabIndex = 13;
            radCheckBox_server.Text = "优先使用WEB服务（网络下载）";
            radCheckBox_server.ThemeName = "TelerikMetro";
            radCheckBox_server.Click += new EventHandler(tabApp_chk1_CheckedChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(24, 31);
            label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(270, 15);
            label3.TabIndex = 0;
            label3.Text = "用于建立年度检索库的数据项（检索文字）的条数:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(24, 69);
            label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(135, 15);
            label5.TabIndex = 10;
            label5.Text = "影像分辨率(大图浏览):";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabel3
            // 
            linkLabel3.AutoSize = true;
            linkLabel3.Location = new System.Drawing.Point(433, 73);
            linkLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            linkLabel3.Name = "linkLabel3";
            linkLabel3.Size = new System.Drawing.Size(262, 15);
            linkLabel3.TabIndex = 12;
            linkLabel3.TabStop = true;
            linkLabel3.Text = "快速检索结果页面打开后直接进入增强检索模式";
            linkLabel3.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel3_LinkClicked);
            // 
            // numSuoYin
            // 
            numSuoYin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numSuoYin.Location = new System.Drawing.Point(305, 25);
            numSuoYin.Margin = new System.Windows.Forms.Padding(4);
            numSuoYin.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numSuoYin.Name = "numSuoYin";
            numSuoYin.Size = new System.Drawing.Size(121, 24);
            numSuoYin.TabIndex = 11;
            numSuoYin.Value = new decimal(new int[] { 200, 0, 0, 0 });
            numSuoYin.ValueChanged += new EventHandler(numSuoYin_ValueChanged);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label4.ForeColor = System.Drawing.Color.IndianRed;
            label4.Location = new System.Drawing.Point(434, 31);
            label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(341, 12);
            label4.TabIndex = 11;
            label4.Text = "(该项功能待以后根据需要来进一步完善，提供更为实用的多条件查询功能)";
            // 
            // groupBox2
            // 
            groupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            groupBox2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right));
            groupBox2.Controls.Add(tabApp_cmb2);
            groupBox2.Controls.Add(tabApp_cmb1);
            groupBox2.Controls.Add(tabApp_lab4);
            groupBox2.Controls.Add(tabApp_lab3);
            groupBox2.Controls.Add(tabApp_lab3_lab1);
            groupBox2.Controls.Add(tabApp_lab4_lab1);
            groupBox2.GroupBoxStyle = RadGroupBoxStyle.Office;
            groupBox2.HeaderText = "「档案管理」页面的显示格式";
            groupBox2.Location = new System.Drawing.Point(30, 220);
            groupBox2.Margin = new System.Windows.Forms.Padding(4);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            groupBox2.Size = new System.Drawing.Size(817, 54);
            groupBox2.TabIndex = 12;
            groupBox2.TabStop = false;
            groupBox2.Text = "「档案管理」页面的显示格式";
            groupBox2.ThemeName = "TelerikMetro";
            // 
            // tabApp_cmb2
            // 
            tabApp_cmb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            tabApp_cmb2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            tabApp_cmb2.FormattingEnabled = true;
            tabApp_cmb2.Items.AddRange(new object[] { "hh:mm:ss", "HH:mm:ss" });
            tabApp_cmb2.Location = new System.Drawing.Point(523, 21);
            tabApp_cmb2.Margin = new System.Windows.Forms.Padding(4);
            tabApp_cmb2.Name = "tabApp_cmb2";
            tabApp_cmb2.Size = new System.Drawing.Size(139, 23);
            tabApp_cmb2.TabIndex = 12;
            tabApp_cmb2.SelectedIndexChanged += new EventHandler(tabApp_cmb2_SelectedIndexChanged);
            // 
            // tabApp_cmb1
            // 
            tabApp_cmb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            tabApp_cmb1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            tabApp_cmb1.FormattingEnabled = true;
            tabApp_cmb1.Items.AddRange(new object[] { "yyyy-MM-dd", "yyyy/MM/dd", "yyyy年MM月dd日", "yyyy.MM.dd", "yyyy_MM_dd" });
            tabApp_cmb1.Location = new System.Drawing.Point(116, 21);
            tabApp_cmb1.Margin = new System.Windows.Forms.Padding(4);
            tabApp_cmb1.Name = "tabApp_cmb1";
            tabApp_cmb1.Size = new System.Drawing.Size(136, 23);
            tabApp_cmb1.TabIndex = 11;
            tabApp_cmb1.SelectedIndexChanged += new EventHandler(tabApp_cmb1_SelectedIndexChanged);
            // 
            // tabApp_lab4
            // 
            tabApp_lab4.AutoSize = true;
            tabApp_lab4.Location = new System.Drawing.Point(415, 26);
            tabApp_lab4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            tabApp_lab4.Name = "tabApp_lab4";
            tabApp_lab4.Size = new System.Drawing.Size(105, 15);
            tabApp_lab4.TabIndex = 10;
            tabApp_lab4.Text = "当前系统时间:";
            tabApp_lab4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabApp_lab3
            // 
            tabApp_lab3.AutoSize = true;
            tabApp_lab3.Location = new System.Drawing.Point(8, 26);
            tabApp_lab3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            tabApp_lab3.Name = "tabApp_lab3";
            tabApp_lab3.Size = new System.Drawing.Size(105, 15);
            tabApp_lab3.TabIndex = 9;
            tabApp_lab3.Text = "「日期和时间」:";
            tabApp_lab3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabApp_lab3_lab1
            // 
            tabApp_lab3_lab1.AutoSize = true;
            tabApp_lab3_lab1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tabApp_lab3_lab1.ForeColor = System.Drawing.Color.IndianRed;
            tabApp_lab3_lab1.Location = new System.Drawing.Point(265, 26);
            tabApp_lab3_lab1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            tabApp_lab3_lab1.Name = "tabApp_lab3_lab1";
            tabApp_lab3_lab1.Size = new System.Drawing.Size(35, 12);
            tabApp_lab3_lab1.TabIndex = 13;
            tabApp_lab3_lab1.Text = "(预览)";
            tabApp_lab3_lab1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabApp_lab4_lab1
            // 
            tabApp_lab4_lab1.AutoSize = true;
            tabApp_lab4_lab1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tabApp_lab4_lab1.ForeColor = System.Drawing.Color.IndianRed;
            tabApp_lab4_lab1.Location = new System.Drawing.Point(670, 26);
            tabApp_lab4_lab1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            tabApp_lab4_lab1.Name = "tabApp_lab4_lab1";
            tabApp_lab4_lab1.Size = new System.Drawing.Size(35, 12);
            tabApp_lab4_lab1.TabIndex = 14;
            tabApp_lab4_lab1.Text = "(预览)";
            tabApp_lab4_lab1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox5
            // 
            groupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            groupBox5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right));
            groupBox5.Controls.Add(radio_cunpanID);
            groupBox5.Controls.Add(label7);
            groupBox5.Controls.Add(radio_cunpanName);
            groupBox5.GroupBoxStyle = RadGroupBoxStyle.Office;
            groupBox5.HeaderText = "「数据初始化」页面设置";
            groupBox5.Location = new System.Drawing.Point(30, 84);
            groupBox5.Margin = new System.Windows.Forms.Padding(4);
            groupBox5.Name = "groupBox5";
            groupBox5.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            groupBox5.Size = new System.Drawing.Size(817, 54);
            groupBox5.TabIndex = 15;
            groupBox5.TabStop = false;
            groupBox5.Text = "「数据初始化」页面设置";
            groupBox5.ThemeName = "TelerikMetro";
            // 
            // radio_cunpanID
            // 
            radio_cunpanID.CheckState = System.Windows.Forms.CheckState.Checked;
            radio_cunpanID.Location = new System.Drawing.Point(112, 18);
            radio_cunpanID.Margin = new System.Windows.Forms.Padding(4);
            radio_cunpanID.Name = "radio_cunpanID";
            radio_cunpanID.Size = new System.Drawing.Size(88, 30);
            radio_cunpanID.TabIndex = 6;
            radio_cunpanID.Text = "数据标识";
            radio_cunpanID.ThemeName = "TelerikMetro";
            radio_cunpanID.ToggleState = ToggleState.On;
            radio_cunpanID.CheckStateChanged += new EventHandler(radio_cunpanID_CheckedChanged);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label7.ForeColor = System.Drawing.Color.IndianRed;
            label7.Location = new System.Drawing.Point(323, 28);
            label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(485, 12);
            label7.TabIndex = 11;
            label7.Text = "(即使名称相同只要标识不同就是不同的档案部门或类别，反之也是这样)";
            // 
            // radio_cunpanName
            // 
            radio_cunpanName.Location = new System.Drawing.Point(209, 18);
            radio_cunpanName.Margin = new System.Windows.Forms.Padding(4);
            radio_cunpanName.Name = "radio_cunpanName";
            radio_cunpanName.Size = new System.Drawing.Size(105, 30);
            radio_cunpanName.TabIndex = 6;
            radio_cunpanName.Text = "部门名称";
            radio_cunpanName.ThemeName = "TelerikMetro";
            radio_cunpanName.CheckStateChanged += new System.EventHandler(this.radio_cunpanID_CheckedChanged);
            // 
            // label2
            // 
            label2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.IndianRed;
            label2.Location = new System.Drawing.Point(39, 481);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(337, 15);
            label2.TabIndex = 0;
            label2.Text = "(注意：注释和拷贝件也属于条目，不需要设置为“一个条目”。)";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Image = Properties.Resources.TJ_close;
            btnCancel.Location = new System.Drawing.Point(761, 473);
            btnCancel.Margin = new System.Windows.Forms.Padding(4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(82, 38);
            btnCancel.TabIndex = 12;
            btnCancel.Text = "取消";
            btnCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            btnCancel.ThemeName = "TelerikMetro";
            // 
            // btnSave
            // 
            btnSave.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnSave.Image = Properties.Resources.TJ_save;
            btnSave.Location = new System.Drawing.Point(637, 473);
            btnSave.Margin = new System.Windows.Forms.Padding(4);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(82, 38);
            btnSave.TabIndex = 11;
            btnSave.Text = "保存";
            btnSave.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            btnSave.ThemeName = "TelerikMetro";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // CO_SystemSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox3);
            this.Controls.Add(label2);
            this.Controls.Add(btnSave);
            this.Controls.Add(groupBox5);
            this.Controls.Add(btnCancel);
            this.Controls.Add(groupBox1);
            this.Controls.Add(groupBox4);
            this.Controls.Add(groupBox6);
            this.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CO_SystemSetting";
            this.Size = new System.Drawing.Size(873, 522);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabApp_txt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabApp_chk1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabApp_numUp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabApp_numUp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox6)).EndInit();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSuoYin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).EndInit();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radio_cunpanName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio_cunpanID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox_server)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitUserControl()
        {
            // Save is turned off before bind runs. Values that bind assigns can fire the change
            // handlers, which may turn Save back on. A stored field count above the up-down's
            // default maximum of 100 throws on assignment and lands in the catch below.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this._isEdit = false;
                this.btnSave.Enabled = false;
                this.bind();
                // If this changes the radio state, the shared radio handler runs, which also
                // issues the database update.
                this.radio_cunpanName.IsChecked = FileManager.IdOrFileNmae;
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("Book_Update", "InitUserControl", "初始化用户控件", ex.Message);
                MessageBox.Show("初始化用户控件时出错。\r\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void bind()
        {
            this.tabApp_cmb1.Text = GeneralSettings.DateFormat;
            this.tabApp_cmb2.Text = GeneralSettings.TimeFormat;
            this.tabApp_txt1.Text = SystemConfig.ApplicationName;
            this.tabApp_chk1.Checked = SystemConfig.ShowLoginForm;
            this.tabApp_numUp1.Value = IndexTemplateSettings.IndexFieldsCount;
            this.tabApp_numUp2.Value = DocumentSettings.ImageThumbSize;
            this.radCheckBox_server.Checked = SystemConfig.AutoRunIndexsServer;
            // A missing file, a missing node or non-numeric text leaves numSuoYin at its current
            // value, 200 on first load. A stored value above 100000 also throws here and is
            // ignored.
            try
            {
                XmlNode _BindCountNode = null;
                bool _isExists = false;
                XmlDocument doc = new XmlDocument();
                doc.Load(SystemConfig.ConfigPath);
                _BindCountNode = doc.SelectSingleNode("/Configuration/GeneralSettings");
                _isExists = _BindCountNode != null;
                if (_isExists)
                {
                    this.numSuoYin.Value = int.Parse(_BindCountNode.InnerText);
                }
            }
            catch { }
        }

        /// <summary>
        /// Only assigns values to the static settings and does not persist them; btnSave_Click
        /// calls the Save methods afterwards.
        /// </summary>
        private void saveUserSetting()
        {
            bool _isEdit = this._isEdit;
            GeneralSettings.DateFormat = this.tabApp_cmb1.Text;
            GeneralSettings.TimeFormat = this.tabApp_cmb2.Text;
            DocumentSettings.ImageThumbSize = (int)this.tabApp_numUp2.Value;
            if (_isEdit)
            {
                SystemConfig.ApplicationName = this.tabApp_txt1.Text;
            }
            SystemConfig.ShowLoginForm = this.tabApp_chk1.Checked;
            IndexTemplateSettings.IndexFieldsCount = (int)this.tabApp_numUp1.Value;
            SystemConfig.AutoRunIndexsServer = this.radCheckBox_server.Checked;
        }

        private void tabApp_chk1_CheckedChanged(object sender, EventArgs e)
        {
            this.btnSave.Enabled = true;
        }

        private void tabApp_cmb1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Formats the current time with the chosen pattern; for example, "yyyy.MM.dd" gives
            // dot-separated numbers. In the time combo, "HH" gives a 24-hour clock and "hh" a
            // 12-hour clock.
            this.tabApp_lab3_lab1.Text = "预览:" + DateTime.Now.ToString(this.tabApp_cmb1.Text);
            this.btnSave.Enabled = true;
        }

        private void tabApp_cmb2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.tabApp_lab4_lab1.Text = "预览:" + DateTime.Now.ToString(this.tabApp_cmb2.Text);
            this.btnSave.Enabled = true;
        }

        private void tabApp_numUp1_ValueChanged(object sender, EventArgs e)
        {
            // With the default minimum of 0, only 0 reaches the warning. The value stays in the
            // control and Save is not turned on by this change.
            if (this.tabApp_numUp1.Value >= decimal.One)
            {
                this.btnSave.Enabled = true;
            }
            else
            {
                MessageBox.Show("显示的字段必须大于1个。", "输入项数", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void tabApp_numUp2_ValueChanged(object sender, EventArgs e)
        {
            // Accepts 60 to 120. A value such as 50 shows the warning but stays in the control,
            // and it is still saved if Save was already on.
            if ((this.tabApp_numUp2.Value <= 120M) && (this.tabApp_numUp2.Value >= 60M))
            {
                this.btnSave.Enabled = true;
            }
            else
            {
                MessageBox.Show("数值太大或太小，调整失败。", "Tip数字化x", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void tabApp_txt1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press counts as an edit, including keys that don't change the text.
            this._isEdit = true;
            this.btnSave.Enabled = true;
        }

        private void numSuoYin_ValueChanged(object sender, EventArgs e)
        {
            if (numSuoYin.Value >= decimal.Zero)
            {
                this.btnSave.Enabled = true;
            }
            else
            {
                MessageBox.Show("最少三条数据！", "区域个数", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens Help.chm from the program folder with its shell association, after checking
            // that the file exists.
            if (!File.Exists(Application.StartupPath + "\\Help.chm"))
            {
                MessageBox.Show("对不起，缺少帮助文档！");
            }
            else
            {
                Process.Start(Application.StartupPath + "\\Help.chm");
            }
        }

        /// <summary>
        /// Switching radios changes both states, so this can run once for each radio. Each run
        /// reads the current state of radio_cunpanName, picks the update arguments from it and
        /// stores that state in FileManager.IdOrFileNmae.
        /// </summary>
        private void radio_cunpanID_CheckedChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
            bool isCompany = radio_cunpanName.IsChecked;
            if (isCompany)
            {
                DataBaseProxy.ExecuteUpdateSql("部门号", "部门名或号");
            }
            else
            {
                DataBaseProxy.ExecuteUpdateSql("部门号", "档案部类");
            }
            FileManager.IdOrFileNmae = radio_cunpanName.IsChecked;
        }
    }
}
