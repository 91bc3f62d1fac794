/*
 * Keeps the application's date and time format strings in static fields, which start at built-in
 * defaults and are filled lazily from the "configs" element of an XML settings file. Each getter
 * reads the file on first use, setters change only memory, and Save writes the current values back
 * to the same file. Read and write errors are swallowed, so the defaults or earlier values stay in
 * place.
 */
using System.Xml;
namespace SeldeNor.Control
{
	public class GeneralSettings
	{
		private static bool bInitSettings;
		private static string ConfigPath;
		private static float fImageThumbViewScale;
		private static string mDateFormat;
		private static string mTimeFormat;
		public GeneralSettings()
		{
		}
		private static void InitSettings()
		{
			// Set before loading so later getters skip the read; the catch clears it again, so a
			// failed load is retried on the next getter call.
			bInitSettings = true;
			try
			{
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.Load(ConfigPath);
				XmlNode cur = xmldoc.SelectSingleNode("configs");
				if (cur != null)
				{
					foreach (XmlNode node in cur.ChildNodes)
					{
						bool flag = node.Name != null;
						if (flag)
						{
							bool flag2 = node.Name == "DateFormat";
							if (flag2)
							{
								mDateFormat = node.InnerText;
							}
							bool flag3 = node.Name == "TimeFormat";
							if (flag3)
							{
								mTimeFormat = node.InnerText;
							}
						}
					}
				}
			}
			catch
			{
				bInitSettings = false;
			}
		}
		static GeneralSettings()
		{
			mDateFormat = "dd/MM/yyyy";
			mTimeFormat = "HH:mm:ss";
			ConfigPath = GeneralFunction.ApplicationPath + "DefaultDB/Setting.xml";
			fImageThumbViewScale = 0.15f;
			bInitSettings = false;
		}
		public static void Save()
		{
			try
			{
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.Load(ConfigPath);
				XmlNode cur = xmldoc.SelectSingleNode("configs");
				bool flag = cur != null;
				if (flag)
				{
					// Only DateFormat and TimeFormat elements that already exist are updated;
					// missing ones are not added, and without a configs root the file is not
					// rewritten.
					foreach (XmlNode node in cur.ChildNodes)
					{
						bool flag2 = node.Name != null;
						if (flag2)
						{
							bool flag3 = node.Name == "DateFormat";
							if (flag3)
							{
								node.InnerText = mDateFormat;
							}
							bool flag4 = node.Name == "TimeFormat";
							if (flag4)
							{
								node.InnerText = mTimeFormat;
							}
						}
					}
					xmldoc.Save(ConfigPath);
				}
			}
			catch
			{
			}
		}
		public static string DateFormat
		{
			get
			{
				bool flag = !bInitSettings;
				if (flag)
				{
					InitSettings();
				}

				return mDateFormat;
			}
			set
			{
				// A value set before any getter runs is replaced by the file's value on the first
				// read if the file has that element.
				mDateFormat = value;
			}
		}
		public static string DateTimeFormat
		{
			get
			{
				bool flag = !bInitSettings;
				if (flag)
				{
					InitSettings();
				}

				// With the defaults this gives "dd/MM/yyyy HH:mm:ss".
				return mDateFormat + " " + mTimeFormat;
			}
		}
		public static string TimeFormat
		{
			get
			{
				bool flag = !bInitSettings;
				string result;
				if (flag)
				{
					InitSettings();
				}
				result = mTimeFormat;
				return result;
			}
			set
			{
				mTimeFormat = value;
			}
		}
	}
}
