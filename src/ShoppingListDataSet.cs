/*
 * Holds two tables in one DataSet, so GetXml writes both and one XML text can be stored and read
 * back. The summary table yields typed rows from NewRow and from enumeration. The item table is
 * filled by adding untyped rows through AddShoppingItem.
 */
using System;
using System.Collections;
using System.Data;

/// <summary>
/// Typed DataSet of the program: the list summaries (shoppingListBriefInfo) and the items of one
/// list (shoppingItem).
/// </summary>
public class ShoppingListDataSet : DataSet
{
	private readonly shoppingListBriefInfoDataTable shoppingListBriefInfo = new shoppingListBriefInfoDataTable();
	private readonly shoppingItemDataTable shoppingItem = new shoppingItemDataTable();

	public ShoppingListDataSet()
	{
		// Adding the tables here is what makes GetXml and the DataSet's XML reading include them;
		// without it they would be loose tables.
		Tables.Add(shoppingListBriefInfo);
		Tables.Add(shoppingItem);
	}

	public shoppingListBriefInfoDataTable ShoppingListBriefInfoData()
	{
		return shoppingListBriefInfo;
	}

	public shoppingItemDataTable ShoppingListData()
	{
		return shoppingItem;
	}

	/// <summary>
	/// Enumerating the table walks Rows, which is how ShoppingListForm writes foreach over the
	/// table and casts each element to the typed row.
	/// </summary>
	public class shoppingListBriefInfoDataTable : DataTable, IEnumerable
	{
		public shoppingListBriefInfoDataTable() : base("shoppingListBriefInfo")
		{
			Columns.Add("id", typeof(int));
			Columns.Add("name", typeof(string));
			Columns.Add("title", typeof(string));
			Columns.Add("itemCount", typeof(int));
			Columns.Add("state", typeof(string));
			Columns.Add("owner", typeof(string));
			Columns.Add("imageBought", typeof(byte[]));
		}

		public shoppingListBriefInfoRow NewshoppingListBriefInfoRow()
		{
			return (shoppingListBriefInfoRow)NewRow();
		}

		public IEnumerator GetEnumerator()
		{
			return Rows.GetEnumerator();
		}

		/// <summary>
		/// These two overrides make NewRow, and so NewshoppingListBriefInfoRow, build
		/// shoppingListBriefInfoRow objects; the cast there would fail without them.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(shoppingListBriefInfoRow);
		}

		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new shoppingListBriefInfoRow(builder);
		}
	}

	public class shoppingListBriefInfoRow : DataRow
	{
		internal shoppingListBriefInfoRow(DataRowBuilder builder) : base(builder)
		{
		}

		/// <summary>
		/// The value-type getters unbox directly, so reading a column that holds DBNull throws
		/// InvalidCastException; SetSummary sets id before adding a row.
		/// </summary>
		public int id { get { return (int)this["id"]; } set { this["id"] = value; } }

		public string name { get { return (string)this["name"]; } set { this["name"] = value; } }

		public string title { get { return (string)this["title"]; } set { this["title"] = value; } }

		public int itemCount { get { return (int)this["itemCount"]; } set { this["itemCount"] = value; } }

		public string state { get { return (string)this["state"]; } set { this["state"] = value; } }

		public string owner { get { return (string)this["owner"]; } set { this["owner"] = value; } }

		/// <summary>
		/// Uses as, so a DBNull or missing picture reads as null instead of throwing.
		/// </summary>
		public byte[] imageBought { get { return this["imageBought"] as byte[]; } set { this["imageBought"] = value; } }
	}

	public class shoppingItemDataTable : DataTable
	{
		public shoppingItemDataTable() : base("shoppingItem")
		{
			Columns.Add("shoppingListName", typeof(string));
			Columns.Add("selected", typeof(bool));
			Columns.Add("type", typeof(string));
		}

		public DataRow AddShoppingItem(string shoppingListName, bool selected, string type)
		{
			// The values go in column order: shoppingListName, selected, type.
			return Rows.Add(shoppingListName, selected, type);
		}
	}
}
