/*
 * Describes a storage area: its ID, name, description, path, size and count limits, and a
 * full-text flag. It can be built empty with a new GUID, from explicit values, or from an XML node
 * whose child elements are matched by upper-cased name. StoreAreaPath falls back to the
 * application's base directory when no path is set.
 */
using System;
using System.Xml;

namespace SeldeNor.Entity.ObjectStoreArea
{
	public class ObjectStoreArea : BaseObject
	{
		private bool isUseFullText;

		private long maxnumSize;

		private long maxnumNumber;

		private string descript;

		private string storeAreaPath;

		public ObjectStoreArea()
		{
			this.descript = "";
			this.storeAreaPath = "";
			this.sID = Guid.NewGuid().ToString();
		}

		public ObjectStoreArea(XmlNode node)
		{
			this.descript = "";
			this.storeAreaPath = "";
			// Element names are upper-cased before matching, so case doesn't matter. Unrecognised
			// elements are skipped. A field whose element is absent keeps its default, so without
			// an ID element the ID stays the GUID assigned by the base constructor.
			foreach (XmlNode xmlNode in node.ChildNodes)
			{
				string innerText = xmlNode.InnerText;
				string text = xmlNode.Name.ToUpper();
				string key = text;
				if (key != null)
				{
					if (!(key == "MAXNUM_SIZE") && !(key == "MAXNUMSIZE"))
					{
						if (!(key == "MAXNUM_NUMBER") && !(key == "MAXNUMNUMBER"))
						{
							if (!(key == "ID"))
							{
								if (!(key == "NAME"))
								{
									if (!(key == "DESCRIPT"))
									{
										if (!(key == "PATH"))
										{
											if (!(key == "ISUSEFULLTEXT"))
											{
												// SQLSTRING and PATH both write storeAreaPath, so
												// when both appear, the one later in the node wins.
												if (key == "SQLSTRING")
												{
													this.storeAreaPath = innerText;
												}
											}
											else
											{
												// Only the exact text "0" means false; "1", "false"
												// or an empty element all give true.
												this.isUseFullText = (innerText != "0");
											}
										}
										else
										{
											this.storeAreaPath = innerText;
										}
									}
									else
									{
										this.Descript = innerText;
									}
								}
								else
								{
									this.sName = innerText;
								}
							}
							else
							{
								this.sID = innerText;
							}
						}
						else
						{
							// Convert.ToInt64 throws FormatException on non-numeric text such as
							// "10MB", which aborts construction.
							this.maxnumNumber = Convert.ToInt64(innerText);
						}
					}
					else
					{
						this.maxnumSize = Convert.ToInt64(innerText);
					}
				}
			}
		}

		public ObjectStoreArea(string id, string name, string descript, string storeAreaPath, long maxnumSize, long maxnumNumber)
		{
			this.descript = "";
			this.storeAreaPath = "";
			this.sID = id;
			this.sName = name;
			this.descript = descript;
			this.storeAreaPath = storeAreaPath;
			this.maxnumSize = maxnumSize;
			this.maxnumNumber = maxnumNumber;
		}

		public string Descript
		{
			get
			{
				return this.descript;
			}
			set
			{
				this.descript = value;
			}
		}

		public bool IsUseFullText
		{
			get
			{
				return this.isUseFullText;
			}
			set
			{
				this.isUseFullText = value;
			}
		}

		public long MaxnumNumber
		{
			get
			{
				return this.maxnumNumber;
			}
			set
			{
				this.maxnumNumber = value;
			}
		}

		public long MaxnumSize
		{
			get
			{
				return this.maxnumSize;
			}
			set
			{
				this.maxnumSize = value;
			}
		}

		public string StoreAreaPath
		{
			get
			{
				string result;
				// Only an empty string triggers the fallback; a null assigned through the setter
				// is returned as null.
				if (this.storeAreaPath == "")
				{
					result = AppDomain.CurrentDomain.BaseDirectory;
				}
				else
				{
					result = this.storeAreaPath;
				}
				return result;
			}
			set
			{
				this.storeAreaPath = value;
			}
		}
	}
}
