/*
 * Each test starts the program through App.Run, drives its controls by their registered names, and
 * checks label texts, colours, menu checks, timers and the preferences file. The shape tests pick
 * a shape from its menu and type inputs, so they rest on the program working out results as each
 * input arrives. The feedback and notification tests stand up a local HTTP endpoint before the run
 * and dispose of it afterwards. A run keeps the previous run's preferences only when
 * keepPreferences is true, which is how the notification tests carry state from one start to the
 * next.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests
{
    // With the trial switched off by the test: each shape's area, perimeter (NaN: none shown) and a
    // derived input, against the textbook formulas (the ellipse's perimeter against Ramanujan's).
    [Theory]
    [InlineData("circle", "a:2", 12.566370614, 12.566370614, "b:4")]
    [InlineData("ellipse", "a:3 b:2", 18.849555922, 15.865439589, "")]
    [InlineData("sector", "a:3 b:2", 3, 7, "c:85.943669")]
    [InlineData("ring", "a:1 b:2", 9.424777961, double.NaN, "")]
    [InlineData("ringsector", "a:1 b:2 c:90", 2.356194490, 6.712388980, "")]
    [InlineData("hyperbola", "a:1 b:1 c:2 d:1.7320508075688772", 1.073571900, double.NaN, "")]
    [InlineData("parabola", "a:3 b:4", 8, double.NaN, "")]
    [InlineData("cycloid", "a:16", 37.699111843, double.NaN, "b:2")]
    [InlineData("square", "a:3", 9, 12, "b:4.242640687")]
    [InlineData("rectangle", "a:3 b:4", 12, 14, "c:5")]
    [InlineData("parallelogram", "a:3 b:4", 12, double.NaN, "")]
    [InlineData("trapezoid", "a:3 b:5 c:2", 8, double.NaN, "")]
    [InlineData("trapezium", "a:2 b:3 c:4 d:1 e:2", 8.5, double.NaN, "")]
    [InlineData("pentagon", "a:1", 3.632712640, 7.265425280, "b:1.236067977")]
    [InlineData("hexagon", "c:2", 10.392304845, 12, "a:1.732050808")]
    [InlineData("octagon", "b:1", 2.828427125, 6.122934918, "c:0.765366865")]
    [InlineData("polygon", "a:1 d:4", 4, 8, "c:2")]
    [InlineData("right", "a:3 b:4", 6, 12, "c:5")]
    [InlineData("acute", "a:5 b:6 c:5", 12, 16, "d:4")]
    [InlineData("obtuse", "a:3 b:4 c:6", 5.332682252, 13, "d:2.666341126")]
    [InlineData("obtuse", "a:5 b:4 d:3", 6, 17.544003745, "c:8.544003745")]
    [InlineData("angles", "a:60 b:60 d:2", 1.732050808, 6, "e:2")]
    public void EachShapeIsCalculatedByItsFormulas(string shape, string inputs, double area, double perimeter, string derived)
    {
        // Comparing the ratio with 1 makes the tolerance relative. Six places allows about 5e-7 of
        // the value and two places about 0.5%, so 12.566370614 for the circle's area must match to
        // roughly six digits.
        App.Run(app =>
        {
            app.Set("main_trialversion", "false");
            app.Click("__main_" + shape + "menu");
            app.Enter(inputs);
            // The area is always checked, so every row gives an area.
            Assert.Equal(1, JobTests.Result(app, "__main_arealabel") / area, 6);
            if (!double.IsNaN(perimeter))
            {
                // The perimeter check is looser than the area check.
                Assert.Equal(1, JobTests.Result(app, "__main_perimeterlabel") / perimeter, 2);
            }
            if (derived != "")
            {
                // The first letter of derived names the input box and Substring(2) skips the "x:"
                // prefix. "c:85.943669" reads __main_cinput and expects 85.943669.
                Assert.Equal(1, JobTests.Number(app.Text("__main_" + derived[0] + "input")) / double.Parse(derived.Substring(2)), 6);
            }
        });
    }

    [Theory]
    [InlineData("sector", "a:30 b:2", "Invalid Input")]
    [InlineData("ring", "a:2 b:1", "R must be greater than r")]
    [InlineData("rectangle", "a:5 c:3", "d must be greater than a")]
    [InlineData("polygon", "a:1 d:2", "n must be greater than 2")]
    [InlineData("right", "a:5 c:3", "c must be greater than a")]
    [InlineData("acute", "a:2 b:3 d:5", "a must be greater than h")]
    [InlineData("angles", "d:1 e:1 f:5", "Invalid Input")]
    public void InputsThatCannotMakeTheShapeTurnTheDirectionsRed(string shape, string inputs, string directions)
    {
        // The ARGB values are compared because Color equality also compares how a colour was
        // named, so a red set by value would not equal Color.Red.
        App.Run(app =>
        {
            // No shape input is worked out here; only the message and its colour are checked.
            app.Click("__main_" + shape + "menu");
            app.Enter(inputs);
            Assert.Equal(directions, app.Text("__main_directionslabel"));
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), app.Control<Control>("__main_directionslabel").ForeColor.ToArgb());
        });
    }

    [Theory]
    [InlineData("x")]
    [InlineData("0")]
    public void AnInputThatIsNotAPositiveNumberIsNotCounted(string text)
    {
        // No menu is clicked, so the shape shown at start is used, and its area formula is the
        // segment's.
        App.Run(app =>
        {
            app.Enter("a:5 b:" + text);
            // An empty c and the area label still showing its formula mean that no calculation ran
            // with the bad b.
            Assert.Equal("", app.Text("__main_cinput"));
            Assert.Equal("A = ½[rL-c(r-h)]", app.Text("__main_arealabel"));
            // Typing a valid b replaces the rejected one and lets c be worked out.
            app.Type("__main_binput", "4");
            Assert.NotEqual("", app.Text("__main_cinput"));
        });
    }

    [Fact]
    public void ClickingIntoAnInputThatWasWorkedOutStartsAfresh()
    {
        App.Run(app =>
        {
            // After the segment is calculated, c holds a value the program worked out rather than
            // one the user typed.
            JobTests.CalculateSegment(app);
            app.Control<TextBox>("__main_cinput").Focus();
            // Pump processes the pending focus messages so the Enter handlers run before the
            // asserts.
            app.Pump();
            Assert.Equal("", app.Text("__main_ainput"));
            Assert.Equal("", app.Text("__main_cinput"));
            // The area label going back to its formula shows that the calculated result was
            // cleared as well.
            Assert.Equal("A = ½[rL-c(r-h)]", app.Text("__main_arealabel"));
        });
        // f, worked out while c is typed, stays worked out though f had the focus before c.
        App.Run(app =>
        {
            // With a = 60° and side d = 2, typing c = 60° makes an equilateral triangle, so f is
            // worked out as 2.
            app.Click("__main_anglesmenu");
            app.Enter("a:60 d:2");
            app.Control<TextBox>("__main_finput").Focus();
            app.Pump();
            app.Type("__main_cinput", "60");
            Assert.Equal(2, JobTests.Number(app.Text("__main_finput")), 6);
            // Once f has been worked out, focusing it again clears the inputs, as with c in the
            // first run.
            app.Control<TextBox>("__main_finput").Focus();
            app.Pump();
            Assert.Equal("", app.Text("__main_ainput"));
        });
    }

    [Fact]
    public void OnlyAWideDragStepsAndOnlyAnglesSlides()
    {
        App.Run(app =>
        {
            // The drag moves only 4 px across, which is too narrow to step to another shape.
            app.Raise("__main_shapeimage", "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 50, 0));
            app.Raise("__main_shapeimage", "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 14, 52, 0));
            Assert.True(app.Control<MenuItem>("__main_segmentmenu").Checked);
            app.Raise("__main_shapeimage", "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 80, 0));
            // This drag is 70 px upward but only 2 px across.
            app.Raise("__main_shapeimage", "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 52, 10, 0));
            Assert.True(app.Control<MenuItem>("__main_segmentmenu").Checked);
            // A stopped move timer and main_movedup still "false" show that no slide started on
            // this shape.
            Assert.False(app.Control<Timer>("__main_movetimer").Enabled);
            Assert.Equal("false", app.Get("main_movedup"));
        });
    }

    [Theory]
    [InlineData(false, "Hello")]
    [InlineData(true, "")]
    public void FeedbackWithNoServerOrNoMessageCouldNotBeSent(bool serverRunning, string message)
    {
        // Disposing of the server before the run leaves nothing to answer, so the send fails.
        Server server = new Server("none");
        if (!serverRunning)
        {
            server.Dispose();
        }
        App.Run(app =>
        {
            app.Click("__main_aboutmenu");
            app.Control<TextBox>("__about_sendtextbox").Text = message;
            app.Click("__about_sendmenu");
            // WaitFor polls because the feedback is sent asynchronously.
            app.WaitFor(() => app.Text("__about_sendlabel") == "Message could not be sent");
        });
        if (serverRunning)
        {
            // An empty messages file shows that an empty message was never posted.
            Assert.Equal("", File.ReadAllText(server.Messages));
            server.Dispose();
        }
    }

    [Fact]
    public void AReplyThatBeginsWithTheFailurePhraseCouldNotBeSent()
    {
        int port = Server.FreePort();
        // The program's proxy, which answers its first request: the feedback, sent before the notification 2 s after the start.
        HttpListener server = new HttpListener();
        // The listener is the proxy, so the program's request arrives here whatever host it names.
        server.Prefixes.Add("http://*:" + port + "/");
        server.Start();
        // BeginGetContext answers a single request only, which is the feedback according to the
        // timing above.
        server.BeginGetContext(delegate (IAsyncResult request)
        {
            HttpListenerResponse response = server.EndGetContext(request).Response;
            // A successful HTTP reply whose body begins with this phrase must still count as a
            // failure.
            byte[] reply = Encoding.UTF8.GetBytes("problem sending your request");
            response.OutputStream.Write(reply, 0, reply.Length);
            response.Close();
        }, null);
        // DefaultWebProxy sends the program's WebRequests through the listener.
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        App.Run(app =>
        {
            app.Click("__main_aboutmenu");
            app.Control<TextBox>("__about_sendtextbox").Text = "Hello";
            app.Click("__about_sendmenu");
            // The wait ends on any label change, so the assert then checks which outcome was
            // shown.
            app.WaitFor(() => app.Text("__about_sendlabel") != "Sending Message...");
            Assert.Equal("Message could not be sent", app.Text("__about_sendlabel"));
        });
        server.Stop();
    }

    [Fact]
    public void ANotificationReadInAboutIsNotNewAgainButAChangedOneIs()
    {
        using (new Server("Version 1.3 is out"))
        {
            App.Run(app =>
            {
                // Clicking About after the image appears marks the notification as read.
                app.WaitFor(() => app.Program.htControls["__main_notificationimage"] != null);
                app.Click("__main_aboutmenu");
            });
            App.Run(app =>
            {
                // Waiting until the response text has arrived makes the null image a real result
                // rather than a check made too soon.
                app.WaitFor(() => app.Program.htControls["__main_notifyresponse"] != null && ((HTTP.WebResponse)app.Program.htControls["__main_notifyresponse"]).AsyncString != "");
                Assert.Null(app.Program.htControls["__main_notificationimage"]);
            }, keepPreferences: true);
        }
        using (new Server("Version 1.4 is out"))
        {
            // A different text counts as new, so the image comes back.
            App.Run(app => app.WaitFor(() => app.Program.htControls["__main_notificationimage"] != null), keepPreferences: true);
        }
        // The sixth line of the preferences file holds the last notification text.
        Assert.Equal("Version 1.4 is out", File.ReadAllLines(App.Preferences)[5]);
    }

    [Fact]
    public void ANotificationNotYetReadIsShownAgainAtTheNextStartWithoutTheServer()
    {
        using (new Server("Version 1.3 is out"))
        {
            // Nothing reads the notification in this run, so it stays unread in the preferences.
            App.Run(app => app.WaitFor(() => app.Program.htControls["__main_notificationimage"] != null));
        }
        App.Run(app =>
        {
            // With no server running, the image can only come from the stored notification.
            app.WaitFor(() => app.Program.htControls["__main_notificationimage"] != null);
            Assert.Equal("Notification(Menu-Options-About)", app.Text("__main_directionslabel"));
        }, keepPreferences: true);
    }
}
