/*
 * Holds the settings of one time-period bar and turns them into a current period, a fill
 * percentage and a drawing. FromDate finds the most recent start of the period from the start type
 * and time. ToDate derives the end from that start, and getPercent and getRemaintime measure
 * DateTime.Now against the pair. DrawBar paints the bar, text, scale, end dates and symbol from
 * those results, all reread from the clock on each call since nothing is cached. XmlSerializer
 * sees fonts, colors and times only through their string or minute companion properties, and
 * CompareTo orders bars by remaining seconds.
 */
using System;
using System.Text;
using System.Drawing;
using System.Xml.Serialization;
using System.Xml;

namespace TelteLix.TermBar
{
    /// <summary>
    /// CompareTo makes a sorted list of these put the bar with the least time left first.
    /// </summary>
    [Serializable]
    public class TermSetting : IComparable
    {
        /// <summary>
        /// Chooses how FromDate finds the current period start: Daily uses today, Weekly the last
        /// StartDayOfWeek, Monthly the last StartDayOfMonth, Yearly the last StartDayOfYear, and
        /// Free the fixed StartDayByFree, each at StartTime.
        /// </summary>
        public enum eStartTermType
        {
            Daily,
            Weekly,
            Monthly,
            Yearly,
            Free
        }
        /// <summary>
        /// Chooses how ToDate derives the end from the start: Minutes adds EndMinutes, Days adds
        /// EndDays, Month goes to the last day of the start's month, Yearly to EndDayOfYear, and
        /// Free uses EndDayByFree; all but Minutes end at EndTime.
        /// </summary>
        public enum eEndTermType
        {
            Minutes,
            Days,
            Month,
            Yearly,
            Free
        }
        /// <summary>
        /// Picks the fallback in getNearDate when the requested day does not exist in its month:
        /// Before gives that month's last day, After the first day of the next month.
        /// </summary>
        public enum eDayIgnore
        {
            Before,
            After
        }

        /// <summary>
        /// Defaults make a daily bar starting at 9:00 and lasting 480 minutes, so it ends at 17:00;
        /// the Free start and end dates default to today and tomorrow.
        /// </summary>
        public TermSetting()
        {
            this.title = "バー";
            this.barHeight = 16;

            this.font = new Font(FontFamily.GenericSansSerif, 9.75f);
            this.fontColor = Color.Black;

            this.startTermType = eStartTermType.Daily;
            this.startDayOfWeek = DayOfWeek.Monday;
            this.startDayOfMonth = 1;
            this.startDayOfYear = "01/01";
            this.startDayByFree = DateTime.Now.Date;
            this.startTime = new TimeSpan(9, 0, 0);
            this.startDayIgnore = eDayIgnore.Before;

            this.endTermType = eEndTermType.Minutes;
            this.endMinutes = 480;
            this.endDays = 5;
            this.endDayOfYear = "12/31";
            this.endDayByFree = DateTime.Now.Date.AddDays(1);
            this.endTime = new TimeSpan(17, 0, 0);
            this.endDayIgnore = eDayIgnore.Before;

            this.showBar = true;
            this.showSymbol = true;
            this.symbolPath = "";
            // Resource image used whenever SymbolPath is empty or cannot be loaded.
            this.symbolImage = TelteLix.TermBar.Properties.Resources.AppBarSymbol;
            this.showTitle = true;
            this.showPercent = true;
            this.showTerm = true;
            this.showScale = false;
            this.showRemainTime = false;

            this.blink = true;
            this.visible = true;
            this.showInDeadline = true;

            this.colorFrom = Color.Lime;
            this.colorTo = Color.Red;
        }

        private string title;
        public string Title { get { return this.title; } set { this.title = value; } }

        private int barHeight;
        public int BarHeight { get { return this.barHeight; } set { this.barHeight = value; } }

        private Font font;
        /// <summary>
        /// Font is not serialized directly; FontString carries it as a FontConverter string and
        /// rebuilds it on load.
        /// </summary>
        [XmlIgnore]
        public Font Font { get { return this.font; } set { this.font = value; } }
        [XmlElement("Font")]
        public string FontString
        {
            get
            {
                FontConverter fc =  new FontConverter();
                return fc.ConvertToString(this.font);
            }
            set
            {
                FontConverter fc = new FontConverter();
                this.font = (Font)fc.ConvertFromString(value);
            }
        }
        
        private Color fontColor;
        /// <summary>
        /// Serialized as six hex digits of red, green and blue with alpha dropped; the setter
        /// prefixes ff so a loaded color is always opaque. Example: Color.Red has ToArgb
        /// 0xFFFF0000, masked to FF0000, and reading FF0000 parses ffFF0000 back to opaque red.
        /// </summary>
        [XmlElement("FontColor")]
        public string FontColorArgb
        {
            get { return string.Format("{0:X6}", this.fontColor.ToArgb()&0x00FFFFFF); }
            set { this.fontColor = Color.FromArgb(int.Parse("ff" + value, System.Globalization.NumberStyles.HexNumber)); }
        }
        [XmlIgnore]
        public Color FontColor { get { return this.fontColor; } set { this.fontColor = value; } }


        private eStartTermType startTermType;
        public eStartTermType StartTermType { get { return this.startTermType; } set { this.startTermType = value; } }
        private eDayIgnore startDayIgnore;
        public eDayIgnore StartDayIgnore { get { return this.startDayIgnore; } set { this.startDayIgnore = value; } }
        private DayOfWeek startDayOfWeek;
        public DayOfWeek StartDayOfWeek { get { return this.startDayOfWeek; } set { this.startDayOfWeek = value; } }
        private int startDayOfMonth;
        public int StartDayOfMonth { get { return this.startDayOfMonth; } set { this.startDayOfMonth = value; } }
        /// <summary>
        /// Month and day as "MM/dd", split on '/' in FromDate and ToDate; a value without two
        /// numeric parts makes int.Parse throw there.
        /// </summary>
        private string startDayOfYear;
        public string StartDayOfYear { get { return this.startDayOfYear; } set { this.startDayOfYear = value; } }
        private DateTime startDayByFree;
        public DateTime StartDayByFree { get { return this.startDayByFree; } set { this.startDayByFree = value; } }
        private TimeSpan startTime;
        [XmlIgnore]
        public TimeSpan StartTime { get { return this.startTime; } set { this.startTime = value; } }
        /// <summary>
        /// Serialized form of StartTime as minutes after midnight, e.g. 9:00 is 540; seconds are
        /// dropped on the way out.
        /// </summary>
        public int StartTimeMinutes { get { return (int)this.startTime.TotalMinutes; } set { this.startTime = TimeSpan.FromMinutes(value); } }

        private eEndTermType endTermType;
        public eEndTermType EndTermType { get { return this.endTermType; } set { this.endTermType = value; } }
        private eDayIgnore endDayIgnore;
        public eDayIgnore EndDayIgnore { get { return this.endDayIgnore; } set { this.endDayIgnore = value; } }
        private int endMinutes;
        public int EndMinutes { get { return this.endMinutes; } set { this.endMinutes = value; } }
        private int endDays;
        public int EndDays { get { return this.endDays; } set { this.endDays = value; } }
        /// <summary>
        /// Same "MM/dd" form as StartDayOfYear; ToDate parses it and also compares the two strings
        /// to decide the end year.
        /// </summary>
        private string endDayOfYear;
        public string EndDayOfYear { get { return this.endDayOfYear; } set { this.endDayOfYear = value; } }
        private DateTime endDayByFree;
        public DateTime EndDayByFree { get { return this.endDayByFree; } set { this.endDayByFree = value; } }
        private TimeSpan endTime;
        [XmlIgnore]
        public TimeSpan EndTime { get { return this.endTime; } set { this.endTime = value; } }
        /// <summary>
        /// Serialized form of EndTime in minutes after midnight, e.g. 17:00 is 1020.
        /// </summary>
        public int EndTimeMinute { get { return (int)this.endTime.TotalMinutes; } set { this.endTime = TimeSpan.FromMinutes(value); } }

        private bool showBar;
        public bool ShowBar { get { return this.showBar; } set { this.showBar = value; } }
        private bool showSymbol;
        public bool ShowSymbol { get { return this.showSymbol; } set { this.showSymbol = value; } }
        private string symbolPath;
        /// <summary>
        /// Setting the path also loads SymbolImage: an existing file is read as a bitmap, while an
        /// empty or missing path or a load failure clears the path and restores the resource image.
        /// Because SymbolImage has no setter and is not serialized, deserialization restores the
        /// picture through this setter.
        /// </summary>
        public string SymbolPath
        {
            get { return this.symbolPath; }
            set
            {
                if (value != "" && System.IO.File.Exists(value))
                {
                    this.symbolPath = value;
                    try { this.symbolImage = (Bitmap)Bitmap.FromFile(this.symbolPath); }
                    catch (Exception) { this.symbolPath = ""; this.symbolImage = TelteLix.TermBar.Properties.Resources.AppBarSymbol; }
                }
                else
                {
                    this.symbolPath = "";
                    this.symbolImage = TelteLix.TermBar.Properties.Resources.AppBarSymbol;
                }
            }
        }
        private Bitmap symbolImage;
        [XmlIgnore]
        public Bitmap SymbolImage { get { return this.symbolImage; } }
        private bool showTitle;
        public bool ShowTitle { get { return this.showTitle; } set { this.showTitle = value; } }
        private bool showPercent;
        public bool ShowPercent { get { return this.showPercent; } set { this.showPercent = value; } }
        private bool showTerm;
        public bool ShowTerm { get { return this.showTerm; } set { this.showTerm = value; } }
        private bool showScale;
        public bool ShowScale { get { return this.showScale; } set { this.showScale = value; } }
        private bool showRemainTime;
        public bool ShowRemainTime { get { return this.showRemainTime; } set { this.showRemainTime = value; } }

        private Color colorFrom;
        /// <summary>
        /// Same six-digit RGB form as FontColorArgb; DrawBar blends ColorFrom and ColorTo through
        /// Util.BlendColor using the percent.
        /// </summary>
        [XmlElement("ColorFrom")]
        public string ColorFromArgb
        {
            get { return string.Format("{0:X6}", this.colorFrom.ToArgb() & 0x00FFFFFF); }
            set { this.colorFrom = Color.FromArgb(int.Parse("ff" + value, System.Globalization.NumberStyles.HexNumber)); }
        }
        private Color colorTo;
        [XmlElement("ColorTo")]
        public string ColorToArgb
        {
            get { return string.Format("{0:X6}", this.colorTo.ToArgb() & 0x00FFFFFF); }
            set { this.colorTo = Color.FromArgb(int.Parse("ff" + value, System.Globalization.NumberStyles.HexNumber)); }
        }
        
        
        [XmlIgnore]
        public Color ColorFrom { get { return this.colorFrom; } set { this.colorFrom = value; } }
        [XmlIgnore]
        public Color ColorTo { get { return this.colorTo; } set { this.colorTo = value; } }

        private bool blink;
        public bool Blink { get { return this.blink; } set { this.blink = value; } }

        private bool visible;
        public bool Visible { get { return this.visible; } set { this.visible = value; } }

        /// <summary>
        /// Start of the period that contains now, recomputed from the clock on every read; the
        /// initial DateTime.Now is returned only if startTermType holds a value outside the named
        /// ones.
        /// </summary>
        public DateTime FromDate
        {
            get
            {
                DateTime retDate = DateTime.Now;

                //本日
                DateTime Today = DateTime.Today;

                //年
                int setYear;
                //月
                int setMonth;
                //日
                int setDay;

                switch (this.startTermType)
                {
                    case eStartTermType.Daily:
                        retDate = Today.AddTicks(this.startTime.Ticks);
                        break;
                    case eStartTermType.Weekly:
                        // Subtracting the enum values moves to this week's start weekday counted
                        // from Sunday; e.g. on Wednesday (3) with Monday (1) this is two days
                        // back. A result later than now, such as next Monday when today is Sunday,
                        // is moved back a week.
                        DateTime startDate = Today.AddDays(this.startDayOfWeek - Today.DayOfWeek);
                        retDate = startDate.AddTicks(this.StartTime.Ticks);
                        if (retDate > DateTime.Now)
                        {
                            retDate = retDate.AddDays(-7);
                        }
                        break;
                    case eStartTermType.Monthly:
                        // On the start day itself the period only switches once the start time has
                        // passed; before that it still began a month earlier.
                        if (Today.Day == this.startDayOfMonth)
                        {
                            if (DateTime.Now.TimeOfDay > this.startTime)
                            {
                                retDate = Today.AddTicks(this.startTime.Ticks);
                            }
                            else
                            {
                                retDate = Today.AddMonths(-1).AddTicks(this.startTime.Ticks);
                            }
                        }
                        else if (Today.Day > this.startDayOfMonth)
                        {
                            // Start day already passed this month: go back by the day difference,
                            // e.g. start day 5 on the 20th is 15 days back.
                            retDate = Today.AddDays(this.startDayOfMonth - DateTime.Today.Day).AddTicks(this.startTime.Ticks);
                        }
                        else
                        {
                            // The start day is still ahead this month, so the period began on the
                            // start day of last month. getNearDate places a start day that last
                            // month lacks, e.g. the 31st on May 10 gives April 30 with Before.
                            DateTime lastMonth = Today.AddMonths(-1);
                            retDate = this.getNearDate(lastMonth.Year, lastMonth.Month, this.startDayOfMonth, this.startDayIgnore).AddTicks(this.startTime.Ticks);
                        }

                        break;
                    case eStartTermType.Yearly:
                        setYear = Today.Year;
                        // If today is before that month and day this year, the period began last
                        // year, e.g. "04/01" on February 10 gives April 1 of the previous year.
                        setMonth = int.Parse(this.startDayOfYear.Split('/')[0]);
                        setDay = int.Parse(this.startDayOfYear.Split('/')[1]);
                        if (Today.Month < setMonth || (Today.Month == setMonth && Today.Day < setDay))
                        {
                            setYear--;
                        }

                        // getNearDate handles a day missing in that year, e.g. "02/29" in a
                        // non-leap year becomes February 28 with Before or March 1 with After.
                        retDate = this.getNearDate(setYear, setMonth, setDay, this.startDayIgnore).AddTicks(this.startTime.Ticks);

                        break;
                    case eStartTermType.Free:
                            // Free ignores today and uses the stored date plus the start time.
                            retDate = this.startDayByFree.AddTicks(this.startTime.Ticks);
                        break;
                }
                return retDate;
            }
        }
        
        /// <summary>
        /// End of the current period, derived from a fresh FromDate on each read, so the end always
        /// follows the same start rules.
        /// </summary>
        public DateTime ToDate
        {
            get
            {
                DateTime retDate = DateTime.Now;

                //開始日
                DateTime startDate = this.FromDate;

                //本日
                DateTime Today = DateTime.Today;

                //年
                int setYear;
                //月
                int setMonth;
                //日
                int setDay;

                switch (this.endTermType)
                {
                    case eEndTermType.Minutes:
                        // E.g. the default 9:00 start plus 480 minutes ends at 17:00 the same day.
                        retDate = startDate.AddMinutes(this.endMinutes);
                        break;
                    case eEndTermType.Days:
                        // Counts days from the start date's midnight, then adds EndTime; e.g. a
                        // Monday 9:00 start with EndDays 5 ends Saturday at EndTime.
                        retDate = startDate.Date.AddDays(this.EndDays).AddTicks(this.endTime.Ticks);
                        break;
                    // Example: a start on April 15 goes to April 1, then May 1, then back one day
                    // to April 30 at EndTime.
                    case eEndTermType.Month:
                        retDate = startDate.Date.AddDays( (-1) * startDate.Day + 1);    // 当月の１日の0:00
                        retDate = retDate.AddMonths(1).AddDays(-1);                     // 当月の末日
                        retDate = retDate.AddTicks(this.endTime.Ticks);      // その日の指定時間
                        break;
                    case eEndTermType.Yearly:
                        setYear = startDate.Year;
                        setMonth = int.Parse(this.endDayOfYear.Split('/')[0]);
                        setDay = int.Parse(this.endDayOfYear.Split('/')[1]);

                        // Compares the two "MM/dd" strings as text, which for two-digit months and
                        // days follows calendar order; an end on or before the start date moves to
                        // the next year, e.g. start "04/01" with end "03/31". The start string is
                        // compared even when the start type is not Yearly.
                        if (this.startDayOfYear.CompareTo(this.endDayOfYear) >= 0)
                        {
                            setYear++;
                        }

                        retDate = this.getNearDate(setYear, setMonth, setDay, this.endDayIgnore).AddTicks(this.endTime.Ticks);

                        break;
                    case eEndTermType.Free:
                        retDate = this.endDayByFree.AddTicks(this.endTime.Ticks);

                        break;
                }
                return retDate;
            }
        }

        /// <summary>
        /// Builds the given date, or falls back when the constructor throws for a day the month
        /// lacks: e.g. 2023, 2, 30 with Before gives March 1 minus one day, February 28, and with
        /// After gives March 1.
        /// </summary>
        private DateTime getNearDate(int year, int month, int day, eDayIgnore dayIgnore)
        {
            try
            {
                return new DateTime(year, month, day);
            }
            catch (Exception)
            {
                if (dayIgnore == eDayIgnore.Before)
                {
                    return new DateTime(year, month + 1, 1).AddDays(-1);
                }
                else
                {
                    return new DateTime(year, month + 1, 1);
                }
            }
        }

        private bool showInDeadline;
        public bool ShowInDeadline { get { return this.showInDeadline; } set { this.showInDeadline = value; } }

        /// <summary>
        /// Shallow copy: the clone shares the same Font and Bitmap objects with this instance.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Seconds from now until ToDate, rounded by Convert.ToInt64; negative once the end has
        /// passed.
        /// </summary>
        public long getRemaintime()
        {
            return Convert.ToInt64((ToDate - DateTime.Now).TotalSeconds);
        }

        /// <summary>
        /// Orders by remaining seconds so the bar nearest its end sorts first; x must be a non-null
        /// TermSetting for the cast and call to succeed.
        /// </summary>
        public int CompareTo(object x)
        {
            TermSetting t = (TermSetting)x;

            if (this.getRemaintime() == t.getRemaintime())
            {
                return 0;
            }

            if ((this.getRemaintime() - t.getRemaintime()) >= 0)
            {
                return 1;
            }

            return -1;
        }


        /// <summary>
        /// Draws the full bar with text at the real percentage.
        /// </summary>
        internal bool DrawBar(Graphics g, Rectangle rect, int blinkBrightness)
        {
            return this.DrawBar(g, rect, blinkBrightness, false, false);
        }
        /// <summary>
        /// With lessCharacter true only the filled bar is painted.
        /// </summary>
        internal bool DrawBar(Graphics g, Rectangle rect, int blinkBrightness, bool lessCharacter)
        {
            return this.DrawBar(g, rect, blinkBrightness, lessCharacter, false);
        }
        /// <summary>
        /// Paints into rect in layers: the fill, then centered title, percent and remaining-time
        /// text, the scale, the start and end dates at the sides, and the symbol. Returns true only
        /// when the bar is full and the blink color was used.
        /// </summary>
        internal bool DrawBar(Graphics g, Rectangle rect, int blinkBrightness, bool lessCharacter, bool drawSample)
        {
            bool returnBlink = false;


            DateTime from = this.FromDate;
            DateTime to = this.ToDate;
            int top = rect.Top, left = rect.Left;
            int height = rect.Height, width = rect.Width;
            double percent = 0;
            if (drawSample)
            {
                // Sample drawing fixes the fill at 50% instead of reading the clock.
                percent = 50;
            }
            else
            {
                percent = this.getPercent();
            }

            // Fill width truncates, e.g. width 200 at 37.5% gives 75 pixels.
            int barWidth = (int)((width) * percent / 100);

            // Stays white when showBar is off; the scale lines below still derive their color from
            // it.
            Color barColor = Color.White;

            if (this.showBar)
            {
                if (percent >= 100 && this.blink)
                {
                    // blinkBrightness 0..255 maps to a 0..100 blend position, e.g. 128 gives about
                    // 50.2, so a full bar's color follows blinkBrightness between ColorFrom and
                    // ColorTo; values outside are clamped.
                    double blinkPercent = ((double)blinkBrightness) / 255 * 100;
                    if (blinkPercent > 100) blinkPercent = 100;
                    if (blinkPercent < 0) blinkPercent = 0;

                    returnBlink = true;
                    barColor = Util.BlendColor(this.colorFrom, this.colorTo, blinkPercent);
                }
                else
                {
                    barColor = Util.BlendColor(this.colorFrom, this.colorTo, percent);

                }

                using (Brush brush = new SolidBrush(barColor))
                {
                    g.FillRectangle(brush, new Rectangle(left, top, barWidth, height));
                }
            }


            // lessCharacter stops after the fill, skipping text, scale, dates and symbol.
            if (lessCharacter)
            {
                return returnBlink;
            }

            if (this.showTitle || this.showPercent || this.showRemainTime)
            {
                StringBuilder titlePercentSb = new StringBuilder();
                // Builds the title, a colon only when both title and percent show, the percent
                // with one decimal, then the remaining time in parentheses with a leading minus
                // once the end has passed.
                titlePercentSb.Append(this.showTitle ? this.title : "");
                titlePercentSb.Append(this.showTitle && this.showPercent ? ":" : "");
                titlePercentSb.Append(this.showPercent ? (percent).ToString("0.0") + "%" : "");

                if (this.showRemainTime)
                {
                    long remainTime = this.getRemaintime();
                    TimeSpan tsRemainTime = TimeSpan.FromSeconds(Math.Abs(remainTime));

                    titlePercentSb.Append("(");

                    if (remainTime < 0)
                    {
                        titlePercentSb.Append("-");
                    }

                    titlePercentSb.Append(Util.TimeSpanFormat(tsRemainTime)).Append(")");
                }


                Font font = this.font;
                using (Brush brush = new SolidBrush(this.fontColor))
                {
                    string str = titlePercentSb.ToString();

                    // The TextRenderer size centers the text both ways within rect.
                    Size size = System.Windows.Forms.TextRenderer.MeasureText(str, font);

                    g.DrawString(str, font, brush, left + (width / 2 - size.Width / 2), top + (height / 2 - (size.Height / 2)));
                }
            }


            //目盛り
            if (this.showScale)
            {
                for (int i = 1; i < 10; i++)
                {
                    // Nine ticks at tenths of the width using integer division, e.g. width 205
                    // places them every 20 pixels; the middle tick at i == 5 is full height, the
                    // rest half.
                    int x = left + (width / 10 * i);
                    int height2;
                    if (i == 5) height2 = height;
                    else height2 = height / 2;

                    // Lightens the bar color by 50 per channel, capped at 255, e.g. Lime (0,255,0)
                    // becomes (50,255,50).
                    byte r = (byte)(barColor.R + 50 > 255 ? 255 : barColor.R + 50);
                    byte gr = (byte)(barColor.G + 50 > 255 ? 255 : barColor.G + 50);
                    byte b = (byte)(barColor.B + 50 > 255 ? 255 : barColor.B + 50);

                    Color clr = Color.FromArgb(r, gr, b);
                    Pen p = new Pen(clr);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawLine(p, x, top + height - height2, x, top + height);
                    p.Dispose();
                }

            }


            //左右端の時間目盛り
            if (this.showTerm)
            {
                // Start date goes at the left edge and end date is right-aligned; both use the
                // start string's height for vertical centering.
                string fromStr = from.ToShortDateString() + " " + from.ToShortTimeString();
                string toStr = to.ToShortDateString() + " " + to.ToShortTimeString();

                Font font = this.font;
                Size size = System.Windows.Forms.TextRenderer.MeasureText(fromStr, font);
                Size size2 = System.Windows.Forms.TextRenderer.MeasureText(toStr, font);


                using (Brush brush = new SolidBrush(this.fontColor))
                {

                    g.DrawString(fromStr, font, brush, left, top + (height / 2 - size.Height / 2));
                    g.DrawString(toStr, font, brush, left + width - size2.Width, top + (height / 2 - size.Height / 2));
                }
            }

            if (this.showSymbol)
            {
                Image symbol = this.symbolImage;
                // Caps the symbol at the bar height and scales its width to keep the aspect ratio,
                // e.g. a 32x32 image in a 16-pixel bar draws at 16x16.
                int symbolHeight = symbol.Height < height ? symbol.Height : height;
                int symbolWidth = (int)(symbol.Width * ((double)symbolHeight / symbol.Height));
                // Slides the symbol from the left edge at 0% to flush right at 100%, e.g. width
                // 200, symbol 16 wide, 50% gives left + 92.
                int x = (int)((width - symbolWidth) * percent / 100 + left);
                int y = top + height / 2 - symbolHeight / 2;

                g.DrawImage(this.symbolImage, x, y, symbolWidth, symbolHeight);
            }


            return returnBlink;

        }

        /// <summary>
        /// Elapsed share of FromDate..ToDate as 0..100, read fresh from the clock.
        /// </summary>
        public double getPercent()
        {
            //開始日
            DateTime from = this.FromDate;

            //終了日
            DateTime to = this.ToDate;

            long longTo = to.Ticks - from.Ticks;
            long diff = DateTime.Now.Ticks - from.Ticks;

            // E.g. a 9:00 to 17:00 period at 13:00 gives 4 of 8 hours, 50%; the clamp keeps times
            // before the start at 0 and after the end at 100.
            double percent = ((double)diff) / longTo * 100;
            if (percent > 100) percent = 100;
            if (percent < 0) percent = 0;

            return percent;
        }

    }
}
