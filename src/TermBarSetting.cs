using System;
using System.Reflection;

namespace TelteLix.TermBar {
	/// <summary>
	/// アプリケーションの設定(締め切りバー、再描画間隔、バージョン)
	/// </summary>
	public class TermBarSetting {
		/// <summary>
		/// Defaults: redraw every 1000 ms, and AppVer stays empty until UpdateAppVer runs.
		/// </summary>
		public TermBarSetting() {
			this.dlSetting = new DeadlineSetting();
			this.refreshInterval = 1000;
			this.appVer = "";
		}

		/// <summary>
		/// 締め切りバーの設定
		/// </summary>
		private DeadlineSetting dlSetting;
		/// <summary>
		/// 再描画の間隔(ミリ秒)
		/// </summary>
		private int refreshInterval;
		/// <summary>
		/// 設定を保存したアプリケーションのバージョン
		/// </summary>
		private string appVer;

		#region Property
		public DeadlineSetting DlSetting { get { return dlSetting; } set { dlSetting = value; } }
		public int RefreshInterval { get { return refreshInterval; } set { refreshInterval = value; } }
		public string AppVer { get { return appVer; } set { appVer = value; } }
		#endregion

		/// <summary>
		/// 実行中のアプリケーションのバージョンを記録
		/// </summary>
		public void UpdateAppVer() {
			// This is the same string FormAbout shows; the tests compare the saved AppVer with it.
			appVer = Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}
	}
}
