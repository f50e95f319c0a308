/*
 * Drives the custom settings controls and the main window the way a user would, through the
 * controls' own text boxes, buttons and string properties, and checks the strings and dialogs that
 * result. Boxes.Find fetches a named child control, and the Texts of a Boxes instance in use is
 * expected to stay empty. The string properties act as save and load: reading one gives the whole
 * setting, and setting one loads it back into the child controls.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using norbetia.自定义控件;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The hot-key box, the skill rows and the auto-speak settings.
    /// </summary>
    public class ControlTests
    {
        /// <summary>
        /// Raises the box's own KeyDown event as a key press would.
        /// </summary>
        private static string Press(FastKeysEx keys, Keys keyData)
        {
            // OnKeyDown is protected, so it is called through reflection; it raises the box's
            // KeyDown event, and the handlers attached there run as they would for a real key
            // press. The box's text after those handlers is the result.
            TextBox box = Boxes.Find<TextBox>(keys, "txt_Keys");
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(keyData) });
            return box.Text;
        }

        [Fact]
        public void FastKeysRecordsCombinationAndClearsToNone()
        {
            FastKeysEx keys = new FastKeysEx();
            // Modifier plus key gives "Control+F1". A modifier pressed alone (Shift with ShiftKey)
            // gives "Shift+" with no key. Enter leaves the text unchanged. Escape, Back and
            // Oemtilde each reset it to "无", which is why F3 is pressed first before each of the
            // last two.
            Assert.Equal("Control+F1", Press(keys, Keys.Control | Keys.F1));
            Assert.Equal("Alt+F2", Press(keys, Keys.Alt | Keys.F2));
            Assert.Equal("Shift+", Press(keys, Keys.Shift | Keys.ShiftKey));
            Assert.Equal("Shift+", Press(keys, Keys.Enter));
            Assert.Equal("无", Press(keys, Keys.Escape));
            Press(keys, Keys.F3);
            Assert.Equal("无", Press(keys, Keys.Back));
            Press(keys, Keys.F3);
            Assert.Equal("无", Press(keys, Keys.Oemtilde));
            // ControlKeys joins the prefix "label1" and the box text with "-". It reads back
            // whatever was set, and setting an empty string keeps the previous value.
            Assert.Equal("label1-无", keys.ControlKeys);
            keys.ControlKeys = "技能1-Shift+F4";
            Assert.Equal("技能1-Shift+F4", keys.ControlKeys);
            keys.ControlKeys = "";
            Assert.Equal("技能1-Shift+F4", keys.ControlKeys);
        }

        [Fact]
        public void SkillRowsRoundTrip()
        {
            SkillOneEx one = new SkillOneEx();
            // With items F1,F2,F3, a new row reads "0/F1/1", with the first item in the middle
            // field.
            one.CmbItem = "F1,F2,F3";
            Assert.Equal("0/F1/1", one.StringSkill);
            one.StringSkill = "1/F3/25";
            Assert.Equal("1/F3/25", one.StringSkill);

            SkillEx skills = new SkillEx();
            skills.StringCmbList = "F5,F6";
            // Eight rows, each ending in "-", all taking the first item F5 by default.
            Assert.Equal(string.Concat(Enumerable.Repeat("0/F5/1-", 8)), skills.SkillList);
            // Entries map to rows by position. The empty third entry (between "--") leaves row 3
            // at its earlier "0/F5/1", and the later entries still fill rows 4 to 8. Setting ""
            // leaves every row unchanged.
            skills.SkillList = "1/F6/2-0/F6/3--0/F5/4-0/F5/5-0/F5/6-0/F5/7-1/F5/8-";
            Assert.Equal("1/F6/2-0/F6/3-0/F5/1-0/F5/4-0/F5/5-0/F5/6-0/F5/7-1/F5/8-", skills.SkillList);
            skills.SkillList = "";
            Assert.Equal("1/F6/2-0/F6/3-0/F5/1-0/F5/4-0/F5/5-0/F5/6-0/F5/7-1/F5/8-", skills.SkillList);
        }

        [Fact]
        public void SpeakDefaultsFirstSentenceAndRoundTrips()
        {
            SpeakEx speak = new SpeakEx();
            // A sentence is stored as text, a backtick and a number, and the two sentences are
            // joined by "/". By default only the first is filled.
            Assert.Equal("欢迎使用纵横辅助！`5/", speak.StringSpeak);
            speak.StringSpeak = "你好`3/再见`7";
            Assert.Equal("你好`3/再见`7", speak.StringSpeak);
            // "/" has an empty first and an empty second sentence. The expected "你好`3/" shows that
            // the empty first keeps the old one while the empty second clears "再见`7".
            speak.StringSpeak = "/";
            Assert.Equal("你好`3/", speak.StringSpeak);

            SpeakEx typed = new SpeakEx();
            // The typed text itself contains "/" and "`", the format's own separators, and still
            // has to come back unchanged after passing through StringSpeak.
            Boxes.Find<TextBox>(typed, "txt_oneWord").Text = "/组队 1/2`";
            Boxes.Find<TextBox>(typed, "txt_tweWord").Text = "来`玩/";
            speak.StringSpeak = typed.StringSpeak;
            Assert.Equal(new[] { "/组队 1/2`", "来`玩/" }, new[] { Boxes.Find<TextBox>(speak, "txt_oneWord").Text, Boxes.Find<TextBox>(speak, "txt_tweWord").Text });
        }

        [Fact]
        public void MainWindowHoldsSettingsAndOpensAddServerDialog()
        {
            Boxes.StartupPath();
            using (norbetia.frmMain main = new norbetia.frmMain())
            using (Boxes boxes = new Boxes())
            {
                main.Show();
                Assert.Single(main.Controls.Find("fastKeysEx1", true).OfType<FastKeysEx>());
                Assert.Single(main.Controls.Find("speakEx1", true).OfType<SpeakEx>());
                Control[] rows = Boxes.Find<SkillEx>(main, "skillEx1").Controls.Find("cmb_list", true);
                Assert.Equal(8, rows.Length);
                // Every one of the eight skill rows is filled with F1 to F12 in order.
                Assert.All(rows, r => Assert.Equal(Enumerable.Range(1, 12).Select(i => "F" + i), ((ComboBox)r).Items.Cast<string>()));
                Form owner = null;
                System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 50 };
                // The owner is set only if this tick runs before PerformClick returns. That needs
                // the click to run a message loop, as a modal dialog does. The tick then clicks
                // Cancel so that PerformClick can return.
                close.Tick += delegate
                {
                    Form dialog = Application.OpenForms.OfType<norbetia.frmAddGameServer>().FirstOrDefault();
                    if (dialog != null)
                    {
                        owner = dialog.Owner;
                        Boxes.Find<Button>(dialog, "btnCancel").PerformClick();
                    }
                };
                close.Start();
                Boxes.Find<Button>(main, "btnAddServer").PerformClick();
                close.Dispose();
                Assert.Same(main, owner);
                Assert.Empty(boxes.Texts);
            }
        }
    }
}
