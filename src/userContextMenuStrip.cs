namespace TelteLix.TermBar {

    using System.ComponentModel;
    using System.Windows.Forms;

    /// 
    /// バーのコンテキストメニュー
    /// 
    internal class userContextMenuStrip : ContextMenuStrip {
        /// <summary>
        /// Passing the container makes the menu get disposed together with it.
        /// </summary>
        public userContextMenuStrip(IContainer container) : base(container) {
        }
    }
}
