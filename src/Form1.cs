/*
 * Schedules and cancels a Windows shutdown by running the shutdown command, and on load reports
 * this machine to a SOAP service and shows an update notice. Loading starts a background thread
 * for the service calls, which posts any notice back to label2 so the UI thread never waits on the
 * network. The two buttons run shutdown directly and write their outcome to label1.
 */
using System;
using System.Diagnostics;
using System.Threading;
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

        private void Form1_Load(object sender, EventArgs e)
        {
            // IsBackground lets the process exit when the window closes even if a service call is
            // still hanging.
            new Thread(ReportAndCheckUpdate) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 上报本机信息并检查新版本；服务不可用时忽略，窗口照常使用
        /// </summary>
        private void ReportAndCheckUpdate()
        {
            // Any failure here, such as an unreachable service, is caught and ignored so the
            // window stays usable.
            try
            {
                getClientInfo info = new getClientInfo();
                ServiceReference1.Service1SoapClient ws = new ServiceReference1.Service1SoapClient();
                ws.CollectionClientInfo(info.GetHostName(), info.GetIP(), info.GetCpuId(), info.GetMainHardDiskId(), common.softwardName, common.versionNo);
                int version;
                // A reply that is not an integer, such as an empty string, fails TryParse and
                // shows nothing. With a local version of 102, a server reply of "103" shows the
                // message and "102" does not.
                if (int.TryParse(ws.getVersionInfo(common.softwardName), out version) && version > common.versionNo)
                {
                    String message = ws.updateMessageAndAddress(common.softwardName);
                    // label2 belongs to the UI thread, so the change is queued there rather than
                    // made from this thread.
                    BeginInvoke(new Action(() => label2.Text = message));
                }
                ws.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 开始定时关机
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            TimeSpan left = dateTimePicker1.Value - DateTime.Now;
            // A moment that is now or already past is rejected before any process starts.
            if (left <= TimeSpan.Zero)
            {
                label1.Text = "关机时间必须晚于当前时间";
                return;
            }
            // The cast truncates the fraction, so 3599.7 seconds left becomes "-s -t 3599".
            Process.Start("shutdown", "-s -t " + (int)left.TotalSeconds);
            label1.Text = "将于 " + dateTimePicker1.Text + " 关机";
        }

        /// <summary>
        /// 取消定时关机
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // "-a" aborts a pending shutdown.
            Process.Start("shutdown", "-a");
            label1.Text = "已取消关机";
        }
    }
}
