/*
 * Checks the date and drawing rules of the bars without any form. TermSetting's FromDate is tested
 * for each start type and its ToDate for each end type, including month days that do not exist.
 * Further tests cover getPercent clamping, DrawBar checked pixel by pixel, and DeadlineSetting's
 * drawing and getItemAt hit testing in auto and fixed spans. Util's time format, colour blend and
 * XML save/load are also tested. Small builders (Starting, Ending, Mark, Deadline, Canvas) make
 * fixtures with only the fields a test needs changed, and FirstHit turns hit testing into a single
 * x position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Xunit;

namespace TelteLix.TermBar.Tests
{
    /// <summary>
    /// The rules the bars rest on: periods, percent, drawing, the deadline bar's span and hits,
    /// the time format, colour blending and the XML forms of the settings.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// The unit for the done and left spans passed to Ui.Running.
        /// </summary>
        static readonly TimeSpan Hour = TimeSpan.FromHours(1);

        static TermSetting Starting(TermSetting.eStartTermType type, TimeSpan time)
        {
            // Only the start type and time are set; every other field keeps the TermSetting
            // defaults.
            TermSetting ts = new TermSetting();
            ts.StartTermType = type;
            ts.StartTime = time;
            return ts;
        }

        /// <summary>A period from 2024/02/10 9:00 with the given end.</summary>
        static TermSetting Ending(TermSetting.eEndTermType type)
        {
            TermSetting ts = Starting(TermSetting.eStartTermType.Free, new TimeSpan(9, 0, 0));
            ts.StartDayByFree = new DateTime(2024, 2, 10);
            ts.EndTermType = type;
            // 17:00 is the time of day that every date-based end takes, and 480 minutes from the
            // 9:00 start reaches it too.
            ts.EndTime = new TimeSpan(17, 0, 0);
            return ts;
        }

        [Fact]
        public void StartDailyWeeklyAndYearlyFallOnTheLatestStartNotAfterNow()
        {
            // A daily start at 9:00 is expected on today's date at 9:00.
            Assert.Equal(DateTime.Today.AddHours(9), Starting(TermSetting.eStartTermType.Daily, new TimeSpan(9, 0, 0)).FromDate);

            // Covers all seven days, since Saturday is the last DayOfWeek value.
            for (DayOfWeek day = DayOfWeek.Sunday; day <= DayOfWeek.Saturday; day++)
            {
                TermSetting weekly = Starting(TermSetting.eStartTermType.Weekly, new TimeSpan(12, 0, 0));
                weekly.StartDayOfWeek = day;
                DateTime from = weekly.FromDate;
                Assert.Equal(day, from.DayOfWeek);
                Assert.Equal(12, from.Hour);
                // The inclusive range means the start is never after now and at most a week before
                // it.
                Assert.InRange(DateTime.Now - from, TimeSpan.Zero, TimeSpan.FromDays(7));
            }

            // The first and last day of the year are the edges; 366 days allows a leap year in
            // between.
            foreach (string day in new[] { "01/01", "12/31" })
            {
                TermSetting yearly = Starting(TermSetting.eStartTermType.Yearly, TimeSpan.Zero);
                yearly.StartDayOfYear = day;
                DateTime from = yearly.FromDate;
                Assert.Equal(day, from.ToString("MM/dd"));
                Assert.InRange(DateTime.Now - from, TimeSpan.Zero, TimeSpan.FromDays(366));
            }
        }

        [Fact]
        public void StartMonthlyDependsOnTheStartDayAgainstToday()
        {
            DateTime today = DateTime.Today;
            TermSetting monthly = Starting(TermSetting.eStartTermType.Monthly, TimeSpan.Zero);
            // With the start day equal to today and a start at midnight, this month's start has
            // already passed, so FromDate is today itself.
            monthly.StartDayOfMonth = today.Day;
            Assert.Equal(today, monthly.FromDate);
            // A start time one tick before midnight is still ahead of now, so the start is
            // expected a month earlier on the same day at that time.
            monthly.StartTime = TimeSpan.FromDays(1) - TimeSpan.FromTicks(1);
            Assert.Equal(today.AddMonths(-1) + monthly.StartTime, monthly.FromDate);

            monthly.StartTime = TimeSpan.Zero;
            // Day 1 has passed whenever today is later in the month, e.g. on the 15th AddDays(1 -
            // 15) steps back 14 days to the 1st.
            if (today.Day > 1)
            {
                monthly.StartDayOfMonth = 1;
                Assert.Equal(today.AddDays(1 - today.Day), monthly.FromDate);
            }
            if (today.Day < 28)
            {
                // Day 28 lies ahead of today, so the latest start not after now is the 28th of
                // last month.
                monthly.StartDayOfMonth = 28;
                DateTime lastMonth = today.AddMonths(-1);
                Assert.Equal(new DateTime(lastMonth.Year, lastMonth.Month, 28), monthly.FromDate);
            }
            if (today.Day < 31)
            {
                // A start day that last month lacks falls on its last day, not into this month.
                monthly.StartDayOfMonth = 31;
                DateTime lastMonth = today.AddMonths(-1);
                // If today is 10 March, last month is February and the start falls on its last
                // day, the 28th or the 29th.
                Assert.Equal(new DateTime(lastMonth.Year, lastMonth.Month, DateTime.DaysInMonth(lastMonth.Year, lastMonth.Month)), monthly.FromDate);
            }
        }

        [Fact]
        public void DayThatDoesNotExistMovesBeforeOrAfter()
        {
            TermSetting yearly = Starting(TermSetting.eStartTermType.Yearly, TimeSpan.Zero);
            yearly.StartDayOfYear = "04/31";
            // By default a day past the end of its month moves back to that month's last day;
            // After moves it forward to the next month's first day.
            Assert.Equal("04/30", yearly.FromDate.ToString("MM/dd"));
            yearly.StartDayIgnore = TermSetting.eDayIgnore.After;
            Assert.Equal("05/01", yearly.FromDate.ToString("MM/dd"));

            // The start stays Free on 2024/02/10, yet the expected year of the end follows
            // StartDayOfYear. End 02/29 lies before start 03/01 within a year, so the end goes to
            // 2025. 2025 has no 29 February, so the end lands on 02/28, or on 03/01 with After.
            TermSetting ending = Ending(TermSetting.eEndTermType.Yearly);
            ending.StartDayOfYear = "03/01";
            ending.EndDayOfYear = "02/29";
            Assert.Equal(new DateTime(2025, 2, 28, 17, 0, 0), ending.ToDate);
            ending.EndDayIgnore = TermSetting.eDayIgnore.After;
            Assert.Equal(new DateTime(2025, 3, 1, 17, 0, 0), ending.ToDate);
        }

        [Fact]
        public void EndTypesCountFromTheStart()
        {
            TermSetting ts = Ending(TermSetting.eEndTermType.Minutes);
            ts.EndMinutes = 480;
            Assert.Equal(new DateTime(2024, 2, 10, 17, 0, 0), ts.ToDate);

            ts.EndTermType = TermSetting.eEndTermType.Days;
            ts.EndDays = 5;
            // Five days from 10 February at the end time gives 15 February 17:00.
            Assert.Equal(new DateTime(2024, 2, 15, 17, 0, 0), ts.ToDate);

            ts.EndTermType = TermSetting.eEndTermType.Month;
            // A Month end is expected on the last day of the start's month: 29 February in the
            // leap year 2024.
            Assert.Equal(new DateTime(2024, 2, 29, 17, 0, 0), ts.ToDate);

            ts.EndTermType = TermSetting.eEndTermType.Yearly;
            ts.StartDayOfYear = "04/01";
            ts.EndDayOfYear = "03/31";
            // An end day before the start day within the year goes to the following year.
            Assert.Equal(new DateTime(2025, 3, 31, 17, 0, 0), ts.ToDate);
            ts.StartDayOfYear = "01/01";
            ts.EndDayOfYear = "12/31";
            // An end day after the start day stays in the start's year.
            Assert.Equal(new DateTime(2024, 12, 31, 17, 0, 0), ts.ToDate);

            ts.EndTermType = TermSetting.eEndTermType.Free;
            ts.EndDayByFree = new DateTime(2024, 3, 1);
            Assert.Equal(new DateTime(2024, 3, 1, 17, 0, 0), ts.ToDate);
        }

        [Fact]
        public void PercentStaysWithinZeroAndHundred()
        {
            // This bar starts an hour from now and has not begun, so it gives 0. The next one
            // ended an hour ago, so it gives 100. The last is one hour into two, and the small
            // range allows for time passing during the test and the rounding of EndMinutes.
            Assert.Equal(0, Ui.Running("future", -Hour, Hour + Hour).getPercent());
            Assert.Equal(100, Ui.Running("past", Hour + Hour, -Hour).getPercent());
            Assert.InRange(Ui.Running("half", Hour, Hour).getPercent(), 49.9, 50.1);
        }

        static Bitmap Canvas(int width, int height, Color color)
        {
            // A canvas of one known colour lets the test tell painted pixels from untouched ones.
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
            }
            return bmp;
        }

        [Fact]
        public void TermBarFillsTheElapsedShareInTheBlendedColourAndBlinksOnlyWhenFull()
        {
            TermSetting ts = Ui.Running("half", Hour, Hour);
            TermSetting full = Ui.Running("full", Hour + Hour, -Hour);
            // Text and symbol are turned off so only the bar's fill lands on the sampled pixels.
            ts.ShowTitle = ts.ShowPercent = ts.ShowTerm = ts.ShowSymbol = false;
            full.ShowTitle = full.ShowPercent = full.ShowTerm = full.ShowSymbol = false;
            using (Bitmap bmp = Canvas(200, 16, Color.White))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Assert.False(ts.DrawBar(g, new Rectangle(0, 0, 200, 16), 255));
                // At 50 percent the fill is expected to be the halfway blend between Lime and Red,
                // with a tolerance of 3 per channel.
                Color fill = Util.BlendColor(Color.Lime, Color.Red, 50);
                Color drawn = bmp.GetPixel(50, 8);
                Assert.InRange(drawn.R, fill.R - 3, fill.R + 3);
                Assert.InRange(drawn.G, fill.G - 3, fill.G + 3);
                // x = 150 lies past the filled half of the 200 pixels, so it must stay white.
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(150, 8).ToArgb());

                Assert.True(full.DrawBar(g, new Rectangle(0, 0, 200, 16), 0));
                // A full bar with Blink on returns true and, with 0 as the third argument, shows
                // Lime at that pixel.
                Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(150, 8).ToArgb());
                full.Blink = false;
                Assert.False(full.DrawBar(g, new Rectangle(0, 0, 200, 16), 0));
                // With Blink off the full bar returns false and shows Red, the colour at 100
                // percent.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(150, 8).ToArgb());
            }
        }

        static DeadlineSetting Deadline(DeadlineSetting.BarMode mode, int span)
        {
            DeadlineSetting dl = new DeadlineSetting(span, 20, true);
            dl.DrawMode = mode;
            // From/to text, remaining time and scale lines are turned off so only the item marks
            // are drawn.
            dl.ShowFromTo = dl.ShowRemainTime = false;
            dl.ScaleSpan = DeadlineSetting.BarScaleSpan.None;
            return dl;
        }

        static TermSetting Mark(TimeSpan left)
        {
            // The item started an hour ago and ends left from now; its title and symbol are
            // hidden.
            TermSetting ts = Ui.Running("", Hour, left);
            ts.ShowTitle = ts.ShowSymbol = false;
            return ts;
        }

        [Fact]
        public void DeadlineBarDrawsEachEndWhereItsRemainingTimeFallsInTheSpan()
        {
            DeadlineSetting dl = Deadline(DeadlineSetting.BarMode.Fix, 60);
            TermSetting hidden = Mark(TimeSpan.FromMinutes(10));
            hidden.ShowInDeadline = false;
            // In a fixed 60-minute span over 600 pixels, the 30-minute item sits at 30 / 60 * 600
            // = 300. The 2-hour item is beyond the span, and the hidden 10-minute item would sit
            // at 100.
            List<TermSetting> items = new List<TermSetting> { Mark(TimeSpan.FromMinutes(30)), Mark(Hour + Hour), hidden };
            using (Bitmap bmp = Canvas(600, 20, Color.White))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                dl.DrawBar(g, new Rectangle(0, 0, 600, 20), items);
                List<int> marked = new List<int>();
                // A 2 pixel margin on each side keeps the border out of the scan.
                for (int x = 2; x < 598; x++)
                {
                    for (int y = 2; y < 18; y++)
                    {
                        // Each column holding a pixel with red below 100 is recorded once, in
                        // left-to-right order.
                        if (bmp.GetPixel(x, y).R < 100 && !marked.Contains(x))
                        {
                            marked.Add(x);
                        }
                    }
                }
                Assert.NotEmpty(marked);
                // The first mark near 300 shows that the hidden item at 100 was not drawn. A last
                // mark within 20 pixels of it shows that nothing past the 30-minute item was
                // drawn.
                Assert.InRange(marked[0], 298, 304);
                Assert.InRange(marked[marked.Count - 1], 300, 320);
            }
        }

        static int FirstHit(DeadlineSetting dl, TermSetting item)
        {
            List<TermSetting> items = new List<TermSetting> { item };
            // Scans a 1000-pixel-wide bar at y = 5 and returns the first column whose hit list is
            // not empty, or -1 when no column hits.
            for (int x = 0; x <= 1000; x++)
            {
                if (dl.getItemAt(items, new Size(1000, 20), new Point(x, 5)).Count > 0)
                {
                    return x;
                }
            }
            return -1;
        }

        [Fact]
        public void DeadlineSpanIsTheLongestEndPlusFifteenPercentAtLeastAnHourOrTheFixedSpan()
        {
            // In Auto mode the longest end of 120 minutes times 1.15 gives 138 minutes, and 120 /
            // 138 * 1000 is about 869.6. For 10 minutes, 11.5 is below an hour, so the span is 60
            // minutes and the mark sits near 10 / 60 * 1000, about 166.7.
            DeadlineSetting auto = Deadline(DeadlineSetting.BarMode.Auto, 60);
            // 2 hours in a span of 138 minutes
            Assert.InRange(FirstHit(auto, Mark(Hour + Hour)), 868, 871);
            // 10 minutes in the one hour at least
            Assert.InRange(FirstHit(auto, Mark(TimeSpan.FromMinutes(10))), 165, 168);

            DeadlineSetting fix = Deadline(DeadlineSetting.BarMode.Fix, 20);
            // A fixed span of 20 minutes puts 10 minutes at the middle, 500. A 30-minute end lies
            // beyond that span and is never hit.
            Assert.InRange(FirstHit(fix, Mark(TimeSpan.FromMinutes(10))), 498, 501);
            Assert.Equal(-1, FirstHit(fix, Mark(TimeSpan.FromMinutes(30))));
        }

        [Fact]
        public void DeadlineHitsCoverTheDrawnItemAndSkipWhatIsNotDrawn()
        {
            DeadlineSetting dl = Deadline(DeadlineSetting.BarMode.Fix, 60);
            TermSetting item = Mark(TimeSpan.FromMinutes(30));
            List<TermSetting> items = new List<TermSetting> { item };
            // The 30-minute mark is at x = 300 of 600, so hits start at the mark and cover less
            // than 40 pixels to its right.
            Assert.Empty(dl.getItemAt(items, new Size(600, 20), new Point(295, 5)));
            Assert.Single(dl.getItemAt(items, new Size(600, 20), new Point(305, 5)));
            Assert.Empty(dl.getItemAt(items, new Size(600, 20), new Point(340, 5)));

            TermSetting over = Mark(-Hour);
            // An item that ended an hour ago is expected to be hit from x = 0 only while
            // ShowTimeOver is on.
            Assert.Equal(0, FirstHit(dl, over));
            dl.ShowTimeOver = false;
            Assert.Equal(-1, FirstHit(dl, over));
            // A bar whose start is still an hour away is never hit.
            Assert.Equal(-1, FirstHit(dl, Ui.Running("", -Hour, Hour)));
        }

        [Fact]
        public void TimeSpanFormatDropsUnitsBelowTheScale()
        {
            // 1 day, 2 hours and 3 minutes.
            TimeSpan span = new TimeSpan(1, 2, 3, 0);
            Assert.Equal("1d02:03", Util.TimeSpanFormat(span));
            // With the H10 scale the minutes are dropped once there is a day part. A span under a
            // day still keeps its hours and minutes, and D1 keeps only the days.
            Assert.Equal("1d02", Util.TimeSpanFormat(span, DeadlineSetting.BarScaleSpan.H10));
            Assert.Equal("02:03", Util.TimeSpanFormat(new TimeSpan(2, 3, 0), DeadlineSetting.BarScaleSpan.H10));
            Assert.Equal("1d", Util.TimeSpanFormat(span, DeadlineSetting.BarScaleSpan.D1));
        }

        [Fact]
        public void BlendColorMovesEachChannelTowardTheSecondKeepingTheFirstAlpha()
        {
            Color blended = Util.BlendColor(Color.FromArgb(128, 100, 200, 50), Color.FromArgb(255, 200, 100, 50), 25);
            // At 25 percent red goes 100 + (200 - 100) * 0.25 = 125 and green goes 200 + (100 -
            // 200) * 0.25 = 175. Blue stays at 50 and the first colour's alpha of 128 is kept.
            Assert.Equal(Color.FromArgb(128, 125, 175, 50), blended);
        }

        [Fact]
        public void ColoursAreSavedAsOpaqueRgbAndTimesAsWholeMinutes()
        {
            TermSetting ts = new TermSetting();
            ts.FontColor = Color.FromArgb(128, 1, 2, 3);
            // The text form is six hex digits RRGGBB with the alpha dropped, and reading it back
            // gives an opaque colour.
            Assert.Equal("010203", ts.FontColorArgb);
            ts.ColorFromArgb = "FF0000";
            Assert.Equal(Color.FromArgb(255, 255, 0, 0), ts.ColorFrom);
            ts.StartTime = new TimeSpan(9, 30, 45);
            // 9:30:45 is stored as 9 * 60 + 30 = 570 minutes; the seconds are lost.
            Assert.Equal(570, ts.StartTimeMinutes);

            DeadlineSetting dl = new DeadlineSetting();
            dl.BorderColorArgb = "00FF00";
            Assert.Equal(Color.FromArgb(255, 0, 255, 0), dl.BorderColor);
        }

        [Fact]
        public void ExportedSettingImportsAsItWasAndABrokenFileThrowsWithoutHoldingIt()
        {
            // A unique file in the temp folder keeps test runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            TermSetting ts = Ending(TermSetting.eEndTermType.Days);
            ts.Title = "exported";
            ts.Font = new Font(FontFamily.GenericMonospace, 12f, FontStyle.Bold);
            ts.ColorTo = Color.Blue;
            Util.Save(ts, file);
            TermSetting back = (TermSetting)Util.Load(typeof(TermSetting), file);
            Assert.Equal("exported", back.Title);
            Assert.Equal(ts.Font, back.Font);
            Assert.Equal(Color.Blue.ToArgb(), back.ColorTo.ToArgb());
            // ToDate is recomputed from the loaded start and end fields, so equal dates show that
            // all of them survived the round trip.
            Assert.Equal(ts.ToDate, back.ToDate);

            // An unclosed root element is not valid XML, so Load must throw.
            File.WriteAllText(file, "<TermSetting>");
            Assert.ThrowsAny<Exception>(() => Util.Load(typeof(TermSetting), file));
            // Saving over and then deleting the same path after the failed Load checks that the
            // failed Load released the file.
            Util.Save(ts, file);
            File.Delete(file);
        }
    }
}
