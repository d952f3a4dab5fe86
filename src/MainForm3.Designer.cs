partial class MainForm3
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.menu = new System.Windows.Forms.MainMenu();
		this.menuItem_None = new System.Windows.Forms.MenuItem();
		this.menuItem_Exit = new System.Windows.Forms.MenuItem();
		this.imageBottomLeft = new System.Windows.Forms.PictureBox();
		this.imageBottomMiddle = new System.Windows.Forms.PictureBox();
		this.imageFrontTop = new System.Windows.Forms.PictureBox();
		this.imageFrontBottom = new System.Windows.Forms.PictureBox();
		this.imageBackBottom = new System.Windows.Forms.PictureBox();
		this.imageBackTop = new System.Windows.Forms.PictureBox();
		this.imageFrontMarket = new System.Windows.Forms.PictureBox();
		this.imageBottomRight = new System.Windows.Forms.PictureBox();
		this.imageFrontOffice = new System.Windows.Forms.PictureBox();
		this.imageTopLeft = new System.Windows.Forms.PictureBox();
		this.imageButton = new Resco.Controls.OutlookControls.ImageButton();
		this.sharedData = new ShoppingListDataSet();
		this.imageButtonOk = new Resco.Controls.OutlookControls.ImageButton();
		this.txtName = new System.Windows.Forms.TextBox();
		this.itemView = new ShoppingItemGrid();
		this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
		this.tmpShoppingListData = new ShoppingListDataSet();
		this.menuItem_MaxItem = new System.Windows.Forms.MenuItem();
		this.menuItem_NotLimitQuantity = new System.Windows.Forms.MenuItem();
		this.iptName = new System.Windows.Forms.TextBox();
		((System.ComponentModel.ISupportInitialize)(this.imageButton)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.sharedData)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.imageButtonOk)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tmpShoppingListData)).BeginInit();
		this.SuspendLayout();
		// 
		// menu
		// 
		this.menu.MenuItems.Add(this.menuItem_None);
		this.menu.MenuItems.Add(this.menuItem_Exit);
		// 
		// menuItem_None
		// 
		this.menuItem_None.Enabled = false;
		this.menuItem_None.Text = "";
		// 
		// menuItem_Exit
		// 
		this.menuItem_Exit.Text = "Save";
		this.menuItem_Exit.Click += new System.EventHandler(this.menuItem_Exit_Click);
		// 
		// imageBottomLeft
		// 
		this.imageBottomLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.imageBottomLeft.Location = new System.Drawing.Point(230, 284);
		this.imageBottomLeft.Name = "imageBottomLeft";
		this.imageBottomLeft.Size = new System.Drawing.Size(10, 10);
		this.imageBottomLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		// 
		// imageTopLeft
		// 
		this.imageTopLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.imageTopLeft.Location = new System.Drawing.Point(0, 284);
		this.imageTopLeft.Name = "imageTopLeft";
		this.imageTopLeft.Size = new System.Drawing.Size(10, 10);
		this.imageTopLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		// 
		// imageBottomMiddle
		// 
		this.imageBottomMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
		this.imageBottomMiddle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(120)))), ((int)(((byte)(156)))));
		this.imageBottomMiddle.Location = new System.Drawing.Point(10, 291);
		this.imageBottomMiddle.Name = "imageBottomMiddle";
		this.imageBottomMiddle.Size = new System.Drawing.Size(220, 3);
		// 
		// imageFrontTop
		// 
		this.imageFrontTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
		this.imageFrontTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(120)))), ((int)(((byte)(156)))));
		this.imageFrontTop.Location = new System.Drawing.Point(237, 50);
		this.imageFrontTop.Name = "imageFrontTop";
		this.imageFrontTop.Size = new System.Drawing.Size(3, 234);
		// 
		// imageFrontBottom
		// 
		this.imageFrontBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
		this.imageFrontBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(120)))), ((int)(((byte)(156)))));
		this.imageFrontBottom.Location = new System.Drawing.Point(0, 50);
		this.imageFrontBottom.Name = "imageFrontBottom";
		this.imageFrontBottom.Size = new System.Drawing.Size(3, 234);
		// 
		// imageBackBottom
		// 
		this.imageBackBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
		this.imageBackBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(120)))), ((int)(((byte)(156)))));
		this.imageBackBottom.Location = new System.Drawing.Point(10, 40);
		this.imageBackBottom.Name = "imageBackBottom";
		this.imageBackBottom.Size = new System.Drawing.Size(220, 3);
		// 
		// imageBackTop
		// 
		this.imageBackTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.imageBackTop.Location = new System.Drawing.Point(173, 0);
		this.imageBackTop.Name = "imageBackTop";
		this.imageBackTop.Size = new System.Drawing.Size(67, 40);
		this.imageBackTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		// 
		// imageFrontMarket
		// 
		this.imageFrontMarket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.imageFrontMarket.Location = new System.Drawing.Point(230, 40);
		this.imageFrontMarket.Name = "imageFrontMarket";
		this.imageFrontMarket.Size = new System.Drawing.Size(10, 10);
		this.imageFrontMarket.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		// 
		// imageBottomRight
		// 
		this.imageBottomRight.Location = new System.Drawing.Point(0, 40);
		this.imageBottomRight.Name = "imageBottomRight";
		this.imageBottomRight.Size = new System.Drawing.Size(10, 10);
		this.imageBottomRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		// 
		// imageFrontOffice
		// 
		this.imageFrontOffice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
		this.imageFrontOffice.Location = new System.Drawing.Point(0, 0);
		this.imageFrontOffice.Name = "imageFrontOffice";
		this.imageFrontOffice.Size = new System.Drawing.Size(173, 40);
		this.imageFrontOffice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.imageFrontOffice.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm3_Paint);
		// 
		// imageButton
		// 
		this.imageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.imageButton.BackColor = System.Drawing.Color.Transparent;
		this.imageButton.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.XP;
		this.imageButton.Checked = false;
		this.imageButton.ForeColor = System.Drawing.Color.White;
		this.imageButton.ForeColorPressed = System.Drawing.Color.White;
		this.imageButton.GradientColors = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, System.Drawing.Color.White, Resco.Controls.OutlookControls.FillDirection.Horizontal);
		this.imageButton.GradientColorsPressed = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, System.Drawing.Color.White, Resco.Controls.OutlookControls.FillDirection.Horizontal);
		this.imageButton.Location = new System.Drawing.Point(197, 46);
		this.imageButton.MaxStretchImageSize = new System.Drawing.Size(-1, -1);
		this.imageButton.Name = "imageButton";
		this.imageButton.Size = new System.Drawing.Size(34, 27);
		this.imageButton.TabIndex = 12;
		this.imageButton.TextDefault = "";
		this.imageButton.TextLocation = new System.Drawing.Point(-1, -1);
		this.imageButton.VistaButtonInflate = new System.Drawing.Size(-4, -4);
		this.imageButton.Click += new System.EventHandler(this.imageButton_Click);
		// 
		// sharedData
		// 
		this.sharedData.DataSetName = "sharedData";
		this.sharedData.Prefix = "";
		this.sharedData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		// 
		// imageButtonOk
		// 
		this.imageButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.imageButtonOk.BackColor = System.Drawing.Color.Transparent;
		this.imageButtonOk.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.XP;
		this.imageButtonOk.Checked = false;
		this.imageButtonOk.ForeColor = System.Drawing.Color.White;
		this.imageButtonOk.ForeColorPressed = System.Drawing.Color.White;
		this.imageButtonOk.GradientColors = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, System.Drawing.Color.White, Resco.Controls.OutlookControls.FillDirection.Horizontal);
		this.imageButtonOk.GradientColorsPressed = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, System.Drawing.Color.White, Resco.Controls.OutlookControls.FillDirection.Horizontal);
		this.imageButtonOk.Location = new System.Drawing.Point(196, 260);
		this.imageButtonOk.MaxStretchImageSize = new System.Drawing.Size(-1, -1);
		this.imageButtonOk.Name = "imageButtonOk";
		this.imageButtonOk.Size = new System.Drawing.Size(34, 27);
		this.imageButtonOk.TabIndex = 14;
		this.imageButtonOk.TextDefault = "";
		this.imageButtonOk.TextLocation = new System.Drawing.Point(-1, -1);
		this.imageButtonOk.Visible = false;
		this.imageButtonOk.VistaButtonInflate = new System.Drawing.Size(-4, -4);
		this.imageButtonOk.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// txtName
		// 
		this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
		this.txtName.Location = new System.Drawing.Point(9, 263);
		this.txtName.MaxLength = 40;
		this.txtName.Name = "txtName";
		this.txtName.Size = new System.Drawing.Size(182, 21);
		this.txtName.TabIndex = 13;
		this.txtName.Visible = false;
		this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
		// 
		// itemView
		// 
		this.itemView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
		this.itemView.Location = new System.Drawing.Point(9, 50);
		this.itemView.Name = "itemView";
		this.itemView.SelectedSlot = 0;
		this.itemView.ShowScrollbar = false;
		this.itemView.Size = new System.Drawing.Size(219, 207);
		this.itemView.TabIndex = 26;
		this.itemView.TouchScrolling = true;
		// 
		// inputPanel
		// 
		this.inputPanel.EnabledChanged += new System.EventHandler(this.inputPanel_EnabledChanged);
		// 
		// tmpShoppingListData
		// 
		this.tmpShoppingListData.DataSetName = "sharedData";
		this.tmpShoppingListData.Prefix = "";
		this.tmpShoppingListData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		// 
		// menuItem_MaxItem
		// 
		this.menuItem_MaxItem.Text = "Set item limitation";
		// 
		// menuItem_NotLimitQuantity
		// 
		this.menuItem_NotLimitQuantity.Text = "Save";
		// 
		// iptName
		// 
		this.iptName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
		this.iptName.Location = new System.Drawing.Point(10, 50);
		this.iptName.MaxLength = 20;
		this.iptName.Name = "iptName";
		this.iptName.Size = new System.Drawing.Size(182, 21);
		this.iptName.TabIndex = 11;
		this.iptName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.iptName_KeyPress);
		// 
		// MainForm3
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.AutoScroll = true;
		this.ClientSize = new System.Drawing.Size(240, 294);
		this.ControlBox = false;
		this.Controls.Add(this.imageButtonOk);
		this.Controls.Add(this.txtName);
		this.Controls.Add(this.imageButton);
		this.Controls.Add(this.iptName);
		this.Controls.Add(this.imageBottomLeft);
		this.Controls.Add(this.imageTopLeft);
		this.Controls.Add(this.imageBottomMiddle);
		this.Controls.Add(this.imageFrontTop);
		this.Controls.Add(this.imageFrontBottom);
		this.Controls.Add(this.imageBackBottom);
		this.Controls.Add(this.imageBackTop);
		this.Controls.Add(this.imageFrontMarket);
		this.Controls.Add(this.imageBottomRight);
		this.Controls.Add(this.imageFrontOffice);
		this.Controls.Add(this.itemView);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.KeyPreview = true;
		this.Location = new System.Drawing.Point(0, 0);
		this.Menu = this.menu;
		this.Name = "ShoppingListManager";
		this.Text = "ShoppingListManager";
		this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		this.Load += new System.EventHandler(this.MainForm3_Load);
		((System.ComponentModel.ISupportInitialize)(this.imageButton)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.sharedData)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.imageButtonOk)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tmpShoppingListData)).EndInit();
		this.ResumeLayout(false);

	}

	#endregion

	private System.Windows.Forms.MainMenu menu;
	private System.Windows.Forms.PictureBox imageBottomLeft;
	private System.Windows.Forms.PictureBox imageBottomMiddle;
	private System.Windows.Forms.PictureBox imageFrontTop;
	private System.Windows.Forms.PictureBox imageFrontBottom;
	private System.Windows.Forms.PictureBox imageBackBottom;
	private System.Windows.Forms.PictureBox imageFrontMarket;
	private System.Windows.Forms.PictureBox imageBottomRight;
	private System.Windows.Forms.PictureBox imageFrontOffice;
	private System.Windows.Forms.PictureBox imageBackTop;
	private System.Windows.Forms.PictureBox imageTopLeft;
	private Resco.Controls.OutlookControls.ImageButton imageButton;
	private ShoppingListDataSet sharedData;
	private Resco.Controls.OutlookControls.ImageButton imageButtonOk;
	private System.Windows.Forms.TextBox txtName;
	private System.Windows.Forms.MenuItem menuItem_None;
	private System.Windows.Forms.MenuItem menuItem_Exit;
	private ShoppingItemGrid itemView;
	private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
	private ShoppingListDataSet tmpShoppingListData;
	private System.Windows.Forms.MenuItem menuItem_MaxItem;
	private System.Windows.Forms.MenuItem menuItem_NotLimitQuantity;
	private System.Windows.Forms.TextBox iptName;
}
