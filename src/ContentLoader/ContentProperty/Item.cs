using System.Data;

namespace ContentLoader.ContentProperty
{
	/// <summary>
	/// The item object for the newly designed content, built from
	/// a table row and its columns.
	/// </summary>
	public class Item : BaseContent
	{
		/// <summary>
		/// Every column of the row becomes a property; see BaseContent.
		/// </summary>
		public Item(DataRow row, DataColumnCollection columns)
			: base(row, columns)
		{

		}
	}
}
