/*
 * Shows one shopping list's items in a touch-scrolling grid whose data source is always a table
 * (or a filtered selection of rows) from dataForm. The caller sets the list id, name and offline
 * flag through the setters before the form loads, because the Load handler reads the id and flag
 * and the title strip paints the name. On Load, items come either from the web service (when
 * online and a WiFi or cellular connection is reported) or from XML cached per list id. Taps and
 * Enter toggle an item's "selected" flag, and menu items switch between all rows, selected rows
 * only, a name filter, or adding items; the last two share one text box and OK button. The
 * keyboard handler resizes the grid around that input row, and on exit a loaded list is written
 * back to the cache together with its summary counts.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.IO;
using Resco.Controls.AdvancedList;
using ShoppingListManager.ShoppingListService;
using Microsoft.WindowsCE.Forms;

public sealed class MainForm4 : Form
{
    private ShoppingItemGrid myList;
    private MobileShoppingListManagerBeanService mobileShoppingListManagerBeanServiceForm;
    private ShoppingListDataSet dataForm;
    /// <summary>
    /// XML layout for the grid, read from the folder holding the executing assembly; CodeBase is a
    /// URI, so it is converted to a local path first.
    /// </summary>
    private readonly string strFilename = Path.Combine(Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath) + Path.DirectorySeparatorChar, "TouchScrollSample_mod.xml");
    private int selectedListId;
    private bool offline;
    /// <summary>
    /// Grid height from the designer bounds, captured in the constructor and restored by the
    /// keyboard handler when the input panel is disabled.
    /// </summary>
    private int myListHeight;
    private string selectedListName;
    /// <summary>
    /// Becomes true only after items were fetched or read from cache; exit saves only then, so a
    /// load that threw before this point writes nothing back.
    /// </summary>
    private bool itemsLoaded;

    public MainForm4()
    {
        InitializeComponent();
        Initialize();
        // The designer rectangle is taken before LoadXml and reapplied after scaling, so the grid
        // ends with its designer bounds whatever the loaded layout or Scale call did to them.
        Rectangle bounds = myList.Bounds;
        myList.LoadXml(strFilename);
        myList.Location = new Point(9, 49);
        if (DeviceInfo.GetDisplayMode() == DeviceInfo.DisplayMode.WindowsMobile2002 ||
           DeviceInfo.GetDisplayMode() == DeviceInfo.DisplayMode.WindowsCE)
        {
            myList.Bounds = bounds;
        }
        // Scaling runs only when both DPI axes differ from 96; at 192 DPI the factor is 2.0 and
        // the scrollbar width is then halved.
        if (CurrentAutoScaleDimensions.Height != 96 && CurrentAutoScaleDimensions.Width != 96)
        {
             SizeF size = new SizeF();
             size.Height = this.CurrentAutoScaleDimensions.Height / 96;
             size.Width = this.CurrentAutoScaleDimensions.Width / 96;
             myList.Scale(size);
             myList.ScrollbarWidth = myList.ScrollbarWidth / 2;
        }
       
        myListHeight = bounds.Height;
        myList.Bounds = bounds;
        
        // One check cell is added to each of the first two row templates, both bound to the
        // "selected" column that the click handlers toggle.
        ItemCell check = new ItemCell();
        ItemCell nonCheck = new ItemCell();
        // AutoScaleDimensions is set to 96 in InitializeComponent, so scale is 1.0 here; with a
        // template height of 32 both cells get Rectangle(5, 9, 14, 14).
        float scale = AutoScaleDimensions.Width / 96;
        int myColumnNum1 = (int)(scale * 1);
        int myColumnNum2 = (int)(scale * 16);
        int h1 = myList.Templates[0].Height;
        check.Bounds = new Rectangle(myColumnNum1 + h1 / 8,  myColumnNum1 + h1 / 4, myColumnNum2 - 2 * myColumnNum1,  myColumnNum2 - 2 * myColumnNum1);
        nonCheck.Bounds = new Rectangle(myColumnNum1 + h1 / 8, myColumnNum1 + h1 / 4, myColumnNum2 - 2 * myColumnNum1, myColumnNum2 - 2 * myColumnNum1);
        check.CellSource.ColumnName = "selected";
        check.Name = "selected";
        nonCheck.CellSource.ColumnName = "selected";
        nonCheck.Name = "selected";
        myList.Templates[0].CellTemplates.Add(check);
        myList.Templates[1].CellTemplates.Add(nonCheck);

    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components = null;

    private MainMenu mm_FuncMenu;
    private PictureBox pb_ShoplistAppTopRight;
    private PictureBox pb_ShoplistAppBottomLeft;
    private PictureBox pb_ShoplistAppBottomMiddle;
    private PictureBox pb_ShoplistAppBottomRight;
    private PictureBox pb_ShoplistAppTopMiddle;
    private PictureBox pb_ShoplistAppTopLeft;
    private PictureBox pb_ShoplistAppRightMiddle;
    private PictureBox pb_ShoplistAppRightTop;
    private PictureBox pb_ShoplistAppLeftTop;
    private PictureBox pb_ShoplistAppLeftMiddle;
    private MenuItem mi_Function;
    private MenuItem mi_Exit;
    private MenuItem mi_Sync;
    private MenuItem mi_Selected;
    private MenuItem mi_Find;
    private MenuItem mi_AddItem;
    private Resco.Controls.OutlookControls.ImageButton mi_OK;
    private TextBox tb_Input;
    private InputPanel inputPanel_KeyboardComponent;
    private void InitializeComponent()
    {
        this.mm_FuncMenu = new System.Windows.Forms.MainMenu();
        this.mi_Function = new System.Windows.Forms.MenuItem();
        this.mi_Sync = new System.Windows.Forms.MenuItem();
        this.mi_Selected = new System.Windows.Forms.MenuItem();
        this.mi_AddItem = new System.Windows.Forms.MenuItem();
        this.mi_Find = new System.Windows.Forms.MenuItem();
        this.mi_Exit = new System.Windows.Forms.MenuItem();
        this.pb_ShoplistAppTopLeft = new System.Windows.Forms.PictureBox();
        this.pb_ShoplistAppTopMiddle = new System.Windows.Forms.PictureBox();
        this.pb_ShoplistAppBottomLeft = new System.Windows.Forms.PictureBox();
        this.pb_ShoplistAppBottomMiddle = new System.Windows.Forms.PictureBox();
        this.pb_ShoplistAppBottomRight = new System.Windows.Forms.PictureBox();
        this.pb_ShoplistAppRightMiddle = new System.Windows.Forms.PictureBox();
        this.pb_ShoplistAppLeftTop = new System.Windows.Forms.PictureBox();
        this.pb_ShoplistAppLeftMiddle = new System.Windows.Forms.PictureBox();
        this.pb_ShoplistAppTopRight = new System.Windows.Forms.PictureBox();
        this.pb_ShoplistAppRightTop = new System.Windows.Forms.PictureBox();
        this.myList = new ShoppingItemGrid();
        this.mobileShoppingListManagerBeanServiceForm = new ShoppingListManager.ShoppingListService.MobileShoppingListManagerBeanService();
        this.dataForm = new ShoppingListDataSet();
        this.mi_OK = new Resco.Controls.OutlookControls.ImageButton();
        this.tb_Input = new System.Windows.Forms.TextBox();
        this.inputPanel_KeyboardComponent = new Microsoft.WindowsCE.Forms.InputPanel();
        ((System.ComponentModel.ISupportInitialize)(this.dataForm)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mi_OK)).BeginInit();
        this.SuspendLayout();
        // 
        // mm_FuncMenu
        // 
        this.mm_FuncMenu.MenuItems.Add(this.mi_Function);
        this.mm_FuncMenu.MenuItems.Add(this.mi_Exit);
        // 
        // mi_Function
        // 
        this.mi_Function.MenuItems.Add(this.mi_Sync);
        this.mi_Function.MenuItems.Add(this.mi_Selected);
        this.mi_Function.MenuItems.Add(this.mi_Find);
        this.mi_Function.MenuItems.Add(this.mi_AddItem);
        this.mi_Function.Text = "Optionen";
        // 
        // mi_Sync
        // 
        this.mi_Sync.Text = "Synchronisieren";
        this.mi_Sync.Click += new System.EventHandler(this.mi_Sync_Click);
        // 
        // mi_Selected
        // 
        this.mi_Selected.Text = "Markierte artikel zeigen";
        this.mi_Selected.Click += new System.EventHandler(this.mi_Selected_Click);
        // 
        // mi_AddItem
        // 
        this.mi_AddItem.Text = "Produktgruppiert anzeigen";
        this.mi_AddItem.Click += new System.EventHandler(this.mi_AddItem_Click);
        // 
        // mi_Find
        // 
        this.mi_Find.Text = "Neuer Artikel";
        this.mi_Find.Click += new System.EventHandler(this.mi_Find_Click);
        // 
        // mi_Exit
        // 
        this.mi_Exit.Text = "Schliesen";
        this.mi_Exit.Click += new System.EventHandler(this.mi_Exit_Click);
        // 
        // pb_ShoplistAppTopLeft
        // 
        this.pb_ShoplistAppTopLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.pb_ShoplistAppTopLeft.Location = new System.Drawing.Point(0, 284);
        this.pb_ShoplistAppTopLeft.Name = "pb_ShoplistAppTopLeft";
        this.pb_ShoplistAppTopLeft.Size = new System.Drawing.Size(10, 10);
        this.pb_ShoplistAppTopLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // 
        // pb_ShoplistAppTopMiddle
        // 
        this.pb_ShoplistAppTopMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pb_ShoplistAppTopMiddle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(120)))), ((int)(((byte)(156)))));
        this.pb_ShoplistAppTopMiddle.Location = new System.Drawing.Point(10, 291);
        this.pb_ShoplistAppTopMiddle.Name = "pb_ShoplistAppTopMiddle";
        this.pb_ShoplistAppTopMiddle.Size = new System.Drawing.Size(220, 3);
        // 
        // pb_ShoplistAppBottomLeft
        // 
        this.pb_ShoplistAppBottomLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pb_ShoplistAppBottomLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(120)))), ((int)(((byte)(156)))));
        this.pb_ShoplistAppBottomLeft.Location = new System.Drawing.Point(237, 50);
        this.pb_ShoplistAppBottomLeft.Name = "pb_ShoplistAppBottomLeft";
        this.pb_ShoplistAppBottomLeft.Size = new System.Drawing.Size(3, 234);
        // 
        // pb_ShoplistAppBottomMiddle
        // 
        this.pb_ShoplistAppBottomMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left)));
        this.pb_ShoplistAppBottomMiddle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(120)))), ((int)(((byte)(156)))));
        this.pb_ShoplistAppBottomMiddle.Location = new System.Drawing.Point(0, 50);
        this.pb_ShoplistAppBottomMiddle.Name = "pb_ShoplistAppBottomMiddle";
        this.pb_ShoplistAppBottomMiddle.Size = new System.Drawing.Size(3, 234);
        // 
        // pb_ShoplistAppBottomRight
        // 
        this.pb_ShoplistAppBottomRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pb_ShoplistAppBottomRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(120)))), ((int)(((byte)(156)))));
        this.pb_ShoplistAppBottomRight.Location = new System.Drawing.Point(10, 40);
        this.pb_ShoplistAppBottomRight.Name = "pb_ShoplistAppBottomRight";
        this.pb_ShoplistAppBottomRight.Size = new System.Drawing.Size(220, 3);
        // 
        // pb_ShoplistAppRightMiddle
        // 
        this.pb_ShoplistAppRightMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pb_ShoplistAppRightMiddle.Location = new System.Drawing.Point(173, 0);
        this.pb_ShoplistAppRightMiddle.Name = "pb_ShoplistAppRightMiddle";
        this.pb_ShoplistAppRightMiddle.Size = new System.Drawing.Size(67, 40);
        this.pb_ShoplistAppRightMiddle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // 
        // pb_ShoplistAppLeftTop
        // 
        this.pb_ShoplistAppLeftTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.pb_ShoplistAppLeftTop.Location = new System.Drawing.Point(230, 284);
        this.pb_ShoplistAppLeftTop.Name = "pb_ShoplistAppLeftTop";
        this.pb_ShoplistAppLeftTop.Size = new System.Drawing.Size(10, 10);
        this.pb_ShoplistAppLeftTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // 
        // pb_ShoplistAppLeftMiddle
        // 
        this.pb_ShoplistAppLeftMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pb_ShoplistAppLeftMiddle.Location = new System.Drawing.Point(230, 40);
        this.pb_ShoplistAppLeftMiddle.Name = "pb_ShoplistAppLeftMiddle";
        this.pb_ShoplistAppLeftMiddle.Size = new System.Drawing.Size(10, 10);
        this.pb_ShoplistAppLeftMiddle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // 
        // pb_ShoplistAppTopRight
        // 
        this.pb_ShoplistAppTopRight.Location = new System.Drawing.Point(0, 40);
        this.pb_ShoplistAppTopRight.Name = "pb_ShoplistAppTopRight";
        this.pb_ShoplistAppTopRight.Size = new System.Drawing.Size(10, 10);
        this.pb_ShoplistAppTopRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // 
        // pb_ShoplistAppRightTop
        // 
        this.pb_ShoplistAppRightTop.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pb_ShoplistAppRightTop.Location = new System.Drawing.Point(0, 0);
        this.pb_ShoplistAppRightTop.Name = "pb_ShoplistAppRightTop";
        this.pb_ShoplistAppRightTop.Size = new System.Drawing.Size(173, 40);
        this.pb_ShoplistAppRightTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pb_ShoplistAppRightTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_ShoplistAppRightTop_Paint);
        // 
        // myList
        // 
        this.myList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.myList.EnableHTCNavSensor = true;
        this.myList.Location = new System.Drawing.Point(9, 49);
        this.myList.Name = "myList";
        this.myList.NavSensorNavigation = true;
        this.myList.SelectedSlot = 0;
        this.myList.ShowScrollbar = false;
        this.myList.Size = new System.Drawing.Size(222, 236);
        this.myList.TabIndex = 32;
        this.myList.TouchScrolling = true;
        this.myList.CellClick += new Resco.Controls.AdvancedList.CellEventHandler(this.myList_CellClick);
        this.myList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.myList_KeyPress);
        // 
        // mobileShoppingListManagerBeanServiceForm
        // 
        this.mobileShoppingListManagerBeanServiceForm.AllowAutoRedirect = false;
        this.mobileShoppingListManagerBeanServiceForm.ConnectionGroupName = "";
        this.mobileShoppingListManagerBeanServiceForm.Credentials = null;
        this.mobileShoppingListManagerBeanServiceForm.PreAuthenticate = false;
        this.mobileShoppingListManagerBeanServiceForm.Proxy = null;
        this.mobileShoppingListManagerBeanServiceForm.RequestEncoding = null;
        this.mobileShoppingListManagerBeanServiceForm.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Default;
        this.mobileShoppingListManagerBeanServiceForm.Timeout = 100000;
        this.mobileShoppingListManagerBeanServiceForm.Url = "http://10.13.2.221:8080/ShoppingListManager/MobileShoppingListManagerBeanService";
        this.mobileShoppingListManagerBeanServiceForm.UserAgent = null;
        // 
        // dataForm
        // 
        this.dataForm.DataSetName = "DataSet1";
        this.dataForm.Prefix = "";
        this.dataForm.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        // 
        // mi_OK
        // 
        this.mi_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.mi_OK.BackColor = System.Drawing.Color.Transparent;
        this.mi_OK.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Gradient;
        this.mi_OK.Checked = false;
        this.mi_OK.ForeColor = System.Drawing.Color.White;
        this.mi_OK.GradientColors = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, System.Drawing.Color.White, Resco.Controls.OutlookControls.FillDirection.Vertical);
        this.mi_OK.GradientColorsPressed = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, System.Drawing.Color.White, Resco.Controls.OutlookControls.FillDirection.Vertical);
        this.mi_OK.Location = new System.Drawing.Point(197, 260);
        this.mi_OK.MaxStretchImageSize = new System.Drawing.Size(-1, -1);
        this.mi_OK.Name = "mi_OK";
        this.mi_OK.Size = new System.Drawing.Size(34, 27);
        this.mi_OK.TabIndex = 44;
        this.mi_OK.TextDefault = "OK";
        this.mi_OK.TextLocation = new System.Drawing.Point(-1, -1);
        this.mi_OK.Visible = false;
        this.mi_OK.VistaButtonInflate = new System.Drawing.Size(-4, -4);
        this.mi_OK.Click += new System.EventHandler(this.mi_OK_Click);
        // 
        // tb_Input
        // 
        this.tb_Input.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.tb_Input.Location = new System.Drawing.Point(10, 263);
        this.tb_Input.MaxLength = 40;
        this.tb_Input.Name = "tb_Input";
        this.tb_Input.Size = new System.Drawing.Size(182, 21);
        this.tb_Input.TabIndex = 43;
        this.tb_Input.Visible = false;
        this.tb_Input.TextChanged += new System.EventHandler(this.tb_Input_TextChanged);
        this.tb_Input.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Input_KeyPress);
        // 
        // inputPanel_KeyboardComponent
        // 
        this.inputPanel_KeyboardComponent.EnabledChanged += new System.EventHandler(this.inputPanel_KeyboardComponent_EnabledChanged);
        // 
        // MainForm4
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.AutoScroll = true;
        this.ClientSize = new System.Drawing.Size(240, 294);
        this.ControlBox = false;
        this.Controls.Add(this.mi_OK);
        this.Controls.Add(this.tb_Input);
        this.Controls.Add(this.myList);
        this.Controls.Add(this.pb_ShoplistAppLeftTop);
        this.Controls.Add(this.pb_ShoplistAppTopLeft);
        this.Controls.Add(this.pb_ShoplistAppTopMiddle);
        this.Controls.Add(this.pb_ShoplistAppBottomLeft);
        this.Controls.Add(this.pb_ShoplistAppBottomMiddle);
        this.Controls.Add(this.pb_ShoplistAppBottomRight);
        this.Controls.Add(this.pb_ShoplistAppRightMiddle);
        this.Controls.Add(this.pb_ShoplistAppLeftMiddle);
        this.Controls.Add(this.pb_ShoplistAppTopRight);
        this.Controls.Add(this.pb_ShoplistAppRightTop);
        this.Location = new System.Drawing.Point(0, 0);
        this.Menu = this.mm_FuncMenu;
        this.Name = "Form1";
        this.Text = "Einkaufsliste";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += new System.EventHandler(this.MainForm4_Load);
        ((System.ComponentModel.ISupportInitialize)(this.dataForm)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mi_OK)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Plain accessors for the state the Load handler and title painting read; set them before the
    /// form is shown.
    /// </summary>
    public string GetTitle()
    {
        return selectedListName;
    }

    public void SetTitle(string title)
    {
        selectedListName = title;
    }

    public bool GetOfflineMode()
    {
        return offline;
    }

    public void SetOfflineMode(bool offlineMode)
    {
        offline = offlineMode;
    }

    public int GetListId()
    {
        return selectedListId;
    }

    public void SetListId(int listId)
    {
        selectedListId = listId;
    }
    #endregion
    #region Private Methods
    /// <summary>
    /// Any DPI height other than 96 gets the 120 image variants; the menu texts set in the designer
    /// are replaced by localized strings here.
    /// </summary>
    private void Initialize()
    {
        pb_ShoplistAppRightTop.Image = this.CurrentAutoScaleDimensions.Height == 96 ? ImageResources.BackMarket96() : ImageResources.BackMarket120();
        pb_ShoplistAppTopRight.Image = ImageResources.FrontMarket();
        pb_ShoplistAppLeftMiddle.Image = ImageResources.FrontOffice();
        pb_ShoplistAppTopLeft.Image = ImageResources.TopLeftCorner();
        pb_ShoplistAppLeftTop.Image = ImageResources.BottomLeftCorner();
        pb_ShoplistAppRightMiddle.Image = this.CurrentAutoScaleDimensions.Height == 96 ? ImageResources.Save96() : ImageResources.Save120();

        mi_AddItem.Text = LocalizedStrings.ResourceString13();
        mi_Exit.Text = LocalizedStrings.ResourceString01();
        mi_Sync.Text = LocalizedStrings.ResourceString14();
        mi_Selected.Text = LocalizedStrings.ResourceString17();
        mi_Function.Text = LocalizedStrings.ResourceString08();
        mi_Find.Text = LocalizedStrings.ResourceString18();
    }

    /// <summary>
    /// Escapes a value for a DataTable LIKE filter: quotes are doubled and wildcard or bracket
    /// characters are wrapped in brackets, so "50%" becomes "50[%]" and "O'Neil" becomes "O''Neil".
    /// </summary>
    private static string EscapeFilterValue(string value)
    {
        StringBuilder escaped = new StringBuilder(value.Length);
        foreach (char c in value)
        {
            if (c == '\'')
                escaped.Append("''");
            else if (c == '*' || c == '%' || c == '[' || c == ']')
                escaped.Append('[').Append(c).Append(']');
            else
                escaped.Append(c);
        }
        return escaped.ToString();
    }
    #endregion

    #region Event Handlers
    /// <summary>
    /// Saving only when items were loaded keeps a failed load from overwriting the cached list with
    /// an empty table.
    /// </summary>
    private void mi_Exit_Click(object sender, EventArgs e)
    {
        if (itemsLoaded)
        {
            SaveShoppingItems();
            UpdateShoppingListBriefInfo();
        }
        this.Close();
    }

    /// <summary>
    /// Rewrites the cached summary of all lists: the row with this list's id gets the item count
    /// and a title with the count of unselected items, e.g. name "Weekly" with 3 open items becomes
    /// "Weekly (3 unerledigt)". With an empty cache the loop finds nothing and an empty dataset is
    /// written back.
    /// </summary>
    private void UpdateShoppingListBriefInfo()
    {
        ShoppingListDataSet shoppingListBriefInfoWithUnre = new ShoppingListDataSet();
        String cachedXml = SettingsStore.ReadShoppingList();
        if (cachedXml != string.Empty)
            shoppingListBriefInfoWithUnre.ShoppingListBriefInfoData().ReadXml(new System.Xml.XmlTextReader(new System.IO.StringReader(cachedXml)));
        foreach (ShoppingListDataSet.shoppingListBriefInfoRow cachedList in shoppingListBriefInfoWithUnre.ShoppingListBriefInfoData())
        {
            if (cachedList.id == selectedListId)
            {
                cachedList.itemCount = dataForm.ShoppingListData().Rows.Count;
                cachedList.title = cachedList.name + " (" + dataForm.ShoppingListData().Select("selected = 0").Length + " " + "unerledigt" + ")";
            }
        }
        SettingsStore.WriteShoppingList(shoppingListBriefInfoWithUnre.GetXml());
    }
    /// <summary>
    /// The clicked cell is not examined; any cell click toggles the selected row's flag.
    /// </summary>
    private void myList_CellClick(object sender, CellEventArgs e)
    {
        if (myList.SelectedRow != null)
            myList_CellClick(myList.SelectedRow, "selected");
    }

    /// <summary>
    /// Inverts the boolean column on the row; in selected-only view the filter is re-run, so an
    /// item just unchecked drops out of the list.
    /// </summary>
    private void myList_CellClick(Resco.Controls.AdvancedList.Row row, string columnName)
    {
        bool value = !(bool)row[columnName];
        row[columnName] = value;
        if (mi_Selected.Checked)
            ShowSelectedItems();

    }

    /// <summary>
    /// Enter (character 13) toggles the selected row just as a tap does and is marked handled.
    /// </summary>
    private void myList_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == (char)13)
        {
            if(myList.SelectedRow != null)
            myList_CellClick(myList.SelectedRow, "selected");
            e.Handled = true;
        }
    }

    /// <summary>
    /// A non-empty search binds the rows whose name contains the escaped text; an empty box binds
    /// the whole table again.
    /// </summary>
    private void ShowFoundItems()
    {
        if (tb_Input.Text != string.Empty)
            myList.DataSource = dataForm.ShoppingListData().Select("shoppingListName LIKE '%" + EscapeFilterValue(tb_Input.Text) + "%'");
        else
            myList.DataSource = dataForm.ShoppingListData();
    }
    /// <summary>
    /// Whatever the path, the grid ends bound to the full table; the wait cursor is reset in
    /// finally even when an exception is shown.
    /// </summary>
    private void MainForm4_Load(object sender, EventArgs e)
    {
        try
        {
            jaxbShoppingList shoppingList = new jaxbShoppingList();
            GetListRequest listToGet = new GetListRequest();
            listToGet.ListId = selectedListId;
            Cursor.Current = Cursors.WaitCursor;
            // Only WiFi and cellular connections fetch; any other kind leaves the table empty and
            // itemsLoaded false.
            if (offline == false)
            {
                switch (ConnectionCheck.GetConnectionKind())
                {
                    case (ConnectionKind.WiFi):
                    case (ConnectionKind.Cellular):
                        // Timeout is cut to 30 seconds, and URL and Basic credentials come from
                        // SettingsStore, with an empty string when a setting is absent.
                        mobileShoppingListManagerBeanServiceForm.Timeout = 30000;
                        mobileShoppingListManagerBeanServiceForm.PreAuthenticate = true; 
                        NetworkCredential myCredentials = new NetworkCredential(SettingsStore.akz("UserName", string.Empty), SettingsStore.akz("Password", string.Empty));
                        mobileShoppingListManagerBeanServiceForm.Url = SettingsStore.akz("ConnectString", string.Empty);
                        Uri targetUri = new Uri(SettingsStore.akz("ConnectString", string.Empty));
                        ICredentials webserviceCredential = myCredentials.GetCredential(targetUri, "Basic");
                        mobileShoppingListManagerBeanServiceForm.Credentials = webserviceCredential;
                        GetListResponse response = mobileShoppingListManagerBeanServiceForm.GetList(listToGet);
                        shoppingList = response.list;
                        // Each server item is appended with its checked state, then the whole list
                        // is cached at once so offline mode can read it later.
                        foreach (jaxbShoppingListItem myListEntry in shoppingList.Items)
                            dataForm.ShoppingListData().AddShoppingItem(myListEntry.ItemName, myListEntry.Checked, string.Empty);
                        SaveShoppingItems();
                        itemsLoaded = true;
                        break;
                }
            }
            else //offline
            {
                // Cached items are stored per list id; an empty string leaves the table empty but
                // still marks the items as loaded.
                string itemsCached = SettingsStore.ReadShoppingItemList(selectedListId);
                if (itemsCached != string.Empty)
                    dataForm.ShoppingListData().ReadXml(new System.Xml.XmlTextReader(new System.IO.StringReader(itemsCached)));
                myList.DataSource = dataForm.ShoppingListData();
                itemsLoaded = true;
            }
            myList.DataSource = dataForm.ShoppingListData();
        }
        catch (Exception )
        {
            // Any failure, whether network, parsing or settings, ends here with a warning;
            // itemsLoaded stays false if it had not yet been set.
            MessageBox.Show(LocalizedStrings.ResourceString16(), LocalizedStrings.ResourceString03(), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }
    /// <summary>
    /// Stores the complete dataset XML under the current list id, replacing what was cached before.
    /// </summary>
    private void SaveShoppingItems()
    {
        SettingsStore.WriteShoppingItemList(dataForm.GetXml(), selectedListId);
    }

    /// <summary>
    /// Draws the list name on the title image with its offset scaled by DPI: (6, 22) at 96 DPI,
    /// (12, 44) at 192.
    /// </summary>
    private void pb_ShoplistAppRightTop_Paint(object sender, PaintEventArgs e)
    {
        using (Font MyFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold))
        using (SolidBrush MyBrush = new SolidBrush(Color.FromArgb(0, 31, 92)))
            e.Graphics.DrawString(selectedListName, MyFont, MyBrush, 6 * CurrentAutoScaleDimensions.Width / 96, 22 * CurrentAutoScaleDimensions.Height / 96);
    }
    /// <summary>
    /// Toggles the selected row's flag the same way a tap does, then assigns the selected row back
    /// to itself.
    /// </summary>
    private void mi_Sync_Click(object sender, EventArgs e)
    {
        if (myList.SelectedRow != null)
            myList_CellClick(myList.SelectedRow, "selected");
        myList.SelectedRow = myList.SelectedRow;

    }

    /// <summary>
    /// Flips between the full table and only rows with selected = 1; the menu check mark records
    /// which view is active.
    /// </summary>
    private void mi_Selected_Click(object sender, EventArgs e)
    {
        if (mi_Selected.Checked)
        {
            mi_Selected.Checked = false;
            myList.DataSource = dataForm.ShoppingListData();
        }
        else
        {
            mi_Selected.Checked = true;
            ShowSelectedItems();
        }
    }

    private void ShowSelectedItems()
    {
            myList.DataSource = dataForm.ShoppingListData().Select("selected = 1");
    }

    /// <summary>
    /// Find and add modes share the text box, so add mode is unchecked first; both branches clear
    /// the text and re-filter, which restores the full list when find mode is left.
    /// </summary>
    private void mi_Find_Click(object sender, EventArgs e)
    {
        if (mi_AddItem.Checked)
            mi_AddItem.Checked = false;

        if (mi_Find.Checked)
        {
            tb_Input.Visible = false;
            mi_OK.Visible = false;
            tb_Input.Text = string.Empty;
            ShowFoundItems();
            mi_Find.Checked = false;
            inputPanel_KeyboardComponent_EnabledChanged(this, null);
        }
        else
        {
            tb_Input.Visible = true;
            mi_OK.Visible = true;
            tb_Input.Text = string.Empty;
            ShowFoundItems();
            mi_Find.Checked = true;
            inputPanel_KeyboardComponent_EnabledChanged(this, null);
        }
    }

    /// <summary>
    /// Add mode shows or hides the same input row without filtering; leaving find mode here does
    /// not reset a filter already applied.
    /// </summary>
    private void mi_AddItem_Click(object sender, EventArgs e)
    {
        if (mi_Find.Checked)
            mi_Find.Checked = false;
        if (mi_AddItem.Checked)
        {
            tb_Input.Visible = false;
            mi_OK.Visible = false;
            tb_Input.Text = string.Empty;
            mi_AddItem.Checked = false;
            inputPanel_KeyboardComponent_EnabledChanged(this, null);
            tb_Input.Focus();
        }
        else
        {
            tb_Input.Visible = true;
            mi_OK.Visible = true;
            tb_Input.Text = string.Empty;
            mi_AddItem.Checked = true;
            inputPanel_KeyboardComponent_EnabledChanged(this, null);
        }
    }
    /// <summary>
    /// The DPI factor is truncated to int, so 120 DPI (1.25) gives 1 and uses the 96 DPI offsets.
    /// With the keyboard shown, a visible desktop height of 200, a text box height of 21 and an
    /// input mode active, the grid becomes 200 - 21 - 35 = 144 pixels high.
    /// </summary>
    private void inputPanel_KeyboardComponent_EnabledChanged(object sender, EventArgs e)
    {
        float size = CurrentAutoScaleDimensions.Height / 96;
        
        if (inputPanel_KeyboardComponent.Enabled)
        {
            if (mi_Find.Checked || mi_AddItem.Checked)
                myList.Height = inputPanel_KeyboardComponent.VisibleDesktop.Height - tb_Input.Height - 35 * (int)size;
            else
                myList.Height = inputPanel_KeyboardComponent.VisibleDesktop.Height - 30 * (int)size;

            tb_Input.Location = new Point(tb_Input.Location.X, inputPanel_KeyboardComponent.VisibleDesktop.Height - tb_Input.Height + 20 * (int)size);
            mi_OK.Location = new Point(mi_OK.Location.X, inputPanel_KeyboardComponent.VisibleDesktop.Height - mi_OK.Height + 23 * (int)size);
        }
        else
        {
            if (mi_Find.Checked || mi_AddItem.Checked)
                myList.Height = myListHeight - tb_Input.Height - 5 * (int)size;
            else
                myList.Height = myListHeight;

            tb_Input.Location = new Point(tb_Input.Location.X, inputPanel_KeyboardComponent.VisibleDesktop.Height - tb_Input.Height - 9 * (int)size);
            mi_OK.Location = new Point(mi_OK.Location.X, inputPanel_KeyboardComponent.VisibleDesktop.Height - mi_OK.Height - 6 * (int)size);
        }
        if (myList.SelectedRow != null)
            this.myList.EnsureVisible(this.myList.SelectedRow);
    }


    /// <summary>
    /// The filter follows each keystroke only while find mode is checked.
    /// </summary>
    private void tb_Input_TextChanged(object sender, EventArgs e)
    {
        if (mi_Find.Checked)
            ShowFoundItems();
    }

    /// <summary>
    /// Enter calls AddItem whichever input mode is active.
    /// </summary>
    private void tb_Input_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == (char)13)
        {
            AddItem();
            e.Handled = true;
        }       
    }

    /// <summary>
    /// A non-empty entry is appended unchecked with the "MANUALLY_INSERTED" marker; scrolling to it
    /// happens only when the full table is bound, where it is the last data row.
    /// </summary>
    private void AddItem()
    {
        if (tb_Input.Text != string.Empty)
        {
            dataForm.ShoppingListData().AddShoppingItem(tb_Input.Text, false, "MANUALLY_INSERTED");
            if (myList.DataSource == dataForm.ShoppingListData())
                myList.EnsureVisible(myList.DataRows[myList.DataRows.Count - 1]);
            tb_Input.Text = string.Empty;
        }
        else MessageBox.Show(LocalizedStrings.ResourceString26(), LocalizedStrings.ResourceString05(), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// In add mode OK adds the entry; in find mode clearing the text fires TextChanged, which shows
    /// every row again.
    /// </summary>
    private void mi_OK_Click(object sender, EventArgs e)
    {
        if (mi_AddItem.Checked)
        {
            AddItem();
        }
        if (mi_Find.Checked)
        {
            tb_Input.Text = string.Empty;
        }
    }

    #endregion


}
