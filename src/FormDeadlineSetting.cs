using System;
using System.Windows.Forms;
using TelteLix.TermBar.Properties;

namespace TelteLix.TermBar
{
    internal partial class FormDeadlineSetting : Form
    {
        /// <summary>
        /// Working copy made by the DeadlineSetting setter; the dialog edits only this copy.
        /// </summary>
        DeadlineSetting deadlineSetting;

        public FormDeadlineSetting()
        {
            this.InitializeComponent();

            // 目盛りの単位を入れておく(インデックスがBarScaleSpanの値)
            this.cbScaleSpan.Items.AddRange(Resources.SCALE_STRING.Split(';'));
        }

        public DeadlineSetting DeadlineSetting
        {
            get
            {
                return this.deadlineSetting;
            }
            set
            {
                // 複製に編集するので、キャンセルした時は元の設定が変わらない
                this.deadlineSetting = (DeadlineSetting)value.Clone();

                // value must not be null, because Clone is called on it.
                this.setDeadlineSetting();
            }
        }

        /// ****************************************************************
        /// <summary>
        /// 設定値を画面にセットします。
        /// </summary>
        /// ****************************************************************
        private void setDeadlineSetting()
        {
            this.chkShow.Checked = this.deadlineSetting.Show;
            // NumericUpDown throws if the value lies outside its range: udHeight allows 1 up to
            // its default maximum, udSpan 1 to 999999.
            this.udHeight.Value = this.deadlineSetting.Height;
            this.rdAuto.Checked = this.deadlineSetting.DrawMode == DeadlineSetting.BarMode.Auto;
            this.rdFix.Checked = this.deadlineSetting.DrawMode == DeadlineSetting.BarMode.Fix;
            this.udSpan.Value = this.deadlineSetting.Span;
            // This is set directly because CheckedChanged does not fire when rdFix already had
            // this state.
            this.udSpan.Enabled = this.rdFix.Checked;
            // The enum value is the item index; a value beyond the SCALE_STRING items throws.
            this.cbScaleSpan.SelectedIndex = (int)this.deadlineSetting.ScaleSpan;
            this.rdTop.Checked = this.deadlineSetting.Position == DeadlineSetting.BarPosition.Top;
            this.rdBottom.Checked = this.deadlineSetting.Position == DeadlineSetting.BarPosition.Bottom;
            this.btnBackColor.BackColor = this.deadlineSetting.BackColor;
            this.btnBorderColor.BackColor = this.deadlineSetting.BorderColor;
            this.chkShowRemainTime.Checked = this.deadlineSetting.ShowRemainTime;
            this.chkShowFromTo.Checked = this.deadlineSetting.ShowFromTo;
            this.chkShowTimeOver.Checked = this.deadlineSetting.ShowTimeOver;
            this.chkShowToolTip.Checked = this.deadlineSetting.ShowToolTip;
        }

        /// ****************************************************************
        /// <summary>
        /// 画面の入力値を、DeadlineSettingに設定します。
        /// </summary>
        /// ****************************************************************
        private void updateDeadlineSetting()
        {
            this.deadlineSetting.Show = this.chkShow.Checked;
            this.deadlineSetting.Height = (int)this.udHeight.Value;
            // Anything but Fix, including both radios unchecked, is stored as Auto.
            this.deadlineSetting.DrawMode = this.rdFix.Checked ? DeadlineSetting.BarMode.Fix : DeadlineSetting.BarMode.Auto;
            this.deadlineSetting.Span = (int)this.udSpan.Value;
            this.deadlineSetting.ScaleSpan = (DeadlineSetting.BarScaleSpan)this.cbScaleSpan.SelectedIndex;
            this.deadlineSetting.Position = this.rdTop.Checked ? DeadlineSetting.BarPosition.Top : DeadlineSetting.BarPosition.Bottom;
            // Colours are read back from the buttons, where btnCol_Click keeps them.
            this.deadlineSetting.BackColor = this.btnBackColor.BackColor;
            this.deadlineSetting.BorderColor = this.btnBorderColor.BackColor;
            this.deadlineSetting.ShowRemainTime = this.chkShowRemainTime.Checked;
            this.deadlineSetting.ShowFromTo = this.chkShowFromTo.Checked;
            this.deadlineSetting.ShowTimeOver = this.chkShowTimeOver.Checked;
            this.deadlineSetting.ShowToolTip = this.chkShowToolTip.Checked;
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog, so the copy is updated before it.
            this.updateDeadlineSetting();
            this.DialogResult = DialogResult.OK;
        }

        private void rdFix_CheckedChanged(object sender, EventArgs e)
        {
            // 表示範囲の分数は固定の時だけ使う
            this.udSpan.Enabled = this.rdFix.Checked;
        }

        /// ****************************************************************
        /// <summary>
        /// ボタン(色)のクリックイベント。色はボタンの背景色に持つ。
        /// </summary>
        /// ****************************************************************
        private void btnCol_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            this.colorDialog1.Color = b.BackColor;

            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                b.BackColor = this.colorDialog1.Color;
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            // Font and FontColor go straight into the copy, not through a control;
            // updateDeadlineSetting leaves them alone, and Cancel still drops them with the copy.
            this.fontDialog1.Font = this.deadlineSetting.Font;
            this.fontDialog1.Color = this.deadlineSetting.FontColor;
            this.fontDialog1.ShowColor = true;

            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.deadlineSetting.Font = this.fontDialog1.Font;
                this.deadlineSetting.FontColor = this.fontDialog1.Color;
            }
        }
    }
}
