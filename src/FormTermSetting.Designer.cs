using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using TelteLix.TermBar.Properties;

namespace TelteLix.TermBar
{
    partial class FormTermSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTermSetting));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.grpFrom = new System.Windows.Forms.GroupBox();
            this.btnNow = new System.Windows.Forms.Button();
            this.grpIgnore = new System.Windows.Forms.GroupBox();
            this.rdStIgnAfter = new System.Windows.Forms.RadioButton();
            this.rdStIgnBefore = new System.Windows.Forms.RadioButton();
            this.lblFrom = new System.Windows.Forms.Label();
            this.btnColFrom = new System.Windows.Forms.Button();
            this.cbStWeekly = new System.Windows.Forms.ComboBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblYearlyDesc = new System.Windows.Forms.Label();
            this.lblYearlySlash = new System.Windows.Forms.Label();
            this.lblStColon = new System.Windows.Forms.Label();
            this.udStYearlyDay = new System.Windows.Forms.NumericUpDown();
            this.udStMinute = new System.Windows.Forms.NumericUpDown();
            this.udStMonthly = new System.Windows.Forms.NumericUpDown();
            this.udStYearlyMonth = new System.Windows.Forms.NumericUpDown();
            this.udStHour = new System.Windows.Forms.NumericUpDown();
            this.rdStFree = new System.Windows.Forms.RadioButton();
            this.rdStYearly = new System.Windows.Forms.RadioButton();
            this.dtpStFree = new System.Windows.Forms.DateTimePicker();
            this.rdStMonthly = new System.Windows.Forms.RadioButton();
            this.rdStWeekly = new System.Windows.Forms.RadioButton();
            this.rdStDaily = new System.Windows.Forms.RadioButton();
            this.grpTo = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdEdIgnAfter = new System.Windows.Forms.RadioButton();
            this.rdEdIgnBefore = new System.Windows.Forms.RadioButton();
            this.btnColTo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.udEdYearlyDay = new System.Windows.Forms.NumericUpDown();
            this.udEdYearlyMonth = new System.Windows.Forms.NumericUpDown();
            this.rdEdYearly = new System.Windows.Forms.RadioButton();
            this.lblTo = new System.Windows.Forms.Label();
            this.rdEdFree = new System.Windows.Forms.RadioButton();
            this.rdEdMonth = new System.Windows.Forms.RadioButton();
            this.udEdDays = new System.Windows.Forms.NumericUpDown();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.lblEdTimeColon = new System.Windows.Forms.Label();
            this.lblEdColon = new System.Windows.Forms.Label();
            this.rdEdDays = new System.Windows.Forms.RadioButton();
            this.rdEdTime = new System.Windows.Forms.RadioButton();
            this.udEdTimeMinute = new System.Windows.Forms.NumericUpDown();
            this.udEdMinute = new System.Windows.Forms.NumericUpDown();
            this.dtpEdFree = new System.Windows.Forms.DateTimePicker();
            this.udEdTimeHour = new System.Windows.Forms.NumericUpDown();
            this.udEdHour = new System.Windows.Forms.NumericUpDown();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.grpView = new System.Windows.Forms.GroupBox();
            this.btnFont = new System.Windows.Forms.Button();
            this.picSymbol = new System.Windows.Forms.PictureBox();
            this.chkShowSymbol = new System.Windows.Forms.CheckBox();
            this.chkShowInDeadline = new System.Windows.Forms.CheckBox();
            this.chkShowTerm = new System.Windows.Forms.CheckBox();
            this.chkShowTitle = new System.Windows.Forms.CheckBox();
            this.chkBlink = new System.Windows.Forms.CheckBox();
            this.chkShowScale = new System.Windows.Forms.CheckBox();
            this.chkShowRemainTime = new System.Windows.Forms.CheckBox();
            this.chkShowPercent = new System.Windows.Forms.CheckBox();
            this.chkShowBar = new System.Windows.Forms.CheckBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.udBarHeight = new System.Windows.Forms.NumericUpDown();
            this.lblBarHeight = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnPreset = new System.Windows.Forms.Button();
            this.picSample = new System.Windows.Forms.PictureBox();
            this.grpFrom.SuspendLayout();
            this.grpIgnore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udStYearlyDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStMonthly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStYearlyMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStHour)).BeginInit();
            this.grpTo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udEdYearlyDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEdYearlyMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEdDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEdTimeMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEdMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEdTimeHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEdHour)).BeginInit();
            this.grpView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udBarHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSample)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAccept
            // 
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // grpFrom
            // 
            this.grpFrom.Controls.Add(this.btnNow);
            this.grpFrom.Controls.Add(this.grpIgnore);
            this.grpFrom.Controls.Add(this.lblFrom);
            this.grpFrom.Controls.Add(this.btnColFrom);
            this.grpFrom.Controls.Add(this.cbStWeekly);
            this.grpFrom.Controls.Add(this.lblStartTime);
            this.grpFrom.Controls.Add(this.lblYearlyDesc);
            this.grpFrom.Controls.Add(this.lblYearlySlash);
            this.grpFrom.Controls.Add(this.lblStColon);
            this.grpFrom.Controls.Add(this.udStYearlyDay);
            this.grpFrom.Controls.Add(this.udStMinute);
            this.grpFrom.Controls.Add(this.udStMonthly);
            this.grpFrom.Controls.Add(this.udStYearlyMonth);
            this.grpFrom.Controls.Add(this.udStHour);
            this.grpFrom.Controls.Add(this.rdStFree);
            this.grpFrom.Controls.Add(this.rdStYearly);
            this.grpFrom.Controls.Add(this.dtpStFree);
            this.grpFrom.Controls.Add(this.rdStMonthly);
            this.grpFrom.Controls.Add(this.rdStWeekly);
            this.grpFrom.Controls.Add(this.rdStDaily);
            resources.ApplyResources(this.grpFrom, "grpFrom");
            this.grpFrom.Name = "grpFrom";
            this.grpFrom.TabStop = false;
            // 
            // btnNow
            // 
            resources.ApplyResources(this.btnNow, "btnNow");
            this.btnNow.Name = "btnNow";
            this.btnNow.UseVisualStyleBackColor = true;
            this.btnNow.Click += new System.EventHandler(this.btnNow_Click);
            // 
            // grpIgnore
            // 
            this.grpIgnore.Controls.Add(this.rdStIgnAfter);
            this.grpIgnore.Controls.Add(this.rdStIgnBefore);
            resources.ApplyResources(this.grpIgnore, "grpIgnore");
            this.grpIgnore.Name = "grpIgnore";
            this.grpIgnore.TabStop = false;
            // 
            // rdStIgnAfter
            // 
            resources.ApplyResources(this.rdStIgnAfter, "rdStIgnAfter");
            this.rdStIgnAfter.Name = "rdStIgnAfter";
            this.rdStIgnAfter.TabStop = true;
            this.rdStIgnAfter.UseVisualStyleBackColor = true;
            this.rdStIgnAfter.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // rdStIgnBefore
            // 
            resources.ApplyResources(this.rdStIgnBefore, "rdStIgnBefore");
            this.rdStIgnBefore.Name = "rdStIgnBefore";
            this.rdStIgnBefore.TabStop = true;
            this.rdStIgnBefore.UseVisualStyleBackColor = true;
            this.rdStIgnBefore.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // lblFrom
            // 
            resources.ApplyResources(this.lblFrom, "lblFrom");
            this.lblFrom.Name = "lblFrom";
            // 
            // btnColFrom
            // 
            this.btnColFrom.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnColFrom, "btnColFrom");
            this.btnColFrom.Name = "btnColFrom";
            this.btnColFrom.UseVisualStyleBackColor = false;
            this.btnColFrom.Click += new System.EventHandler(this.btnCol_Click);
            this.btnColFrom.BackColorChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // cbStWeekly
            // 
            this.cbStWeekly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStWeekly.FormattingEnabled = true;
            resources.ApplyResources(this.cbStWeekly, "cbStWeekly");
            this.cbStWeekly.Name = "cbStWeekly";
            this.cbStWeekly.SelectedIndexChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // lblStartTime
            // 
            resources.ApplyResources(this.lblStartTime, "lblStartTime");
            this.lblStartTime.Name = "lblStartTime";
            // 
            // lblYearlyDesc
            // 
            resources.ApplyResources(this.lblYearlyDesc, "lblYearlyDesc");
            this.lblYearlyDesc.Name = "lblYearlyDesc";
            // 
            // lblYearlySlash
            // 
            resources.ApplyResources(this.lblYearlySlash, "lblYearlySlash");
            this.lblYearlySlash.Name = "lblYearlySlash";
            // 
            // lblStColon
            // 
            resources.ApplyResources(this.lblStColon, "lblStColon");
            this.lblStColon.Name = "lblStColon";
            // 
            // udStYearlyDay
            // 
            resources.ApplyResources(this.udStYearlyDay, "udStYearlyDay");
            this.udStYearlyDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.udStYearlyDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udStYearlyDay.Name = "udStYearlyDay";
            this.udStYearlyDay.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.udStYearlyDay.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // udStMinute
            // 
            resources.ApplyResources(this.udStMinute, "udStMinute");
            this.udStMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udStMinute.Name = "udStMinute";
            this.udStMinute.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udStMinute.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // udStMonthly
            // 
            resources.ApplyResources(this.udStMonthly, "udStMonthly");
            this.udStMonthly.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.udStMonthly.Name = "udStMonthly";
            this.udStMonthly.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.udStMonthly.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // udStYearlyMonth
            // 
            resources.ApplyResources(this.udStYearlyMonth, "udStYearlyMonth");
            this.udStYearlyMonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.udStYearlyMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udStYearlyMonth.Name = "udStYearlyMonth";
            this.udStYearlyMonth.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.udStYearlyMonth.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // udStHour
            // 
            resources.ApplyResources(this.udStHour, "udStHour");
            this.udStHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.udStHour.Name = "udStHour";
            this.udStHour.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.udStHour.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // rdStFree
            // 
            resources.ApplyResources(this.rdStFree, "rdStFree");
            this.rdStFree.Name = "rdStFree";
            this.rdStFree.TabStop = true;
            this.rdStFree.UseVisualStyleBackColor = true;
            this.rdStFree.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // rdStYearly
            // 
            resources.ApplyResources(this.rdStYearly, "rdStYearly");
            this.rdStYearly.Name = "rdStYearly";
            this.rdStYearly.TabStop = true;
            this.rdStYearly.UseVisualStyleBackColor = true;
            this.rdStYearly.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // dtpStFree
            // 
            resources.ApplyResources(this.dtpStFree, "dtpStFree");
            this.dtpStFree.Name = "dtpStFree";
            this.dtpStFree.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // rdStMonthly
            // 
            resources.ApplyResources(this.rdStMonthly, "rdStMonthly");
            this.rdStMonthly.Name = "rdStMonthly";
            this.rdStMonthly.TabStop = true;
            this.rdStMonthly.UseVisualStyleBackColor = true;
            this.rdStMonthly.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // rdStWeekly
            // 
            resources.ApplyResources(this.rdStWeekly, "rdStWeekly");
            this.rdStWeekly.Name = "rdStWeekly";
            this.rdStWeekly.TabStop = true;
            this.rdStWeekly.UseVisualStyleBackColor = true;
            this.rdStWeekly.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // rdStDaily
            // 
            resources.ApplyResources(this.rdStDaily, "rdStDaily");
            this.rdStDaily.Name = "rdStDaily";
            this.rdStDaily.TabStop = true;
            this.rdStDaily.UseVisualStyleBackColor = true;
            this.rdStDaily.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // grpTo
            // 
            this.grpTo.Controls.Add(this.groupBox1);
            this.grpTo.Controls.Add(this.btnColTo);
            this.grpTo.Controls.Add(this.label1);
            this.grpTo.Controls.Add(this.label2);
            this.grpTo.Controls.Add(this.udEdYearlyDay);
            this.grpTo.Controls.Add(this.udEdYearlyMonth);
            this.grpTo.Controls.Add(this.rdEdYearly);
            this.grpTo.Controls.Add(this.lblTo);
            this.grpTo.Controls.Add(this.rdEdFree);
            this.grpTo.Controls.Add(this.rdEdMonth);
            this.grpTo.Controls.Add(this.udEdDays);
            this.grpTo.Controls.Add(this.lblEndTime);
            this.grpTo.Controls.Add(this.lblEdTimeColon);
            this.grpTo.Controls.Add(this.lblEdColon);
            this.grpTo.Controls.Add(this.rdEdDays);
            this.grpTo.Controls.Add(this.rdEdTime);
            this.grpTo.Controls.Add(this.udEdTimeMinute);
            this.grpTo.Controls.Add(this.udEdMinute);
            this.grpTo.Controls.Add(this.dtpEdFree);
            this.grpTo.Controls.Add(this.udEdTimeHour);
            this.grpTo.Controls.Add(this.udEdHour);
            resources.ApplyResources(this.grpTo, "grpTo");
            this.grpTo.Name = "grpTo";
            this.grpTo.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdEdIgnAfter);
            this.groupBox1.Controls.Add(this.rdEdIgnBefore);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdEdIgnAfter
            // 
            resources.ApplyResources(this.rdEdIgnAfter, "rdEdIgnAfter");
            this.rdEdIgnAfter.Name = "rdEdIgnAfter";
            this.rdEdIgnAfter.TabStop = true;
            this.rdEdIgnAfter.UseVisualStyleBackColor = true;
            this.rdEdIgnAfter.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // rdEdIgnBefore
            // 
            resources.ApplyResources(this.rdEdIgnBefore, "rdEdIgnBefore");
            this.rdEdIgnBefore.Name = "rdEdIgnBefore";
            this.rdEdIgnBefore.TabStop = true;
            this.rdEdIgnBefore.UseVisualStyleBackColor = true;
            this.rdEdIgnBefore.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // btnColTo
            // 
            resources.ApplyResources(this.btnColTo, "btnColTo");
            this.btnColTo.Name = "btnColTo";
            this.btnColTo.UseVisualStyleBackColor = true;
            this.btnColTo.Click += new System.EventHandler(this.btnCol_Click);
            this.btnColTo.BackColorChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // udEdYearlyDay
            // 
            resources.ApplyResources(this.udEdYearlyDay, "udEdYearlyDay");
            this.udEdYearlyDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.udEdYearlyDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udEdYearlyDay.Name = "udEdYearlyDay";
            this.udEdYearlyDay.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.udEdYearlyDay.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // udEdYearlyMonth
            // 
            resources.ApplyResources(this.udEdYearlyMonth, "udEdYearlyMonth");
            this.udEdYearlyMonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.udEdYearlyMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udEdYearlyMonth.Name = "udEdYearlyMonth";
            this.udEdYearlyMonth.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.udEdYearlyMonth.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // rdEdYearly
            // 
            resources.ApplyResources(this.rdEdYearly, "rdEdYearly");
            this.rdEdYearly.Name = "rdEdYearly";
            this.rdEdYearly.TabStop = true;
            this.rdEdYearly.UseVisualStyleBackColor = true;
            this.rdEdYearly.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            // 
            // rdEdFree
            // 
            resources.ApplyResources(this.rdEdFree, "rdEdFree");
            this.rdEdFree.Name = "rdEdFree";
            this.rdEdFree.TabStop = true;
            this.rdEdFree.UseVisualStyleBackColor = true;
            this.rdEdFree.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // rdEdMonth
            // 
            resources.ApplyResources(this.rdEdMonth, "rdEdMonth");
            this.rdEdMonth.Name = "rdEdMonth";
            this.rdEdMonth.TabStop = true;
            this.rdEdMonth.UseVisualStyleBackColor = true;
            this.rdEdMonth.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // udEdDays
            // 
            resources.ApplyResources(this.udEdDays, "udEdDays");
            this.udEdDays.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.udEdDays.Name = "udEdDays";
            this.udEdDays.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.udEdDays.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // lblEndTime
            // 
            resources.ApplyResources(this.lblEndTime, "lblEndTime");
            this.lblEndTime.Name = "lblEndTime";
            // 
            // lblEdTimeColon
            // 
            resources.ApplyResources(this.lblEdTimeColon, "lblEdTimeColon");
            this.lblEdTimeColon.Name = "lblEdTimeColon";
            // 
            // lblEdColon
            // 
            resources.ApplyResources(this.lblEdColon, "lblEdColon");
            this.lblEdColon.Name = "lblEdColon";
            // 
            // rdEdDays
            // 
            resources.ApplyResources(this.rdEdDays, "rdEdDays");
            this.rdEdDays.Name = "rdEdDays";
            this.rdEdDays.TabStop = true;
            this.rdEdDays.UseVisualStyleBackColor = true;
            this.rdEdDays.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // rdEdTime
            // 
            resources.ApplyResources(this.rdEdTime, "rdEdTime");
            this.rdEdTime.Name = "rdEdTime";
            this.rdEdTime.TabStop = true;
            this.rdEdTime.UseVisualStyleBackColor = true;
            this.rdEdTime.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // udEdTimeMinute
            // 
            resources.ApplyResources(this.udEdTimeMinute, "udEdTimeMinute");
            this.udEdTimeMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udEdTimeMinute.Name = "udEdTimeMinute";
            this.udEdTimeMinute.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udEdTimeMinute.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // udEdMinute
            // 
            resources.ApplyResources(this.udEdMinute, "udEdMinute");
            this.udEdMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udEdMinute.Name = "udEdMinute";
            this.udEdMinute.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udEdMinute.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // dtpEdFree
            // 
            resources.ApplyResources(this.dtpEdFree, "dtpEdFree");
            this.dtpEdFree.Name = "dtpEdFree";
            this.dtpEdFree.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // udEdTimeHour
            // 
            resources.ApplyResources(this.udEdTimeHour, "udEdTimeHour");
            this.udEdTimeHour.Name = "udEdTimeHour";
            this.udEdTimeHour.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.udEdTimeHour.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // udEdHour
            // 
            resources.ApplyResources(this.udEdHour, "udEdHour");
            this.udEdHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.udEdHour.Name = "udEdHour";
            this.udEdHour.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.udEdHour.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // grpView
            // 
            this.grpView.Controls.Add(this.btnFont);
            this.grpView.Controls.Add(this.picSymbol);
            this.grpView.Controls.Add(this.chkShowSymbol);
            this.grpView.Controls.Add(this.chkShowInDeadline);
            this.grpView.Controls.Add(this.chkShowTerm);
            this.grpView.Controls.Add(this.chkShowTitle);
            this.grpView.Controls.Add(this.chkBlink);
            this.grpView.Controls.Add(this.chkShowScale);
            this.grpView.Controls.Add(this.chkShowRemainTime);
            this.grpView.Controls.Add(this.chkShowPercent);
            this.grpView.Controls.Add(this.chkShowBar);
            resources.ApplyResources(this.grpView, "grpView");
            this.grpView.Name = "grpView";
            this.grpView.TabStop = false;
            // 
            // btnFont
            // 
            resources.ApplyResources(this.btnFont, "btnFont");
            this.btnFont.Name = "btnFont";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // picSymbol
            // 
            this.picSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSymbol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSymbol.Image = global::TelteLix.TermBar.Properties.Resources.AppBarSymbol;
            resources.ApplyResources(this.picSymbol, "picSymbol");
            this.picSymbol.Name = "picSymbol";
            this.picSymbol.TabStop = false;
            this.picSymbol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSymbol_MouseUp);
            // 
            // chkShowSymbol
            // 
            resources.ApplyResources(this.chkShowSymbol, "chkShowSymbol");
            this.chkShowSymbol.Name = "chkShowSymbol";
            this.chkShowSymbol.UseVisualStyleBackColor = true;
            this.chkShowSymbol.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // chkShowInDeadline
            // 
            resources.ApplyResources(this.chkShowInDeadline, "chkShowInDeadline");
            this.chkShowInDeadline.Name = "chkShowInDeadline";
            this.chkShowInDeadline.UseVisualStyleBackColor = true;
            this.chkShowInDeadline.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // chkShowTerm
            // 
            resources.ApplyResources(this.chkShowTerm, "chkShowTerm");
            this.chkShowTerm.Name = "chkShowTerm";
            this.chkShowTerm.UseVisualStyleBackColor = true;
            this.chkShowTerm.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // chkShowTitle
            // 
            resources.ApplyResources(this.chkShowTitle, "chkShowTitle");
            this.chkShowTitle.Name = "chkShowTitle";
            this.chkShowTitle.UseVisualStyleBackColor = true;
            this.chkShowTitle.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // chkBlink
            // 
            resources.ApplyResources(this.chkBlink, "chkBlink");
            this.chkBlink.Name = "chkBlink";
            this.chkBlink.UseVisualStyleBackColor = true;
            this.chkBlink.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // chkShowScale
            // 
            resources.ApplyResources(this.chkShowScale, "chkShowScale");
            this.chkShowScale.Name = "chkShowScale";
            this.chkShowScale.UseVisualStyleBackColor = true;
            this.chkShowScale.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // chkShowRemainTime
            // 
            resources.ApplyResources(this.chkShowRemainTime, "chkShowRemainTime");
            this.chkShowRemainTime.Name = "chkShowRemainTime";
            this.chkShowRemainTime.UseVisualStyleBackColor = true;
            this.chkShowRemainTime.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // chkShowPercent
            // 
            resources.ApplyResources(this.chkShowPercent, "chkShowPercent");
            this.chkShowPercent.Name = "chkShowPercent";
            this.chkShowPercent.UseVisualStyleBackColor = true;
            this.chkShowPercent.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // chkShowBar
            // 
            resources.ApplyResources(this.chkShowBar, "chkShowBar");
            this.chkShowBar.Name = "chkShowBar";
            this.chkShowBar.UseVisualStyleBackColor = true;
            this.chkShowBar.CheckedChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // txtTitle
            // 
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.TextChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // udBarHeight
            // 
            resources.ApplyResources(this.udBarHeight, "udBarHeight");
            this.udBarHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udBarHeight.Name = "udBarHeight";
            this.udBarHeight.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udBarHeight.ValueChanged += new System.EventHandler(this.ScreenValueChanged);
            // 
            // lblBarHeight
            // 
            resources.ApplyResources(this.lblBarHeight, "lblBarHeight");
            this.lblBarHeight.Name = "lblBarHeight";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnPreset
            // 
            resources.ApplyResources(this.btnPreset, "btnPreset");
            this.btnPreset.Name = "btnPreset";
            this.btnPreset.UseVisualStyleBackColor = true;
            this.btnPreset.Click += new System.EventHandler(this.btnPreset_Click);
            // 
            // picSample
            // 
            this.picSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picSample, "picSample");
            this.picSample.Name = "picSample";
            this.picSample.TabStop = false;
            this.picSample.Paint += new System.Windows.Forms.PaintEventHandler(this.picSample_Paint);
            // 
            // FormTermSetting
            // 
            this.AcceptButton = this.btnAccept;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.picSample);
            this.Controls.Add(this.btnPreset);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.udBarHeight);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblBarHeight);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.grpView);
            this.Controls.Add(this.grpTo);
            this.Controls.Add(this.grpFrom);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormTermSetting";
            this.TopMost = true;
            this.grpFrom.ResumeLayout(false);
            this.grpFrom.PerformLayout();
            this.grpIgnore.ResumeLayout(false);
            this.grpIgnore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udStYearlyDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStMonthly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStYearlyMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStHour)).EndInit();
            this.grpTo.ResumeLayout(false);
            this.grpTo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udEdYearlyDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEdYearlyMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEdDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEdTimeMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEdMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEdTimeHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEdHour)).EndInit();
            this.grpView.ResumeLayout(false);
            this.grpView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udBarHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSample)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private TermSetting termSetting = new TermSetting();
        private Button btnClose;
        private Button btnAccept;
        private GroupBox grpFrom;
        private GroupBox grpTo;
        private RadioButton rdStFree;
        private RadioButton rdStYearly;
        private RadioButton rdStMonthly;
        private RadioButton rdStWeekly;
        private RadioButton rdStDaily;
        private RadioButton rdEdFree;
        private RadioButton rdEdYearly;
        private RadioButton rdEdMonth;
        private RadioButton rdEdDays;
        private RadioButton rdEdTime;
        private NumericUpDown udEdYearlyDay;
        private NumericUpDown udEdYearlyMonth;
        private NumericUpDown udEdDays;
        private Label lblYearlySlash;
        private Label lblYearlyDesc;
        private NumericUpDown udEdHour;
        private NumericUpDown udEdMinute;
        private ComboBox cbStWeekly;
        private DateTimePicker dtpStFree;
        private NumericUpDown udStYearlyDay;
        private NumericUpDown udStMinute;
        private NumericUpDown udStMonthly;
        private NumericUpDown udStYearlyMonth;
        private Label lblStartTime;
        private NumericUpDown udStHour;
        private Label lblStColon;
        private GroupBox grpIgnore;
        private RadioButton rdStIgnAfter;
        private RadioButton rdStIgnBefore;
        private Button btnColFrom;
        private DateTimePicker dtpEdFree;
        private ColorDialog colorDialog1;
        private Label lblEndTime;
        private NumericUpDown udEdTimeHour;
        private Label lblEdTimeColon;
        private NumericUpDown udEdTimeMinute;
        private Label lblEdColon;
        private GroupBox grpView;
        private Label lblFrom;
        private Label lblTo;
        private CheckBox chkShowPercent;
        private CheckBox chkShowBar;
        private FontDialog fontDialog1;
        private Label lblTitle;
        private TextBox txtTitle;
        private CheckBox chkShowTitle;
        private NumericUpDown udBarHeight;
        private Label lblBarHeight;
        private CheckBox chkShowScale;
        private CheckBox chkBlink;
        private Button btnColTo;
        private OpenFileDialog openFileDialog1;
        private PictureBox picSymbol;
        private CheckBox chkShowSymbol;
        private Label label1;
        private Label label2;
        private GroupBox groupBox1;
        private RadioButton rdEdIgnAfter;
        private RadioButton rdEdIgnBefore;
        private Button btnFont;
        private CheckBox chkShowTerm;
        private Button btnImport;
        private Button btnExport;
        private SaveFileDialog saveFileDialog1;
        private Button btnNow;
        private Button btnPreset;
        private CheckBox chkShowInDeadline;
        private PictureBox picSample;
        private CheckBox chkShowRemainTime;
    }
}
