/*
 * Stores one menu entry as string ids, a name, a web address, an int level and two time stamps,
 * each behind a plain get/set pair. Strings start empty rather than null and MenuLevel starts at
 * 0, so reading a new object yields empty strings, not null. Both times hold the moment of
 * construction. Unlike the item and FTP models it has no Serializable attribute. ParentId and
 * MainMenuId are kept as free strings, with no check that they name an existing entry.
 */
using System;

namespace LaJiFenLei 
{
	/// <summary>
	/// MenuModel
	/// </summary>
	public class MenuModel
	{
		#region Model
		private string m_bak1 = "";
		private string m_bak2 = "";
		private DateTime m_create_time = DateTime.Now;
		private string m_main_menu_id = "";
		private string m_menu_id = "";
		/// <summary>
		/// An entry whose level was never assigned reports 0.
		/// </summary>
		private int m_menu_level = 0;
		private string m_menu_name = "";
		private string m_menu_web_url = "";
		private DateTime m_modify_time = DateTime.Now ;
		private string m_parent_id = "";

		/// <summary>
		/// Bak1
		/// </summary>
		public string Bak1
		{
			set{ m_bak1=value;}
			get{return m_bak1;}
		}
		/// <summary>
		/// Bak2
		/// </summary>
		public string Bak2
		{
			set{ m_bak2=value;}
			get{return m_bak2;}
		}
		/// <summary>
		/// CREATE_TIME
		/// </summary>
		public DateTime CreateTime
		{
			set{ m_create_time=value;}
			get{return m_create_time;}
		}
		/// <summary>
		/// MAIN_MENU_ID
		/// </summary>
		public string MainMenuId
		{
			set{ m_main_menu_id=value;}
			get{return m_main_menu_id;}
		}
		/// <summary>
		/// MENU_ID
		/// </summary>
		public string MenuId
		{
			set{ m_menu_id=value;}
			get{return m_menu_id;}
		}
		/// <summary>
		/// MENU_LEVEL
		/// </summary>
		public int MenuLevel
		{
			set{ m_menu_level=value;}
			get{return m_menu_level;}
		}
		/// <summary>
		/// MENU_NAME
		/// </summary>
		public string MenuName
		{
			set{ m_menu_name=value;}
			get{return m_menu_name;}
		}
		/// <summary>
		/// MENU_WEB_URL
		/// </summary>
		public string MenuWebUrl
		{
			set{ m_menu_web_url=value;}
			get{return m_menu_web_url;}
		}
		/// <summary>
		/// MODIFY_TIME
		/// </summary>
		public DateTime ModifyTime
		{
			set{ m_modify_time=value;}
			get{return m_modify_time;}
		}
		/// <summary>
		/// PARENT_ID
		/// </summary>
		public string ParentId
		{
			set{ m_parent_id=value;}
			get{return m_parent_id;}
		}
		#endregion Model
	}
}
