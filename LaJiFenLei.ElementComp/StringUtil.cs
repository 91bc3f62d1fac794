/*
 * Static string helpers: space removal, character reversal, and a reflection-based text dump of an
 * object's public properties and fields. The private constructor blocks instantiation, so callers
 * use the static methods only.
 */
using System;
using System.Text;
using System.Reflection;

namespace LaJiFenLei
{
	internal class StringUtil {
		private StringUtil() {}

		/// <summary>
		/// Trim strips every kind of whitespace at both ends, but Replace removes only the ' '
		/// character inside the string. For example, "  a b\tc " becomes "ab\tc". A null argument
		/// throws.
		/// </summary>
		public static string RemoveSpaces(string s)
		{
			s = s.Trim();
			s = s.Replace(" ","");
			return s;
		}  

		/// <summary>
		/// Reverses UTF-16 code units through a char array, so "abc" becomes "cba". A null argument
		/// throws.
		/// </summary>
		public static string Reverse(string original) 
		{		
			char[] c = original.ToCharArray();
			Array.Reverse(c);		
			return new string(c);
		}		
		
		/// <summary>
		/// Writes a header line with the type name, then one tab-indented line per public property
		/// and then per public field, in the form "Name(Type): value". A null o throws at GetType.
		/// </summary>
		public static string ToString(object o) {
			 
			 StringBuilder builder = new StringBuilder();
			 Type type = o.GetType();			 

			PropertyInfo[] properties = type.GetProperties();			
			builder.Append("Properties for: " + o.GetType().Name + Environment.NewLine);
			foreach (PropertyInfo property in properties)
			{
				try  
				{					
					builder.Append("\t" + property.Name + "(" + property.PropertyType.ToString() +"): ");
					// A null value leaves nothing after the colon.
					if (property.GetValue(o , null) != null)
					{
						builder.Append(property.GetValue(o , null).ToString());
					}	
				}
				catch	{ }	
				builder.Append(Environment.NewLine);
			}

			//类字段
			FieldInfo[] fields = type.GetFields(); 			
			foreach (FieldInfo field in fields)
			{
				try  
				{					
					builder.Append("\t" + field.Name + "(" + field.FieldType.ToString() +"): ");
					if (field.GetValue(o) != null)
						{
						builder.Append(field.GetValue(o).ToString());
					}		
				}
				catch	{ }	
				builder.Append(Environment.NewLine);
			}			
			return builder.ToString();
		 }			
	}
}
