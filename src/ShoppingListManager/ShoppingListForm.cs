using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace ShoppingListManager {
    /// <summary>
    /// Lists shopping lists: the stored list summaries after rx(true). Choosing one (tap or Enter)
    /// opens it in MainForm4.
    /// </summary>
    public sealed class ShoppingListForm : Form {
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

        public ShoppingListForm() {
            InitializeComponent();
            listView.LoadXml(layoutFile);
        }

        /// <summary>
        /// true: the stored lists are shown.
        /// </summary>
        public void rx(bool stored) {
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
            ShowStoredLists();
            listView.Focus();
        }

        private void ShowStoredLists() {
            listData.ShoppingListBriefInfoData().Clear();
            string shoppingListXml = SettingsStore.ReadShoppingList();
            if (shoppingListXml != string.Empty) {
                listData.ShoppingListBriefInfoData().ReadXml(new XmlTextReader(new StringReader(shoppingListXml)));
            }
            listView.DataSource = listData.ShoppingListBriefInfoData();
        }

        private void OpenList(Resco.Controls.AdvancedList.Row list) {
            MainForm4 form = new MainForm4();
            form.SetListId((int) list["id"]);
            form.SetTitle((string) list["name"]);
            form.SetOfflineMode(storedLists);
            form.Owner = this;
            form.ShowDialog();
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
            if (e.KeyChar == (char)13) {
                listView_CellClick(sender, null);
                e.Handled = true;
            }
        }

        private void pictureTitle_Paint(object sender, PaintEventArgs e) {
            Font font = new Font("Arial", 10F, FontStyle.Bold);
            e.Graphics.DrawString(LocalizedStrings.ResourceString58(), font, new SolidBrush(Color.FromArgb(0, 31, 92)), 6 * CurrentAutoScaleDimensions.Width / 96, 22 * CurrentAutoScaleDimensions.Height / 96);
        }

        private void menuItemExit_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
