/*
 * Builds and runs the app's full-screen main menu screen: three image buttons, a bordered frame of
 * picture boxes, a title drawn in paint code, and a hidden label that shows About and Help text.
 * The constructor lays out the controls first, then LoadResources swaps in localized text and
 * DPI-dependent images. On load the form may run a registration check and updates a launch counter
 * in SettingsStore. While the label is showing, the Exit menu item acts as a back command; each
 * button opens another form modally and disposes it afterwards.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.Status;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Web.Services;
using ShoppingListManager.MobileProvisioningLogic;
namespace ShoppingListManager {
    public sealed class MainForm2 : Form {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu;
        private PictureBox pictureBottomRight;
        private PictureBox pictureBottomLeft;
        private PictureBox pictureBottomLine;
        private PictureBox pictureRightLine;
        private PictureBox pictureLeftLine;
        private PictureBox pictureTopLine;
        private PictureBox pictureLogo;
        private PictureBox pictureTopRight;
        private PictureBox pictureTopLeft;
        private PictureBox pictureTitle;
        private MenuItem menuItemMenu;
        private MenuItem menuItemExit;
        private MenuItem menuItemAbout;
        private MobileProvisioningManagerBeanService provisioningService;
        private Resco.Controls.OutlookControls.ImageButton buttonShoppingList;
        private Resco.Controls.OutlookControls.ImageButton buttonListOption;
        private MenuItem menuItemHelp;
        private Label labelInfo;
        private Resco.Controls.OutlookControls.ImageButton buttonMore;
        private MenuItem menuItemSettings;
        public MainForm2() {
            InitializeComponent();
            LoadResources();
        }
        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base Form
        /// dispose itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates every control and sets its design-time properties, text from StringTable
        /// included, while the three ImageButtons are in BeginInit/EndInit and layout is suspended.
        /// labelInfo is added to Controls last, which puts it at the back of the z-order, so About
        /// and Help must call BringToFront to show it over the buttons.
        /// </summary>
        private void InitializeComponent() {
            mainMenu = new MainMenu();
            menuItemMenu = new MenuItem();
            menuItemSettings = new MenuItem();
            menuItemHelp = new MenuItem();
            menuItemAbout = new MenuItem();
            menuItemExit = new MenuItem();
            provisioningService = new MobileProvisioningManagerBeanService();
            buttonShoppingList = new Resco.Controls.OutlookControls.ImageButton();
            buttonListOption = new Resco.Controls.OutlookControls.ImageButton();
            labelInfo = new Label();
            buttonMore = new Resco.Controls.OutlookControls.ImageButton();
            pictureBottomRight = new PictureBox();
            pictureBottomLeft = new PictureBox();
            pictureBottomLine = new PictureBox();
            pictureRightLine = new PictureBox();
            pictureLeftLine = new PictureBox();
            pictureTopLine = new PictureBox();
            pictureLogo = new PictureBox();
            pictureTopRight = new PictureBox();
            pictureTopLeft = new PictureBox();
            pictureTitle = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(buttonShoppingList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(buttonListOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(buttonMore)).BeginInit();
            SuspendLayout();
            mainMenu.MenuItems.Add(menuItemMenu);
            mainMenu.MenuItems.Add(menuItemExit);
            menuItemMenu.MenuItems.Add(menuItemSettings);
            menuItemMenu.MenuItems.Add(menuItemHelp);
            menuItemMenu.MenuItems.Add(menuItemAbout);
            menuItemMenu.Text = StringTable.afs(1441697189);
            menuItemSettings.Text = StringTable.afs(1441698650);
            menuItemSettings.Click += new System.EventHandler(menuItemSettings_Click);
            menuItemHelp.Text = StringTable.afs(1441698598);
            menuItemHelp.Click += new System.EventHandler(menuItemHelp_Click);
            menuItemAbout.Text = StringTable.afs(1441698614);
            menuItemAbout.Click += new System.EventHandler(menuItemAbout_Click);
            menuItemExit.Text = StringTable.afs(1441698576);
            menuItemExit.Click += new System.EventHandler(menuItemExit_Click);
			provisioningService.AllowAutoRedirect = false;
            provisioningService.ConnectionGroupName = string.Empty;
            provisioningService.Credentials = null;
            provisioningService.PreAuthenticate = false;
            provisioningService.Proxy = null;
            provisioningService.RequestEncoding = null;
            provisioningService.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Default;
            provisioningService.Timeout = 100000;
            provisioningService.Url = StringTable.afs(1441695594);
            provisioningService.UserAgent = StringTable.afs(1441695198);
            buttonShoppingList.Anchor = AnchorStyles.Top;
            buttonShoppingList.BackColor = Color.Transparent;
            buttonShoppingList.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.PushButton;
            buttonShoppingList.Checked = false;
            buttonShoppingList.FocusedColor = Color.Transparent;
            buttonShoppingList.ForeColor = Color.White;
            buttonShoppingList.ForeColorPressed = Color.White;
            buttonShoppingList.GradientColors = new Resco.Controls.OutlookControls.GradientColor(Color.White, Color.White, Resco.Controls.OutlookControls.FillDirection.TopToBottom);
            buttonShoppingList.GradientColorsPressed = new Resco.Controls.OutlookControls.GradientColor(Color.White, Color.White, Resco.Controls.OutlookControls.FillDirection.TopToBottom);
            buttonShoppingList.Location = new Point(30, 49);
            buttonShoppingList.MaxStretchImageSize = new Size(-1, -1);
            buttonShoppingList.Name = StringTable.afs(1441698786);
            buttonShoppingList.Size = new Size(180, 50);
            buttonShoppingList.StretchImage = true;
            buttonShoppingList.TabIndex = 0;
            buttonShoppingList.TextDefault = StringTable.afs(1441698766);
            buttonShoppingList.TextLocation = new Point(50, -1);
            buttonShoppingList.VistaButtonInflate = new Size(-4, -4);
            buttonShoppingList.Click += new System.EventHandler(buttonShoppingList_Click);
            buttonShoppingList.GotFocus += new System.EventHandler(Button_GotFocus);
            buttonShoppingList.LostFocus += new System.EventHandler(Button_LostFocus);
            buttonListOption.Anchor = AnchorStyles.Top;
            buttonListOption.BackColor = Color.Transparent;
            buttonListOption.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.PushButton;
            buttonListOption.Checked = false;
            buttonListOption.FocusedColor = Color.Transparent;
            buttonListOption.ForeColor = Color.White;
            buttonListOption.ForeColorPressed = Color.White;
            buttonListOption.GradientColors = new Resco.Controls.OutlookControls.GradientColor(Color.White, Color.White, Resco.Controls.OutlookControls.FillDirection.TopToBottom);
            buttonListOption.GradientColorsPressed = new Resco.Controls.OutlookControls.GradientColor(Color.White, Color.White, Resco.Controls.OutlookControls.FillDirection.TopToBottom);
            buttonListOption.Location = new Point(30, 104);
            buttonListOption.MaxStretchImageSize = new Size(-1, -1);
            buttonListOption.Name = StringTable.afs(1441698782);
            buttonListOption.Size = new Size(180, 50);
            buttonListOption.StretchImage = true;
            buttonListOption.TabIndex = 1;
            buttonListOption.TextDefault = StringTable.afs(1441698724);
            buttonListOption.TextLocation = new Point(50, -1);
            buttonListOption.VistaButtonInflate = new Size(-4, -4);
            buttonListOption.Click += new System.EventHandler(buttonListOption_Click);
            buttonListOption.GotFocus += new System.EventHandler(Button_GotFocus);
            buttonListOption.LostFocus += new System.EventHandler(Button_LostFocus);
            labelInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelInfo.ForeColor = Color.FromArgb(0, 31, 92);
            labelInfo.Location = new Point(12, 50);
            labelInfo.Name = StringTable.afs(1441699216);
            labelInfo.Size = new Size(218, 234);
            labelInfo.Visible = false;
            buttonMore.Anchor = AnchorStyles.Top;
            buttonMore.BackColor = Color.Transparent;
            buttonMore.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.PushButton;
            buttonMore.Checked = false;
            buttonMore.FocusedColor = Color.Transparent;
            buttonMore.ForeColor = Color.White;
            buttonMore.ForeColorPressed = Color.White;
            buttonMore.GradientColors = new Resco.Controls.OutlookControls.GradientColor(Color.White, Color.White, Resco.Controls.OutlookControls.FillDirection.TopToBottom);
            buttonMore.GradientColorsPressed = new Resco.Controls.OutlookControls.GradientColor(Color.White, Color.White, Resco.Controls.OutlookControls.FillDirection.TopToBottom);
            buttonMore.Location = new Point(30, 159);
            buttonMore.MaxStretchImageSize = new Size(-1, -1);
            buttonMore.Name = StringTable.afs(1441698692);
            buttonMore.Size = new Size(180, 50);
            buttonMore.StretchImage = true;
            buttonMore.TabIndex = 2;
            buttonMore.TextDefault = StringTable.afs(1441698408);
            buttonMore.TextLocation = new Point(50, -1);
            buttonMore.VistaButtonInflate = new Size(-4, -4);
            buttonMore.Click += new System.EventHandler(buttonMore_Click);
            buttonMore.GotFocus += new System.EventHandler(Button_GotFocus);
            buttonMore.LostFocus += new System.EventHandler(Button_LostFocus);
            pictureBottomRight.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pictureBottomRight.Location = new Point(230, 284);
            pictureBottomRight.Name = StringTable.afs(1441694823);
            pictureBottomRight.Size = new Size(10, 10);
            pictureBottomRight.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBottomLeft.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictureBottomLeft.Location = new Point(0, 284);
            pictureBottomLeft.Name = StringTable.afs(1441694836);
            pictureBottomLeft.Size = new Size(10, 10);
            pictureBottomLeft.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBottomLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBottomLine.BackColor = Color.FromArgb(101, 120, 156);
            pictureBottomLine.Location = new Point(10, 291);
            pictureBottomLine.Name = StringTable.afs(1441694789);
            pictureBottomLine.Size = new Size(220, 3);
            pictureRightLine.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            pictureRightLine.BackColor = Color.FromArgb(101, 120, 156);
            pictureRightLine.Location = new Point(237, 50);
            pictureRightLine.Name = StringTable.afs(1441694803);
            pictureRightLine.Size = new Size(3, 234);
            pictureLeftLine.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            pictureLeftLine.BackColor = Color.FromArgb(101, 120, 156);
            pictureLeftLine.Location = new Point(0, 50);
            pictureLeftLine.Name = StringTable.afs(1441694757);
            pictureLeftLine.Size = new Size(3, 234);
            pictureTopLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pictureTopLine.BackColor = Color.FromArgb(101, 120, 156);
            pictureTopLine.Location = new Point(10, 40);
            pictureTopLine.Name = StringTable.afs(1441694774);
            pictureTopLine.Size = new Size(220, 3);
            pictureLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureLogo.Location = new Point(173, 0);
            pictureLogo.Name = StringTable.afs(1441694729);
            pictureLogo.Size = new Size(67, 40);
            pictureLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureTopRight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureTopRight.Location = new Point(230, 40);
            pictureTopRight.Name = StringTable.afs(1441694746);
            pictureTopRight.Size = new Size(10, 10);
            pictureTopRight.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureTopLeft.Location = new Point(0, 40);
            pictureTopLeft.Name = StringTable.afs(1441694955);
            pictureTopLeft.Size = new Size(10, 10);
            pictureTopLeft.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pictureTitle.Location = new Point(0, 0);
            pictureTitle.Name = StringTable.afs(1441694968);
            pictureTitle.Size = new Size(173, 40);
            pictureTitle.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureTitle.Paint += new System.Windows.Forms.PaintEventHandler(pictureTitle_Paint);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(240, 294);
            ControlBox = false;
            Controls.Add(buttonMore);
            Controls.Add(buttonListOption);
            Controls.Add(buttonShoppingList);
            Controls.Add(pictureBottomRight);
            Controls.Add(pictureBottomLeft);
            Controls.Add(pictureBottomLine);
            Controls.Add(pictureRightLine);
            Controls.Add(pictureLeftLine);
            Controls.Add(pictureTopLine);
            Controls.Add(pictureLogo);
            Controls.Add(pictureTopRight);
            Controls.Add(pictureTopLeft);
            Controls.Add(pictureTitle);
            Controls.Add(labelInfo);
            FormBorderStyle = FormBorderStyle.None;
            Location = new Point(0, 0);
            Menu = mainMenu;
            MinimizeBox = false;
            Name = StringTable.afs(1441698372);
            Text = StringTable.afs(1441694314);
            WindowState = FormWindowState.Maximized;
            Load += new System.EventHandler(MainForm2_Load);
            ((System.ComponentModel.ISupportInitialize)(buttonShoppingList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(buttonListOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(buttonMore)).EndInit();
            ResumeLayout(false);
        }
        /// <summary>
        /// Shows the registration dialog modally only when the stored value is empty. Closed is
        /// hooked before ShowDialog so the handler below runs when the dialog closes.
        /// </summary>
        private void CheckRegistration() {
            if (SettingsStore.akz(StringTable.afs(1441695045), string.Empty) == string.Empty) {
                RegistrationForm registrationForm = new RegistrationForm();
                registrationForm.Owner = this;
                registrationForm.Closed += new System.EventHandler(RegistrationForm_Closed);
                registrationForm.ShowDialog();
            }
        }
        private void RegistrationForm_Closed(object sender, System.EventArgs e) {
            // Checks the same stored value again: if the dialog closed without filling it, the
            // user sees a message and the application exits.
            if (SettingsStore.akz(StringTable.afs(1441695045), string.Empty) == string.Empty) {
                System.Windows.Forms.MessageBox.Show(LocalizedStrings.ResourceString60(), LocalizedStrings.ResourceString05(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                System.Windows.Forms.Application.Exit();
            }
        }
        /// <summary>
        /// Runs after InitializeComponent and overwrites its design-time texts with localized
        /// strings. Only a height of exactly 96 selects the 96 images; any other DPI, such as 120
        /// or 192, gets the 120 set.
        /// </summary>
        private void LoadResources() {
            menuItemAbout.Text = LocalizedStrings.ResourceString50();
            menuItemExit.Text = LocalizedStrings.ResourceString04();
            menuItemHelp.Text = LocalizedStrings.ResourceString57();
            menuItemMenu.Text = LocalizedStrings.ResourceString08();
            menuItemSettings.Text = LocalizedStrings.ResourceString10();
            Text = LocalizedStrings.ResourceString58();
            buttonMore.TextDefault = LocalizedStrings.ResourceString59();
            buttonListOption.TextDefault = LocalizedStrings.ResourceString53();
            buttonShoppingList.TextDefault = LocalizedStrings.ResourceString55();
            pictureTitle.Image = CurrentAutoScaleDimensions.Height == 96 ? ImageResources.BackMarket96() : ImageResources.BackMarket120();
            pictureTopLeft.Image = ImageResources.FrontMarket();
            pictureTopRight.Image = ImageResources.FrontOffice();
            pictureBottomLeft.Image = ImageResources.TopLeftCorner();
            pictureBottomRight.Image = ImageResources.BottomLeftCorner();
            pictureLogo.Image = CurrentAutoScaleDimensions.Height == 96 ? ImageResources.Save96() : ImageResources.Save120();
            buttonShoppingList.ImageDefault = ImageResources.ajm();
            buttonShoppingList.ImagePressed = ImageResources.qh();
            buttonListOption.ImageDefault = ImageResources.qk();
            buttonListOption.ImagePressed = ImageResources.ql();
            buttonMore.ImageDefault = ImageResources.qi();
            buttonMore.ImagePressed = ImageResources.qj();
            // Text X is scaled by the ratio, so text X of 50 becomes 75 at 144/96 = 1.5 and 100 at 2.
            float scaleX = CurrentAutoScaleDimensions.Width / 96;
            buttonShoppingList.TextLocation = new Point((int) (buttonShoppingList.TextLocation.X * scaleX), buttonShoppingList.TextLocation.Y);
            buttonListOption.TextLocation = new Point((int) (buttonListOption.TextLocation.X * scaleX), buttonListOption.TextLocation.Y);
            buttonMore.TextLocation = new Point((int) (buttonMore.TextLocation.X * scaleX), buttonMore.TextLocation.Y);
        }
        /// <summary>
        /// Shows a wait cursor while the list form is being constructed, with DoEvents letting the
        /// cursor change take effect first. It resets the cursor before the modal dialog opens. An
        /// exception from constructing or showing the form becomes a warning message. The finally
        /// block restores the default cursor on every path.
        /// </summary>
        private void buttonShoppingList_Click(object sender, System.EventArgs e) {
            try {
                try {
                	Cursor.Current = Cursors.WaitCursor;
                	Application.DoEvents();
                	ShoppingListForm form = new ShoppingListForm();
                    form.Owner = this;
                	Cursor.Current = Cursors.Default;
                    form.ShowDialog();
                    form.Dispose();
                }
                catch (Exception) {
                    MessageBox.Show(LocalizedStrings.ResourceString54(), LocalizedStrings.ResourceString03(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// The menu item's text shows which mode it is in: About and Help set it to
        /// ResourceString01. Clicking it then hides the label, restores the buttons and puts the
        /// text back. With any other text it exits the application.
        /// </summary>
        private void menuItemExit_Click(object sender, System.EventArgs e) {
            if (menuItemExit.Text == LocalizedStrings.ResourceString01()) {
                buttonShoppingList.Visible = true;
                buttonListOption.Visible = true;
                buttonMore.Visible = true;
                buttonShoppingList.Focus();
                menuItemExit.Text = LocalizedStrings.ResourceString04();
                labelInfo.Visible = false;
            }
            else {
                System.Windows.Forms.Application.Exit();
            }
        }
        private void buttonListOption_Click(object sender, System.EventArgs e) {
            try {
                try {
                	Cursor.Current = Cursors.WaitCursor;
                	Application.DoEvents();
                    ShoppingListForm form = new ShoppingListForm();
                    // Same form as the shopping list button, switched into its other mode through
                    // SetStoredLists(true) before it is shown.
                    form.SetStoredLists(true);
                	Cursor.Current = Cursors.Default;
                    form.Owner = this;
                    form.ShowDialog();
                    form.Dispose();
                }
                catch (Exception) {
                    MessageBox.Show(LocalizedStrings.ResourceString54(), LocalizedStrings.ResourceString03(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Shared by all three ImageButtons, so sender is always one of them. Focus turns a
        /// button's text amber, and LostFocus turns it back to white.
        /// </summary>
        private void Button_GotFocus(object sender, System.EventArgs e) {
            ((Resco.Controls.OutlookControls.ImageButton) sender).ForeColor = Color.FromArgb(255, 179, 0);
        }
        private void Button_LostFocus(object sender, System.EventArgs e) {
            ((Resco.Controls.OutlookControls.ImageButton) sender).ForeColor = Color.White;
        }
        /// <summary>
        /// The registration check runs only when one setting equals a specific stored value. After
        /// that, a counter is kept: if it is empty it is seeded, otherwise it goes up by one per
        /// load. Stored 3 becomes 4. At 5 or more, the reminder is shown if registration is still
        /// empty, and the counter is reseeded.
        /// </summary>
        private void MainForm2_Load(object sender, System.EventArgs e) {
            if (SettingsStore.akz(StringTable.afs(1441695072), string.Empty) == StringTable.afs(1441694450)) {
                CheckRegistration();
            }
            Focus();
            if (SettingsStore.akz(StringTable.afs(1441698391), string.Empty) == string.Empty) {
                SettingsStore.adg(StringTable.afs(1441698391), StringTable.afs(1441698338));
            }
            else {
                // int.Parse needs the stored counter to be a decimal integer string.
                int count = int.Parse(SettingsStore.akz(StringTable.afs(1441698391), string.Empty));
                if (count >= 5) {
                    if (SettingsStore.akz(StringTable.afs(1441695045), string.Empty) == string.Empty) {
                        MessageBox.Show(LocalizedStrings.ResourceString61());
                    }
                    SettingsStore.adg(StringTable.afs(1441698391), StringTable.afs(1441698338));
                }
                else {
                    count++;
                    SettingsStore.adg(StringTable.afs(1441698391), count.ToString());
                }    
            }
        }
        /// <summary>
        /// Draws the localized title over the title image at a design offset of (6, 22), scaled by
        /// the DPI ratio. At 192 DPI both factors are 2, so the text lands at (12, 44). The font
        /// and brush are disposed after each paint.
        /// </summary>
        private void pictureTitle_Paint(object sender, PaintEventArgs e) {
            float scaleY = CurrentAutoScaleDimensions.Height / 96;
            float scaleX = CurrentAutoScaleDimensions.Width / 96;
            using (Font font = new Font(StringTable.afs(1441694561), 10F, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(0, 31, 92)))
                e.Graphics.DrawString(LocalizedStrings.ResourceString58(), font, brush, 6 * scaleX, 22 * scaleY);
        }
        /// <summary>
        /// Replaces the buttons with the label, which shows localized text, separators and the
        /// executing assembly's version. FitLabelHeight runs after the text is set so the label's
        /// height matches that text. The Exit item is relabeled so the next click goes back rather
        /// than exiting.
        /// </summary>
        private void menuItemAbout_Click(object sender, System.EventArgs e) {
            buttonShoppingList.Visible = false;
            buttonListOption.Visible = false;
            buttonMore.Visible = false;
            labelInfo.Visible = true;
            labelInfo.BringToFront();
            labelInfo.Focus();
            labelInfo.Text = LocalizedStrings.ResourceString51() + StringTable.afs(1441698362) + LocalizedStrings.ResourceString52() + StringTable.afs(1441698355) + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            LabelSizer.FitLabelHeight(labelInfo);
            menuItemExit.Text = LocalizedStrings.ResourceString01();
        }
        /// <summary>
        /// Same swap as About, but with the localized help text.
        /// </summary>
        private void menuItemHelp_Click(object sender, System.EventArgs e) {
            buttonShoppingList.Visible = false;
            buttonListOption.Visible = false;
            buttonMore.Visible = false;
            labelInfo.Visible = true;
            labelInfo.BringToFront();
            labelInfo.Focus();
            labelInfo.Text = LocalizedStrings.ResourceString56();
            menuItemExit.Text = LocalizedStrings.ResourceString01();
        }
        /// <summary>
        /// Opens the next menu form modally and disposes it once it closes.
        /// </summary>
        private void buttonMore_Click(object sender, System.EventArgs e) {
            MainForm3 form = new MainForm3();
            form.Owner = this;
            form.ShowDialog();
            form.Dispose();
        }
        /// <summary>
        /// Opens the settings form modally and disposes it once it closes.
        /// </summary>
        private void menuItemSettings_Click(object sender, System.EventArgs e) {
            SettingsForm form = new SettingsForm();
            form.Owner = this;
            form.ShowDialog();
            form.Dispose();
        }
    }
}
