/*
 * List of IndexTemplate objects backed by an untyped ArrayList. Items can be reached by position
 * or by ID, and each lookup, add and remove casts or compares entries through Equals. The
 * constructor always creates the backing list, so the checks for a null list are fallbacks.
 */
namespace SeldeNor.Entity.Template
{
	public class IndexTemplateList
	{
		private System.Collections.ArrayList items;

		public IndexTemplate this[int index]
		{
			get
			{
				// There is no range check on reading, so ArrayList throws
				// ArgumentOutOfRangeException for a bad index, while the setter throws its own
				// exception.
				return (IndexTemplate)this.items[index];
			}
			set
			{
				if (index < 0 || index >= this.items.Count)
				{
					throw new System.Exception("索引号不存在");
				}
				this.items[index] = value;
			}
		}
		public IndexTemplate this[string id]
		{
			get
			{
				IndexTemplate result = null;
				System.Collections.IEnumerator enumerator = this.items.GetEnumerator();
				// The loop does not stop at the first hit, so with duplicate IDs the last match
				// wins; it returns null if no ID matches.
				while (enumerator.MoveNext())
				{
					IndexTemplate indexTemplate = (IndexTemplate)enumerator.Current;
					if (indexTemplate.ID == id)
					{
						result = indexTemplate;
					}
				}
				return result;
			}
		}
		public int Length
		{
			get
			{
				int result;
				if (this.items == null)
				{
					result = 0;
				}
				else
				{
					result = this.items.Count;
				}
				return result;
			}
		}
		public IndexTemplateList(int capacity)
		{
			this.items = new System.Collections.ArrayList(capacity);
		}
		/// <summary>
		/// Duplicates are accepted, and the result is always true.
		/// </summary>
		public bool AddIndexTemplate(IndexTemplate indexTemplate)
		{
			bool result = false;
			if (this.items == null)
			{
				this.items = new System.Collections.ArrayList();
			}
			this.items.Add(indexTemplate);
			result = true;
			return result;
		}
		public int GetIndexTemplateIndexNo(IndexTemplate indexTemplate)
		{
			int result = -1;
			if (this.items != null)
			{
				result = this.items.IndexOf(indexTemplate);
			}
			return result;
		}
		public bool IsExistIndexTemplate(IndexTemplate indexTemplate)
		{
			bool result = false;
			if (this.items != null && this.items.IndexOf(indexTemplate) != -1)
			{
				result = true;
			}
			return result;
		}
		public bool RemoveIndexTemplate(IndexTemplate indexTemplate)
		{
			bool result = false;
			if (this.items != null)
			{
				// Only the first equal entry is removed, and true is returned even when the
				// template was absent.
				this.items.Remove(indexTemplate);
				result = true;
			}
			return result;
		}
	}
}
