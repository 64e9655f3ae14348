/*
 * Shows a stack of term bars plus an optional deadline bar inside one picture box on an app-bar
 * form, and lets the user edit them from a context menu. The constructor loads the term list and
 * the app settings from files, and the form saves both when it closes. Controls_MouseDown records
 * which bar was pressed in clickBarIndex (99 means the deadline bar or empty space). The menu
 * handlers read that index, change termSettingList or appSetting, then call Refresh, which resizes
 * the bar and repaints it. Three timers drive this: one for periodic repaints, one that steps the
 * blink brightness, and one for delayed tooltips.
 */
namespace TelteLix.TermBar {

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;

    /// 
    /// メインフォーム(工程バーと締め切りバーの表示)
    /// 
    internal partial class FormMain : AppBarBase {
        /// 作成できるバーの最大数
        private const int MAX_TASK = 20;

        /// 締め切りバーを示すToolStripのタグ識別
        private const int TOOL_STRIP_TAG_DL = 99;

        /// バーの点滅輝度の増減方向
        private int blinkBrightnessFlag = -1;

        /// バーの点滅輝度
        private int blinkBrightness = 255;

        /// 各工程バーの設定
        private List<TermSetting> termSettingList = new List<TermSetting>();

        /// 締め切りバー、期限バー、残り時間バーなどの設定
        private TermBarSetting appSetting = new TermBarSetting();

        /// クリックしたのが締め切りバーならTrue
        private Boolean clickOnDlBar;

        /// クリックしたバーのインデックス
        private int clickBarIndex;

        /// 前回のマウスポインタの位置
        private Point oldPoint;

        /// ツールチップ表示中か
        private Boolean toolTipShown;

        /// 
        /// コンストラクタ
        /// 
        public FormMain() {
            this.InitializeComponent();

            // 以前の設定ファイルがあれば置き換える
            Util.OldSettingFilesCheck();

            // 工程バーの設定読み込み
            if (File.Exists(Util.SettingFilePath)) {
                // Util.Load with only a type reads from the default settings path, the same one
                // tested in the if above.
                try {
                    termSettingList = (List<TermSetting>)Util.Load(typeof(List<TermSetting>));
                }
                catch (Exception) {
                    MessageBox.Show(TelteLix.TermBar.Properties.Resources.ERRMSG_IMPORT,
                        "TermBar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A throwing Load leaves the field as it was, which is the empty list from its
                    // declaration; this keeps it non-null before Count is read below.
                    if (termSettingList == null) {
                        termSettingList = new List<TermSetting>();
                    }
                }
            }

            // 工程リストの読み込みに失敗した場合、デフォルトで一つ設定しておく
            if (termSettingList.Count == 0) {
                // Guarantees at least one term bar, because contextMenu_Opening and the other
                // handlers index termSettingList directly. The delete item is enabled only while
                // more than one term exists.
                termSettingList.Add(new TermSetting());
            }

            // アプリケーションの設定読み込み
            if (File.Exists(Util.AppSettingFilePath)) {
                try {
                    // App settings come from their own file. A failed or missing load falls back
                    // to defaults, so appSetting and its DlSetting are set before the form is
                    // shown.
                    appSetting = (TermBarSetting)Util.Load(typeof(TermBarSetting), Util.AppSettingFilePath);
                }
                catch (Exception) {
                    MessageBox.Show(TelteLix.TermBar.Properties.Resources.ERRMSG_APPSETTING,
                        "TermBar", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    appSetting = new TermBarSetting();
                }
            }
            else {
                appSetting = new TermBarSetting();
            }
        }

        #region 1.イベント処理

        /// 
        /// フォームが表示された時のイベント処理
        /// 
        private void MainForm_Shown(object sender, EventArgs e) {
            // Refresh runs first so picBar and the form already have the height of the visible
            // bars when RegisterBar is called.
            this.Refresh();
            this.RegisterBar();
        }

        /// 
        /// フォームを閉じたときのイベント処理
        /// 
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Both saves run after RegisterBar. The term list goes to the default path and the app
            // settings go to AppSettingFilePath, after UpdateAppVer has stamped them.
            this.RegisterBar();

            // 設定情報をXMLで保存
            Util.Save(this.termSettingList);

            // バージョン更新
            appSetting.UpdateAppVer();
            Util.Save(appSetting, Util.AppSettingFilePath);
        }

        /// 
        /// コンテキストメニューが開かれる直前のイベント処理
        /// 
        private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {

            // コンテキストメニュー第1階層部分の設定
            if (this.clickBarIndex == TOOL_STRIP_TAG_DL) {
                // clickBarIndex still holds 99 only when the press fell outside every term bar and
                // no deadline item was under the pointer; otherwise it is a term list index.
                this.tsmTitle.Text = TelteLix.TermBar.Properties.Resources.CTX_DEADLINE;
            }
            else {
                this.tsmTitle.Text = termSettingList[clickBarIndex].Title;
            }

            // Adding stops at MAX_TASK (20) terms. Deleting needs a term target and at least two
            // terms, so the last remaining term can't be removed.
            this.tsmAdd.Enabled = (this.termSettingList.Count < MAX_TASK);
            this.tsmDelete.Enabled = (termSettingList.Count > 1 && clickBarIndex != TOOL_STRIP_TAG_DL);

            // Both move items are re-enabled on every opening, so a state disabled for an earlier
            // click doesn't carry over.
            this.tsmUp.Enabled = true;
            this.tsmDown.Enabled = true;

            // コンテキストメニュー第1階層中間部分（上移動、下移動）の設定

            // 移動対象が締め切りバーまたは表示順の一番上にあるTermBarなら上へ移動できなくする
            if (clickBarIndex == 0 ||
                (clickBarIndex == TOOL_STRIP_TAG_DL && appSetting.DlSetting.Position == DeadlineSetting.BarPosition.Top)
                ) {
                // Example: with terms [A,B,C], clicking A (index 0) disables Up. Clicking the
                // deadline bar while it sits at the Top also disables Up.
                this.tsmUp.Enabled = false;
            }

            // 移動対象が締め切りバーまたは表示順の一番下にあるTermBarなら下へ移動できなくする
            if (clickBarIndex == termSettingList.Count - 1 ||
                (clickBarIndex == TOOL_STRIP_TAG_DL && appSetting.DlSetting.Position == DeadlineSetting.BarPosition.Bottom)
                ) {
                // Example: with three terms, index 2 disables Down. For the deadline bar, only the
                // move toward the other edge stays enabled.
                this.tsmDown.Enabled = false;
            }

            // コンテキストメニュー第2階層の表示項目を作成
            this.tsmView.DropDownItems.Clear();

            // 締め切りバー(上に表示の場合)
            if (this.appSetting.DlSetting.Position == DeadlineSetting.BarPosition.Top) {
                // The submenu is rebuilt on each opening, and its order matches the drawing order.
                // Each item's Tag holds a term index or 99, which tsmVisible_Click reads.
                ToolStripMenuItem tsmi = (ToolStripMenuItem)this.tsmView.DropDownItems.Add(TelteLix.TermBar.Properties.Resources.CTX_DEADLINE);
                tsmi.Checked = this.appSetting.DlSetting.Show;
                tsmi.Tag = TOOL_STRIP_TAG_DL;
                tsmi.Click += new System.EventHandler(this.tsmVisible_Click);
                this.tsmView.DropDownItems.Add("-");
            }

            // TermBar
            for (int i = 0; i < termSettingList.Count; i++) {
                TermSetting ts = termSettingList[i];
                ToolStripMenuItem tsmi = (ToolStripMenuItem)this.tsmView.DropDownItems.Add(ts.Title);
                tsmi.Checked = ts.Visible;
                tsmi.Tag = i;
                tsmi.Click += new System.EventHandler(this.tsmVisible_Click);
            }

            // 締め切りバー(下に表示の場合)
            if (this.appSetting.DlSetting.Position == DeadlineSetting.BarPosition.Bottom) {
                this.tsmView.DropDownItems.Add("-");
                ToolStripMenuItem tsmi = (ToolStripMenuItem)this.tsmView.DropDownItems.Add(TelteLix.TermBar.Properties.Resources.CTX_DEADLINE);
                tsmi.Checked = this.appSetting.DlSetting.Show;
                tsmi.Tag = TOOL_STRIP_TAG_DL;
                tsmi.Click += new System.EventHandler(this.tsmVisible_Click);
            }
        }

        /// 
        /// コンテキストメニュー「新規追加」を押したときの処理
        /// 
        private void tsmAdd_Click(object sender, EventArgs e) {

            // The dialog is disposed by the using block whether or not OK is pressed.
            using (FormTermSetting formTermSetting = new FormTermSetting()) {

                // 前回の設定では工程追加時の入力を省略するために、保存されているなら前回の設定を読み込む
                if (File.Exists(Util.PreSettingFilePath)) {
                    // A previously saved setting is loaded from PreSettingFilePath as the starting
                    // values; otherwise the dialog starts from a fresh TermSetting.
                    formTermSetting.TermSetting = (TermSetting)Util.LoadPreSetting(typeof(TermSetting));
                }
                else {
                    formTermSetting.TermSetting = new TermSetting();
                }

                // 工程設定フォームを表示し、OKが押されたら、新工程を追加
                DialogResult result = formTermSetting.ShowDialog();
                if (result == DialogResult.OK) {
                    TermSetting ts = formTermSetting.TermSetting;

                    // 締め切りバーをクリックした場合は、新規作成したTermを非表示にして追加する
                    if (this.clickOnDlBar) {
                        // clickOnDlBar comes from the most recent Controls_MouseDown. Terms added
                        // from the deadline bar start hidden, so they appear only inside the
                        // deadline bar.
                        ts.Visible = false;
                    }

                    // New terms are appended, so they become the bottom term bar.
                    this.termSettingList.Add(ts);

                    // 画面状態を更新する
                    this.Refresh();
                }
            }
        }

        /// 
        /// コンテキストメニュー「変更」を押したときの処理
        /// 
        private void tsmChange_Click(object sender, EventArgs e) {
            if (this.clickBarIndex == TOOL_STRIP_TAG_DL) {
                // The deadline bar has its own settings dialog, which edits appSetting.DlSetting
                // and not a term entry.
                using (FormDeadlineSetting formDeadlineSetting = new FormDeadlineSetting()) {
                    formDeadlineSetting.DeadlineSetting = this.appSetting.DlSetting;
                    // WinForms' ShowDialog can't be called on a form that is already visible, so
                    // it is hidden first.
                    formDeadlineSetting.Visible = false;

                    DialogResult result = formDeadlineSetting.ShowDialog();
                    if (result == DialogResult.OK) {
                        this.appSetting.DlSetting = formDeadlineSetting.DeadlineSetting;
                        // The tooltip timer follows the new ShowToolTip choice right away, without
                        // waiting for the next MouseEnter.
                        this.timerToolTip.Enabled = this.appSetting.DlSetting.ShowToolTip;
                        this.Refresh();
                    }
                }
            }
            else {
                using (FormTermSetting formTermSetting = new FormTermSetting()) {
                    // The dialog receives the term at the clicked index. On OK the result is
                    // written back to the same index, so the bar order doesn't change.
                    formTermSetting.TermSetting = this.termSettingList[this.clickBarIndex];
                    formTermSetting.Visible = false;

                    DialogResult result = formTermSetting.ShowDialog();
                    if (result == DialogResult.OK) {
                        this.termSettingList[this.clickBarIndex] = formTermSetting.TermSetting;
                        this.Refresh();
                    }
                }
            }
        }

        /// 
        /// コンテキストメニュー「削除」を押したときの処理
        /// 
        private void tsmDelete_Click(object sender, EventArgs e) {
            // MSG_DELETE is formatted with a count of 1, and the bar's title is added on the next
            // line.
            DialogResult dr = MessageBox.Show(
                string.Format(TelteLix.TermBar.Properties.Resources.MSG_DELETE, 1) + "\n" + this.termSettingList[this.clickBarIndex].Title,
                "TermBar",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);

            if (dr == DialogResult.OK) {
                // Removing shifts every later term up by one index.
                this.termSettingList.RemoveAt(this.clickBarIndex);
                this.Refresh();
            }
        }

        /// 
        /// コンテキストメニュー「移動(上へ)」を押したときの処理
        /// 
        private void tsmUp_Click(object sender, EventArgs e) {
            if (this.clickBarIndex == TOOL_STRIP_TAG_DL) {
                // For the deadline bar, moving up means moving it above all term bars. Term order
                // is not changed.
                this.appSetting.DlSetting.Position = DeadlineSetting.BarPosition.Top;
            }
            else {
                // Swaps with the previous entry; the menu keeps the index above 0 here. Example:
                // [A,B,C] at index 1 becomes [B,A,C]. clickBarIndex is not updated and is reset on
                // the next mouse press.
                TermSetting ts = termSettingList[clickBarIndex - 1];
                termSettingList[clickBarIndex - 1] = termSettingList[clickBarIndex];
                termSettingList[clickBarIndex] = ts;
            }
            this.Refresh();
        }

        /// 
        /// コンテキストメニュー「移動(下へ)」を押したときの処理
        /// 
        private void tsmDown_Click(object sender, EventArgs e) {
            if (this.clickBarIndex == TOOL_STRIP_TAG_DL) {
                // For the deadline bar, moving down means moving it below all term bars.
                this.appSetting.DlSetting.Position = DeadlineSetting.BarPosition.Bottom;
            }
            else {
                // Swaps with the next entry; the menu keeps the index below the last one. Example:
                // [A,B,C] at index 1 becomes [A,C,B].
                TermSetting ts = termSettingList[clickBarIndex + 1];
                termSettingList[clickBarIndex + 1] = termSettingList[clickBarIndex];
                termSettingList[clickBarIndex] = ts;
            }
            this.Refresh();
        }

        /// 
        /// コンテキストメニュー「表示（第2階層）」を押したときの処理
        /// 
        private void tsmVisible_Click(object sender, EventArgs e) {
            // sender is one of the submenu items built in contextMenu_Opening, and its Tag carries
            // the bar index or 99.
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;

            // 選択したバーの表示・非表示
            int targetIndex = (int)tsmi.Tag;

            // 表示・非表示を反転させて表示
            if (targetIndex != TOOL_STRIP_TAG_DL) {
                termSettingList[targetIndex].Visible = !termSettingList[targetIndex].Visible;
            }
            else {
                appSetting.DlSetting.Show = !appSetting.DlSetting.Show;
            }

            // 表示しているバーの数を求める
            int visibleBarCount = 0;
            // The deadline bar is included in the count below, so it alone can keep the bar
            // non-empty.
            foreach (TermSetting term in termSettingList) {
                if (term.Visible) {
                    visibleBarCount++;
                }
            }

            if (appSetting.DlSetting.Show) {
                visibleBarCount++;
            }

            // すべてのバーが非表示になる場合、メッセージを表示して操作を無効化
            if (visibleBarCount == 0) {
                // Example: one visible term with the deadline bar hidden. Hiding that term gives a
                // count of 0, so the toggle is undone and the bar stays visible.
                MessageBox.Show("全てのバーを非表示にはできません。", "表示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (targetIndex != TOOL_STRIP_TAG_DL) {
                    termSettingList[targetIndex].Visible = !termSettingList[targetIndex].Visible;
                }
                else {
                    appSetting.DlSetting.Show = !appSetting.DlSetting.Show;
                }
            }

            this.Refresh();
        }

        /// 
        /// コンテキストメニュー「バージョン情報」を押したときの処理
        /// 
        private void tsmTelteLix_Click(object sender, EventArgs e) {
            using (FormAbout aboutForm = new FormAbout()) {
                // Passing this makes the about box modal and owned by the bar form.
                aboutForm.ShowDialog(this);
            }
        }
        
        /// 
        /// コンテキストメニュー「終了」を押したときの処理
        /// 
        private void tsmExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// 
        /// バーを右クリックしたときにコンテキストメニューを表示する
        /// 
        private void Controls_MouseUp(object sender, MouseEventArgs e) {
            // コンテキストメニューの表示
            if (e.Button == MouseButtons.Right) {
                // Shown at the screen pointer position. Opening then uses the clickBarIndex set by
                // the MouseDown that came before this MouseUp.
                contextMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// 
        /// マウスのボタン押したときの処理
        /// クリックしたy位置からバーのインデックスを取得
        /// 
        private void Controls_MouseDown(object sender, MouseEventArgs e) {
            // The y value is in picBar client coordinates, which is the layout
            // getBarIndexFromPoint walks.
            this.clickBarIndex = this.getBarIndexFromPoint(e.X, e.Y);
            int height;

            // 締め切りバーがクリックされた場合
            if (this.clickBarIndex == TOOL_STRIP_TAG_DL) {
                this.clickOnDlBar = true;
                // The deadline bar's height and the picture box width give getItemAt the size of
                // the area being hit-tested.
                height = appSetting.DlSetting.Height;

                Size sz = new Size(this.picBar.ClientSize.Width, height);
                // A click on the deadline bar is redirected to the first term item found at that
                // point, so menu actions then target that term; clickOnDlBar stays true so an
                // added term starts hidden.
                List<TermSetting> itemList = appSetting.DlSetting.getItemAt(this.termSettingList, sz, e.Location);
                if (itemList.Count != 0) {
                    clickBarIndex = this.termSettingList.IndexOf(itemList[0]);
                }
            }
            // 工程バーがクリックされた場合
            else {
                this.clickOnDlBar = false;
            }
        }

        /// 
        /// バーをダブルクリックしたときの処理
        /// 
        private void picBar_DoubleClick(object sender, EventArgs e) {
            // Uses the clickBarIndex set by the mouse press of the same double click.
            this.tsmChange_Click(sender, e);
        }

        /// 
        /// タイマーのイベント処理
        /// 
        private void timer_Tick(object sender, EventArgs e) {
            // DrawBars switches this timer between 100 ms while anything blinks and
            // RefreshInterval otherwise. Each tick repaints with the current blink brightness.
            Refresh();
        }

        #endregion

        #region 2.バーの表示

        public override void Refresh() {
            // The old height is kept so the app bar is repositioned only when the height actually
            // changes.
            int currentHeight = this.Height;

            // バーの表示位置を設定
            this.picBar.Left = 0;
            this.picBar.Top = 0;

            // 描画域を設定
            int barHeight = this.sumTermSettingHeight() + 4;//表示中の工程バーの高さの合計
            // Example: visible terms 20 and 30 high plus a shown 15-high deadline bar give
            // 20+30+4+15 = 69.
            if (this.appSetting.DlSetting.Show) {
                barHeight += this.appSetting.DlSetting.Height;
            }
            this.picBar.Height = barHeight;
            // The bar spans the width of the primary screen's working area.
            this.picBar.Width = Screen.PrimaryScreen.WorkingArea.Width;

            // 表示高さを計算して、高さが変更されていたら、フォームの大きさを再設定
            this.Height = this.picBar.Height;
            if (currentHeight != this.Height) {
                // Skipping ABSetPos when the height is unchanged keeps the timer-driven refreshes
                // from repositioning the app bar each tick.
                this.ABSetPos();
            }

            // The base Refresh invalidates and repaints the controls, which raises picBar_Paint.
            base.Refresh();
        }
        
        /// 
        /// バーを描画
        /// 
        private void picBar_Paint(Object sender, PaintEventArgs e) {
            this.DrawBars(e.Graphics);
        }

        /// 
        /// バーを描画
        /// 
        private void DrawBars(Graphics g) {
            // sumHeight is the running y offset shared by reference, so each drawn bar starts
            // right below the previous one.
            int sumHeight = 0;
            int blinkItemCount = 0;

            // With the deadline bar at the Bottom, the term bars are drawn first. With it at the
            // Top, it is drawn first. When it is hidden, only one of the two term-drawing calls
            // runs.
            if (appSetting.DlSetting.Position == DeadlineSetting.BarPosition.Bottom) {
                blinkItemCount = this.DrawTermBars(g, ref sumHeight);
            }

            if (appSetting.DlSetting.Show) {
                this.DrawDeadlineBar(g, ref sumHeight);
            }

            if (appSetting.DlSetting.Position == DeadlineSetting.BarPosition.Top) {
                blinkItemCount = this.DrawTermBars(g, ref sumHeight);
            }

            if (blinkItemCount > 0) {
                // While any bar blinks, repaints come every 100 ms so the brightness steps are
                // visible. Otherwise the blink timer stops and blinkBrightness keeps its last
                // value.
                this.timer.Interval = 100;
                this.timerBlink.Enabled = true;
            }
            else {
                this.timer.Interval = appSetting.RefreshInterval;
                this.timerBlink.Enabled = false;
            }
        }

        /// 
        /// 全工程バー描画
        /// 
        /// 
        /// sumHeight...バー描画に使われた高さ
        /// 
        private int DrawTermBars(Graphics g, ref int sumHeight) {

            // 点滅しているバーの数
            int blinkItemCount = 0;

            // すべてのバーを描画する
            foreach (TermSetting ts in termSettingList) {
                // バーを表示しているなら描画
                if (ts.Visible) {
                    // Hidden terms are skipped and take no height, so the visible bars stack with
                    // no gaps.
                    int top = this.picBar.ClientRectangle.Top + sumHeight;
                    int left = this.picBar.ClientRectangle.Left;
                    int height = ts.BarHeight;
                    int width = this.picBar.ClientSize.Width;

                    Rectangle rectTerm = new Rectangle(left, top, width, height);

                    // DrawBar gets the shared brightness and returns true when that bar is drawn
                    // blinking. Those returns are counted to decide the timer mode.
                    if (ts.DrawBar(g, rectTerm, blinkBrightness)) {
                        blinkItemCount++;
                    }

                    sumHeight = sumHeight + ts.BarHeight;
                }
            }

            return blinkItemCount;
        }

        private void DrawDeadlineBar(Graphics g, ref int sumHeight) {

            int top = this.picBar.ClientRectangle.Top + sumHeight;
            int left = this.picBar.ClientRectangle.Left;
            int height = appSetting.DlSetting.Height;
            int width = this.picBar.ClientSize.Width;

            Rectangle rectTerm = new Rectangle(left, top, width, height);

            // The deadline bar receives the whole term list, so it can draw items for every term,
            // including hidden ones.
            appSetting.DlSetting.DrawBar(g, rectTerm, this.termSettingList);

            sumHeight = sumHeight + height;
        }

        /// <summary>
        /// Only visible terms count. Refresh uses this for the form height and the tooltip hit test
        /// uses it as the deadline bar's top edge.
        /// </summary>
        private int sumTermSettingHeight() {
            int sum = 0;
            foreach (TermSetting ts in this.termSettingList) {
                if (ts.Visible) {
                    sum += ts.BarHeight;
                }
            }
            return sum;
        }

        #endregion

        #region 3.点滅・ツールチップ

        /// 
        /// 点滅形式表示用のタイマーイベント
        /// 点滅輝度を0～255の間で20ずつ変化させる
        /// 
        private void timerBlink_Tick(object sender, EventArgs e) {
            // The designer sets no interval for this timer, so it uses the Timer default of 100
            // ms.
            int valueBlink = 20;

            int v = this.blinkBrightness + valueBlink * this.blinkBrightnessFlag;

            // Bounces inside 0 to 255. Example: going down from 255 by 20 gives 235 … 15, then -5
            // clamps to 0 and the direction turns up; 240 + 20 = 260 clamps to 255 and turns down.
            if (v < 0) {
                v = 0;
                this.blinkBrightnessFlag = 1;
            }
            if (255 < v) {
                v = 255;
                this.blinkBrightnessFlag = -1;
            }

            this.blinkBrightness = v;
        }

        private int getBarIndexFromPoint(int x, int y) {
            // 99 is returned for the deadline bar and also for any y below the last visible term,
            // such as the 4 extra pixels added in Refresh.
            int barIndex = TOOL_STRIP_TAG_DL;  // 何もないところはこの識別値

            // 最初のバーのY軸スタート
            int barTopPoint = 0;

            int i = 0;

            // A shown deadline bar at the Top pushes the first term bar down by its height.
            if (this.appSetting.DlSetting.Show &&
                appSetting.DlSetting.Position == DeadlineSetting.BarPosition.Top) {
                barTopPoint += this.appSetting.DlSetting.Height;
            }

            foreach (TermSetting ts in this.termSettingList) {
                // Hidden terms still advance i, so the result is an index into termSettingList and
                // not a position among visible bars.
                if (!ts.Visible) {
                    i++;
                    continue;
                }

                // Example: deadline at Top 15 high, A visible 20, B hidden, C visible 30. A covers
                // y 15–34 and C covers 35–64, so y=40 returns 2.
                if (barTopPoint <= y && y < barTopPoint + ts.BarHeight) {
                    barIndex = i;
                    break;
                }

                barTopPoint += ts.BarHeight;

                i++;
            }

            return barIndex;
        }

        /// 
        /// ツールチップ動作
        /// マウスがバーに乗ったときにタイマーを起動する
        /// 
        private void picBar_MouseEnter(object sender, EventArgs e) {
            // toolTipShown is cleared on each entry, so re-entering can show a tooltip again at
            // the same spot.
            if (this.appSetting.DlSetting.ShowToolTip) {
                this.toolTipShown = false;
                this.timerToolTip.Enabled = true;
            }
        }

        /// 
        /// マウスがバーの外に出たらタイマーを停止する
        /// 
        private void picBar_MouseLeave(object sender, EventArgs e) {
            this.timerToolTip.Enabled = false;
        }

        /// 
        /// マウスがバーに来てから、ある程度時間が経ったらツールチップを表示する
        /// 
        private void timerToolTip_Tick(object sender, EventArgs e) {

            // 締め切りバーを表示していない場合はツールチップを表示しない
            if (!appSetting.DlSetting.Show) {
                // With the deadline bar hidden, no tooltip is shown at all, even over term bars.
                return;
            }

            // マウスが動いていれば、新しく表示する
            if (this.oldPoint != Control.MousePosition) {
                // The first tick after a move only records the position. A tooltip needs the
                // pointer to stay still across two 500 ms ticks.
                this.oldPoint = Control.MousePosition;
                this.toolTipShown = false;
                return;
            }

            // マウスが止まっている場合は、すでに表示したかどうかチェック
            if (this.oldPoint == Control.MousePosition && !this.toolTipShown) {

                // 表示対象のアイテムを決める
                int height = appSetting.DlSetting.Height;

                // Control.MousePosition is in screen coordinates and is compared as is with bar
                // heights and passed to the hit tests below.
                Size sz = new Size(this.picBar.ClientSize.Width, height);

                // ツールチップの表示対象のアイテムを格納するリスト
                bool isDl = false;
                bool isTs = false;
                List<TermSetting> itemList = new List<TermSetting>();

                // マウスが: 締め切りバー上にあるか / 工程バー上にあるか を判別
                switch (this.appSetting.DlSetting.Position) {
                    case DeadlineSetting.BarPosition.Top:
                        // With the deadline bar at the Top, it occupies y values below its own
                        // height; with it at the Bottom, it starts after the sum of the visible
                        // term heights.
                        if (Control.MousePosition.Y < this.appSetting.DlSetting.Height) {
                            isDl = true;
                        }
                        else {
                            isTs = true;
                        }
                        break;

                    case DeadlineSetting.BarPosition.Bottom:
                        if (Control.MousePosition.Y > this.sumTermSettingHeight()) {
                            isDl = true;
                        }
                        else {
                            isTs = true;
                        }
                        break;
                }

                // 締め切りバー
                if (isDl) {
                    itemList = appSetting.DlSetting.getItemAt(this.termSettingList, sz, Control.MousePosition);
                }
                // 工程バー
                else if (isTs) {
                    int index = this.getBarIndexFromPoint(Control.MousePosition.X, Control.MousePosition.Y);
                    // A gap between bars returns 99, and then no item is added.
                    if (index != TOOL_STRIP_TAG_DL) {
                        itemList.Add(this.termSettingList[index]);
                    }
                }

                // 表示対象のアイテムが1つ以上あれば
                if (itemList.Count != 0) {

                    bool isFirst = true;
                    StringBuilder sb = new StringBuilder();
                    foreach (TermSetting ts in itemList) {
                        if (!isFirst) {
                            sb.Append("\n");
                        }
                        isFirst = false;

                        // Each entry shows the title and the remaining time in seconds as a
                        // magnitude, with "-" added when it is negative. Its second line is
                        // indented and shows the from and to dates and times and the percent with
                        // one decimal.
                        sb.Append(ts.Title);
                        TimeSpan ts1 = TimeSpan.FromSeconds(Math.Abs(ts.getRemaintime()));
                        sb.Append("(");
                        if (ts.getRemaintime() < 0) {
                            sb.Append("-");
                        }
                        sb.Append(Util.TimeSpanFormat(ts1)).Append(")"); sb.Append("\n");
                        sb.Append("  ");
                        sb.Append(ts.FromDate.ToShortDateString()).Append(" "); sb.Append(ts.FromDate.ToShortTimeString()).Append(" - ");
                        sb.Append(ts.ToDate.ToShortDateString()).Append(" "); sb.Append(ts.ToDate.ToShortTimeString());
                        sb.Append("("); sb.Append(ts.getPercent().ToString("0.0")); sb.Append("%)");
                    }
                    // The tooltip is placed at the recorded pointer position relative to this form
                    // and hides after 5000 ms.
                    this.toolTip1.Show(sb.ToString(), this, oldPoint.X, oldPoint.Y, 5000);
                }

                // Set even when no item was found, so nothing is retried until the pointer moves
                // again.
                this.toolTipShown = true;
            }
        }

        #endregion
    }
}
