/*
 * Shows one labelled text box per settings key, filled from SettingsStore. Save writes every box
 * back under its key and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ShoppingListManager {
    /// <summary>
    /// Edits the settings that MainForm4 reads to reach the server: user name, password and the
    /// server's address. Save stores them with SettingsStore; Cancel leaves them as they were.
    /// </summary>
    public sealed class SettingsForm : Form {
        /// <summary>
        /// Index i ties keys, captions and boxes together; index 1 is the password box, which gets
        /// the '*' mask.
        /// </summary>
        private static readonly string[] keys = { "UserName", "Password", "ConnectString" };
        private static readonly string[] captions = { "User name", "Password", "Server address" };
        private readonly TextBox[] boxes = new TextBox[keys.Length];
        private MainMenu mainMenu;
        private MenuItem menuItemSave;
        private MenuItem menuItemCancel;

        public SettingsForm() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            mainMenu = new MainMenu();
            menuItemSave = new MenuItem();
            menuItemCancel = new MenuItem();
            SuspendLayout();
            mainMenu.MenuItems.Add(menuItemSave);
            mainMenu.MenuItems.Add(menuItemCancel);
            menuItemSave.Text = "Save";
            menuItemSave.Click += new EventHandler(menuItemSave_Click);
            menuItemCancel.Text = "Cancel";
            menuItemCancel.Click += new EventHandler(menuItemCancel_Click);
            for (int i = 0; i < keys.Length; i++) {
                Label label = new Label();
                label.Location = new Point(10, 10 + 50 * i);
                label.Size = new Size(220, 18);
                label.Text = captions[i];
                boxes[i] = new TextBox();
                boxes[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                boxes[i].Location = new Point(10, 28 + 50 * i);
                boxes[i].Name = keys[i];
                boxes[i].Size = new Size(220, 21);
                boxes[i].TabIndex = i;
                boxes[i].Text = SettingsStore.akz(keys[i], string.Empty);
                Controls.Add(label);
                Controls.Add(boxes[i]);
            }
            boxes[1].PasswordChar = '*';
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(240, 294);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            Location = new Point(0, 0);
            Menu = mainMenu;
            Name = "SettingsForm";
            Text = "Settings";
            WindowState = FormWindowState.Maximized;
            ResumeLayout(false);
        }

        private void menuItemSave_Click(object sender, EventArgs e) {
            for (int i = 0; i < keys.Length; i++) {
                // Every key is written, even an empty box, so an empty string is stored rather
                // than the key being left absent.
                SettingsStore.adg(keys[i], boxes[i].Text);
            }
            Close();
        }

        private void menuItemCancel_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
