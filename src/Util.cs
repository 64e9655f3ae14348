/*
 * Static helpers for TermBar's settings files, color blending and time labels. Settings live in
 * ApplicationData\TermBar. OldSettingFilesCheck moves legacy files from ApplicationData itself
 * into that folder. Save and Load XML-serialize any object to the list, pre-setting or app-bar
 * paths. TimeSpanFormat builds the labels DeadlineSetting paints.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

namespace TelteLix.TermBar {
	static class Util {
		// 旧設定ファイル移動用
		/// <summary>
		/// 旧設定ファイルからApplicationData\TermBarに移動
		/// </summary>
		public static void OldSettingFilesCheck() {
			// The legacy files sat directly in ApplicationData. If a file of the same name already
			// exists in TermBar, File.Move throws IOException.
			string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string oldSettingFilePath = Path.Combine(appDataPath, "TermSetting.xml");
			string oldPreSettingFilePath = Path.Combine(appDataPath, "TermPreSetting.xml");
			string oldAppSettingFilePath = Path.Combine(appDataPath, "TermBarSetting.xml");

			// 格納フォルダがない場合は生成
			if (!Directory.Exists(AppSettingPath)) {
				// File.Move does not create folders, so the target must exist first.
				Directory.CreateDirectory(AppSettingPath);
			}

			// 旧リストファイルを移動
			if (File.Exists(oldSettingFilePath)) {
				File.Move(oldSettingFilePath, Util.SettingFilePath);
			}

			// 旧事前通知設定ファイルを移動
			if (File.Exists(oldPreSettingFilePath)) {
				File.Move(oldPreSettingFilePath, Util.PreSettingFilePath);
			}

			// 旧アプリバー設定ファイルを移動
			if (File.Exists(oldAppSettingFilePath)) {
				File.Move(oldAppSettingFilePath, Util.AppSettingFilePath);
			}
		}

		// 保存先フォルダ パスを作成
		private static string AppSettingPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TermBar");


		/// <summary>
		/// Static initializers run in textual order, so AppSettingPath must stay declared above
		/// these fields. Otherwise it is still null when these lines run.
		/// </summary>
		private static string settingFilePath = Path.Combine(AppSettingPath, "TermSetting.xml");
		private static string preSettingFilePath = Path.Combine(AppSettingPath, "TermPreSetting.xml");
		private static string appSettingFilePath = Path.Combine(AppSettingPath, "TermBarSetting.xml");

		public static string SettingFilePath { get { return settingFilePath; } }
		public static string PreSettingFilePath { get { return preSettingFilePath; } }
		public static string AppSettingFilePath { get { return appSettingFilePath; } }

		public static void Save(object obj) {
			Save(obj, settingFilePath);
		}

		public static void SavePreSetting(object obj) {
			Save(obj, preSettingFilePath);
		}

		/// <summary>
		/// Overwrites the file whole (FileMode.Create truncates). If serialization throws, the
		/// stream is still closed, but the file may be left truncated.
		/// </summary>
		public static void Save(object obj, string filePath) {
			// The serializer is built for the object's runtime type, so Load must be given that
			// same type.
			XmlSerializer serializer = new XmlSerializer(obj.GetType());

			// 格納場所がなかったら作成
			if (!Directory.Exists(Path.GetDirectoryName(filePath))) {
				Directory.CreateDirectory(Path.GetDirectoryName(filePath));
			}

			// FileMode.Create truncates the file, so the whole file is replaced.
			using (FileStream fs = new FileStream(filePath, FileMode.Create)) {
				serializer.Serialize(fs, obj);
			}
		}

		public static object Load(Type type) {
			return Load(type, settingFilePath);
		}

		public static object LoadPreSetting(Type type) {
			return Load(type, preSettingFilePath);
		}

		/// <summary>
		/// FileMode.Open throws FileNotFoundException when the file is missing. The caller casts
		/// the result.
		/// </summary>
		public static object Load(Type type, string filePath) {
			XmlSerializer sr = new XmlSerializer(type);
			// 読み込みに失敗してもファイルを閉じる(開いたままだと終了時の保存が失敗する)
			using (FileStream fs = new FileStream(filePath, FileMode.Open)) {
				return sr.Deserialize(fs);
			}
		}

		/// <summary>
		/// Keeps col1's alpha and moves each channel percent% of the way toward col2.
		/// </summary>
		public static Color BlendColor(Color col1, Color col2, double percent) {
			int a = col1.A;
			int r = getPercentVal(col1.R, col2.R, percent);
			int g = getPercentVal(col1.G, col2.G, percent);
			int b = getPercentVal(col1.B, col2.B, percent);

			return Color.FromArgb(a, r, g, b);
		}

		/// <summary>
		/// With val1 = 200, val2 = 100 and percent = 25, sign is -1, giving 200 − 25 = 175; the
		/// cast truncates toward zero. A percent outside 0–100 can leave 0–255, and Color.FromArgb
		/// then throws ArgumentException.
		/// </summary>
		private static int getPercentVal(int val1, int val2, double percent) {
			int ret = 0;

			int sign = Math.Sign(val2 - val1);

			switch (sign) {
				case 0:
					ret = val1;
					break;
				default:
					ret = (int)(val1 + (Math.Abs(val2 - val1) * (percent / 100.0) * sign));
					break;
			}
			return ret;
		}

		/// <summary>
		/// 1d 13:30みたいな表記に変換
		/// </summary>
		/// <param name="span"></param>
		/// <returns></returns>
		public static string TimeSpanFormat(TimeSpan span) {
			return TimeSpanFormat(span, DeadlineSetting.BarScaleSpan.None);
		}

		/// <summary>
		/// 1d 13:30みたいな表記に変換
		/// </summary>
		/// <param name="span"></param>
		/// <returns></returns>
		public static string TimeSpanFormat(TimeSpan span, DeadlineSetting.BarScaleSpan scaleSpan) {
			// With None, 1 day 1 h 30 m gives "1d01:30" and 45 minutes gives "00:45". With H10,
			// 1500 minutes gives "1d01", dropping the minutes. With D1 or longer only days remain,
			// so 1440 minutes gives "1d".
			StringBuilder builder = new StringBuilder();

			// 日
			if (span.Days > 0) {
				builder.Append(span.Days).Append("d");
			}
			// 時
			if (scaleSpan == DeadlineSetting.BarScaleSpan.None || scaleSpan < DeadlineSetting.BarScaleSpan.D1) {
				builder.Append(span.Hours.ToString("00"));
			}
			// 分
			if (scaleSpan == DeadlineSetting.BarScaleSpan.None || (scaleSpan < DeadlineSetting.BarScaleSpan.D1 && span.Days == 0)) {
				builder.Append(":");
				builder.Append(span.Minutes.ToString("00"));
			}

			return builder.ToString();
		}

	}
}
