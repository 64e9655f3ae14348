namespace TelteLix.TermBar {
    partial class FormMain {
        /// 
        /// 必要なデザイナ変数です。
        /// 
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripMenuItem tsmExit;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripMenuItem tsmAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmDelete;
        private System.Windows.Forms.ToolStripSeparator tss1;
        private System.Windows.Forms.ToolStripMenuItem tsmView;
        private System.Windows.Forms.ToolStripMenuItem aAAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bBBToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator tss2;
        private System.Windows.Forms.ToolStripMenuItem tsmTitle;
        private System.Windows.Forms.ToolStripSeparator tss3;
        private System.Windows.Forms.ToolStripMenuItem tsmChange;
        private System.Windows.Forms.PictureBox picBar;
        private System.Windows.Forms.Timer timerBlink;
        private System.Windows.Forms.ToolStripMenuItem tsmUp;
        private System.Windows.Forms.ToolStripMenuItem tsmDown;
        private System.Windows.Forms.ToolStripMenuItem tsmTelteLix;
        private userContextMenuStrip contextMenu;
        private System.Windows.Forms.Timer timerToolTip;
        private System.Windows.Forms.ToolTip toolTip1;
        
        /// 
        /// 使用されているリソースをすべてクリーンアップします。
        /// 
        /// マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// 
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.contextMenu = new TelteLix.TermBar.userContextMenuStrip(this.components);
            this.tsmTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tss3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmView = new System.Windows.Forms.ToolStripMenuItem();
            this.aAAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bBBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tss2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmTelteLix = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.picBar = new System.Windows.Forms.PictureBox();
            this.timerBlink = new System.Windows.Forms.Timer(this.components);
            this.timerToolTip = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBar)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTitle,
            this.tsmUp,
            this.tsmDown,
            this.tss3,
            this.tsmAdd,
            this.tsmChange,
            this.tsmDelete,
            this.tss1,
            this.tsmView,
            this.tss2,
            this.tsmTelteLix,
            this.tsmExit});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenu.ShowImageMargin = false;
            resources.ApplyResources(this.contextMenu, "contextMenu");
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // tsmTitle
            // 
            resources.ApplyResources(this.tsmTitle, "tsmTitle");
            this.tsmTitle.Name = "tsmTitle";
            // 
            // tsmUp
            // 
            this.tsmUp.Name = "tsmUp";
            resources.ApplyResources(this.tsmUp, "tsmUp");
            this.tsmUp.Click += new System.EventHandler(this.tsmUp_Click);
            // 
            // tsmDown
            // 
            this.tsmDown.Name = "tsmDown";
            resources.ApplyResources(this.tsmDown, "tsmDown");
            this.tsmDown.Click += new System.EventHandler(this.tsmDown_Click);
            // 
            // tss3
            // 
            this.tss3.Name = "tss3";
            resources.ApplyResources(this.tss3, "tss3");
            // 
            // tsmAdd
            // 
            this.tsmAdd.Name = "tsmAdd";
            resources.ApplyResources(this.tsmAdd, "tsmAdd");
            this.tsmAdd.Click += new System.EventHandler(this.tsmAdd_Click);
            // 
            // tsmChange
            // 
            this.tsmChange.Name = "tsmChange";
            resources.ApplyResources(this.tsmChange, "tsmChange");
            this.tsmChange.Click += new System.EventHandler(this.tsmChange_Click);
            // 
            // tsmDelete
            // 
            this.tsmDelete.Name = "tsmDelete";
            resources.ApplyResources(this.tsmDelete, "tsmDelete");
            this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
            // 
            // tss1
            // 
            this.tss1.Name = "tss1";
            resources.ApplyResources(this.tss1, "tss1");
            // 
            // tsmView
            // 
            this.tsmView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aAAToolStripMenuItem,
            this.bBBToolStripMenuItem});
            this.tsmView.Name = "tsmView";
            resources.ApplyResources(this.tsmView, "tsmView");
            // 
            // aAAToolStripMenuItem
            // 
            this.aAAToolStripMenuItem.Checked = true;
            this.aAAToolStripMenuItem.CheckOnClick = true;
            this.aAAToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.aAAToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.aAAToolStripMenuItem.Name = "aAAToolStripMenuItem";
            resources.ApplyResources(this.aAAToolStripMenuItem, "aAAToolStripMenuItem");
            this.aAAToolStripMenuItem.CheckedChanged += new System.EventHandler(this.tsmVisible_Click);
            // 
            // bBBToolStripMenuItem
            // 
            this.bBBToolStripMenuItem.Checked = true;
            this.bBBToolStripMenuItem.CheckOnClick = true;
            this.bBBToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bBBToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bBBToolStripMenuItem.Name = "bBBToolStripMenuItem";
            resources.ApplyResources(this.bBBToolStripMenuItem, "bBBToolStripMenuItem");
            // 
            // tss2
            // 
            this.tss2.Name = "tss2";
            resources.ApplyResources(this.tss2, "tss2");
            // 
            // tsmTelteLix
            // 
            this.tsmTelteLix.Name = "tsmTelteLix";
            resources.ApplyResources(this.tsmTelteLix, "tsmTelteLix");
            this.tsmTelteLix.Click += new System.EventHandler(this.tsmTelteLix_Click);
            // 
            // tsmExit
            // 
            this.tsmExit.Name = "tsmExit";
            resources.ApplyResources(this.tsmExit, "tsmExit");
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // picBar
            // 
            this.picBar.BackColor = System.Drawing.SystemColors.Control;
            this.picBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.picBar, "picBar");
            this.picBar.Name = "picBar";
            this.picBar.TabStop = false;
            this.picBar.DoubleClick += new System.EventHandler(this.picBar_DoubleClick);
            this.picBar.MouseLeave += new System.EventHandler(this.picBar_MouseLeave);
            this.picBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            this.picBar.Paint += new System.Windows.Forms.PaintEventHandler(this.picBar_Paint);
            this.picBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseUp);
            this.picBar.MouseEnter += new System.EventHandler(this.picBar_MouseEnter);
            // 
            // timerBlink
            // 
            this.timerBlink.Tick += new System.EventHandler(this.timerBlink_Tick);
            // 
            // timerToolTip
            // 
            this.timerToolTip.Interval = 500;
            this.timerToolTip.Tick += new System.EventHandler(this.timerToolTip_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.picBar);
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
