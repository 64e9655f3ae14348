using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace TelteLix.TermBar.Tests
{
    /// <summary>
    /// Reaches the forms' private parts, answers their modal dialogs and resets the settings folder.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Any).GetValue(o);
        }

        public static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, Any).SetValue(o, value);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, Any).Invoke(o, args);
        }

        /// <summary>
        /// Runs open (which shows modal Ts) and, each time a new T has been shown for wait ms,
        /// answer(T) inside its loop.
        /// </summary>
        public static void Answer<T>(Action open, Action<T> answer, int wait = 50) where T : Form
        {
            List<Form> seen = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                seen.Add(f);
            }
            Timer timer = new Timer { Interval = wait };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible && !seen.Contains(f))
                    {
                        seen.Add(f);
                        answer((T)f);
                        return;
                    }
                }
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        /// <summary>A bar that started done ago and ends left from now (left may be negative).</summary>
        public static TermSetting Running(string title, TimeSpan done, TimeSpan left)
        {
            DateTime from = DateTime.Now - done;
            TermSetting ts = new TermSetting();
            ts.Title = title;
            ts.StartTermType = TermSetting.eStartTermType.Free;
            ts.StartDayByFree = from.Date;
            ts.StartTime = from.TimeOfDay;
            ts.EndTermType = TermSetting.eEndTermType.Minutes;
            ts.EndMinutes = (int)Math.Round((done + left).TotalMinutes);
            return ts;
        }

        public static void Pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static string AppData
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); }
        }

        /// <summary>Starts with no settings at all, in the folder or beside it.</summary>
        public static void ClearSettings()
        {
            foreach (string name in new[] { "TermSetting.xml", "TermPreSetting.xml", "TermBarSetting.xml" })
            {
                File.Delete(Path.Combine(AppData, name));
                File.Delete(Path.Combine(AppData, "TermBar", name));
            }
        }
    }
}
