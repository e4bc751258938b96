/*
 * Shows a borderless dark reference guide, with a topic list on the left and read-only text on the
 * right, all strings pulled from LanguageManager by key. ApplyLanguage rebuilds the five menu
 * entries and restores the selected index. Each selection change then loads the matching text, so
 * a language switch refreshes both panes. The handler on the static LanguageChanged event is added
 * in the constructor and removed on close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace antimalware
{
    public class FormGuide : Form
    {
        private ListBox listBoxMenu;
        private RichTextBox rtbContent;
        private OutlineButton btnBack;
        private Label lblHeader;
        private Panel pnlLeft, pnlMain, pnlBottom;
        private IContainer components;

        /// <summary>
        /// These are used by Form_MouseDown to drag the borderless window.
        /// </summary>
        [DllImport("user32.dll")] public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")] public static extern bool ReleaseCapture();
        public const int WM_NCLBUTTONDOWN = 0xA1; public const int HT_CAPTION = 0x2;

        /// <summary>
        /// SetupDarkUI must run before Load, since ApplyLanguage reads listBoxMenu without a null
        /// check.
        /// </summary>
        public FormGuide()
        {
            InitializeComponent();
            this.Text = LanguageManager.GetString("GuideTitle") ?? "Reference Guide";
            SetupDarkUI();
            LanguageManager.LanguageChanged += ApplyLanguage;
        }

        /// <summary>
        /// ApplyLanguage has already selected an entry, so this guard only matters for an empty
        /// menu.
        /// </summary>
        private void FormGuide_Load(object sender, EventArgs e)
        {
            ApplyLanguage();
            if (listBoxMenu.Items.Count > 0) listBoxMenu.SelectedIndex = 0;
        }

        /// <summary>
        /// Removing the handler from the static event stops the closed form from being referenced
        /// or relabeled.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            LanguageManager.LanguageChanged -= ApplyLanguage;
            base.OnFormClosed(e);
        }

        private void ApplyLanguage()
        {
            this.Text = LanguageManager.GetString("GuideTitle");
            // Flips ShowIcon twice, leaving its value unchanged; this happens only once the window
            // handle exists.
            if (this.IsHandleCreated)
            {
                this.ShowIcon = !this.ShowIcon;
                this.ShowIcon = !this.ShowIcon;
            }
            if (lblHeader != null) lblHeader.Text = LanguageManager.GetString("GuideTitle");
            if (btnBack != null) btnBack.Text = LanguageManager.GetString("BackToMenu");

            // Items.Clear drops the selection, so the index is saved first. Setting SelectedIndex
            // again raises SelectedIndexChanged, which reloads the text pane in the new language.
            // For example, with topic 3 shown, the list is rebuilt and 3 is selected again; on the
            // first call the saved index is -1, so topic 0 is chosen.
            int currentIndex = listBoxMenu.SelectedIndex;
            listBoxMenu.Items.Clear();
            // Entry order must match the cases in listBoxMenu_SelectedIndexChanged, 0 through 4.
            listBoxMenu.Items.Add(LanguageManager.GetString("GuideMenu_Intro"));
            listBoxMenu.Items.Add(LanguageManager.GetString("GuideMenu_AV"));
            listBoxMenu.Items.Add(LanguageManager.GetString("GuideMenu_TaskMgr"));
            listBoxMenu.Items.Add(LanguageManager.GetString("GuideMenu_Unlock"));
            listBoxMenu.Items.Add(LanguageManager.GetString("GuideMenu_Opt"));

            if (currentIndex >= 0 && currentIndex < listBoxMenu.Items.Count)
                listBoxMenu.SelectedIndex = currentIndex;
            else
                listBoxMenu.SelectedIndex = 0;
        }

        /// <summary>
        /// Each index from 0 to 4 maps to a text key. Any other index, such as -1, matches no case
        /// and leaves the previous text in place.
        /// </summary>
        private void listBoxMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (listBoxMenu.SelectedIndex)
            {
                case 0: rtbContent.Text = LanguageManager.GetString("GuideText_Intro"); break;
                case 1: rtbContent.Text = LanguageManager.GetString("GuideText_AV"); break;
                case 2: rtbContent.Text = LanguageManager.GetString("GuideText_TaskMgr"); break;
                case 3: rtbContent.Text = LanguageManager.GetString("GuideText_Unlock"); break;
                case 4: rtbContent.Text = LanguageManager.GetString("GuideText_Opt"); break;
            }
        }

        private void SetupDarkUI()
        {
            this.Controls.Clear();
            // Size is set before the close glyph, so its X comes from the final width: 850 - 35 =
            // 815.
            this.Size = new Size(850, 550);
            this.BackColor = Color.FromArgb(18, 18, 20);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.None;
            
            this.Paint += (s, e) => {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen p = new Pen(Color.FromArgb(40, 40, 45), 2)) using (GraphicsPath path = Form1.GetRoundedPath(new Rectangle(1, 1, this.Width - 3, this.Height - 3), 15)) e.Graphics.DrawPath(p, path);
            };

            Label lblClose = new Label() { Text = "✕", Font = new Font("Segoe UI", 14, FontStyle.Bold), ForeColor = Color.Gray, BackColor = Color.Transparent, AutoSize = true, Location = new Point(this.Width - 35, 12), Cursor = Cursors.Hand };
            lblClose.Click += (s, e) => { this.Close(); };
            lblClose.MouseEnter += (s, e) => { lblClose.ForeColor = Color.White; };
            lblClose.MouseLeave += (s, e) => { lblClose.ForeColor = Color.Gray; };
            this.Controls.Add(lblClose);

            lblHeader = new Label() { 
                Font = new Font("Segoe UI", 18, FontStyle.Bold), 
                ForeColor = Color.White, AutoSize = true, 
                Location = new Point(35, 25)
            };
            this.Controls.Add(lblHeader);

            pnlLeft = new Panel() { Location = new Point(35, 80), Size = new Size(220, 350), BackColor = Color.FromArgb(22, 22, 25) };
            // OwnerDrawFixed with ItemHeight 40 hands the drawing of every 40px row to the
            // DrawItem handler below.
            listBoxMenu = new ListBox() {
                Dock = DockStyle.Fill,
                Font = new Font("Segoe UI", 11, FontStyle.Regular),
                BorderStyle = BorderStyle.None,
                BackColor = Color.FromArgb(22, 22, 25),
                ForeColor = Color.LightGray,
                ItemHeight = 40,
                DrawMode = DrawMode.OwnerDrawFixed
            };
            
            listBoxMenu.DrawItem += (s, e) => {
                // The index is -1 when there is no item to draw.
                if (e.Index < 0) return;
                bool isSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
                Color bg = isSelected ? Color.FromArgb(35, 110, 90) : Color.FromArgb(22, 22, 25);
                Color fg = isSelected ? Color.White : Color.LightGray;
                
                // The base fill clears the row, then the row colour paints over it: green-tinted
                // when selected, the panel colour otherwise.
                using (SolidBrush back = new SolidBrush(Color.FromArgb(22, 22, 25))) e.Graphics.FillRectangle(back, e.Bounds);
                using (SolidBrush row = new SolidBrush(bg)) e.Graphics.FillRectangle(row, e.Bounds);
                
                // Text starts 15px in from the row's left edge, is vertically centred, and is bold
                // on the selected row. The font is created and disposed on each draw call.
                using (Font font = new Font("Segoe UI", 11, isSelected ? FontStyle.Bold : FontStyle.Regular))
                    TextRenderer.DrawText(e.Graphics, listBoxMenu.Items[e.Index].ToString(), 
                        font, 
                        new Rectangle(e.Bounds.X + 15, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), 
                        fg, TextFormatFlags.VerticalCenter);
            };
            listBoxMenu.SelectedIndexChanged += listBoxMenu_SelectedIndexChanged;

            pnlLeft.Controls.Add(listBoxMenu);
            this.Controls.Add(pnlLeft);

            pnlMain = new Panel() { Location = new Point(280, 80), Size = new Size(530, 350), BackColor = Color.FromArgb(18, 18, 20) };
            // ReadOnly stops edits while still allowing text selection and vertical scrolling.
            rtbContent = new RichTextBox() {
                Dock = DockStyle.Fill,
                Font = new Font("Segoe UI", 11, FontStyle.Regular),
                BorderStyle = BorderStyle.None,
                BackColor = Color.FromArgb(18, 18, 20),
                ForeColor = Color.LightGray,
                ReadOnly = true,
                ScrollBars = RichTextBoxScrollBars.Vertical
            };
            pnlMain.Controls.Add(rtbContent);
            this.Controls.Add(pnlMain);

            pnlBottom = new Panel() { Dock = DockStyle.Bottom, Height = 80, BackColor = Color.FromArgb(22, 22, 25) };
            pnlBottom.Paint += (s, e) => { using (Pen p = new Pen(Color.FromArgb(40, 40, 45), 1)) e.Graphics.DrawLine(p, 0, 0, pnlBottom.Width, 0); };
            btnBack = new OutlineButton() { Location = new Point(35, 20), Size = new Size(140, 40) };
            btnBack.Click += (s, e) => { this.Close(); };
            pnlBottom.Controls.Add(btnBack);
            this.Controls.Add(pnlBottom);
            
            // The header and both content panels also start a drag. The list box and text box are
            // not hooked, so they keep their own mouse handling.
            this.MouseDown += Form_MouseDown;
            lblHeader.MouseDown += Form_MouseDown;
            pnlLeft.MouseDown += Form_MouseDown;
            pnlMain.MouseDown += Form_MouseDown;
        }

        /// <summary>
        /// Uses the same drag technique as Form6: release mouse capture, then send a caption-bar
        /// press so Windows moves the window.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e) { if (e.Button == MouseButtons.Left) { ReleaseCapture(); SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0); } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The caption and size set here are replaced by the constructor and SetupDarkUI; the icon
        /// and the Load hook are what remain.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGuide));
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(148, 0);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FormGuide";
            this.Text = "FormGuide";
            this.Load += new EventHandler(this.FormGuide_Load);
            this.ResumeLayout(false);
        }
    }
}
