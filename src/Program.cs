namespace TelteLix.TermBar {

    using System;
    using System.Windows.Forms;

    static class Program {
        /// 
        /// アプリケーションのメイン エントリ ポイント
        /// 
        [STAThread]
        static void Main() {
            // The message loop runs until FormMain closes, then Main returns.
            Application.Run(new FormMain());
        }
    }
}
