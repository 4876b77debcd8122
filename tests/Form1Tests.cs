/*
 * Drives Form1 inside the test process, with its shutdown calls captured in a log file and its
 * SOAP calls answered by a separate service process. The constructor puts the stubs folder first
 * on PATH and names the log in SHUTDOWN_LOG, so the shutdown the form starts writes its arguments
 * there. Pump runs the message loop until a condition holds or time runs out. Host writes
 * softs.xml with the wanted server version and starts Service1.exe under mono. It waits for the
 * first printed line before the form is shown.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TimeCloseComputer;
using TimeCloseComputer.ServiceReference1;
using Xunit;

public class Form1Tests : IDisposable
{
    /// <summary>
    /// GetTempFileName creates the file empty, so the tests wait until it has content.
    /// </summary>
    readonly string log = Path.GetTempFileName();
    Process service;
    /// <summary>
    /// Written by the output-reading thread and polled from the test thread, hence volatile.
    /// </summary>
    volatile string served = "";

    public Form1Tests()
    {
        string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
        // The ':' separator is the Unix PATH form. Prepending makes the stubs win over any system
        // shutdown.
        Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("SHUTDOWN_LOG", log);
    }

    public void Dispose()
    {
        // Tests that never call Host leave this null.
        if (service != null)
        {
            service.Kill();
            service.WaitForExit();
        }
    }

    /// <summary>
    /// Checks done before each 100 ms wait, for at most tenths waits (10 s by default). DoEvents
    /// lets the form's queued BeginInvoke calls and click handlers run. On timeout it returns
    /// quietly, and the assert that follows reports the failure.
    /// </summary>
    static void Pump(Func<bool> done, int tenths = 100)
    {
        for (int i = 0; i < tenths && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(100);
        }
    }

    static Form1 Show()
    {
        Form1 form = new Form1();
        form.Show();
        return form;
    }

    static void Click(Form form, string button, DateTime moment)
    {
        ((DateTimePicker)form.Controls["dateTimePicker1"]).Value = moment;
        ((Button)form.Controls[button]).PerformClick();
    }

    // The stand-in runs in its own process, as beside the program: Mono's WCF mixes up replies
    // when client and service share one process. Its printed calls tell when the form is done.
    void Host(string version)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        // The form's reported version is 102, so the version written here decides whether label2
        // gets the message.
        File.WriteAllText(Path.Combine(dir, "softs.xml"), "<softs><soft name='定时关机工具' version='" + version + "' message='新版本'/></softs>");
        service = Process.Start(new ProcessStartInfo("mono", Path.Combine(dir, "Service1.exe")) { UseShellExecute = false, RedirectStandardOutput = true });
        service.OutputDataReceived += (sender, e) => served += e.Data + "\n";
        service.BeginOutputReadLine();
        // The first printed line appears once the host is open, so the form's calls made after
        // this find it listening.
        Pump(() => served != "");
    }

    [Fact]
    public void StartShutsDownAfterTheSecondsLeft()
    {
        using (Form1 form = Show())
        {
            Click(form, "button1", DateTime.Now.AddHours(1));
            Pump(() => File.ReadAllText(log) != "");
            string[] args = File.ReadAllText(log).Split(' ');
            Assert.Equal(new[] { "-s", "-t" }, new[] { args[0], args[1] });
            // One hour is 3600 s. Truncation and the time between setting the picker and clicking
            // can lower it by a few seconds.
            Assert.InRange(int.Parse(args[2]), 3597, 3600);
        }
    }

    [Fact]
    public void PastMomentRunsNothingAndCancelAborts()
    {
        using (Form1 form = Show())
        {
            Click(form, "button1", DateTime.Now.AddMinutes(-1));
            Assert.Equal("关机时间必须晚于当前时间", form.Controls["label1"].Text);
            Click(form, "button2", DateTime.Now);
            Pump(() => File.ReadAllText(log) != "");
            // The log holds only the cancel call, which proves the past-moment click started no
            // process.
            Assert.Equal("-a\n", File.ReadAllText(log));
            Assert.Equal("已取消关机", form.Controls["label1"].Text);
        }
    }

    [Fact]
    public void LoadReportsThisClientAndShowsANewerVersion()
    {
        Host("103");
        using (Form1 form = Show())
        {
            Pump(() => form.Controls["label2"].Text != "");
            Assert.Equal("新版本", form.Controls["label2"].Text);
            // Off the UI thread, like the form's own calls: under Mono a call from it sometimes never returns.
            DataRowCollection rows = null;
            // A new client queries the rows the form reported since midnight.
            Thread query = new Thread(() => rows = new Service1SoapClient().getCollectedData(DateTime.Today, DateTime.Now).Tables[0].Rows);
            query.Start();
            query.Join();
            DataRow row = rows[0];
            // 102 is the version the form sends with its report.
            Assert.Equal(new object[] { Dns.GetHostName(), "定时关机工具", 102 }, new[] { row["hostName"], row["softwareName"], row["versionNO"] });
        }
    }

    [Fact]
    public void VersionNotNewerLeavesTheLabelEmpty()
    {
        Host("102");
        using (Form1 form = Show())
        {
            // The first wait ensures the version question was asked. The second allows a short
            // time for a label change that would follow the reply.
            Pump(() => served.Contains("getVersionInfo"));
            Pump(() => form.Controls["label2"].Text != "", 10);
            Assert.Equal("", form.Controls["label2"].Text);
        }
    }

    [Fact]
    public void GetIPFallsBackToLoopbackWithoutService()
    {
        Assert.Equal("127.0.0.1", new getClientInfo().GetIP());
    }

    [Fact]
    public void MainReturnsAtOnceWhenTheMutexIsHeld()
    {
        // Holding the mutex named by the product makes Main find another instance. Join returns
        // false if Main blocks for more than 5 s.
        using (new Mutex(true, typeof(Program).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product))
        {
            Thread main = new Thread(Program.Main);
            main.Start();
            Assert.True(main.Join(5000));
        }
    }
}
