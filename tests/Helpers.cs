using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one display and the socat pairs change the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Reaches the forms' private members and runs their message loop, as the program's own loop
/// would.
/// </summary>
static class Ui
{
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    static readonly List<System.Windows.Forms.Timer> waiting = new List<System.Windows.Forms.Timer>();

    public static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, All).Invoke(o, args);
    }

    public static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, All).GetValue(o);
    }

    /// <summary>
    /// Runs the message loop until the condition holds or the time is up, and returns the
    /// condition.
    /// </summary>
    public static bool Pump(Func<bool> until, int ms = 5000)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!until() && sw.ElapsedMilliseconds < ms)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return until();
    }

    public static void Pump(int ms)
    {
        Pump(() => false, ms);
    }

    /// <summary>
    /// Once a form that matches is open, runs act on it from a timer of this thread, so that a
    /// modal dialog, or a message box over it, can be driven while ShowDialog waits.
    /// </summary>
    public static void WhenShown(Func<Form, bool> match, Action<Form> act)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        waiting.Add(timer);
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Visible && match(f))
                {
                    waiting.Remove(timer);
                    timer.Dispose();
                    act(f);
                    return;
                }
            }
        };
        timer.Start();
    }

    public static void WhenShown<T>(Action<T> act) where T : Form
    {
        WhenShown(f => f is T, f => act((T)f));
    }

    /// <summary>
    /// Ends what a test left open, also when it failed inside a dialog: the waits for forms not
    /// shown, and every open form, dialogs and message boxes included.
    /// </summary>
    public static void CloseAll()
    {
        foreach (System.Windows.Forms.Timer timer in waiting) timer.Dispose();
        waiting.Clear();
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
    }

    /// <summary>
    /// Answers the next message box and hands back its text; the box is a form of Mono's own.
    /// </summary>
    public static void OnMessageBox(Action<string> seen, DialogResult answer = DialogResult.Cancel)
    {
        WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
        {
            seen(Get<string>(f, "msgbox_text"));
            f.DialogResult = answer;
        });
    }
}

/// <summary>
/// A socat pair of pseudo-terminals linked as COM1 and COM6 in a new folder, which is made the
/// working folder, so that ARcontrol's default COM1 and ProtocolSim's default COM6 open them.
/// </summary>
sealed class Pty : IDisposable
{
    public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly string oldDir = Environment.CurrentDirectory;
    readonly Process socat;

    public Pty()
    {
        Directory.CreateDirectory(Dir);
        socat = Process.Start("socat", "pty,raw,echo=0,link=" + Dir + "/COM1 pty,raw,echo=0,link=" + Dir + "/COM6");
        try
        {
            Assert.True(Ui.Pump(() => File.Exists(Dir + "/COM1") && File.Exists(Dir + "/COM6")), "socat made no pair");
        }
        catch
        {
            Dispose();
            throw;
        }
        Environment.CurrentDirectory = Dir;
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = oldDir;
        socat.Kill();
        socat.WaitForExit();
        Directory.Delete(Dir, true);
    }
}

/// <summary>
/// The test's own end of a pair: keeps all it receives, and answers each line ended by CR or LF
/// with what answer returns, if anything.
/// </summary>
sealed class FarEnd : IDisposable
{
    readonly SerialPort port = new SerialPort();
    readonly StringBuilder rx = new StringBuilder();
    string line = "";

    public FarEnd(string name, Func<string, string> answer = null)
    {
        port.PortName = name;
        port.DataReceived += (s, e) =>
        {
            string data = port.ReadExisting();
            lock (rx)
            {
                rx.Append(data);
                foreach (char c in data)
                {
                    if (c != '\r' && c != '\n') line += c;
                    else if (line.Length > 0)
                    {
                        string reply = answer == null ? null : answer(line);
                        if (reply != null) port.Write(reply);
                        line = "";
                    }
                }
            }
        };
        port.Open();
    }

    public string Rx
    {
        get { lock (rx) return rx.ToString(); }
    }

    public void Clear()
    {
        lock (rx) rx.Length = 0;
    }

    public void Send(string text)
    {
        port.Write(text);
    }

    public bool WaitFor(string text, int ms = 5000)
    {
        return Ui.Pump(() => Rx.Contains(text), ms);
    }

    public void Dispose()
    {
        port.Close();
    }
}
