using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TimeCloseComputer
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            this.Text = common.softwardName;
        }

        /// <summary>
        /// 开始定时关机
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            TimeSpan left = dateTimePicker1.Value - DateTime.Now;
            if (left <= TimeSpan.Zero)
            {
                label1.Text = "关机时间必须晚于当前时间";
                return;
            }
            Process.Start("shutdown", "-s -t " + (int)left.TotalSeconds);
            label1.Text = "将于 " + dateTimePicker1.Value.ToString("yyyy-MM-dd HH:mm:ss") + " 关机";
        }

        /// <summary>
        /// 取消定时关机
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Process.Start("shutdown", "-a");
            label1.Text = "已取消关机";
        }
    }
}
