/*
 * Lets the user name a new shopping list, add items to it one at a time, and on Save store both
 * the list and a summary row for it. Load fills and selects the name box; Enter or imageButton
 * runs confirmName, which swaps the name step for the item grid and item box; Enter or
 * imageButtonOk then runs addItem for each entry. sharedData holds the items being built, while
 * tmpShoppingListData is filled from SettingsStore at save time so the stored index gains one row.
 * Input panel changes resize the grid and move the item box and OK button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Resco.Controls.OutlookControls;
using System.Reflection;
using System.Xml;
using System.IO;

public sealed partial class MainForm3 : Form
{
	/// <summary>
	/// CodeBase is a URI, so Uri.LocalPath turns it into a file path before the Data folder beside
	/// the assembly is joined.
	/// </summary>
	readonly string path = Path.Combine(
        Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath) + "\\Data",
		"phrases_en.xml");

    private int scaledItemViewHeight = 0;

	public MainForm3()
	{
		InitializeComponent();
		DrawComponents();
        // Saved before LoadXml, the move and the scaling so the grid can be put back to its
        // designer bounds afterwards.
        Rectangle bounds = this.itemView.Bounds;

        this.itemView.LoadXml(this.path);

        this.itemView.Location = new Point(9, 49);

        if (DeviceInfo.GetDisplayMode() == DeviceInfo.DisplayMode.Portrait || DeviceInfo.GetDisplayMode() == DeviceInfo.DisplayMode.Landscape)
        {
            this.itemView.Bounds = bounds;
        }

        // Scaling runs only when neither dimension is 96; at 192 DPI the grid is scaled by 2 in
        // each direction.
        if (!(this.CurrentAutoScaleDimensions.Height == 96 || this.CurrentAutoScaleDimensions.Width == 96))
        {
            this.itemView.Scale(
                new SizeF(this.CurrentAutoScaleDimensions.Width / 96, this.CurrentAutoScaleDimensions.Height / 96));
        }

        // The scaled height is recorded here, and the next line restores the bounds, so the
        // scaling serves only to measure this height.
        this.scaledItemViewHeight = this.itemView.Height;
        this.itemView.Bounds = bounds;

        // An empty string means nothing is stored, and the table is left as it is.
        string shoppingListXml = SettingsStore.ReadShoppingList();
        if (shoppingListXml != string.Empty)
        {
            this.sharedData.ShoppingListBriefInfoData().ReadXml(new XmlTextReader(new StringReader(shoppingListXml)));
        }
	}

	private void DrawComponents()
	{
		// A height of exactly 96 picks the 96 images; any other DPI picks the 120 ones.
		imageFrontOffice.Image = CurrentAutoScaleDimensions.Height == 96 ? ImageResources.BackMarket96() : ImageResources.BackMarket120();
		imageBottomRight.Image = ImageResources.FrontMarket();
		imageFrontMarket.Image = ImageResources.FrontOffice();
		imageTopLeft.Image = ImageResources.TopLeftCorner();
		imageBottomLeft.Image = ImageResources.BottomLeftCorner();
		imageBackTop.Image = CurrentAutoScaleDimensions.Height == 96 ? ImageResources.Save96() : ImageResources.Save120();
		menuItem_Exit.Text = LocalizedStrings.ResourceString01();
	}

	private void MainForm3_Paint(object Sender, PaintEventArgs ev)
	{
		// Position (6, 22) is scaled by DPI over 96, so at 192 DPI the text is drawn at (12, 44).
		using (Font btnFont = new Font("Arial", 10, FontStyle.Bold))
		using (SolidBrush btnBrush = new SolidBrush(Color.FromArgb(0, 31, 92)))
			ev.Graphics.DrawString(LocalizedStrings.ResourceString58(), btnFont, btnBrush,
                6 * this.CurrentAutoScaleDimensions.Width / 96, 22 * this.CurrentAutoScaleDimensions.Height / 96);
	}

	private void iptName_KeyPress(object Sender, KeyPressEventArgs e)
	{
		// Character 13 is Enter; marking it handled keeps the text box from processing the key
		// itself.
		if (e.KeyChar == (char)13)
		{
			confirmName();
			e.Handled = true;
		}
	}

	private void confirmName()
	{
		// An empty name shows a message and keeps the user on the name step.
		if (this.iptName.Text != string.Empty)
		{
			this.iptName.Visible = false;
			this.imageButton.Visible = false;
			this.imageButtonOk.Visible = true;
			this.itemView.Visible = true;
			this.itemView.DataSource = this.sharedData.ShoppingListData();
			this.txtName.Visible = true;
			this.txtName.Text = LocalizedStrings.ResourceString27();
			this.txtName.SelectAll();
			this.txtName.Focus();
			return;
		}

		MessageBox.Show(LocalizedStrings.ResourceString30(), LocalizedStrings.ResourceString05(),
			MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
	}

	private void imageButton_Click(object Sender, EventArgs e)
	{
		confirmName();
	}

	private void txtName_KeyPress(object Sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == (char)13)
		{
			addItem();
			e.Handled = true;
		}
	}

	private void addItem()
	{
		// Each item is added with the fixed values false and " ", then the last grid row is
		// selected and scrolled into view before the grid is rebound and the box is cleared for
		// the next entry.
		if (this.txtName.Text != string.Empty)
		{
			this.sharedData.ShoppingListData().AddShoppingItem(this.txtName.Text, false, " ");
			this.itemView.SelectedRow = this.itemView.DataRows[this.itemView.DataRows.Count - 1];
			this.itemView.EnsureVisible(this.itemView.SelectedRow);
			this.itemView.DataSource = this.sharedData.ShoppingListData();
			this.itemView.Update();
			this.txtName.Text = string.Empty;
			this.txtName.Focus();
			return;
		}

		MessageBox.Show(LocalizedStrings.ResourceString26(), LocalizedStrings.ResourceString05(),
			MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
	}

	private void btnOK_Click(object Sender, EventArgs e)
	{
		addItem();
	}

	private void menuItem_Exit_Click(object Sender, EventArgs e)
	{
		// With no items nothing is written, and the form simply closes.
		if (this.sharedData.ShoppingListData().Rows.Count > 0)
		{
			// The stored index is read again here so the index written back is the saved lists
			// plus the new row.
			string shoppingListXml = SettingsStore.ReadShoppingList();

            if (shoppingListXml != string.Empty)
            {
                this.tmpShoppingListData.ShoppingListBriefInfoData().ReadXml(new XmlTextReader(new StringReader(shoppingListXml)));
            }

			// Insert the new Shopping List data
            int id = this.getRandomNumber(0, 60000);
            // For "Milk" with 3 items, the title reads "Milk, including 3 items in it."
            ShoppingListDataSet.shoppingListBriefInfoRow newShoppingList = this.tmpShoppingListData.ShoppingListBriefInfoData().NewshoppingListBriefInfoRow();
            newShoppingList.id = id;
            newShoppingList.name = this.iptName.Text;
            newShoppingList.title = this.iptName.Text + ", including " + this.sharedData.ShoppingListData().Rows.Count + " items in it.";
            newShoppingList.itemCount = this.sharedData.ShoppingListData().Rows.Count;
            newShoppingList.state = string.Empty;
            newShoppingList.owner = " ";
            newShoppingList.imageBought = null;
            // Inserting at 0 puts the newest list first in the saved index.
            this.tmpShoppingListData.ShoppingListBriefInfoData().Rows.InsertAt(newShoppingList, 0);

			// The index is written first, then the items are stored under the same id.
			SaveShoppingListBriefInfo();

			SaveShoppingItem(id);
		}

		Close();
	}

	private int getRandomNumber(int a, int b)
	{
		// A new time-seeded Random is made on each call; Next returns a value from a up to b - 1.
		Random r = new Random();
		return r.Next(a, b);
	}

	/// <summary>
	/// Save Shopping List Brief Info.
	/// </summary>
	private void SaveShoppingListBriefInfo()
	{
        // Save Brief List
		SettingsStore.WriteShoppingList(this.tmpShoppingListData.GetXml());
	}

	/// <summary>
	/// Save Shopping Item Info.
	/// </summary>
	private void SaveShoppingItem(int shoppingListId)
	{
        // save item list
        SettingsStore.WriteShoppingItemList(this.sharedData.GetXml(), shoppingListId);
	}

	private void inputPanel_EnabledChanged(object Sender, EventArgs e)
	{
		SizeF currentAutoScale = this.CurrentAutoScaleDimensions;
		// The cast applies to Height before the integer division, so 96 and 120 DPI both give 1
		// and 192 gives 2.
		int autoResizeFactor = (int)currentAutoScale.Height / 96;
		if (inputPanel.Enabled)
		{
            // After InputPanel show, compute the height the window could be seen.
	        this.itemView.Height = this.inputPanel.VisibleDesktop.Height - 55 * autoResizeFactor;
		    this.txtName.Location = new Point(this.txtName.Location.X, this.inputPanel.VisibleDesktop.Height - autoResizeFactor);
            this.imageButtonOk.Location = new Point(this.imageButtonOk.Location.X, this.inputPanel.VisibleDesktop.Height - 4 * autoResizeFactor);
			this.itemView.EnsureVisible(this.itemView.SelectedRow);
		}
		else
		{
            // Recover
            this.itemView.Height = inputPanel.VisibleDesktop.Height - 85 * autoResizeFactor;
            this.txtName.Location = new Point(this.txtName.Location.X, inputPanel.VisibleDesktop.Height - this.txtName.Height - 9 * autoResizeFactor);
            this.imageButtonOk.Location = new Point(this.imageButtonOk.Location.X, inputPanel.VisibleDesktop.Height - this.imageButtonOk.Height - 6 * autoResizeFactor);
		}
	}

	private void MainForm3_Load(object Sender, EventArgs e)
	{
		// The default text is selected so that typing replaces it.
		this.iptName.Text = LocalizedStrings.ResourceString29();
        this.iptName.SelectAll();
        this.iptName.Focus();
	}
}
