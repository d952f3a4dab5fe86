/*
 * Sends the code typed by the user to the provisioning service. A non-empty answer is stored under
 * a StringTable key in SettingsStore, and only then does the form close; otherwise the form stays
 * open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ShoppingListManager.MobileProvisioningLogic;

namespace ShoppingListManager {
    /// <summary>
    /// Registration: sends the registration code to the provisioning service; only the service's
    /// answer to a code it accepts is stored as the registration value.
    /// </summary>
    public sealed class RegistrationForm : Form {
        private MainMenu mainMenu;
        private MenuItem menuItemRegister;
        private MenuItem menuItemClose;
        private Label labelCode;
        private TextBox textCode;
        private MobileProvisioningManagerBeanService provisioningService;

        public RegistrationForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Besides the layout, this sets up the service proxy: a 100000 ms (100 s) timeout, with
        /// the address and user agent taken from StringTable.
        /// </summary>
        private void InitializeComponent() {
            mainMenu = new MainMenu();
            menuItemRegister = new MenuItem();
            menuItemClose = new MenuItem();
            labelCode = new Label();
            textCode = new TextBox();
            provisioningService = new MobileProvisioningManagerBeanService();
            SuspendLayout();
            mainMenu.MenuItems.Add(menuItemRegister);
            mainMenu.MenuItems.Add(menuItemClose);
            menuItemRegister.Text = "Register";
            menuItemRegister.Click += new EventHandler(menuItemRegister_Click);
            menuItemClose.Text = "Close";
            menuItemClose.Click += new EventHandler(menuItemClose_Click);
            provisioningService.Timeout = 100000;
            provisioningService.Url = StringTable.afs(1441695594);
            provisioningService.UserAgent = StringTable.afs(1441695198);
            labelCode.Location = new Point(10, 10);
            labelCode.Size = new Size(220, 18);
            labelCode.Text = "Registration code";
            textCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textCode.Location = new Point(10, 28);
            textCode.Size = new Size(220, 21);
            textCode.TabIndex = 0;
            Controls.Add(labelCode);
            Controls.Add(textCode);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(240, 294);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            Location = new Point(0, 0);
            Menu = mainMenu;
            Name = "RegistrationForm";
            Text = "Registration";
            WindowState = FormWindowState.Maximized;
            ResumeLayout(false);
        }

        private void menuItemRegister_Click(object sender, EventArgs e) {
            // An empty code never reaches the service.
            if (textCode.Text == string.Empty) {
                MessageBox.Show("Please enter a registration code.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            try {
                Cursor.Current = Cursors.WaitCursor;
                string registration = provisioningService.Register(textCode.Text);
                // A null or empty answer keeps the form open without any message, so the user can
                // try again or close.
                if (!string.IsNullOrEmpty(registration)) {
                    SettingsStore.adg(StringTable.afs(1441695045), registration);
                    Close();
                }
            }
            catch (Exception) {
                // Any failure, including a timeout or a network error, is reported as a refusal.
                MessageBox.Show("The registration was refused.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private void menuItemClose_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
