using System;
using System.Reflection;
using System.Windows.Forms;

namespace TelteLix.TermBar
{
    internal partial class FormAbout : Form
    {
        public FormAbout()
        {
            // This must run first, because lblVersion is null until InitializeComponent creates
            // it.
            this.InitializeComponent();

            // 実行中のバージョン(TermBarSetting.UpdateAppVerが記録するものと同じ)
            this.lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
