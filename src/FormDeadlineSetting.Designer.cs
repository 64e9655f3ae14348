using System;
using System.Windows.Forms;

namespace TelteLix.TermBar
{
    partial class FormDeadlineSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkShow = new System.Windows.Forms.CheckBox();
            this.lblHeight = new System.Windows.Forms.Label();
            this.udHeight = new System.Windows.Forms.NumericUpDown();
            this.grpDrawMode = new System.Windows.Forms.GroupBox();
            this.rdAuto = new System.Windows.Forms.RadioButton();
            this.rdFix = new System.Windows.Forms.RadioButton();
            this.udSpan = new System.Windows.Forms.NumericUpDown();
            this.lblSpan = new System.Windows.Forms.Label();
            this.lblScaleSpan = new System.Windows.Forms.Label();
            this.cbScaleSpan = new System.Windows.Forms.ComboBox();
            this.grpPosition = new System.Windows.Forms.GroupBox();
            this.rdTop = new System.Windows.Forms.RadioButton();
            this.rdBottom = new System.Windows.Forms.RadioButton();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.btnBorderColor = new System.Windows.Forms.Button();
            this.btnFont = new System.Windows.Forms.Button();
            this.chkShowRemainTime = new System.Windows.Forms.CheckBox();
            this.chkShowFromTo = new System.Windows.Forms.CheckBox();
            this.chkShowTimeOver = new System.Windows.Forms.CheckBox();
            this.chkShowToolTip = new System.Windows.Forms.CheckBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.grpDrawMode.SuspendLayout();
            this.grpPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSpan)).BeginInit();
            this.SuspendLayout();
            // 
            // chkShow
            // 
            this.chkShow.AutoSize = true;
            this.chkShow.Location = new System.Drawing.Point(12, 12);
            this.chkShow.Name = "chkShow";
            this.chkShow.Text = "締め切りバーを表示";
            this.chkShow.UseVisualStyleBackColor = true;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(12, 42);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Text = "高さ";
            // 
            // udHeight
            // 
            this.udHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udHeight.Location = new System.Drawing.Point(90, 40);
            this.udHeight.Name = "udHeight";
            this.udHeight.Size = new System.Drawing.Size(60, 19);
            // 
            // grpDrawMode
            // 
            this.grpDrawMode.Controls.Add(this.rdAuto);
            this.grpDrawMode.Controls.Add(this.rdFix);
            this.grpDrawMode.Controls.Add(this.udSpan);
            this.grpDrawMode.Controls.Add(this.lblSpan);
            this.grpDrawMode.Location = new System.Drawing.Point(12, 68);
            this.grpDrawMode.Name = "grpDrawMode";
            this.grpDrawMode.Size = new System.Drawing.Size(276, 48);
            this.grpDrawMode.TabStop = false;
            this.grpDrawMode.Text = "表示範囲";
            // 
            // rdAuto
            // 
            this.rdAuto.AutoSize = true;
            this.rdAuto.Location = new System.Drawing.Point(10, 20);
            this.rdAuto.Name = "rdAuto";
            this.rdAuto.Size = new System.Drawing.Size(50, 16);
            this.rdAuto.Text = "自動";
            this.rdAuto.UseVisualStyleBackColor = true;
            // 
            // rdFix
            // 
            this.rdFix.AutoSize = true;
            this.rdFix.Location = new System.Drawing.Point(70, 20);
            this.rdFix.Name = "rdFix";
            this.rdFix.Size = new System.Drawing.Size(50, 16);
            this.rdFix.Text = "固定";
            this.rdFix.UseVisualStyleBackColor = true;
            this.rdFix.CheckedChanged += new System.EventHandler(this.rdFix_CheckedChanged);
            // 
            // udSpan
            // 
            this.udSpan.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.udSpan.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udSpan.Location = new System.Drawing.Point(130, 18);
            this.udSpan.Name = "udSpan";
            this.udSpan.Size = new System.Drawing.Size(80, 19);
            // 
            // lblSpan
            // 
            this.lblSpan.AutoSize = true;
            this.lblSpan.Location = new System.Drawing.Point(216, 20);
            this.lblSpan.Name = "lblSpan";
            this.lblSpan.Text = "分";
            // 
            // lblScaleSpan
            // 
            this.lblScaleSpan.AutoSize = true;
            this.lblScaleSpan.Location = new System.Drawing.Point(12, 129);
            this.lblScaleSpan.Name = "lblScaleSpan";
            this.lblScaleSpan.Text = "目盛り";
            // 
            // cbScaleSpan
            // 
            this.cbScaleSpan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScaleSpan.Location = new System.Drawing.Point(90, 126);
            this.cbScaleSpan.Name = "cbScaleSpan";
            this.cbScaleSpan.Size = new System.Drawing.Size(120, 20);
            // 
            // grpPosition
            // 
            this.grpPosition.Controls.Add(this.rdTop);
            this.grpPosition.Controls.Add(this.rdBottom);
            this.grpPosition.Location = new System.Drawing.Point(12, 156);
            this.grpPosition.Name = "grpPosition";
            this.grpPosition.Size = new System.Drawing.Size(276, 48);
            this.grpPosition.TabStop = false;
            this.grpPosition.Text = "表示位置";
            // 
            // rdTop
            // 
            this.rdTop.AutoSize = true;
            this.rdTop.Location = new System.Drawing.Point(10, 20);
            this.rdTop.Name = "rdTop";
            this.rdTop.Size = new System.Drawing.Size(50, 16);
            this.rdTop.Text = "上";
            this.rdTop.UseVisualStyleBackColor = true;
            // 
            // rdBottom
            // 
            this.rdBottom.AutoSize = true;
            this.rdBottom.Location = new System.Drawing.Point(70, 20);
            this.rdBottom.Name = "rdBottom";
            this.rdBottom.Size = new System.Drawing.Size(50, 16);
            this.rdBottom.Text = "下";
            this.rdBottom.UseVisualStyleBackColor = true;
            // 
            // btnBackColor
            // 
            this.btnBackColor.Location = new System.Drawing.Point(12, 214);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(84, 23);
            this.btnBackColor.Text = "背景色";
            this.btnBackColor.UseVisualStyleBackColor = false;
            this.btnBackColor.Click += new System.EventHandler(this.btnCol_Click);
            // 
            // btnBorderColor
            // 
            this.btnBorderColor.Location = new System.Drawing.Point(108, 214);
            this.btnBorderColor.Name = "btnBorderColor";
            this.btnBorderColor.Size = new System.Drawing.Size(84, 23);
            this.btnBorderColor.Text = "枠線色";
            this.btnBorderColor.UseVisualStyleBackColor = false;
            this.btnBorderColor.Click += new System.EventHandler(this.btnCol_Click);
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(204, 214);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(84, 23);
            this.btnFont.Text = "フォント";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // chkShowRemainTime
            // 
            this.chkShowRemainTime.AutoSize = true;
            this.chkShowRemainTime.Location = new System.Drawing.Point(12, 248);
            this.chkShowRemainTime.Name = "chkShowRemainTime";
            this.chkShowRemainTime.Text = "残り時間を表示";
            this.chkShowRemainTime.UseVisualStyleBackColor = true;
            // 
            // chkShowFromTo
            // 
            this.chkShowFromTo.AutoSize = true;
            this.chkShowFromTo.Location = new System.Drawing.Point(150, 248);
            this.chkShowFromTo.Name = "chkShowFromTo";
            this.chkShowFromTo.Text = "範囲の時間を表示";
            this.chkShowFromTo.UseVisualStyleBackColor = true;
            // 
            // chkShowTimeOver
            // 
            this.chkShowTimeOver.AutoSize = true;
            this.chkShowTimeOver.Location = new System.Drawing.Point(12, 274);
            this.chkShowTimeOver.Name = "chkShowTimeOver";
            this.chkShowTimeOver.Text = "期限切れを表示";
            this.chkShowTimeOver.UseVisualStyleBackColor = true;
            // 
            // chkShowToolTip
            // 
            this.chkShowToolTip.AutoSize = true;
            this.chkShowToolTip.Location = new System.Drawing.Point(150, 274);
            this.chkShowToolTip.Name = "chkShowToolTip";
            this.chkShowToolTip.Text = "ツールチップを表示";
            this.chkShowToolTip.UseVisualStyleBackColor = true;
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(132, 306);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.Text = "OK";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(213, 306);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "キャンセル";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FormDeadlineSetting
            // 
            this.AcceptButton = this.btnAccept;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(300, 341);
            this.Controls.Add(this.chkShow);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.udHeight);
            this.Controls.Add(this.grpDrawMode);
            this.Controls.Add(this.lblScaleSpan);
            this.Controls.Add(this.cbScaleSpan);
            this.Controls.Add(this.grpPosition);
            this.Controls.Add(this.btnBackColor);
            this.Controls.Add(this.btnBorderColor);
            this.Controls.Add(this.btnFont);
            this.Controls.Add(this.chkShowRemainTime);
            this.Controls.Add(this.chkShowFromTo);
            this.Controls.Add(this.chkShowTimeOver);
            this.Controls.Add(this.chkShowToolTip);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormDeadlineSetting";
            this.Text = "締め切りバーの設定";
            this.TopMost = true;
            this.grpDrawMode.ResumeLayout(false);
            this.grpDrawMode.PerformLayout();
            this.grpPosition.ResumeLayout(false);
            this.grpPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSpan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private CheckBox chkShow;
        private Label lblHeight;
        private NumericUpDown udHeight;
        private GroupBox grpDrawMode;
        private RadioButton rdAuto;
        private RadioButton rdFix;
        private NumericUpDown udSpan;
        private Label lblSpan;
        private Label lblScaleSpan;
        private ComboBox cbScaleSpan;
        private GroupBox grpPosition;
        private RadioButton rdTop;
        private RadioButton rdBottom;
        private Button btnBackColor;
        private Button btnBorderColor;
        private Button btnFont;
        private CheckBox chkShowRemainTime;
        private CheckBox chkShowFromTo;
        private CheckBox chkShowTimeOver;
        private CheckBox chkShowToolTip;
        private Button btnAccept;
        private Button btnClose;
        private ColorDialog colorDialog1;
        private FontDialog fontDialog1;
    }
}
