/*
 * Holds the deadline bar's display settings, saves them through XmlSerializer and paints the bar
 * from them. Colors are stored in XML as six-digit hex strings and the font as FontConverter text.
 * DrawBar and getItemAt both call getDrawSpan to get the bar's full length in minutes. Each item
 * is then placed by its remaining seconds over that span. getItemAt rebuilds the same label text
 * and widths as DrawBar, so a click test matches what was painted. Both methods sort a copy of the
 * list, so the caller's order is left as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TelteLix.TermBar.Properties;

namespace TelteLix.TermBar {
	public class DeadlineSetting {
		/// <summary>
		/// Auto makes getDrawSpan size the bar from the furthest remaining time, and Fix uses Span
		/// as it is.
		/// </summary>
		public enum BarMode {
			Auto,
			Fix
		}

		/// <summary>
		/// 目盛りの単位
		/// </summary>
		public enum BarScaleSpan {
			/// <summary>
			/// None turns tick marks off. Util.TimeSpanFormat compares members with "&lt; D1", so
			/// the members must stay in order from shortest to longest.
			/// </summary>
			None,
			/// <summary>5分</summary>
			M5,
			/// <summary>10分</summary>
			M10,
			/// <summary>20分</summary>
			M20,
			/// <summary>30分</summary>
			M30,
			/// <summary>1時間</summary>
			H1,
			/// <summary>10時間</summary>
			H10,
			/// <summary>1日</summary>
			D1,
			/// <summary>10日</summary>
			D10,
			/// <summary>100日</summary>
			D100,
			/// <summary>1年</summary>
			Y1
		}

		public enum BarPosition {
			Top, Bottom
		}

		/// <summary>
		/// XmlSerializer needs this parameterless constructor. The values set here remain for any
		/// element missing from a loaded file.
		/// </summary>
		public DeadlineSetting() {
			this.span = 60;
			this.height = 10;
			this.show = true;

			this.backColor = Color.FromKnownColor(KnownColor.Control);
			this.borderColor = Color.FromKnownColor(KnownColor.ControlLight);
			this.showRemainTime = true;
			this.showFromTo = true;
			this.showTimeOver = true;
			this.font = new Font(FontFamily.GenericSansSerif, 9.75f);
			this.fontColor = Color.Black;
			this.position = BarPosition.Bottom;
			this.scaleSpan = BarScaleSpan.M10;
			this.showToolTip = true;
			this.drawMode = BarMode.Auto;
		}

		/// <summary>
		/// Chains to this() so every other field gets its default before these three are
		/// overwritten.
		/// </summary>
		public DeadlineSetting(int span, int height, bool show)
			: this() {
			this.span = span;
			this.height = height;
			this.show = show;
		}

		/// <summary>
		/// 横幅最大の時間
		/// </summary>
		private int span;
		/// <summary>
		/// DeathLineBarの高さ
		/// </summary>
		private int height;
		/// <summary>
		/// DeathLineBarの表示非表示
		/// </summary>
		private bool show;

		private Color backColor;
		private Color borderColor;
		private Font font;
		private Color fontColor;
		private bool showRemainTime;
		private bool showFromTo;
		private bool showTimeOver;
		private BarPosition position;
		private BarScaleSpan scaleSpan;
		private bool showToolTip;
		private BarMode drawMode;

		#region Property
		/// <summary>
		/// Span is in minutes: getDrawSpan returns it unchanged in Fix mode, and DrawBar multiplies
		/// it by 60 to compare it with remaining seconds.
		/// </summary>
		public int Span { get { return span; } set { span = value; } }
		public int Height { get { return height; } set { height = value; } }
		public bool Show { get { return show; } set { show = value; } }
		public bool ShowRemainTime { get { return showRemainTime; } set { showRemainTime = value; } }
		public bool ShowFromTo { get { return showFromTo; } set { showFromTo = value; } }
		public bool ShowTimeOver { get { return showTimeOver; } set { showTimeOver = value; } }

		/// <summary>
		/// Written with the alpha masked off, so red (0xFFFF0000) becomes "FF0000". The setter puts
		/// "ff" in front, and the hex parse wraps into a negative int that Color.FromArgb(int)
		/// reads as opaque. Non-hex text makes int.Parse throw FormatException.
		/// </summary>
		[XmlElement("BackColor")]
		public string BackColorArgb {
			get { return String.Format("{0:X6}", (backColor.ToArgb() & 0xFFFFFF)); }
			set { backColor = Color.FromArgb(int.Parse("ff" + value, System.Globalization.NumberStyles.HexNumber)); }
		}

		[XmlIgnore]
		public Color BackColor { get { return backColor; } set { backColor = value; } }

		/// <summary>
		/// Uses the same six-digit hex form as BackColorArgb, so a loaded color is always opaque.
		/// </summary>
		[XmlElement("BorderColor")]
		public string BorderColorArgb {
			get { return String.Format("{0:X6}", (borderColor.ToArgb() & 0xFFFFFF)); }
			set { borderColor = Color.FromArgb(int.Parse("ff" + value, System.Globalization.NumberStyles.HexNumber)); }
		}

		[XmlIgnore]
		public Color BorderColor { get { return borderColor; } set { borderColor = value; } }

		[XmlIgnore]
		public Font Font { get { return font; } set { font = value; } }

		/// <summary>
		/// Font has no XML form of its own, so it goes to and from the text that FontConverter
		/// produces.
		/// </summary>
		[XmlElement("Font")]
		public string FontString {
			get {
				FontConverter c = new FontConverter();
				return c.ConvertToString(font);
			}
			set {
				FontConverter c = new FontConverter();
				font = (Font)c.ConvertFromString(value);
			}
		}

		/// <summary>
		/// Uses the same six-digit hex form as BackColorArgb.
		/// </summary>
		[XmlElement("FontColor")]
		public string FontColorArgb {
			get { return String.Format("{0:X6}", (fontColor.ToArgb() & 0xFFFFFF)); }
			set { fontColor = Color.FromArgb(int.Parse("ff" + value, System.Globalization.NumberStyles.HexNumber)); }
		}

		[XmlIgnore]
		public Color FontColor { get { return fontColor; } set { fontColor = value; } }
		public BarPosition Position { get { return position; } set { position = value; } }
		public BarScaleSpan ScaleSpan { get { return scaleSpan; } set { scaleSpan = value; } }
		public bool ShowToolTip { get { return showToolTip; } set { showToolTip = value; } }

		public BarMode DrawMode { get { return drawMode; } set { drawMode = value; } }
		#endregion

		/// <summary>
		/// MemberwiseClone copies fields shallowly, so the clone and the original share one Font
		/// instance. Colors and enums are value types and are copied.
		/// </summary>
		public object Clone() {
			return this.MemberwiseClone();
		}

		/// <summary>
		/// デットラインバーに起動中のタスクを描画
		/// </summary>
		/// <param name="g">描画対象のGraphics</param>
		internal void DrawBar(Graphics g, Rectangle rect, List<TermSetting> termSettingList) {

			// Paint order is background, border, end labels, ticks and then items, so items are
			// drawn over the ticks.
			int drawTop = rect.Top;
			int drawLeft = rect.Left;
			int drawHeight = rect.Height;
			int drawWidth = rect.Width;

			// Sorting this copy leaves the caller's list in its own order.
			List<TermSetting> tempList = new List<TermSetting>(termSettingList);
			// In Auto mode a furthest remaining time of 7200 s gives 7200 × 1.15 = 8280 s, which
			// is 138 minutes.
			int drawSpan = getDrawSpan(tempList);

			using (Brush b = new SolidBrush(backColor)) {
				g.FillRectangle(b, new Rectangle(drawLeft, drawTop, drawWidth, drawHeight)); // バーの背景
			}
			using (Pen p = new Pen(borderColor)) {
				// DrawRectangle paints one pixel past the given width and height, so subtracting 1
				// keeps the right and bottom edges inside rect.
				g.DrawRectangle(p, new Rectangle(drawLeft, drawTop, drawWidth - 1, drawHeight - 1)); // バーの枠線
			}

			// 目盛り時刻描画
			if (showFromTo) {
				// The left label is always "00:00". The right label is the span, so 138 minutes
				// formats as "02:18".
				string scaleFromTime = "00:00";
				TimeSpan scaleSpanTime = TimeSpan.FromMinutes(drawSpan);
				string scaleToTime = Util.TimeSpanFormat(scaleSpanTime);

				Size scaleFromTimeSize = TextRenderer.MeasureText(scaleFromTime, this.font);
				Size scaleToTimeSize = TextRenderer.MeasureText(scaleToTime, this.font);

				using (Brush brush = new SolidBrush(borderColor)) {
					g.DrawString(scaleFromTime, this.font, brush, drawLeft, drawTop + drawHeight / 2 - scaleFromTimeSize.Height / 2);
					g.DrawString(scaleToTime, this.font, brush, (drawLeft + drawWidth) - scaleToTimeSize.Width, drawTop + drawHeight / 2 - scaleFromTimeSize.Height / 2);
				}
			}


			// 目盛り描画
			if (this.scaleSpan != BarScaleSpan.None) {
				// The tick interval in minutes.
				int scaleTime = 0;
				switch (this.scaleSpan) {
					case BarScaleSpan.Y1:
						scaleTime = 60 * 24 * 365;
						break;
					case BarScaleSpan.D100:
						scaleTime = 60 * 24 * 100;
						break;
					case BarScaleSpan.D10:
						scaleTime = 60 * 24 * 10;
						break;
					case BarScaleSpan.D1:
						scaleTime = 60 * 24;
						break;
					case BarScaleSpan.H10:
						scaleTime = 60 * 10;
						break;
					case BarScaleSpan.H1:
						scaleTime = 60;
						break;
					case BarScaleSpan.M30:
						scaleTime = 30;
						break;
					case BarScaleSpan.M20:
						scaleTime = 20;
						break;
					case BarScaleSpan.M10:
						scaleTime = 10;
						break;
					case BarScaleSpan.M5:
						scaleTime = 5;
						break;
					default:
						scaleTime = 10;
						break;
				}
				int count = 0;
				int maxCount = 50;

				// Ticks start one interval in and stop before drawSpan, so none sit on the bar's
				// ends. With M10 and 138 minutes, ticks fall at 10, 20, … 130, which is 13 ticks.
				for (int i = scaleTime; i < drawSpan; i += scaleTime) {

					// The post-increment lets counts 0 through 50 pass, so at most 51 ticks are
					// drawn.
					if (count++ > maxCount) { // 50個以上は目盛りを書かない
						break;
					}

					// With a width of 400 px, i = 60 and drawSpan = 120, the tick lands at
					// drawLeft + 200.
					int scaleLeft = Convert.ToInt32(drawLeft + (drawWidth * ((double)i / (double)drawSpan)));
					// The dotted tick fills the bottom third of the bar.
					int lineLength = drawHeight / 3;

					Pen pen = new Pen(borderColor);
					pen.DashStyle = DashStyle.Dot;
					g.DrawLine(pen
						, scaleLeft, (drawTop + drawHeight) - lineLength
						, scaleLeft, (drawTop + drawHeight));
					pen.Dispose();

					TimeSpan t = TimeSpan.FromMinutes(i);
					// The scale span coarsens the label; see Util.TimeSpanFormat.
					string s = Util.TimeSpanFormat(t, this.scaleSpan);
					// The label font is 2 points smaller and regular. It is created and disposed
					// once per tick.
					Font f = new Font(font.Name, font.Size - 2.0f, FontStyle.Regular);
					Size strSize = TextRenderer.MeasureText(s, f);

					// 塗りつぶすブラシを作成
					using (Brush b = new SolidBrush(borderColor)) {
						// The label is centred on its tick along the top edge.
						g.DrawString(s, f, b, scaleLeft - strSize.Width / 2, drawTop);
					}
					f.Dispose();
				}
			}

			// 時間順にソート
			tempList.Sort();

			// 各TERMデータをバーに描画
			foreach (TermSetting setting in tempList) {
				// The value is in seconds and goes negative once the item is overdue. An item is
				// drawn only if ShowInDeadline is set, it lies before the bar's end and its
				// FromDate is not in the future.
				long remainTime = setting.getRemaintime();

				// バーでの表示設定有りかつ場内である時は描画
				if (setting.ShowInDeadline && remainTime < (drawSpan * 60) && !(setting.FromDate > DateTime.Now)) {

					// 過ぎたタスクを表示しない設定の場合は描画しない
					if (!showTimeOver && remainTime < 0) {
						continue;
					}

					int textRight = 0;

					// 開始時間からどこに書くか
					int drawItemLeft = Convert.ToInt32(((float)remainTime / (float)(drawSpan * 60)) * drawWidth);
					// 1800 s of a 7200 s span on 400 px gives x = 100. Overdue items give a
					// negative x, which is clamped to 0 so they stack at the left edge.
					drawItemLeft = drawItemLeft < 0 ? 0 : drawItemLeft;

					textRight = drawItemLeft;

					// シンボルを書く
					if (setting.ShowSymbol) {
						Image symbol = setting.SymbolImage;

						// The symbol is shrunk to the bar height with its aspect kept: a 32×16
						// image on a 10 px bar becomes 20×10.
						int symbolHeight = symbol.Height < drawHeight ?
							symbol.Height : drawHeight;

						int symbolWidth = (int)(symbol.Width *
							((double)symbolHeight / (double)symbol.Height));

						int symbolLeft = drawItemLeft;
						int symbolTop = drawTop + drawHeight / 2 - symbolHeight / 2;

						g.DrawImage(setting.SymbolImage, symbolLeft, symbolTop, symbolWidth, symbolHeight);

						// The text starts right after the symbol.
						textRight = drawItemLeft + symbolWidth;
					}

					// その横に▲とタイトル(残り時間)を書く
					using (Brush brush = new SolidBrush(fontColor)) {

						StringBuilder strBuilder = new StringBuilder();

						// The triangle marks the item's position when no symbol is shown.
						if (!setting.ShowSymbol) {
							strBuilder.Append("▲");
						}
						if (setting.ShowTitle) {
							strBuilder.Append(setting.Title);
						}
						if (showRemainTime) {
							// The magnitude is formatted and the minus sign added by hand, so -300
							// s shows as "(-00:05)".
							TimeSpan t = TimeSpan.FromSeconds(Math.Abs(remainTime));
							strBuilder.Append("(");
							if (remainTime < 0) strBuilder.Append("-");
							strBuilder.Append(Util.TimeSpanFormat(t)).Append(")");
						}

						string str = strBuilder.ToString();
						Font drawFont = this.font;
						// The measured height centres the text vertically in the bar.
						Size strSize = TextRenderer.MeasureText(str, drawFont);

						// 描画
						g.DrawString(str, drawFont, brush, textRight, drawTop + drawHeight / 2 - strSize.Height / 2);
					}
				}
			}

		}

		/// <summary>
		/// 指定位置にあるTermSetting要素をすべて取得する
		/// </summary>
		/// <param name="clickPoint">判定位置(親ウインドウからの相対位置)</param>
		/// <param name="size">判定領域</param>
		/// <param name="termSettingList">TermSettings</param>
		/// <returns>条件一致したリスト(要素数0あり)</returns>
		internal List<TermSetting> getItemAt(List<TermSetting> termSettingList, Size size, Point clickPoint) {

			// Rebuilds DrawBar's layout without painting. It returns every item whose horizontal
			// extent covers clickPoint.X, measured from x = 0 of size. Y is not tested, so
			// overlapping items all match.
			List<TermSetting> retList = new List<TermSetting>();

			List<TermSetting> tempList = new List<TermSetting>(termSettingList);
			tempList.Sort();
			// DrawBar paints in sorted order, so later items lie on top. Reversing puts those
			// topmost items first in the result.
			tempList.Reverse();

			int barHeight = size.Height;
			int barWidth = size.Width;
			// This gives the same span DrawBar used, as long as the list holds the same items.
			int barSpan = getDrawSpan(tempList);

			foreach (TermSetting setting in tempList) {
				long remainTime = setting.getRemaintime();

				// バーでの表示設定有りかつ場内でありかつ通知開始設定されていないものは描画
				if (setting.ShowInDeadline && remainTime < (barSpan * 60) && !(setting.FromDate > DateTime.Now)) {

					// 過ぎたタスクを表示しない設定の場合は判定しない
					if (!showTimeOver && remainTime < 0) {
						continue;
					}

					// 残りの描画範囲から実際の描画位置を計算する
					int drawItemLeft = Convert.ToInt32(((float)remainTime / (float)(barSpan * 60)) * barWidth);
					int drawWidth = 0;
					drawItemLeft = drawItemLeft < 0 ? 0 : drawItemLeft;

					// シンボルを書く
					if (setting.ShowSymbol) {
						Image symbol = setting.SymbolImage;

						int symbolHeight = symbol.Height < barHeight ?
							symbol.Height : barHeight;

						int symbolWidth = (int)(symbol.Width *
							((double)symbolHeight / (double)symbol.Height));

						// The hit width is the symbol width plus the label width. The label text
						// below must stay identical to DrawBar's, or hits drift from what is
						// painted.
						drawWidth += symbolWidth;
					}

					// その横に▲とタイトル(残り時間)を書く
					StringBuilder strBuilder = new StringBuilder();

					if (!setting.ShowSymbol) {
						strBuilder.Append("▲");
					}
					if (setting.ShowTitle) {
						strBuilder.Append(setting.Title);
					}
					if (showRemainTime) {
						TimeSpan t = TimeSpan.FromSeconds(Math.Abs(remainTime));
						strBuilder.Append("(");
						if (remainTime < 0) strBuilder.Append("-");
						strBuilder.Append(Util.TimeSpanFormat(t)).Append(")");
					}

					string str = strBuilder.ToString();
					Font drawFont = this.font;
					Size strSize = TextRenderer.MeasureText(str, drawFont);
					drawWidth += strSize.Width;

					// The test includes both ends.
					bool isItemWidth = drawItemLeft <= clickPoint.X && clickPoint.X <= drawItemLeft + drawWidth;

					// クリック判定
					if (isItemWidth) {
						retList.Add(setting);
					}
				}
			}

			return retList;
		}

		/// <summary>
		/// Returns minutes. Auto takes the largest remaining time × 1.15 among ShowInDeadline
		/// items, ignoring FromDate, with a floor of 3600 s. If there are no items, or all are
		/// overdue, the result is 60. Convert.ToInt32 rounds to the nearest value. An undefined
		/// mode value also gives 60.
		/// </summary>
		private int getDrawSpan(List<TermSetting> tempSettingList) {
			switch (this.drawMode) {
				case BarMode.Auto:
					double maxSec = 0;
					foreach (TermSetting setting in tempSettingList) {
						if (setting.ShowInDeadline) {
							double st = (double)setting.getRemaintime() * 1.15;
							maxSec = maxSec < st ? st : maxSec;
						}
					}

					// 1時間未満は1時間分のスケールを表示
					if (maxSec < (3600)) {
						maxSec = 3600;
					}
					return Convert.ToInt32(TimeSpan.FromSeconds(maxSec).TotalMinutes);
				case BarMode.Fix:
					return this.span;
				default:
					return Convert.ToInt32(TimeSpan.FromHours(1).TotalMinutes);
			}
		}
	}
}
