/*
 * A search control with two checkable date pickers, start above and end below a dash label, that
 * turns whichever ones are ticked into SQL condition text. Each condition begins with " AND", so
 * the text is added after existing conditions. The end picker sets EndDateTime and the start
 * picker sets StartDateTime.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;


namespace SeldeNor.Control.Search
{
	public class CO_SearchDateTimePicker : UserControl
	{
		private RadDateTimePicker dtFrom;
		private RadDateTimePicker dtTo;
		private IContainer components;
		private Label label1;

        public CO_SearchDateTimePicker()
		{
			InitializeComponent();

			dtFrom.Value = DateTime.Now;
			dtTo.Value = DateTime.Now;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 属性

		public DateTime EndDateTime
		{
			get
			{
				return this.dtTo.Value;
			}
			set
			{
				this.dtTo.Value = value;
			}
		}
		
		public DateTime StartDateTime
		{
			get
			{
				return this.dtFrom.Value;
			}
			set
			{
				this.dtFrom.Value = value;
			}
		}

		#endregion

		#region 方法

		/// <summary>
		/// When IsBuHaoYuan is true, only dates ("yyyy-MM-dd") are compared, with no grouping.
		/// Otherwise, with start 2024-01-02 03:04:05 ticked on field d, the result is " AND (d
		/// &gt;= '20240102030405'  OR d = '19000101'  OR d = '19000101000000')" plus a newline.
		/// </summary>
		public string GetDateTimeSearchSql(string sql字段名, bool IsBuHaoYuan = false )
		{
			StringBuilder sql = new StringBuilder(20);

			// 拼接起始时间
			if (dtFrom.Checked)
			{
				if (IsBuHaoYuan)
				{
					sql.Append(" AND " + sql字段名 + " >= ");

					sql.Append("\'" + dtFrom.Value.ToString("yyyy-MM-dd") + "\' ");
				}
				else
				{
					sql.Append(" AND (" + sql字段名 + " >= ");

					sql.Append("\'");

					sql.Append(dtFrom.Value.ToString("yyyyMMddHHmmss"));

					sql.Append("\' ");
				}
			}

			// 拼接截止时间
			if (dtTo.Checked)
			{
				if (IsBuHaoYuan)
				{
					sql.Append(" AND " + sql字段名 + " <= ");

					sql.Append("\'" + dtTo.Value.ToString("yyyy-MM-dd") + "\' ");
				}
				else
				{
					// Opens the parenthesis only if the start part did not, so the group has
					// exactly one "(".
					sql.Append(dtFrom.Checked ? " AND " : " AND (");

					sql.Append(sql字段名);

					sql.Append(" <= \'");

					sql.Append(dtTo.Value.ToString("yyyyMMddHHmmss"));

					sql.Append("\' ");
				}
			}

			// If neither picker is ticked, nothing is added and the result is empty.
			if ((!IsBuHaoYuan) && (dtFrom.Checked || dtTo.Checked))
			{
				sql.Append(" OR " + sql字段名 + " = \'19000101\' ");

				sql.Append(" OR " + sql字段名 + " = \'19000101000000\')" + Environment.NewLine);
			}

			return sql.ToString();
		}

		/// <summary>
		/// Unticks both pickers, so the search text stays empty until the user ticks one.
		/// </summary>
		public void InitControl()
		{
			this.dtFrom.Value = DateTime.Now;

			this.dtTo.Value = DateTime.Now;

			// 默认不启用
			this.dtFrom.Checked = false;

			this.dtTo.Checked = false;
		}

		#endregion

		private void InitializeComponent()
		{
			this.dtFrom = new RadDateTimePicker();
			this.label1 = new Label();
			this.dtTo = new RadDateTimePicker();
			((ISupportInitialize)(this.dtFrom)).BeginInit();
			((ISupportInitialize)(this.dtTo)).BeginInit();
			this.SuspendLayout();
			// 
			// dtFrom
			// 
			this.dtFrom.CalendarSize = new Size(300, 300);
			this.dtFrom.Dock = DockStyle.Top;
			this.dtFrom.Location = new Point(0, 0);
			this.dtFrom.Name = "dtFrom";
			this.dtFrom.ShowCheckBox = true;
			this.dtFrom.Size = new Size(180, 30);
			this.dtFrom.TabIndex = 0;
			this.dtFrom.TabStop = false;
			this.dtFrom.Text = string.Empty;
			this.dtFrom.ThemeName = "TelerikMetroTouch";
			this.dtFrom.Value = new DateTime(2023, 10, 16, 15, 37, 52, 930);
			// 
			// label1
			// 
			this.label1.Dock = DockStyle.Fill;
			this.label1.Location = new Point(0, 30);
			this.label1.Name = "label1";
			this.label1.Size = new Size(180, 43);
			this.label1.TabIndex = 1;
			this.label1.Text = "-";
			// 
			// dtTo
			// 
			this.dtTo.CalendarSize = new Size(300, 300);
			this.dtTo.Dock = DockStyle.Bottom;
			this.dtTo.Location = new Point(0, 43);
			this.dtTo.Name = "dtTo";
			this.dtTo.ShowCheckBox = true;
			this.dtTo.Size = new Size(180, 30);
			this.dtTo.TabIndex = 2;
			this.dtTo.TabStop = false;
			this.dtTo.Text = string.Empty;
			this.dtTo.ThemeName = "TelerikMetroTouch";
			this.dtTo.Value = new DateTime(2023, 10, 16, 15, 37, 52, 946);
			// 
			// CO_SearchDateTimePicker
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dtTo);
			this.Controls.Add(this.dtFrom);
			this.Name = "CO_SearchDateTimePicker";
			this.Size = new Size(180, 73);
			((ISupportInitialize)(this.dtFrom)).EndInit();
			((ISupportInitialize)(this.dtTo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
