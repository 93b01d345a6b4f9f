using System.Data;

namespace ContentLoader.ContentProperty
{
	/// <summary>
	/// The player class object for the newly designed content, built from
	/// a table row and its columns.
	/// </summary>
	public class PlayerClass : BaseContent
	{
		/// <summary>
		/// Every column of the row becomes a property; see BaseContent.
		/// </summary>
		public PlayerClass(DataRow row, DataColumnCollection column)
			: base(row, column)
		{
		}
	}
}
