using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TimeCloseComputer;
using Xunit;

public class Form1Tests
{
    readonly string log = Path.GetTempFileName();

    public Form1Tests()
    {
        string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
        Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("SHUTDOWN_LOG", log);
    }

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

    [Fact]
    public void StartShutsDownAfterTheSecondsLeft()
    {
        using (Form1 form = Show())
        {
            Click(form, "button1", DateTime.Now.AddHours(1));
            Pump(() => File.ReadAllText(log) != "");
            string[] args = File.ReadAllText(log).Split(' ');
            Assert.Equal(new[] { "-s", "-t" }, new[] { args[0], args[1] });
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
            Assert.Equal("-a\n", File.ReadAllText(log));
            Assert.Equal("已取消关机", form.Controls["label1"].Text);
        }
    }

    [Fact]
    public void MainReturnsAtOnceWhenTheMutexIsHeld()
    {
        using (new Mutex(true, typeof(Program).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product))
        {
            Thread main = new Thread(Program.Main);
            main.Start();
            Assert.True(main.Join(5000));
        }
    }
}
