/*
 * Xunit tests that drive the settings window and the reference guide through their private
 * controls, read by reflection, and check what reaches the per-user registry and how a language
 * switch reaches open forms. Each test starts and ends with both keys deleted and the language
 * reset to Russian, so no saved value or language carries over. Saving presses the save button
 * through Control.OnClick, and a timer closes the next form that opens and reports its caption;
 * the startup test uses the same timer to close the form that the entry point runs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The forms share LanguageManager's static state and the registry, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace antimalware.Tests
{
    public class FormTests : IDisposable
    {
        const string AppKey = @"Software\AntimalwareSystem";
        /// <summary>
        /// The Explorer command for every file type; the first test expects its command value to be
        /// the quoted executable path followed by "%1".
        /// </summary>
        const string ShellKey = @"Software\Classes\*\shell\AntimalwareScan";

        public FormTests()
        {
            // With false, DeleteSubKeyTree does not throw when the key is absent, which it is on a
            // clean run.
            Registry.CurrentUser.DeleteSubKeyTree(AppKey, false);
            Registry.CurrentUser.DeleteSubKeyTree(ShellKey, false);
            LanguageManager.SetLanguage(AppLanguage.Russian);
        }

        public void Dispose()
        {
            // The forms are copied to a list first because each Close removes a form from
            // OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            Registry.CurrentUser.DeleteSubKeyTree(AppKey, false);
            Registry.CurrentUser.DeleteSubKeyTree(ShellKey, false);
            LanguageManager.SetLanguage(AppLanguage.Russian);
        }

        /// <summary>
        /// GetField returns null for a misspelt name, so a wrong field name fails here with a
        /// NullReferenceException.
        /// </summary>
        static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        static T Shown<T>() where T : Form, new()
        {
            T form = new T();
            // Show rather than ShowDialog lets the test go on, and it raises Load, so the form has
            // already read the registry when it is returned.
            form.Show();
            return form;
        }

        /// <summary>Runs action while a timer closes the first open form that isWanted picks, and returns that form.</summary>
        static Form WhileClosingNextForm(Func<Form, bool> isWanted, Action action)
        {
            Form closed = null;
            // A Windows Forms timer ticks only while messages are pumped, so action must run a
            // message loop such as a modal dialog or Application.Run; otherwise nothing is closed
            // and null is returned.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(isWanted);
                    if (form == null) return;
                    // The timer is stopped before closing so that a later tick cannot close a
                    // second form.
                    timer.Stop();
                    closed = form;
                    form.Close();
                };
                timer.Start();
                action();
            }
            return closed;
        }

        static string Save(Form6 form)
        {
            Control save = Get<Control>(form, "btnSave");
            // OnClick is protected on Control, so it is reached by reflection; it raises Click as
            // a real press would.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            return WhileClosingNextForm(f => !(f is Form6), () => onClick.Invoke(save, new object[] { EventArgs.Empty }))?.Text;
        }

        [Fact]
        public void SettingsAreSavedToTheRegistryAndLoadedBack()
        {
            Form6 form = Shown<Form6>();
            Assert.Equal(0, Get<ComboBox>(form, "cbLanguage").SelectedIndex);
            Assert.True(Get<CheckBox>(form, "chkAutoUpdate").Checked);
            Assert.False(Get<CheckBox>(form, "chkContextMenu").Checked);

            Get<TextBox>(form, "txtApiKey").Text = "  KEY1  ";
            Get<ComboBox>(form, "cbLanguage").SelectedIndex = 2;
            Get<CheckBox>(form, "chkAutoUpdate").Checked = false;
            Get<CheckBox>(form, "chkContextMenu").Checked = true;
            // The caption is already English, so the chosen language is in effect when the message
            // opens.
            Assert.Equal("Save", Save(form));
            form.Close();

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(AppKey))
            {
                // The key was entered with spaces on both sides and is expected to be saved
                // trimmed.
                Assert.Equal("KEY1", key.GetValue("VT_ApiKey"));
                Assert.Equal(2, key.GetValue("AppLanguage"));
                Assert.Equal(0, key.GetValue("AutoUpdate"));
            }
            using (RegistryKey command = Registry.CurrentUser.OpenSubKey(ShellKey + @"\command"))
                Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", command.GetValue(""));

            form = Shown<Form6>();
            Assert.Equal("KEY1", Get<TextBox>(form, "txtApiKey").Text);
            Assert.Equal(2, Get<ComboBox>(form, "cbLanguage").SelectedIndex);
            Assert.False(Get<CheckBox>(form, "chkAutoUpdate").Checked);
            Assert.True(Get<CheckBox>(form, "chkContextMenu").Checked);
            Assert.Equal("Program Settings", form.Text);

            Get<CheckBox>(form, "chkContextMenu").Checked = false;
            Assert.Equal("Save", Save(form));
            // Unticking the box is expected to remove the whole shell key, not only its command.
            Assert.Null(Registry.CurrentUser.OpenSubKey(ShellKey));
        }

        [Fact]
        public void LoadSettingsFallsBackOnBadValues()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AppKey))
            {
                // A string, not a DWORD, so the saved language does not count.
                key.SetValue("AppLanguage", "2");
                key.SetValue("AutoUpdate", 0);
            }
            Form6 form = Shown<Form6>();
            Assert.Equal(0, Get<ComboBox>(form, "cbLanguage").SelectedIndex);
            // Auto-update is expected to stay ticked although AutoUpdate holds 0.
            Assert.True(Get<CheckBox>(form, "chkAutoUpdate").Checked);
            form.Close();

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AppKey)) key.SetValue("AppLanguage", 7);
            form = Shown<Form6>();
            // A DWORD of 7 is outside 0..2 and is expected to leave no language selected, while
            // AutoUpdate 0 is now applied.
            Assert.Equal(-1, Get<ComboBox>(form, "cbLanguage").SelectedIndex);
            Assert.False(Get<CheckBox>(form, "chkAutoUpdate").Checked);
        }

        [Fact]
        public void LanguageSwitchReachesOpenFormsOnly()
        {
            Form6 settings = Shown<Form6>();
            FormGuide guide = Shown<FormGuide>();
            LanguageManager.SetLanguage(AppLanguage.English);
            Assert.Equal("Program Settings", settings.Text);
            Assert.Equal("Reference Guide", guide.Text);

            int raised = 0;
            Action count = () => raised++;
            LanguageManager.LanguageChanged += count;
            // Setting the language already in effect is expected to raise no LanguageChanged.
            LanguageManager.SetLanguage(AppLanguage.English);
            LanguageManager.LanguageChanged -= count;
            Assert.Equal(0, raised);
            Assert.Equal("[NoSuchKey]", LanguageManager.GetString("NoSuchKey"));

            guide.Close();
            LanguageManager.SetLanguage(AppLanguage.Ukrainian);
            Assert.Equal("Налаштування програми", settings.Text);
            // The closed guide keeps its English title while the open settings window follows the
            // switch.
            Assert.Equal("Reference Guide", guide.Text);
        }

        [Fact]
        public void GuideKeepsTheChosenTopicAcrossALanguageSwitch()
        {
            FormGuide guide = Shown<FormGuide>();
            ListBox topics = Get<ListBox>(guide, "listBoxMenu");
            RichTextBox content = Get<RichTextBox>(guide, "rtbContent");
            Assert.Equal(5, topics.Items.Count);

            topics.SelectedIndex = 3;
            // Index 3 is the fourth of the five topics, whose text comes from the key
            // GuideText_Unlock.
            Assert.Equal(LanguageManager.GetString("GuideText_Unlock"), content.Text);
            LanguageManager.SetLanguage(AppLanguage.English);
            Assert.Equal(3, topics.SelectedIndex);
            Assert.Equal("Unlocking", topics.Items[3]);
            Assert.StartsWith("Unlocking Restrictions", content.Text);
        }

        [Fact]
        public void StartOpensTheGuideInTheSavedLanguage()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AppKey)) key.SetValue("AppLanguage", 2);
            MethodInfo main = typeof(Form6).Assembly.EntryPoint;
            // Main gets "guide", so Application.Run shows FormGuide and pumps messages until the
            // timer closes it and Run returns.
            Form opened = WhileClosingNextForm(f => true, () => main.Invoke(null, new object[] { new[] { "guide" } }));
            Assert.IsType<FormGuide>(opened);
            Assert.Equal("Reference Guide", opened.Text);
        }

        [Fact]
        public void SaveButtonPaintsItsGradientOnlyWhileEnabled()
        {
            Control save = Get<Control>(Shown<Form6>(), "btnSave");
            Func<Color> paintedFace = () =>
            {
                using (Bitmap bitmap = new Bitmap(save.Width, save.Height))
                {
                    save.DrawToBitmap(bitmap, new Rectangle(0, 0, save.Width, save.Height));
                    // The sample point is 15 pixels from the left edge at half height.
                    return bitmap.GetPixel(15, save.Height / 2);
                }
            };
            Color enabled = paintedFace();
            // NeonButton runs from (35, 110, 90) to (20, 70, 60), where green exceeds red by 75
            // and 50, both above 20.
            Assert.True(enabled.G > enabled.R + 20, "expected the green gradient, got " + enabled);

            save.Enabled = false;
            // ToArgb is compared because Color equality also compares how a colour was named, not
            // only its channels.
            Assert.Equal(Color.FromArgb(40, 40, 45).ToArgb(), paintedFace().ToArgb());
        }
    }
}
