/*
 * Shows a borderless dark settings window that reads and writes per-user options under the
 * HKEY_CURRENT_USER key in appRegPath, and adds or removes a right-click scan entry for all files.
 * The constructor builds every control in SetupDarkUI and subscribes to
 * LanguageManager.LanguageChanged. The Load event then fills the controls from the registry before
 * ApplyLanguage sets their captions. Saving switches the app language, writes the API key,
 * language index and auto-update flag, and then brings the shell entry in line with its checkbox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace antimalware
{
    public class Form6 : Form
    {
        private TextBox txtApiKey;
        private CheckBox chkContextMenu;
        private CheckBox chkAutoUpdate;
        private NeonButton btnSave;
        private OutlineButton btnBackToMenu;
        private ComboBox cbLanguage;
        private Label lblVT;
        private Label lblAboutHeader;
        private Label lblAboutText;
        private Label lblLang;
        private IContainer components;

        /// <summary>
        /// SendMessage and ReleaseCapture are used only by Form_MouseDown, to let the borderless
        /// form be dragged.
        /// </summary>
        [DllImport("user32.dll")] public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")] public static extern bool ReleaseCapture();
        public const int WM_NCLBUTTONDOWN = 0xA1; public const int HT_CAPTION = 0x2;
        /// <summary>
        /// The path is relative to HKEY_CURRENT_USER, so settings are per user.
        /// </summary>
        private readonly string appRegPath = @"Software\AntimalwareSystem";

        /// <summary>
        /// InitializeComponent runs first because it wires the Load handler. SetupDarkUI then
        /// replaces the size it set. The GUID caption assigned here is overwritten by ApplyLanguage
        /// once Load runs.
        /// </summary>
        public Form6()
        {
            InitializeComponent();
            SetupDarkUI();
            this.Text = Guid.NewGuid().ToString().Replace("-", "");
            LanguageManager.LanguageChanged += ApplyLanguage;
        }

        /// <summary>
        /// LoadSettings runs before ApplyLanguage. ApplyLanguage only changes captions, so it
        /// leaves the loaded checked states and the selected language alone.
        /// </summary>
        private void Form6_Load(object sender, EventArgs e) 
        { 
            LoadSettings();
            ApplyLanguage();
        }

        /// <summary>
        /// LanguageChanged is reached through the type name, so it is a static event. Without this
        /// unsubscribe, the static delegate would keep the closed form reachable and keep calling
        /// ApplyLanguage on it.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            LanguageManager.LanguageChanged -= ApplyLanguage;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Each caption is looked up by key, so calling this again after a language switch relabels
        /// the open form in place.
        /// </summary>
        private void ApplyLanguage()
        {
            this.Text = LanguageManager.GetString("SettingsTitle");
            if (lblVT != null) lblVT.Text = LanguageManager.GetString("VTApiKey");
            if (chkContextMenu != null) chkContextMenu.Text = LanguageManager.GetString("ContextMenu");
            if (chkAutoUpdate != null) chkAutoUpdate.Text = LanguageManager.GetString("AutoUpdate");
            if (lblAboutHeader != null) lblAboutHeader.Text = LanguageManager.GetString("AboutHeader");
            if (lblLang != null) lblLang.Text = LanguageManager.GetString("LangSelect");
            if (btnBackToMenu != null) btnBackToMenu.Text = LanguageManager.GetString("BackToMenu");
            if (btnSave != null) btnSave.Text = LanguageManager.GetString("Save");
            // The about text is a fixed literal rather than a looked-up key, so it reads the same
            // in every language.
            if (lblAboutText != null) lblAboutText.Text = "Advanced Antimalware System Utility\nVersion: 1.1.1 (Build 2026)\nDeveloper: Jordan Vale (jvale)";
        }

        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e) { }

        /// <summary>
        /// A missing settings key is treated as first run, which gives language index 0 and
        /// auto-update on. The context-menu box shows whether the shell verb key exists, not a
        /// stored flag.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(appRegPath))
                {
                    if (key != null)
                    {
                        // `as string` yields null for a missing or non-string value, and
                        // IsNullOrEmpty then leaves the box untouched.
                        string vtKey = key.GetValue("VT_ApiKey") as string;
                        if (!string.IsNullOrEmpty(vtKey)) txtApiKey.Text = vtKey;
                        
                        // The casts expect DWORD values; any other stored type throws
                        // InvalidCastException and lands in the catch below. A stored index
                        // outside 0..2, such as -1 saved with nothing selected, leaves the combo
                        // box without a selection.
                        int lang = (int)key.GetValue("AppLanguage", 0);
                        if (lang >= 0 && lang <= 2) cbLanguage.SelectedIndex = lang;

                        // The value defaults to 1 when absent, so auto-update is on unless a 0 was
                        // saved.
                        int autoUpd = (int)key.GetValue("AutoUpdate", 1);
                        chkAutoUpdate.Checked = (autoUpd == 1);
                    }
                    else
                    {
                        cbLanguage.SelectedIndex = 0; // Russian default
                        chkAutoUpdate.Checked = true;
                    }
                }

                // The existence of this key is the only record of the context-menu choice;
                // btnSave_Click creates or deletes it.
                using (RegistryKey shellKey = Registry.CurrentUser.OpenSubKey(@"Software\Classes\*\shell\AntimalwareScan"))
                {
                    chkContextMenu.Checked = (shellKey != null);
                }
            }
            catch 
            { 
                // Any failure resets language and auto-update to their defaults but keeps an API
                // key already placed in the box.
                cbLanguage.SelectedIndex = 0; 
                chkAutoUpdate.Checked = true;
            }
        }

        /// <summary>
        /// The language is applied first, then the three values are written, then the shell entry
        /// is synced. The success message comes last, so it appears only when nothing threw.
        /// Because SetLanguage runs before the registry writes, a later failure still leaves the
        /// new language active.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Indices 0, 1 and 2 follow the item order added in SetupDarkUI. A -1 (no
                // selection) skips SetLanguage but is still stored below.
                if (cbLanguage.SelectedIndex == 0) LanguageManager.SetLanguage(AppLanguage.Russian);
                else if (cbLanguage.SelectedIndex == 1) LanguageManager.SetLanguage(AppLanguage.Ukrainian);
                else if (cbLanguage.SelectedIndex == 2) LanguageManager.SetLanguage(AppLanguage.English);

                // CreateSubKey creates the key when it is absent, so the first save also makes the
                // key that LoadSettings reads.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(appRegPath))
                {
                    // An empty box stores an empty string, which LoadSettings treats as no key.
                    key.SetValue("VT_ApiKey", txtApiKey.Text.Trim());
                    // int values are stored as DWORDs, matching the (int) casts in LoadSettings.
                    key.SetValue("AppLanguage", cbLanguage.SelectedIndex);
                    key.SetValue("AutoUpdate", chkAutoUpdate.Checked ? 1 : 0);
                }
                
                // A verb under Classes\*\shell appears in the Explorer right-click menu for every
                // file type, for the current user.
                string regPath = @"Software\Classes\*\shell\AntimalwareScan";
                if (chkContextMenu.Checked)
                {
                    using (RegistryKey shellKey = Registry.CurrentUser.CreateSubKey(regPath))
                    {
                        // The empty value name sets the key's default value, which is the menu
                        // caption.
                        shellKey.SetValue("", "Scan with Antimalware");
                        shellKey.SetValue("Icon", Application.ExecutablePath);
                        using (RegistryKey commandKey = shellKey.CreateSubKey("command"))
                        {
                            // The executable path is quoted so paths with spaces survive. The
                            // shell replaces %1 with the clicked file's path, which arrives as a
                            // command-line argument.
                            commandKey.SetValue("", "\"" + Application.ExecutablePath + "\" \"%1\"");
                        }
                    }
                }
                else
                {
                    // This removes the verb together with its command subkey; false means a
                    // missing key is not an error.
                    Registry.CurrentUser.DeleteSubKeyTree(regPath, false);
                }

                MessageBox.Show(LanguageManager.GetString("SavedMsg"), LanguageManager.GetString("SavedTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) 
            { 
                // The error text is fixed English, unlike the localized success message.
                MessageBox.Show("Error saving settings: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }

        /// <summary>
        /// Size is set before the close glyph is placed because its X comes from this.Width: 600 -
        /// 35 = 565. Controls get no captions here; ApplyLanguage fills them.
        /// </summary>
        private void SetupDarkUI()
        {
            this.Controls.Clear();
            this.Size = new Size(600, 600);
            this.BackColor = Color.FromArgb(18, 18, 20);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.None;
            
            // The rectangle is inset by one pixel (597x597 from (1,1) on a 600x600 form) so the
            // 2px rounded outline stays inside the window.
            this.Paint += (s, e) => {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen p = new Pen(Color.FromArgb(40, 40, 45), 2)) using (GraphicsPath path = Form1.GetRoundedPath(new Rectangle(1, 1, this.Width - 3, this.Height - 3), 15)) e.Graphics.DrawPath(p, path);
            };

            // It is added before pnlTopBar, which gives it an earlier index in Controls, so it is
            // drawn above the docked bar it overlaps.
            Label lblClose = new Label() { Text = "✕", Font = new Font("Segoe UI", 14, FontStyle.Bold), ForeColor = Color.Gray, BackColor = Color.Transparent, AutoSize = true, Location = new Point(this.Width - 35, 12), Cursor = Cursors.Hand };
            lblClose.Click += (s, e) => { this.Close(); };
            lblClose.MouseEnter += (s, e) => { lblClose.ForeColor = Color.White; };
            lblClose.MouseLeave += (s, e) => { lblClose.ForeColor = Color.Gray; };
            this.Controls.Add(lblClose);

            Panel pnlTopBar = new Panel() { Dock = DockStyle.Top, Height = 25, BackColor = Color.FromArgb(22, 22, 25) };
            this.Controls.Add(pnlTopBar);

            // --- Language Selection ---
            lblLang = new Label() { AutoSize = true, Location = new Point(40, 65), Font = new Font("Segoe UI", 12, FontStyle.Bold), ForeColor = Color.White };
            
            // DropDownList blocks free typing, so SelectedIndex is either -1 or a valid item
            // index.
            cbLanguage = new ComboBox() { Location = new Point(240, 62), Width = 150, Font = new Font("Segoe UI", 10), DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat, BackColor = Color.FromArgb(22, 22, 25), ForeColor = Color.LightGray };
            cbLanguage.Items.AddRange(new object[] { "Русский", "Українська", "English" });
            cbLanguage.SelectedIndexChanged += cbLanguage_SelectedIndexChanged;

            // --- API Key ---
            lblVT = new Label() { AutoSize = true, Location = new Point(40, 130), Font = new Font("Segoe UI", 12, FontStyle.Bold), ForeColor = Color.White };
            // The borderless text box sits in this darker panel. Its Paint handler draws a 1px
            // frame, and Width-1 and Height-1 keep the right and bottom edges inside the 520x35
            // panel.
            Panel pnlApiBg = new Panel() { Location = new Point(40, 165), Size = new Size(520, 35), BackColor = Color.FromArgb(12, 12, 14) };
            pnlApiBg.Paint += (s, e) => { using (Pen p = new Pen(Color.FromArgb(40, 40, 45))) e.Graphics.DrawRectangle(p, 0, 0, pnlApiBg.Width - 1, pnlApiBg.Height - 1); };
            
            // At X 5 with width 510, the box leaves a 5px margin on each side of the 520px panel.
            txtApiKey = new TextBox() { 
                Location = new Point(5, 7), 
                Width = 510,
                Font = new Font("Consolas", 10),
                BackColor = Color.FromArgb(12, 12, 14), 
                ForeColor = Color.LightGray, 
                BorderStyle = BorderStyle.None 
            };
            pnlApiBg.Controls.Add(txtApiKey);

            // --- Options ---
            chkContextMenu = new CheckBox() { AutoSize = true, Location = new Point(40, 230), Font = new Font("Segoe UI", 10), ForeColor = Color.LightGray, Cursor = Cursors.Hand };
            chkAutoUpdate = new CheckBox() { AutoSize = true, Location = new Point(40, 270), Font = new Font("Segoe UI", 10), ForeColor = Color.LightGray, Cursor = Cursors.Hand };

            // --- About Info ---
            lblAboutHeader = new Label() { AutoSize = true, Location = new Point(40, 340), Font = new Font("Segoe UI", 12, FontStyle.Bold), ForeColor = Color.White };
            lblAboutText = new Label() { 
                Location = new Point(40, 375), AutoSize = true,
                Font = new Font("Segoe UI", 10),
                ForeColor = Color.DarkGray
            };

            // --- Bottom Buttons ---
            Panel pnlBottom = new Panel() { Dock = DockStyle.Bottom, Height = 90, BackColor = Color.FromArgb(22, 22, 25) };
            pnlBottom.Paint += (s, e) => { using (Pen p = new Pen(Color.FromArgb(40, 40, 45), 1)) e.Graphics.DrawLine(p, 0, 0, pnlBottom.Width, 0); };

            // The bottom buttons are children of pnlBottom, so their locations are relative to
            // that 90px bar. Back closes the form without saving.
            btnBackToMenu = new OutlineButton() { Location = new Point(40, 25), Size = new Size(130, 40) };
            btnBackToMenu.Click += (s, e) => { this.Close(); };

            btnSave = new NeonButton() { Location = new Point(340, 20), Size = new Size(220, 50) };
            btnSave.Click += new EventHandler(this.btnSave_Click);

            pnlBottom.Controls.Add(btnBackToMenu); 
            pnlBottom.Controls.Add(btnSave);

            this.Controls.Add(lblLang);
            this.Controls.Add(cbLanguage);
            this.Controls.Add(lblVT);
            this.Controls.Add(pnlApiBg);
            this.Controls.Add(chkContextMenu); 
            this.Controls.Add(chkAutoUpdate);
            this.Controls.Add(lblAboutHeader); 
            this.Controls.Add(lblAboutText);
            // pnlBottom docks to the bottom 90px, from Y 510 of the 600px form. The other controls
            // use fixed locations above that strip.
            this.Controls.Add(pnlBottom);

            // Only the bare form surface is hooked, so presses on child controls do not start a
            // drag.
            this.MouseDown += Form_MouseDown;
        }

        /// <summary>
        /// ReleaseCapture drops the mouse capture the click took. WM_NCLBUTTONDOWN with HT_CAPTION
        /// then makes Windows treat the press as one on a title bar and run its normal window drag.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e) { if (e.Button == MouseButtons.Left) { ReleaseCapture(); SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0); } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The size and caption set here are overwritten by SetupDarkUI and ApplyLanguage; the icon
        /// and the Load hook are what remain.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form6));
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(148, 0);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Form6";
            this.Text = "Form6";
            this.Load += new EventHandler(this.Form6_Load);
            this.ResumeLayout(false);
        }
    }
}
