/*
 * Builds a full-screen list whose rows come from a ShoppingListDataSet summary table and whose row
 * layout is read from ShoppingLists.xml beside the program. The caller must call SetStoredLists
 * before showing the form, because Load chooses between ShowServerLists and ShowStoredLists.
 * ShowServerLists calls the web service with the user name, password and address kept by
 * SettingsStore. ShowStoredLists reads ShoppingList.xml through SettingsStore. Fetched summaries
 * are merged by id into both the shown table and a freshly read copy of the stored file, which is
 * then written back. Opening a row passes its id and name to MainForm4, shown as a modal dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ShoppingListManager.ShoppingListService;

namespace ShoppingListManager {
    /// <summary>
    /// Lists shopping lists: the server's lists, or the stored list summaries after
    /// SetStoredLists(true). Choosing one (tap or Enter) opens it in MainForm4, online or offline.
    /// The server's lists are kept among the stored summaries too, so that they open from the
    /// stored lists later.
    /// </summary>
    public sealed class ShoppingListForm : Form {
        /// <summary>
        /// CodeBase is a file URI, so it is turned into a local path before taking its folder.
        /// </summary>
        private readonly string layoutFile = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), "ShoppingLists.xml");
        private bool storedLists;
        private MainMenu mainMenu;
        private MenuItem menuItemExit;
        private PictureBox pictureTitle;
        private PictureBox pictureLogo;
        private PictureBox pictureTopLeft;
        private PictureBox pictureTopRight;
        private PictureBox pictureBottomLeft;
        private PictureBox pictureBottomRight;
        private ShoppingItemGrid listView;
        private ShoppingListDataSet listData;
        private MobileShoppingListManagerBeanService listService;

        public ShoppingListForm() {
            InitializeComponent();
            // Loading the layout in the constructor means a missing or malformed ShoppingLists.xml
            // fails when the form is created, not when it is shown.
            listView.LoadXml(layoutFile);
        }

        /// <summary>
        /// true: the stored lists are shown.
        /// </summary>
        public void SetStoredLists(bool stored) {
            // Only read in Load and OpenList, so it has to be set before the form is shown to take
            // effect there.
            storedLists = stored;
        }

        private void InitializeComponent() {
            mainMenu = new MainMenu();
            menuItemExit = new MenuItem();
            pictureTitle = new PictureBox();
            pictureLogo = new PictureBox();
            pictureTopLeft = new PictureBox();
            pictureTopRight = new PictureBox();
            pictureBottomLeft = new PictureBox();
            pictureBottomRight = new PictureBox();
            listView = new ShoppingItemGrid();
            listData = new ShoppingListDataSet();
            listService = new MobileShoppingListManagerBeanService();
            SuspendLayout();
            mainMenu.MenuItems.Add(menuItemExit);
            menuItemExit.Text = LocalizedStrings.ResourceString01();
            menuItemExit.Click += new EventHandler(menuItemExit_Click);
            AddPicture(pictureTitle, new Rectangle(0, 0, 173, 40), AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                CurrentAutoScaleDimensions.Height == 96 ? ImageResources.BackMarket96() : ImageResources.BackMarket120());
            AddPicture(pictureLogo, new Rectangle(173, 0, 67, 40), AnchorStyles.Top | AnchorStyles.Right,
                CurrentAutoScaleDimensions.Height == 96 ? ImageResources.Save96() : ImageResources.Save120());
            AddPicture(pictureTopLeft, new Rectangle(0, 40, 10, 10), AnchorStyles.Top | AnchorStyles.Left, ImageResources.FrontMarket());
            AddPicture(pictureTopRight, new Rectangle(230, 40, 10, 10), AnchorStyles.Top | AnchorStyles.Right, ImageResources.FrontOffice());
            AddPicture(pictureBottomLeft, new Rectangle(0, 284, 10, 10), AnchorStyles.Bottom | AnchorStyles.Left, ImageResources.TopLeftCorner());
            AddPicture(pictureBottomRight, new Rectangle(230, 284, 10, 10), AnchorStyles.Bottom | AnchorStyles.Right, ImageResources.BottomLeftCorner());
            pictureTitle.Paint += new PaintEventHandler(pictureTitle_Paint);
            listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView.Location = new Point(9, 50);
            listView.Name = "listView";
            listView.Size = new Size(222, 234);
            listView.TabIndex = 0;
            listView.CellClick += new Resco.Controls.AdvancedList.CellEventHandler(listView_CellClick);
            listView.KeyPress += new KeyPressEventHandler(listView_KeyPress);
            Controls.Add(listView);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(240, 294);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            Location = new Point(0, 0);
            Menu = mainMenu;
            Name = "ShoppingListForm";
            Text = LocalizedStrings.ResourceString58();
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(ShoppingListForm_Load);
            ResumeLayout(false);
        }

        private void AddPicture(PictureBox picture, Rectangle bounds, AnchorStyles anchor, Image image) {
            picture.Anchor = anchor;
            picture.Bounds = bounds;
            picture.Image = image;
            picture.SizeMode = PictureBoxSizeMode.StretchImage;
            Controls.Add(picture);
        }

        private void ShoppingListForm_Load(object sender, EventArgs e) {
            if (storedLists) {
                ShowStoredLists();
            }
            else {
                ShowServerLists();
            }
            listView.Focus();
        }

        /// <summary>
        /// Asks the server for all lists, with the address and credentials of the settings, as
        /// MainForm4 does; shows them and keeps them among the stored summaries.
        /// </summary>
        private void ShowServerLists() {
            try {
                Cursor.Current = Cursors.WaitCursor;
                // Only the connected cases fetch; ConnectionCheck gives WiFi or None, and with
                // None nothing is fetched or reported, so the list stays empty.
                switch (ConnectionCheck.GetConnectionKind()) {
                    case (ConnectionKind.WiFi):
                    case (ConnectionKind.Cellular):
                        listService.Timeout = 30000;
                        listService.PreAuthenticate = true;
                        NetworkCredential credentials = new NetworkCredential(SettingsStore.akz("UserName", string.Empty), SettingsStore.akz("Password", string.Empty));
                        listService.Url = SettingsStore.akz("ConnectString", string.Empty);
                        // The address must be an absolute URI; an empty or relative ConnectString
                        // makes new Uri throw, which lands in the catch and shows the warning.
                        listService.Credentials = credentials.GetCredential(new Uri(listService.Url), "Basic");
                        // A null answer is treated as no lists, so the merge below runs zero times
                        // and the stored file is rewritten unchanged.
                        jaxbShoppingListInfo[] lists = listService.GetAllLists(new GetAllListsRequest()) ?? new jaxbShoppingListInfo[0];
                        // The stored file is read into a separate DataSet so that summaries kept
                        // there but absent from the server survive the rewrite.
                        ShoppingListDataSet stored = new ShoppingListDataSet();
                        ReadStoredLists(stored.ShoppingListBriefInfoData());
                        foreach (jaxbShoppingListInfo list in lists) {
                            // listData is not cleared here, but this runs only from Load, once per
                            // form.
                            SetSummary(listData.ShoppingListBriefInfoData(), list);
                            SetSummary(stored.ShoppingListBriefInfoData(), list);
                        }
                        // Writes only after the whole fetch succeeded; an exception before this
                        // leaves the stored file as it was.
                        SettingsStore.WriteShoppingList(stored.GetXml());
                        break;
                }
            }
            catch (Exception) {
                MessageBox.Show(LocalizedStrings.ResourceString16(), LocalizedStrings.ResourceString03(), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
            // Binding happens even after a failure, so the grid shows whatever listData holds,
            // possibly nothing.
            listView.DataSource = listData.ShoppingListBriefInfoData();
        }

        /// <summary>
        /// Adds the server list's summary to the table, or updates the one with its id.
        /// </summary>
        private static void SetSummary(ShoppingListDataSet.shoppingListBriefInfoDataTable table, jaxbShoppingListInfo list) {
            ShoppingListDataSet.shoppingListBriefInfoRow summary = null;
            // Scans every row without stopping; if two rows share the id, the last one is updated.
            foreach (ShoppingListDataSet.shoppingListBriefInfoRow row in table) {
                if (row.id == list.Id) {
                    summary = row;
                }
            }
            if (summary == null) {
                summary = table.NewshoppingListBriefInfoRow();
                summary.id = list.Id;
                summary.state = string.Empty;
                // Only new rows get these defaults; an existing row keeps its state and owner, and
                // only name, title and itemCount are refreshed.
                summary.owner = " ";
                table.Rows.Add(summary);
            }
            summary.name = list.name;
            // Example: name "Milk run" with ItemCount 4 gives "Milk run, including 4 items in it."
            summary.title = list.name + ", including " + list.ItemCount + " items in it.";
            summary.itemCount = list.ItemCount;
        }

        private void ShowStoredLists() {
            // Cleared first so that re-reading after a dialog replaces the rows instead of adding
            // to them.
            listData.ShoppingListBriefInfoData().Clear();
            ReadStoredLists(listData.ShoppingListBriefInfoData());
            listView.DataSource = listData.ShoppingListBriefInfoData();
        }

        private static void ReadStoredLists(ShoppingListDataSet.shoppingListBriefInfoDataTable table) {
            string shoppingListXml = SettingsStore.ReadShoppingList();
            // SettingsStore answers an empty string when the file is absent, so there is nothing
            // to read.
            if (shoppingListXml != string.Empty) {
                table.ReadXml(new XmlTextReader(new StringReader(shoppingListXml)));
            }
        }

        private void OpenList(Resco.Controls.AdvancedList.Row list) {
            MainForm4 form = new MainForm4();
            // The grid row's indexer reads the underlying summary DataRow, so these casts follow
            // the column types: int for id, string for name.
            form.SetListId((int) list["id"]);
            form.SetTitle((string) list["name"]);
            // Lists opened from the stored view open offline; lists opened from the server view
            // open online.
            form.SetOfflineMode(storedLists);
            form.Owner = this;
            form.ShowDialog();
            form.Dispose();
            // After the dialog closes, the stored summaries are read again so the view matches the
            // file; the server view is not refreshed.
            if (storedLists) {
                ShowStoredLists();
            }
        }

        private void listView_CellClick(object sender, Resco.Controls.AdvancedList.CellEventArgs e) {
            if (listView.SelectedRow != null) {
                OpenList(listView.SelectedRow);
            }
        }

        private void listView_KeyPress(object sender, KeyPressEventArgs e) {
            // Enter (character 13) opens the selected row the same way a tap does; the click
            // handler ignores its event argument, so null is passed.
            if (e.KeyChar == (char)13) {
                listView_CellClick(sender, null);
                e.Handled = true;
            }
        }

        private void pictureTitle_Paint(object sender, PaintEventArgs e) {
            // The text position scales with dpi: at 96 dpi it is (6, 22); at 192 dpi it becomes
            // (12, 44).
            using (Font font = new Font("Arial", 10F, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(0, 31, 92)))
                e.Graphics.DrawString(LocalizedStrings.ResourceString58(), font, brush, 6 * CurrentAutoScaleDimensions.Width / 96, 22 * CurrentAutoScaleDimensions.Height / 96);
        }

        private void menuItemExit_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
