using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts Area Calculator as its Main does, in its own folder (the test's), and runs a test's steps
// inside its message loop, as a user would: menus clicked, inputs focused and typed into. Each
// message box is read and closed at once; an error box of the program fails the test.
public class App
{
    public static readonly string Folder = Application.StartupPath;
    public static readonly string Preferences = Path.Combine(Folder, "preferences.ini");
    public b4p Program;
    public List<string> Boxes = new List<string>();

    public static App Run(Action<App> steps, bool keepPreferences = false)
    {
        // Without keepPreferences, each run starts with no preferences.ini. File.Delete does
        // nothing when the file is missing.
        if (!keepPreferences)
        {
            File.Delete(Preferences);
        }
        // The instance exists before its constructor runs, so steps can reach the program while
        // the constructor is still inside its message loop.
        App app = new App { Program = (b4p)FormatterServices.GetUninitializedObject(typeof(b4p)) };
        Exception failure = null;
        // Message boxes are modal, so a step that opens one only goes on once this timer closes
        // it.
        System.Windows.Forms.Timer boxCloser = new System.Windows.Forms.Timer { Interval = 50 };
        boxCloser.Tick += delegate { app.CloseBoxes(); };
        System.Windows.Forms.Timer start = new System.Windows.Forms.Timer { Interval = 1 };
        start.Tick += delegate
        {
            // The timer is stopped first; otherwise the DoEvents of Pump would run the steps
            // again.
            start.Stop();
            try
            {
                steps(app);
            }
            catch (Exception e)
            {
                // The exception is kept so it stays out of the program's loop; it is thrown once
                // the constructor returns.
                failure = e;
            }
            if (!app.Program.mainForm.IsDisposed)
            {
                app.Program.mainForm.Close();
            }
        };
        boxCloser.Start();
        start.Start();
        // Main is "new b4p(args)": the constructor runs the program until its main window closes.
        typeof(b4p).GetConstructor(new[] { typeof(string[]) }).Invoke(app.Program, new object[] { new string[0] });
        boxCloser.Stop();
        // The program's process would end here, and its timers with it.
        foreach (object control in app.Program.htControls.Values)
        {
            if (control is System.Windows.Forms.Timer)
            {
                ((System.Windows.Forms.Timer)control).Enabled = false;
            }
        }
        if (failure != null)
        {
            // Capture keeps the original stack trace.
            ExceptionDispatchInfo.Capture(failure).Throw();
        }
        // A box whose title starts with "Basic4ppc" counts as an error box of the program.
        Assert.DoesNotContain(app.Boxes, box => box.StartsWith("Basic4ppc"));
        return app;
    }

    private void CloseBoxes()
    {
        // This is a copy, because closing a form changes OpenForms while it is being walked.
        foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
        {
            if (form.GetType().Name == "MessageBoxForm")
            {
                Boxes.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                form.Close();
            }
        }
    }

    public T Control<T>(string name)
    {
        return (T)Program.htControls[name];
    }

    public string Text(string name)
    {
        return Control<Control>(name).Text;
    }

    public void Click(string menu)
    {
        Control<MenuItem>(menu).PerformClick();
        Pump();
    }

    // Clicks into an input and types text.
    public void Type(string input, string text)
    {
        TextBox box = Control<TextBox>(input);
        // Focusing and pumping first lets the gotfocus sub run before the text changes.
        box.Focus();
        Pump();
        box.Text = text;
        Pump();
    }

    // Types each of "a:5 b:4" into its input, in that order.
    public void Enter(string inputs)
    {
        // "a:5 b:4" types "5" into __main_ainput, then "4" into __main_binput. Values can't hold a
        // space or a colon.
        foreach (string input in inputs.Split(' '))
        {
            Type("__main_" + input.Split(':')[0] + "input", input.Split(':')[1]);
        }
    }

    // Raises a control's event as Windows Forms does on the user's action, e.g. "OnMouseUp".
    public void Raise(string control, string onEvent, EventArgs e)
    {
        typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Control<Control>(control), new object[] { e });
        Pump();
    }

    public void Pump()
    {
        // About 50 ms of DoEvents, so posted messages and due timer ticks are handled.
        for (int i = 0; i < 5; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public void WaitFor(Func<bool> condition)
    {
        Stopwatch waited = Stopwatch.StartNew();
        while (!condition() && waited.Elapsed.TotalSeconds < 15)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Pump();
        // After 15 seconds an unmet condition fails the test.
        Assert.True(condition());
    }

    // A variable of the program, e.g. "main_trialversion" for var__main_trialversion.
    public string Get(string variable)
    {
        // An unknown name gives no field, and GetValue then throws.
        return (string)Variable(variable).GetValue(Program);
    }

    public void Set(string variable, string value)
    {
        Variable(variable).SetValue(Program, value);
    }

    private static FieldInfo Variable(string variable)
    {
        return typeof(b4p).GetField("var__" + variable, BindingFlags.NonPublic | BindingFlags.Instance);
    }
}

// The stand-in server of stubs/, on a free port of this machine, made the program's HTTP proxy.
public class Server : IDisposable
{
    public readonly string Messages = Path.GetTempFileName();
    private Process process;

    public Server(string notification)
    {
        int port = FreePort();
        process = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1} \"{2}\" \"{3}\"", Path.Combine(App.Folder, "server.py"), port, notification, Messages)) { UseShellExecute = false });
        // Every request of the program goes to this server from here on.
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        Stopwatch waited = Stopwatch.StartNew();
        // The constructor waits up to 10 seconds for the server to listen, and returns either way.
        while (waited.Elapsed.TotalSeconds < 10)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(50);
            }
        }
    }

    public static int FreePort()
    {
        // Port 0 lets the system choose a port. It is freed again so the server can bind it, and
        // another process could take it first.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        return port;
    }

    public void Dispose()
    {
        process.Kill();
        // Waiting for the exit frees the port and the Messages file before the next test.
        process.WaitForExit();
    }
}
