// Stand-in for the third-party list control of the device build (Resco.Controls.AdvancedList), which
// can't be had here. ShoppingItemGrid is the list control and ItemCell its cell, the names the forms
// use. Row templates come from a layout file (LoadXml); rows come from the DataSource (a DataTable,
// read live, or a DataRow[]); a row's indexer reads and writes its DataRow; a tap selects a row and
// raises CellClick.
//
// Layout file: <AdvancedList><RowTemplate Height="24"><Cell Name="name" ColumnName="shoppingListName"
// X="20" Y="2" Width="190" Height="20" /></RowTemplate>...</AdvancedList>. A row is drawn with the
// second template while it is selected, when there is one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.AdvancedList;

namespace Resco.Controls.AdvancedList
{
	public delegate void CellEventHandler(object sender, CellEventArgs e);

	public class CellEventArgs : EventArgs
	{
	}

	public class CellSource
	{
		public string ColumnName { get; set; }
	}

	public class RowTemplate
	{
		public int Height { get; set; }
		public List<ItemCell> CellTemplates { get; private set; }

		public RowTemplate()
		{
			CellTemplates = new List<ItemCell>();
		}
	}

	public class Row
	{
		internal readonly DataRow DataRow;

		internal Row(DataRow dataRow)
		{
			DataRow = dataRow;
		}

		public object this[string columnName]
		{
			get { return DataRow[columnName]; }
			set { DataRow[columnName] = value; }
		}
	}
}

public class ItemCell
{
	public string Name { get; set; }
	public Rectangle Bounds { get; set; }
	public CellSource CellSource { get; private set; }

	public ItemCell()
	{
		CellSource = new CellSource();
	}
}

public class ShoppingItemGrid : Control
{
	private readonly Dictionary<DataRow, Row> rows = new Dictionary<DataRow, Row>();
	private object dataSource;
	private Row selectedRow;
	private int topIndex;

	public event CellEventHandler CellClick;

	public List<RowTemplate> Templates { get; private set; }
	public int SelectedSlot { get; set; }
	/// <summary>
	/// In this stub, ShowScrollbar, TouchScrolling and the navigation settings are only stored and
	/// change nothing, and no scrollbar is ever drawn; Resco's list shows a scrollbar when
	/// ShowScrollbar is set.
	/// </summary>
	public bool ShowScrollbar { get; set; }
	public bool TouchScrolling { get; set; }
	public bool EnableHTCNavSensor { get; set; }
	public bool NavSensorNavigation { get; set; }
	public int ScrollbarWidth { get; set; }

	public ShoppingItemGrid()
	{
		Templates = new List<RowTemplate>();
		ScrollbarWidth = 13;
		BackColor = Color.White;
		SetStyle(ControlStyles.Selectable | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
	}

	public void LoadXml(string fileName)
	{
		XmlDocument layout = new XmlDocument();
		layout.Load(fileName);
		Templates.Clear();
		foreach (XmlElement templateNode in layout.DocumentElement.SelectNodes("RowTemplate"))
		{
			RowTemplate template = new RowTemplate();
			template.Height = int.Parse(templateNode.GetAttribute("Height"));
			foreach (XmlElement cellNode in templateNode.SelectNodes("Cell"))
			{
				ItemCell cell = new ItemCell();
				cell.Name = cellNode.GetAttribute("Name");
				cell.CellSource.ColumnName = cellNode.GetAttribute("ColumnName");
				cell.Bounds = new Rectangle(int.Parse(cellNode.GetAttribute("X")), int.Parse(cellNode.GetAttribute("Y")),
					int.Parse(cellNode.GetAttribute("Width")), int.Parse(cellNode.GetAttribute("Height")));
				template.CellTemplates.Add(cell);
			}
			Templates.Add(template);
		}
		Invalidate();
	}

	public object DataSource
	{
		get { return dataSource; }
		set
		{
			DataTable table = dataSource as DataTable;
			if (table != null)
			{
				table.RowChanged -= Table_Changed;
				table.RowDeleted -= Table_Changed;
			}
			dataSource = value;
			table = dataSource as DataTable;
			if (table != null)
			{
				table.RowChanged += Table_Changed;
				table.RowDeleted += Table_Changed;
			}
			topIndex = 0;
			if (!DataRows.Contains(selectedRow))
				selectedRow = null;
			Invalidate();
		}
	}

	/// <summary>
	/// The rows of the DataSource as they are now.
	/// </summary>
	public List<Row> DataRows
	{
		get
		{
			IEnumerable source = dataSource is DataTable ? ((DataTable)dataSource).Rows : dataSource as IEnumerable;
			List<Row> current = new List<Row>();
			if (source == null)
				return current;
			foreach (DataRow dataRow in source)
			{
				if (dataRow.RowState == DataRowState.Deleted || dataRow.RowState == DataRowState.Detached)
					continue;
				Row row;
				if (!rows.TryGetValue(dataRow, out row))
					rows[dataRow] = row = new Row(dataRow);
				current.Add(row);
			}
			return current;
		}
	}

	public Row SelectedRow
	{
		get { return selectedRow; }
		set
		{
			selectedRow = value;
			Invalidate();
		}
	}

	public void EnsureVisible(Row row)
	{
		List<Row> current = DataRows;
		int index = current.IndexOf(row);
		if (index < 0)
			return;
		if (index < topIndex)
			topIndex = index;
		while (topIndex < index && RowsHeight(current, topIndex, index) > Height)
			topIndex++;
		Invalidate();
	}

	private int RowsHeight(List<Row> current, int first, int last)
	{
		int height = 0;
		for (int i = first; i <= last; i++)
			height += TemplateOf(current[i]).Height;
		return height;
	}

	private RowTemplate TemplateOf(Row row)
	{
		return row == selectedRow && Templates.Count > 1 ? Templates[1] : Templates[0];
	}

	private void Table_Changed(object sender, DataRowChangeEventArgs e)
	{
		Invalidate();
	}

	protected override void OnMouseDown(MouseEventArgs e)
	{
		base.OnMouseDown(e);
		Focus();
		if (Templates.Count == 0)
			return;
		List<Row> current = DataRows;
		int top = 0;
		for (int i = topIndex; i < current.Count; i++)
		{
			int height = TemplateOf(current[i]).Height;
			if (e.Y < top + height)
			{
				SelectedRow = current[i];
				if (CellClick != null)
					CellClick(this, new CellEventArgs());
				return;
			}
			top += height;
		}
	}

	protected override bool IsInputKey(Keys keyData)
	{
		return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
	}

	protected override void OnKeyDown(KeyEventArgs e)
	{
		base.OnKeyDown(e);
		List<Row> current = DataRows;
		if (current.Count == 0 || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down))
			return;
		int index = current.IndexOf(selectedRow) + (e.KeyCode == Keys.Up ? -1 : 1);
		SelectedRow = current[Math.Max(0, Math.Min(current.Count - 1, index))];
		EnsureVisible(selectedRow);
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		if (Templates.Count == 0)
			return;
		List<Row> current = DataRows;
		int top = 0;
		for (int i = topIndex; i < current.Count && top < Height; i++)
		{
			RowTemplate template = TemplateOf(current[i]);
			if (current[i] == selectedRow)
				e.Graphics.FillRectangle(SystemBrushes.Highlight, 0, top, Width, template.Height);
			foreach (ItemCell cell in template.CellTemplates)
			{
				DataRow dataRow = current[i].DataRow;
				if (!dataRow.Table.Columns.Contains(cell.CellSource.ColumnName))
					continue;
				object value = dataRow[cell.CellSource.ColumnName];
				Rectangle bounds = cell.Bounds;
				bounds.Offset(0, top);
				if (value is bool)
					ControlPaint.DrawCheckBox(e.Graphics, bounds, (bool)value ? ButtonState.Checked : ButtonState.Normal);
				else
					TextRenderer.DrawText(e.Graphics, Convert.ToString(value), Font, bounds,
						current[i] == selectedRow ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
			top += template.Height;
		}
	}
}
