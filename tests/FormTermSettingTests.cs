/*
 * Drives the term settings dialog through its private controls, found by field name, and checks
 * that each input change reaches the dialog's TermSetting and its from / to labels. Each test gets
 * a new dialog holding a fresh TermSetting. The dialog is shown and given time to process its
 * window messages before any input is touched, and it is disposed afterwards. Shown builds the
 * text the labels are expected to hold: a short date and a short time joined by one space.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace TelteLix.TermBar.Tests
{
    /// <summary>
    /// The term settings dialog as the menu opens it: its inputs drive the working setting, the
    /// preview and the from / to labels.
    /// </summary>
    public class FormTermSettingTests : IDisposable
    {
        readonly FormTermSetting dialog = new FormTermSetting();

        public FormTermSettingTests()
        {
            this.dialog.TermSetting = new TermSetting();
            this.dialog.Show();
            Ui.Pump();
        }

        public void Dispose()
        {
            this.dialog.Dispose();
        }

        T Input<T>(string name)
        {
            return Ui.Get<T>(this.dialog, name);
        }

        static string Shown(DateTime d)
        {
            return d.ToShortDateString() + " " + d.ToShortTimeString();
        }

        [Fact]
        public void InputsAndNowButtonSetThePeriodShownInTheLabels()
        {
            this.Input<RadioButton>("rdEdTime").Checked = true;
            this.Input<NumericUpDown>("udEdTimeHour").Value = 2;
            // An end of 2 hours and 30 minutes is expected to be stored as 2 * 60 + 30 = 150 in
            // EndMinutes.
            this.Input<NumericUpDown>("udEdTimeMinute").Value = 30;
            // now is read before the click because the Now button is expected to set a Free start
            // at the current time cut to whole minutes, which the expected from value below
            // rebuilds from now.
            DateTime now = DateTime.Now;
            this.Input<Button>("btnNow").PerformClick();
            this.Input<Button>("btnColFrom").BackColor = Color.Blue;
            this.Input<TextBox>("txtTitle").Text = "T";

            TermSetting ts = this.dialog.TermSetting;
            Assert.Equal(TermSetting.eStartTermType.Free, ts.StartTermType);
            Assert.Equal(150, ts.EndMinutes);
            Assert.Equal(Color.Blue.ToArgb(), ts.ColorFrom.ToArgb());
            Assert.Equal("T", ts.Title);
            DateTime from = now.Date.AddHours(now.Hour).AddMinutes(now.Minute);
            Assert.Equal(from, ts.FromDate);
            Assert.Equal(Shown(from), this.Input<Label>("lblFrom").Text);
            // The to label is the start plus the 150 minutes, so a start at 9:41 gives 12:11 on
            // the same day.
            Assert.Equal(Shown(from.AddMinutes(150)), this.Input<Label>("lblTo").Text);
        }

        [Fact]
        public void InputsFollowTheChosenStartAndEndTypes()
        {
            this.Input<RadioButton>("rdStWeekly").Checked = true;
            // The index is the enum value, 5 for Friday, so the test expects the combo's items in
            // DayOfWeek order starting on Sunday.
            this.Input<ComboBox>("cbStWeekly").SelectedIndex = (int)DayOfWeek.Friday;
            this.Input<RadioButton>("rdEdYearly").Checked = true;
            this.Input<NumericUpDown>("udEdYearlyMonth").Value = 3;
            this.Input<NumericUpDown>("udEdYearlyDay").Value = 7;

            Assert.True(this.Input<ComboBox>("cbStWeekly").Enabled);
            Assert.False(this.Input<NumericUpDown>("udStMonthly").Enabled);
            Assert.False(this.Input<NumericUpDown>("udEdTimeHour").Enabled);
            Assert.True(this.Input<NumericUpDown>("udEdHour").Enabled);
            TermSetting ts = this.dialog.TermSetting;
            Assert.Equal(DayOfWeek.Friday, ts.StartDayOfWeek);
            // Month 3 and day 7 are expected back as zero-padded month/day text.
            Assert.Equal("03/07", ts.EndDayOfYear);
            Assert.Equal(TermSetting.eEndTermType.Yearly, ts.EndTermType);
        }

        [Fact]
        public void FontDialogTakesAColourChosenWithoutANewFont()
        {
            // a size that Mono's font dialog gives back unchanged
            TermSetting ts = new TermSetting();
            ts.Font = new Font(ts.Font.FontFamily, 10f);
            this.dialog.TermSetting = ts;
            FontDialog fontDialog = Ui.Get<FontDialog>(this.dialog, "fontDialog1");
            // btnFont_Click is invoked through reflection with a null sender. The answer runs from
            // a timer inside the modal loop once a new visible form appears; it sets the colour on
            // the dialog's font dialog and closes it with OK.
            Ui.Answer<Form>(() => Ui.Call(this.dialog, "btnFont_Click", null, EventArgs.Empty), d =>
            {
                fontDialog.Color = Color.Blue;
                // Mono's font dialog keeps its OK button here
                Ui.Get<Button>(fontDialog, "okButton").PerformClick();
            });
            Assert.Equal(Color.Blue, this.dialog.TermSetting.FontColor);
        }
    }
}
