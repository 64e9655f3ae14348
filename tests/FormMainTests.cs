using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TelteLix.TermBar.Properties;
using Xunit;

namespace TelteLix.TermBar.Tests
{
    /// <summary>
    /// The jobs as the started program does them: FormMain shown under Xvfb, its handlers called as
    /// the menu, the mouse and the timers call them, its dialogs answered while they are open.
    /// </summary>
    public class FormMainTests : IDisposable
    {
        static readonly TimeSpan Hour = TimeSpan.FromHours(1);
        FormMain form;

        public void Dispose()
        {
            if (this.form != null)
            {
                this.form.Dispose();
            }
        }

        /// <summary>
        /// Saved bars are written only when given, so Start() with none exercises a start with no
        /// bar file.
        /// </summary>
        FormMain Start(params TermSetting[] bars)
        {
            Ui.ClearSettings();
            if (bars.Length > 0)
            {
                Util.Save(new List<TermSetting>(bars));
            }
            this.form = new FormMain();
            this.form.Show();
            Ui.Pump();
            return this.form;
        }

        /// <summary>
        /// ShowInDeadline is off; the tooltip test reads about 50% elapsed for such a bar.
        /// </summary>
        static TermSetting OffDeadline(string title)
        {
            TermSetting ts = Ui.Running(title, Hour, Hour);
            ts.ShowInDeadline = false;
            return ts;
        }

        /// <summary>
        /// FormMain's private fields and handlers are reached by name, so renaming one breaks these
        /// tests at run time.
        /// </summary>
        List<TermSetting> Bars { get { return Ui.Get<List<TermSetting>>(this.form, "termSettingList"); } }
        DeadlineSetting Dl { get { return Ui.Get<TermBarSetting>(this.form, "appSetting").DlSetting; } }
        bool Enabled(string item) { return Ui.Get<ToolStripMenuItem>(this.form, item).Enabled; }

        /// <summary>A right click at y on the bar, then the menu opening.</summary>
        void OpenMenuAt(int y)
        {
            // The y decides which bar the menu is for; with 16-pixel bars, y 20 is in the second.
            Ui.Call(this.form, "Controls_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 3, y, 0));
            Ui.Call(this.form, "contextMenu_Opening", null, new CancelEventArgs());
        }

        void Menu(string item)
        {
            Ui.Call(this.form, item + "_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void StartMovesOldFilesLoadsTheSavedBarsAndDocksAtTheTopEdge()
        {
            Ui.ClearSettings();
            TermSetting a = new TermSetting();
            a.Title = "A";
            TermSetting b = new TermSetting();
            b.Title = "B";
            b.BarHeight = 20;
            TermBarSetting app = new TermBarSetting();
            app.DlSetting.Height = 12;
            // Files are written at the old place under AppData; start must move the bar file to
            // Util.SettingFilePath.
            Util.Save(new List<TermSetting> { a, b }, Path.Combine(Ui.AppData, "TermSetting.xml"));
            Util.Save(app, Path.Combine(Ui.AppData, "TermBarSetting.xml"));

            this.form = new FormMain();
            this.form.Show();
            Ui.Pump();

            Assert.False(File.Exists(Path.Combine(Ui.AppData, "TermSetting.xml")));
            Assert.True(File.Exists(Util.SettingFilePath));
            Assert.Equal(new[] { "A", "B" }, this.Bars.ConvertAll(t => t.Title));
            Assert.Equal(12, this.Dl.Height);
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            // Height 52: bar A at the default 16, bar B 20, the deadline bar 12, plus 4.
            Assert.Equal(new Rectangle(screen.Left, screen.Top, screen.Width, 16 + 20 + 12 + 4), this.form.Bounds);
        }

        [Fact]
        public void StartWithNothingSavedMakesOneDefaultBar()
        {
            this.Start();
            Assert.Equal(new[] { new TermSetting().Title }, this.Bars.ConvertAll(t => t.Title));
        }

        [Fact]
        public void StartWithBrokenFilesShowsBothMessagesThenGoesOnWithTheDefaults()
        {
            Ui.ClearSettings();
            Directory.CreateDirectory(Path.GetDirectoryName(Util.SettingFilePath));
            File.WriteAllText(Util.SettingFilePath, "<ArrayOfTermSetting><broken");
            File.WriteAllText(Util.AppSettingFilePath, "<TermBarSetting><broken");

            // each message stays open long enough for the bar's timer to tick under it
            List<string> messages = new List<string>();
            Ui.Answer<Form>(() => this.form = new FormMain(), m =>
            {
                messages.Add(Ui.Get<string>(m, "msgbox_text"));
                m.Close();
            }, 400);
            // The bar file's message comes before the application setting's.
            Assert.Equal(new[] { Resources.ERRMSG_IMPORT, Resources.ERRMSG_APPSETTING }, messages);

            this.form.Show();
            Ui.Pump();
            Assert.Equal(new[] { new TermSetting().Title }, this.Bars.ConvertAll(t => t.Title));
            Assert.Equal(new DeadlineSetting().Height, this.Dl.Height);
            // Exit rewrites both broken files, leaving one default bar.
            this.Menu("tsmExit");
            Assert.Single((List<TermSetting>)Util.Load(typeof(List<TermSetting>)));
            Assert.NotNull(Util.Load(typeof(TermBarSetting), Util.AppSettingFilePath));
        }

        [Fact]
        public void FinishedBarMakesTheTimerBlinkAndRunningBarsDoNot()
        {
            this.Start(Ui.Running("done", Hour + Hour, -Hour));
            Assert.True(Ui.Get<Timer>(this.form, "timerBlink").Enabled);
            // While a finished bar blinks, the redraw timer runs every 100 ms; running bars
            // restore RefreshInterval.
            Assert.Equal(100, Ui.Get<Timer>(this.form, "timer").Interval);

            this.Bars[0] = Ui.Running("running", Hour, Hour);
            this.form.Refresh();
            Ui.Pump();
            Assert.False(Ui.Get<Timer>(this.form, "timerBlink").Enabled);
            Assert.Equal(new TermBarSetting().RefreshInterval, Ui.Get<Timer>(this.form, "timer").Interval);
        }

        [Fact]
        public void MenuMovesTermBarsAndTheDeadlineBarAndHidesBars()
        {
            this.Start(OffDeadline("A"), OffDeadline("B"), OffDeadline("C"));

            // Bars are 16 pixels high: y 20 is B, and later y 52 is past the three bars at 0 to
            // 47, in the deadline bar.
            this.OpenMenuAt(20);
            Assert.Equal("B", Ui.Get<ToolStripMenuItem>(this.form, "tsmTitle").Text);
            this.Menu("tsmUp");
            Assert.Equal(new[] { "B", "A", "C" }, this.Bars.ConvertAll(t => t.Title));
            this.OpenMenuAt(20);
            this.Menu("tsmDown");
            Assert.Equal(new[] { "B", "C", "A" }, this.Bars.ConvertAll(t => t.Title));

            // the deadline bar lies below the three bars, and moves to the top
            this.OpenMenuAt(52);
            Assert.Equal(Resources.CTX_DEADLINE, Ui.Get<ToolStripMenuItem>(this.form, "tsmTitle").Text);
            Assert.True(this.Enabled("tsmUp"));
            Assert.False(this.Enabled("tsmDown"));
            Assert.False(this.Enabled("tsmDelete"));
            this.Menu("tsmUp");
            Assert.Equal(DeadlineSetting.BarPosition.Top, this.Dl.Position);
            // With the deadline bar on top at its default 10 pixels, y 5 is inside it and y 12 is
            // in B.
            this.OpenMenuAt(5);
            Assert.Equal(Resources.CTX_DEADLINE, Ui.Get<ToolStripMenuItem>(this.form, "tsmTitle").Text);
            this.OpenMenuAt(12);
            Assert.Equal("B", Ui.Get<ToolStripMenuItem>(this.form, "tsmTitle").Text);

            // the view submenu lists the deadline bar first, then each bar; a click hides that bar
            ToolStripItemCollection view = Ui.Get<ToolStripMenuItem>(this.form, "tsmView").DropDownItems;
            Assert.Equal(Resources.CTX_DEADLINE, view[0].Text);
            Assert.Equal("C", view[3].Text);
            int height = this.form.Height;
            // view[3] is C's item, and C is Bars[1] after the moves; hiding it takes 16 from the
            // height.
            view[3].PerformClick();
            Assert.False(this.Bars[1].Visible);
            Assert.Equal(height - 16, this.form.Height);
        }

        [Fact]
        public void MenuEnablesOnlyWhatTheClickedBarAllows()
        {
            this.Start(OffDeadline("A"), OffDeadline("B"));
            // The first bar cannot move up and the last cannot move down.
            this.OpenMenuAt(5);
            Assert.False(this.Enabled("tsmUp"));
            Assert.True(this.Enabled("tsmDown"));
            Assert.True(this.Enabled("tsmDelete"));
            this.OpenMenuAt(20);
            Assert.True(this.Enabled("tsmUp"));
            Assert.False(this.Enabled("tsmDown"));

            // With one bar left, delete is disabled.
            this.Bars.RemoveAt(1);
            this.OpenMenuAt(5);
            Assert.False(this.Enabled("tsmDelete"));
            Assert.True(this.Enabled("tsmAdd"));

            // At 20 bars the add item is disabled.
            while (this.Bars.Count < 20)
            {
                this.Bars.Add(OffDeadline("more"));
            }
            this.OpenMenuAt(5);
            Assert.False(this.Enabled("tsmAdd"));
        }

        [Fact]
        public void DeleteAsksWithTheTitleAndRemovesTheClickedBarOnlyOnOk()
        {
            this.Start(OffDeadline("A"), OffDeadline("B"), OffDeadline("C"));
            int height = this.form.Height;
            this.OpenMenuAt(20);
            string question = null;
            Ui.Answer<Form>(() => this.Menu("tsmDelete"), m =>
            {
                question = Ui.Get<string>(m, "msgbox_text");
                // buttons[1] declines, leaving three bars; buttons[0] below accepts.
                Ui.Get<Button[]>(m, "buttons")[1].PerformClick();
            });
            Assert.Equal(string.Format(Resources.MSG_DELETE, 1) + "\nB", question);
            Assert.Equal(3, this.Bars.Count);

            Ui.Answer<Form>(() => this.Menu("tsmDelete"), m => Ui.Get<Button[]>(m, "buttons")[0].PerformClick());
            Assert.Equal(new[] { "A", "C" }, this.Bars.ConvertAll(t => t.Title));
            Assert.Equal(height - 16, this.form.Height);
        }

        [Fact]
        public void AddOpensThePresetAndAddsTheBarHiddenWhenTheDeadlineBarWasClicked()
        {
            this.Start(OffDeadline("A"));
            TermSetting preset = new TermSetting();
            preset.Title = "Preset";
            Util.SavePreSetting(preset);

            // y 5 is bar A; later y 40 lies in the deadline bar under two 16-pixel bars, so the
            // bar added then is hidden.
            this.OpenMenuAt(5);
            Ui.Answer<FormTermSetting>(() => this.Menu("tsmAdd"), d =>
            {
                TextBox title = Ui.Get<TextBox>(d, "txtTitle");
                // The dialog opens filled from the saved preset.
                Assert.Equal("Preset", title.Text);
                title.Text = "New";
                Ui.Get<Button>(d, "btnAccept").PerformClick();
            });
            Assert.Equal("New", this.Bars[1].Title);
            Assert.True(this.Bars[1].Visible);

            this.OpenMenuAt(40);
            Ui.Answer<FormTermSetting>(() => this.Menu("tsmAdd"), d => Ui.Get<Button>(d, "btnAccept").PerformClick());
            Assert.Equal(3, this.Bars.Count);
            Assert.False(this.Bars[2].Visible);
        }

        [Fact]
        public void ChangeKeepsTheEditsOnOkAndDropsThemOnCancel()
        {
            this.Start(OffDeadline("A"));
            this.OpenMenuAt(5);
            Ui.Answer<FormTermSetting>(() => this.Menu("tsmChange"), d =>
            {
                Ui.Get<TextBox>(d, "txtTitle").Text = "dropped";
                Ui.Get<Button>(d, "btnClose").PerformClick();
            });
            Assert.Equal("A", this.Bars[0].Title);

            // Double-clicking the bar opens the same dialog as the change item.
            Ui.Answer<FormTermSetting>(() => Ui.Call(this.form, "picBar_DoubleClick", null, EventArgs.Empty), d =>
            {
                Ui.Get<TextBox>(d, "txtTitle").Text = "kept";
                Ui.Get<NumericUpDown>(d, "udBarHeight").Value = 30;
                Ui.Get<Button>(d, "btnAccept").PerformClick();
            });
            Assert.Equal("kept", this.Bars[0].Title);
            // 44: the 30-pixel bar, the deadline bar at its default 10, plus 4.
            Assert.Equal(30 + 10 + 4, this.form.Height);
        }

        [Fact]
        public void DeadlineDialogAppliesItsInputsOnOkAndNothingOnCancel()
        {
            this.Start(OffDeadline("A"));
            // One bar covers y 0 to 15, so y 20 is in the deadline bar below it.
            this.OpenMenuAt(20);
            Ui.Answer<FormDeadlineSetting>(() => this.Menu("tsmChange"), d =>
            {
                Ui.Get<NumericUpDown>(d, "udHeight").Value = 20;
                Ui.Get<RadioButton>(d, "rdFix").Checked = true;
                Ui.Get<NumericUpDown>(d, "udSpan").Value = 30;
                // Index 5 stands for BarScaleSpan.H1, as asserted below.
                Ui.Get<ComboBox>(d, "cbScaleSpan").SelectedIndex = 5;
                Ui.Get<RadioButton>(d, "rdTop").Checked = true;
                Ui.Get<CheckBox>(d, "chkShowToolTip").Checked = false;
                Ui.Get<Button>(d, "btnAccept").PerformClick();
            });
            Assert.Equal(20, this.Dl.Height);
            Assert.Equal(DeadlineSetting.BarMode.Fix, this.Dl.DrawMode);
            Assert.Equal(30, this.Dl.Span);
            Assert.Equal(DeadlineSetting.BarScaleSpan.H1, this.Dl.ScaleSpan);
            Assert.Equal(DeadlineSetting.BarPosition.Top, this.Dl.Position);
            Assert.False(this.Dl.ShowToolTip);
            Assert.False(Ui.Get<Timer>(this.form, "timerToolTip").Enabled);
            // 40: bar A 16, the deadline bar now 20, plus 4.
            Assert.Equal(16 + 20 + 4, this.form.Height);

            // The deadline bar is now on top, so y 5 hits it.
            this.OpenMenuAt(5);
            Ui.Answer<FormDeadlineSetting>(() => this.Menu("tsmChange"), d =>
            {
                Ui.Get<NumericUpDown>(d, "udHeight").Value = 40;
                Ui.Get<RadioButton>(d, "rdBottom").Checked = true;
                Ui.Get<Button>(d, "btnClose").PerformClick();
            });
            // Cancel leaves the earlier values, because the dialog edits a copy.
            Assert.Equal(20, this.Dl.Height);
            Assert.Equal(DeadlineSetting.BarPosition.Top, this.Dl.Position);
        }

        [Fact]
        public void ToolTipListsTheBarUnderTheRestingPointer()
        {
            this.Start(OffDeadline("A"));
            Timer timerToolTip = Ui.Get<Timer>(this.form, "timerToolTip");
            this.Dl.ShowToolTip = false;
            Ui.Call(this.form, "picBar_MouseEnter", null, EventArgs.Empty);
            Assert.False(timerToolTip.Enabled);
            this.Dl.ShowToolTip = true;
            Ui.Call(this.form, "picBar_MouseEnter", null, EventArgs.Empty);
            Assert.True(timerToolTip.Enabled);
            // The timer is stopped so that only the ticks called below run.
            timerToolTip.Enabled = false;

            Cursor.Position = new Point(100, 5);
            Ui.Pump();
            // The tip text is read after two ticks.
            Ui.Call(this.form, "timerToolTip_Tick", null, EventArgs.Empty);
            Ui.Call(this.form, "timerToolTip_Tick", null, EventArgs.Empty);
            // Mono draws the tip in this window of the ToolTip
            Control tip = Ui.Get<Control>(Ui.Get<ToolTip>(this.form, "toolTip1"), "tooltip_window");
            // title(remaining)\n  from - to(percent); saved times keep whole minutes only
            DateTime from = this.Bars[0].FromDate, to = this.Bars[0].ToDate;
            string span = from.ToShortDateString() + " " + from.ToShortTimeString() + " - "
                + to.ToShortDateString() + " " + to.ToShortTimeString();
            // Just under an hour is left and just over half the span is gone.
            Assert.Matches(@"^A\(00:5\d\)\n  " + Regex.Escape(span) + @"\(50\.\d%\)$", tip.Text);
        }

        [Fact]
        public void VersionDialogShowsTheRunningVersion()
        {
            this.Start();
            string shown = null;
            Ui.Answer<FormAbout>(() => this.Menu("tsmTelteLix"), d =>
            {
                shown = Ui.Get<Label>(d, "lblVersion").Text;
                Ui.Get<Button>(d, "btnOK").PerformClick();
            });
            // This is the same version string TermBarSetting.UpdateAppVer records.
            Assert.Contains(typeof(FormMain).Assembly.GetName().Version.ToString(), shown);
        }

        [Fact]
        public void ExitSavesTheBarsAndSettingWithTheVersionForTheNextStart()
        {
            this.Start(OffDeadline("A"), OffDeadline("B"));
            this.OpenMenuAt(5);
            this.Menu("tsmDown");
            this.Dl.Height = 25;
            this.Menu("tsmExit");
            Assert.True(this.form.IsDisposed);

            TermBarSetting saved = (TermBarSetting)Util.Load(typeof(TermBarSetting), Util.AppSettingFilePath);
            Assert.Equal(typeof(FormMain).Assembly.GetName().Version.ToString(), saved.AppVer);
            // The constructor alone loads the saved files; Show is not needed to read them.
            this.form = new FormMain();
            Assert.Equal(new[] { "B", "A" }, this.Bars.ConvertAll(t => t.Title));
            Assert.Equal(25, this.Dl.Height);
        }
    }
}
