/*
 * Lets the user edit one TermSetting through a dialog, writing every control change straight into
 * the working copy and repainting a preview of the bar. The TermSetting setter stores two clones:
 * termSetting is edited live, and tempSetting is a snapshot that Cancel puts back. setTermSetting
 * pushes a setting into the controls, updateTermSetting pulls the controls back into a setting,
 * and ScreenValueChanged (the handler for every input control) chains setEnabled,
 * updateTermSetting, showFromTo and a preview refresh. flgSetMethodRunning keeps the two
 * directions apart. Import, export and preset pass settings through Util.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using TelteLix.TermBar.Properties;

namespace TelteLix.TermBar
{
    internal partial class FormTermSetting : Form
    {
        /// <summary>
        /// Snapshot taken when TermSetting is assigned; btnClose_Click makes it the working setting
        /// again, discarding the live edits.
        /// </summary>
        TermSetting tempSetting;
        /// <summary>
        /// Set while setTermSetting fills the controls. Without it, each assignment there would
        /// fire ScreenValueChanged, read the half-filled screen back into termSetting and overwrite
        /// values not yet shown.
        /// </summary>
        bool flgSetMethodRunning;
        /// <summary>
        /// No control holds the font or its colour, so the choice from the font dialog is kept here
        /// until updateTermSetting copies it into a setting.
        /// </summary>
        Font tempFont;
        Color tempFontColor;

        public FormTermSetting()
        {
            this.InitializeComponent();

            // WeeklyのCombo Boxに曜日を入れておく
            DateTime wk = new DateTime(2008, 6, 1); // 2008/6/1は日曜日
            for (int i = 0; i < 7; i++)
            {
                this.cbStWeekly.Items.Add(wk.AddDays(i).ToString("dddd"));
            }

            // No radio button is checked yet, so this disables every option control except
            // udEdHour and udEdMinute, which are enabled whenever rdEdTime is unchecked.
            this.setEnabled();
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; termSetting already holds the edits,
            // so the caller reads them through the TermSetting property.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose is also the form's CancelButton, so pressing Esc clicks it and runs this
            // handler too.
            this.DialogResult = DialogResult.Cancel;

            // 戻す
            this.termSetting = this.tempSetting;
        }

        /// <summary>
        /// The getter returns the working object; after Cancel that is the snapshot taken by the
        /// setter.
        /// </summary>
        public TermSetting TermSetting
        {
            get
            {
                return this.termSetting;
            }
            set
            {
                // 複製しておく
                this.termSetting = (TermSetting)value.Clone();
                // Cloned from the working copy so that later live edits to termSetting cannot
                // reach the snapshot.
                this.tempSetting = (TermSetting)termSetting.Clone();

                this.setTermSetting();
            }
        }

        /// ****************************************************************
        /// <summary>
        /// 設定値を画面にセットします。
        /// </summary>
        /// ****************************************************************
        private void setTermSetting()
        {
            // Cleared again only at the end of the method; an exception part way through leaves it
            // set and blocks ScreenValueChanged until the next complete run.
            this.flgSetMethodRunning = true;

            this.txtTitle.Text = this.termSetting.Title;
            // NumericUpDown throws ArgumentOutOfRangeException when a value falls outside its
            // Minimum and Maximum; for udBarHeight the Minimum is 1.
            this.udBarHeight.Value = this.termSetting.BarHeight;
            this.tempFont = this.termSetting.Font;
            this.tempFontColor = this.termSetting.FontColor;

            #region Radio Button
            // A value that matches no case leaves whichever radio button was already checked.
            switch (this.termSetting.StartTermType)
            {
                case TermSetting.eStartTermType.Daily:
                    this.rdStDaily.Checked = true;
                    break;
                case TermSetting.eStartTermType.Weekly:
                    this.rdStWeekly.Checked = true;
                    break;
                case TermSetting.eStartTermType.Monthly:
                    this.rdStMonthly.Checked = true;
                    break;
                case TermSetting.eStartTermType.Yearly:
                    this.rdStYearly.Checked = true;
                    break;
                case TermSetting.eStartTermType.Free:
                    this.rdStFree.Checked = true;
                    break;
            }

            // This relies on the Sunday-first order of the combo items, e.g. DayOfWeek.Wednesday
            // (3) selects the fourth item.
            this.cbStWeekly.SelectedIndex = (int)this.termSetting.StartDayOfWeek;

            this.udStMonthly.Value = this.termSetting.StartDayOfMonth;
            // StartDayOfYear is read as "MM/dd", the same form updateTermSetting writes: "04/15"
            // gives month 4 from characters 0–1 and day 15 from characters 3–4. int.Parse throws
            // on any other shape.
            this.udStYearlyMonth.Value = int.Parse(this.termSetting.StartDayOfYear.Substring(0, 2));
            this.udStYearlyDay.Value = int.Parse(this.termSetting.StartDayOfYear.Substring(3, 2));

            this.dtpStFree.Value = this.termSetting.StartDayByFree;

            this.udStHour.Value = this.termSetting.StartTime.Hours;
            this.udStMinute.Value = this.termSetting.StartTime.Minutes;

            switch (this.termSetting.StartDayIgnore)
            {
                case TermSetting.eDayIgnore.Before:
                    this.rdStIgnBefore.Checked = true;
                    break;
                case TermSetting.eDayIgnore.After:
                    this.rdStIgnAfter.Checked = true;
                    break;
            }


            switch (this.termSetting.EndTermType)
            {
                case TermSetting.eEndTermType.Minutes:
                    this.rdEdTime.Checked = true;
                    break;
                case TermSetting.eEndTermType.Days:
                    this.rdEdDays.Checked = true;
                    break;
                case TermSetting.eEndTermType.Month:
                    this.rdEdMonth.Checked = true;
                    break;
                case TermSetting.eEndTermType.Yearly:
                    this.rdEdYearly.Checked = true;
                    break;
                case TermSetting.eEndTermType.Free:
                    this.rdEdFree.Checked = true;
                    break;
            }

            // EndMinutes is split into hours and minutes, e.g. 135 gives 2 and 15. udEdTimeHour
            // has no Maximum set, so it keeps the control's default limit.
            this.udEdTimeHour.Value = this.termSetting.EndMinutes / 60;
            this.udEdTimeMinute.Value = this.termSetting.EndMinutes % 60;
            // udEdDays accepts 0 to 999; a stored value outside that range throws here.
            this.udEdDays.Value = this.termSetting.EndDays;
            this.udEdYearlyMonth.Value = int.Parse(this.termSetting.EndDayOfYear.Substring(0, 2));
            this.udEdYearlyDay.Value = int.Parse(this.termSetting.EndDayOfYear.Substring(3, 2));

            this.dtpEdFree.Value = this.termSetting.EndDayByFree;

            this.udEdHour.Value = this.termSetting.EndTime.Hours;
            this.udEdMinute.Value = this.termSetting.EndTime.Minutes;

            switch (this.termSetting.EndDayIgnore)
            {
                case TermSetting.eDayIgnore.Before:
                    this.rdEdIgnBefore.Checked = true;
                    break;
                case TermSetting.eDayIgnore.After:
                    this.rdEdIgnAfter.Checked = true;
                    break;
            }

            #endregion

            // バー表示
            this.chkShowBar.Checked = termSetting.ShowBar;
            this.btnColFrom.BackColor = termSetting.ColorFrom;
            this.btnColTo.BackColor = termSetting.ColorTo;

            // シンボル表示
            this.chkShowSymbol.Checked = termSetting.ShowSymbol;
            this.setSymbolPicture(termSetting.SymbolPath);

            this.chkShowTitle.Checked = termSetting.ShowTitle;
            this.chkShowPercent.Checked = termSetting.ShowPercent;
            this.chkShowScale.Checked = termSetting.ShowScale;
            this.chkShowTerm.Checked = termSetting.ShowTerm;
            this.chkBlink.Checked = termSetting.Blink;
            this.chkShowRemainTime.Checked = termSetting.ShowRemainTime;
            this.chkShowInDeadline.Checked = termSetting.ShowInDeadline;

            // No change events ran while the flag was set, so the enabled states and the From/To
            // labels are brought up to date once, here.
            this.setEnabled();

            this.showFromTo();

            this.flgSetMethodRunning = false;
        }

        private void setEnabled()
        {
            // Each option control is usable only while its own radio button is checked; unused
            // values stay on screen and are still saved.
            this.cbStWeekly.Enabled = this.rdStWeekly.Checked;

            this.udStMonthly.Enabled = this.rdStMonthly.Checked;

            this.udStYearlyMonth.Enabled = this.rdStYearly.Checked;
            this.udStYearlyDay.Enabled = this.rdStYearly.Checked;

            this.dtpStFree.Enabled = this.rdStFree.Checked;

            this.udEdTimeHour.Enabled = this.rdEdTime.Checked;
            this.udEdTimeMinute.Enabled = this.rdEdTime.Checked;

            // These two work in reverse: the time of day is disabled when the end is given as a
            // duration in hours and minutes.
            this.udEdHour.Enabled = ! this.rdEdTime.Checked;
            this.udEdMinute.Enabled = ! this.rdEdTime.Checked;

            this.udEdDays.Enabled = this.rdEdDays.Checked;

            this.udEdYearlyMonth.Enabled = this.rdEdYearly.Checked;
            this.udEdYearlyDay.Enabled = this.rdEdYearly.Checked;

            this.dtpEdFree.Enabled = this.rdEdFree.Checked;
        }

        /// ****************************************************************
        /// <summary>
        /// 画面の入力値を、TermSettingに設定します。
        /// </summary>
        /// <param name="wkSetting"></param>
        /// ****************************************************************
        private void updateTermSetting(TermSetting wkSetting)
        {
            // Every field is copied whatever type is selected, so values of inactive options are
            // kept in the setting as well.
            wkSetting.Title = this.txtTitle.Text;
            wkSetting.BarHeight = (int)this.udBarHeight.Value;
            wkSetting.Font = this.tempFont;
            wkSetting.FontColor = this.tempFontColor;
            // スタート
            if (this.rdStDaily.Checked)
            {
                wkSetting.StartTermType = TermSetting.eStartTermType.Daily;
            }
            else if (this.rdStWeekly.Checked)
            {
                wkSetting.StartTermType = TermSetting.eStartTermType.Weekly;
            }
            else if (this.rdStMonthly.Checked)
            {
                wkSetting.StartTermType = TermSetting.eStartTermType.Monthly;
            }
            else if (this.rdStYearly.Checked)
            {
                wkSetting.StartTermType = TermSetting.eStartTermType.Yearly;
            }
            else if (this.rdStFree.Checked)
            {
                wkSetting.StartTermType = TermSetting.eStartTermType.Free;
            }

            // A SelectedIndex of -1 (nothing selected) would be cast to an undefined DayOfWeek
            // value.
            wkSetting.StartDayOfWeek = (DayOfWeek)this.cbStWeekly.SelectedIndex;
            wkSetting.StartDayOfMonth = (int)this.udStMonthly.Value;
            // Written as two-digit "MM/dd", e.g. month 4 and day 5 give "04/05", which is the
            // layout setTermSetting parses by position.
            wkSetting.StartDayOfYear = this.udStYearlyMonth.Value.ToString("00") + "/"
                + this.udStYearlyDay.Value.ToString("00");

            wkSetting.StartDayByFree = this.dtpStFree.Value;

            wkSetting.StartTime = new TimeSpan((int)this.udStHour.Value, (int)this.udStMinute.Value, 0);

            // Any state other than Before checked, including neither checked, is stored as After.
            if (this.rdStIgnBefore.Checked)
            {
                wkSetting.StartDayIgnore = TermSetting.eDayIgnore.Before;
            }
            else
            {
                wkSetting.StartDayIgnore = TermSetting.eDayIgnore.After;
            }

            // 終了
            if (this.rdEdTime.Checked)
            {
                wkSetting.EndTermType = TermSetting.eEndTermType.Minutes;
            }else if (this.rdEdDays.Checked)
            {
                wkSetting.EndTermType = TermSetting.eEndTermType.Days;
            }
            else if (this.rdEdMonth.Checked)
            {
                wkSetting.EndTermType = TermSetting.eEndTermType.Month;
            }
            else if (this.rdEdYearly.Checked)
            {
                wkSetting.EndTermType = TermSetting.eEndTermType.Yearly;
            }
            else if (this.rdEdFree.Checked)
            {
                wkSetting.EndTermType = TermSetting.eEndTermType.Free;
            }

            // Inverse of the split in setTermSetting: 2 hours 15 minutes gives 135.
            wkSetting.EndMinutes = (int)this.udEdTimeHour.Value * 60 + (int)this.udEdTimeMinute.Value;
            wkSetting.EndDays = (int)this.udEdDays.Value;
            wkSetting.EndDayOfYear = this.udEdYearlyMonth.Value.ToString("00") + "/"
                + this.udEdYearlyDay.Value.ToString("00");

            wkSetting.EndDayByFree = this.dtpEdFree.Value;

            wkSetting.EndTime = new TimeSpan((int)this.udEdHour.Value, (int)this.udEdMinute.Value, 0);

            if (this.rdEdIgnBefore.Checked)
            {
                wkSetting.EndDayIgnore = TermSetting.eDayIgnore.Before;
            }
            else
            {
                wkSetting.EndDayIgnore = TermSetting.eDayIgnore.After;
            }

            // バー表示
            wkSetting.ShowBar = this.chkShowBar.Checked;
            wkSetting.ColorFrom = this.btnColFrom.BackColor;
            wkSetting.ColorTo = this.btnColTo.BackColor;

            // シンボル表示
            wkSetting.ShowSymbol = this.chkShowSymbol.Checked;
            // ImageLocation is "" when the built-in symbol is shown, so "" is stored to mean the
            // default symbol.
            wkSetting.SymbolPath = this.picSymbol.ImageLocation;

            wkSetting.ShowTitle = this.chkShowTitle.Checked;
            wkSetting.ShowPercent = this.chkShowPercent.Checked;
            wkSetting.ShowTerm = this.chkShowTerm.Checked;
            wkSetting.ShowScale = this.chkShowScale.Checked;
            wkSetting.Blink = this.chkBlink.Checked;
            wkSetting.ShowRemainTime = this.chkShowRemainTime.Checked;
            wkSetting.ShowInDeadline = this.chkShowInDeadline.Checked;
        }

        /// ****************************************************************
        /// <summary>
        /// 範囲開始、終了を表示します。
        /// </summary>
        /// ****************************************************************
        private void showFromTo(){
            // FromDate and ToDate are read from the working setting, so this must run after
            // updateTermSetting to show the current input.
            DateTime wkFrom = this.termSetting.FromDate;
            DateTime wkTo = this.termSetting.ToDate;

            this.lblFrom.Text = wkFrom.ToShortDateString() + " " + wkFrom.ToShortTimeString();
            this.lblTo.Text = wkTo.ToShortDateString() + " " + wkTo.ToShortTimeString();
        }

        /// ****************************************************************
        /// <summary>
        /// 各画面項目の値が変更された時に参照される唯一のイベントハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// ****************************************************************
        private void ScreenValueChanged(object sender, EventArgs e)
        {
            if (flgSetMethodRunning)
                return;
            
            // Switching radio buttons fires CheckedChanged on both the one turned off and the one
            // turned on. Returning for the unchecked one makes the update run once per switch.
            if (sender is RadioButton)
            {
                // Not Checked のラジオボタンに来た時は抜ける
                RadioButton wkRd = (RadioButton)sender;
                if (! wkRd.Checked)
                {
                    return;
                }
            }          

            // The order matters: the setting is updated from the screen before the labels and the
            // preview read it.
            this.setEnabled();

            this.updateTermSetting(this.termSetting);

            this.showFromTo();

            // Refresh repaints picSample at once, which runs picSample_Paint with the new setting.
            this.picSample.Refresh();

        }

        /// ****************************************************************
        /// <summary>
        /// ボタン(色)のクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// ****************************************************************
        private void btnCol_Click(object sender, EventArgs e)
        {
            // Shared by btnColFrom and btnColTo; the chosen colour is kept in the button's
            // BackColor.
            Button b = (Button)sender;

            this.colorDialog1.Color = b.BackColor;

            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // BackColorChanged is wired to ScreenValueChanged, so changing the colour updates
                // the setting without a direct call here.
                b.BackColor = this.colorDialog1.Color;
            }
        }

        /// ****************************************************************
        /// <summary>
        /// シンボル部部品選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// ****************************************************************

        private void picSymbol_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.openFileDialog1.FileName = this.termSetting.SymbolPath;
                this.openFileDialog1.Filter = "イメージ|*.bmp;*.png;*.gif;*.jpg;*.jpeg|Bitmap(*.bmp)|*.bmp|PNG(*.png)|*.png|GIF(*.gif)|*.gif|Jpeg(*.jpg)|*.jpg;*.jpeg";

                if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string wkFileName = this.openFileDialog1.FileName;

                    // A cancelled dialog, the same path as now, or a file that is missing skips
                    // the update.
                    if (wkFileName != "" && wkFileName != this.termSetting.SymbolPath
                        && File.Exists(wkFileName))
                    {
                        this.setSymbolPicture(wkFileName);
                        // The picture box has no change event wired, so the update is triggered by
                        // hand. The sender is not a RadioButton, so it passes the filter.
                        this.ScreenValueChanged(sender,e);
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // 初期化
                if (MessageBox.Show("シンボルを初期化します。", "シンボル",
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.setSymbolPicture("");
                    // The handler never reads its EventArgs, so null is passed.
                    this.ScreenValueChanged(this.picSymbol, null);
                }
            }
        }

        /// ****************************************************************
        /// <summary>
        /// シンボルPictureBoxの内容を更新
        /// </summary>
        /// <param name="imageLocation"></param>
        /// ****************************************************************
        private void setSymbolPicture(string imageLocation)
        {
            // An empty or missing path falls back to the built-in symbol, so ImageLocation is
            // either a file that exists or "".
            if (imageLocation != "" && File.Exists(imageLocation))
            {
                try
                {
                    // If the assignment throws, the catch puts back the same default state as the
                    // else branch.
                    this.picSymbol.ImageLocation = imageLocation;
                }
                catch (Exception)
                {
                    this.picSymbol.ImageLocation = "";
                    this.picSymbol.Image = Resources.AppBarSymbol;
                }
            }
            else
            {
                this.picSymbol.ImageLocation = "";
                this.picSymbol.Image = Resources.AppBarSymbol;
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            this.fontDialog1.Font = this.tempFont;
            this.fontDialog1.Color = this.tempFontColor;
            this.fontDialog1.ShowColor = true;

            // Cancelling the dialog leaves tempFont and tempFontColor unchanged.
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                // A changed font or a changed colour triggers an update.
                if (!this.fontDialog1.Font.Equals(this.tempFont) || this.fontDialog1.Color != this.tempFontColor)
                {
                    this.tempFont = this.fontDialog1.Font;
                    this.tempFontColor = this.fontDialog1.Color;

                    this.ScreenValueChanged(sender,e);
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The default name sits on the desktop and includes the title when there is one: title
            // "Sprint" gives TermBarSetting_Sprint.xml, an empty title gives TermBarSetting.xml.
            string wkFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                "TermBarSetting" + (this.termSetting.Title != "" ? "_" + this.termSetting.Title : "")
                + ".xml");
            this.saveFileDialog1.FileName = wkFileName;
            this.saveFileDialog1.Filter = "XML|*.xml";
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                wkFileName = this.saveFileDialog1.FileName;

                try
                {
                    // Saves the working setting with its unaccepted edits. Any exception from
                    // saving shows the export error instead of propagating.
                    Util.Save(this.termSetting, wkFileName);
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.ERRMSG_EXPORT, "TermBar",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            string wkFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                "*.xml");
            this.openFileDialog1.FileName = wkFileName;
            this.openFileDialog1.Filter = "XML|*.xml";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                wkFileName = this.openFileDialog1.FileName;

                // A file that fails to load or to show puts the working setting back on the screen.
                TermSetting wkSetting = this.termSetting;
                try
                {
                    // The loaded object becomes the working setting directly, without a clone;
                    // tempSetting is untouched, so Cancel still returns to the setting from before
                    // the import.
                    this.termSetting = (TermSetting)Util.Load(typeof(TermSetting), wkFileName);
                    this.setTermSetting();
                }
                catch (Exception)
                {
                    this.termSetting = wkSetting;
                    // Running setTermSetting again also clears flgSetMethodRunning, which a failed
                    // call would have left set.
                    this.setTermSetting();
                    MessageBox.Show(Resources.ERRMSG_IMPORT, "TermBar",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        private void btnNow_Click(object sender, EventArgs e)
        {
            // Each of these assignments raises a change event into ScreenValueChanged, so the
            // working setting follows each step.
            this.rdStFree.Checked = true;
            this.dtpStFree.Value = DateTime.Now.Date;

            this.udStHour.Value = DateTime.Now.Hour;
            this.udStMinute.Value = DateTime.Now.Minute;
        }

        private void btnPreset_Click(object sender, EventArgs e)
        {
            DialogResult wkYn = MessageBox.Show("現在の内容を初期値に設定します。", "プリセット確認",
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (wkYn == DialogResult.OK)
            {
                // The preset is built from a new TermSetting filled from the screen, so the
                // working setting is not changed.
                TermSetting wk = new TermSetting();
                this.updateTermSetting(wk);
                Util.SavePreSetting(wk);
            }
        }

        private void picSample_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;


            // Draws the working setting over the whole picture box, so the preview matches what
            // ScreenValueChanged last wrote.
            this.termSetting.DrawBar(g, new Rectangle(0, 0, this.picSample.Width, this.picSample.Height), 255, false, true);
        }

    }
}
