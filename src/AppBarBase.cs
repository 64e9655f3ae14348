namespace TelteLix.TermBar {

    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// 
    /// 画面上端にドッキングするアプリバーのフォーム(シェルのアプリバー機能 SHAppBarMessage を使う)
    /// 
    internal class AppBarBase : Form {
        /// <summary>
        /// These codes are passed unchanged to SHAppBarMessage and must keep the shell's numbering.
        /// </summary>
        private const int ABM_NEW = 0;
        private const int ABM_REMOVE = 1;
        private const int ABM_QUERYPOS = 2;
        private const int ABM_SETPOS = 3;
        private const int ABE_TOP = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Field order and sizes must follow the shell's APPBARDATA, because the struct is passed
        /// by reference to native code.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct APPBARDATA {
            public int cbSize;
            public IntPtr hWnd;
            public int uCallbackMessage;
            public int uEdge;
            public RECT rc;
            public IntPtr lParam;
        }

        [DllImport("shell32.dll")]
        private static extern UIntPtr SHAppBarMessage(int dwMessage, ref APPBARDATA pData);

        /// アプリバーとして登録済みならTrue
        private bool registered;

        public AppBarBase() {
            this.FormBorderStyle = FormBorderStyle.None;
            this.TopMost = true;
        }

        /// 
        /// 未登録ならアプリバーとして登録して上端にドッキングし、登録済みなら登録を解除する
        /// 
        protected void RegisterBar() {
            APPBARDATA abd = this.newAppBarData();
            if (!this.registered) {
                // registered becomes true only when ABM_NEW returns non-zero; the next call then
                // takes the remove branch.
                this.registered = SHAppBarMessage(ABM_NEW, ref abd) != UIntPtr.Zero;
                this.ABSetPos();
            }
            else {
                SHAppBarMessage(ABM_REMOVE, ref abd);
                this.registered = false;
            }
        }

        /// 
        /// 画面上端・全幅・現在の高さを要求し、認められた位置にフォームを移動する
        /// 
        protected void ABSetPos() {
            APPBARDATA abd = this.newAppBarData();
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            abd.uEdge = ABE_TOP;
            abd.rc.left = screen.Left;
            abd.rc.right = screen.Right;
            abd.rc.top = screen.Top;
            abd.rc.bottom = screen.Top + this.Height;

            // The shell may shift rc.top, for example to 30 if another bar holds the top 30
            // pixels; bottom then becomes 30 + Height.
            SHAppBarMessage(ABM_QUERYPOS, ref abd);
            // 提案された上端の位置から高さを保つ
            abd.rc.bottom = abd.rc.top + this.Height;
            SHAppBarMessage(ABM_SETPOS, ref abd);

            // Bounds come from the rectangle as ABM_SETPOS left it.
            this.Bounds = Rectangle.FromLTRB(abd.rc.left, abd.rc.top, abd.rc.right, abd.rc.bottom);
        }

        private APPBARDATA newAppBarData() {
            APPBARDATA abd = new APPBARDATA();
            abd.cbSize = Marshal.SizeOf(typeof(APPBARDATA));
            abd.hWnd = this.Handle;
            return abd;
        }
    }
}
