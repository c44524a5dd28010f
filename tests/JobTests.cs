using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// One test a job of shared/jobs.md, through the program as its Main starts it.
public class JobTests
{
    /// <summary>
    /// The six inputs and their letter labels, in screen order; a shape shows only its first few,
    /// so Take(n) of Letters lines up with the n visible inputs.
    /// </summary>
    private static readonly string[] Inputs = { "__main_ainput", "__main_binput", "__main_cinput", "__main_dinput", "__main_einput", "__main_finput" };
    private static readonly string[] Letters = { "__main_alabel", "__main_blabel", "__main_clabel", "__main_dlabel", "__main_elabel", "__main_flabel" };

    /// <summary>
    /// Parses with the program's own culture, so the test reads numbers the way the program formats
    /// them.
    /// </summary>
    public static double Number(string text)
    {
        return double.Parse(text, Dbasic.b4p.cul);
    }

    // The number a result label shows, as in "A = 2.408" or "C ≈ 15.87".
    public static double Result(App app, string label)
    {
        // Substring(4) drops the four characters of the prefix ("A = " or "C ≈ ") and keeps only
        // the number.
        return Number(app.Text(label).Substring(4));
    }

    // Segment, in degrees: L = 5 and r = 4.
    public static void CalculateSegment(App app)
    {
        // Typing into an input focuses it first, as a user would; with two inputs given, the
        // segment fills in the rest (see Job03).
        app.Type("__main_ainput", "5");
        app.Type("__main_binput", "4");
    }

    [Fact]
    public void Job01_StartOpensTheWindowOnSegment()
    {
        App.Run(app =>
        {
            Form calc = app.Program.mainForm;
            Assert.True(calc.Visible);
            Assert.Equal("Area Calculator", calc.Text);
            // The menu bar holds exactly two top-level items, in this order.
            Assert.Equal(new[] { "Done", "Menu" }, calc.Menu.MenuItems.Cast<MenuItem>().Select(item => item.Text));
            Assert.True(app.Control<MenuItem>("__main_segmentmenu").Checked);
            Assert.Equal(new[] { "L", "r", "φ", "c", "h" }, Letters.Take(5).Select(app.Text));
            // A segment uses five of the six inputs, so __main_finput stays hidden.
            Assert.Equal(5, Inputs.Count(input => app.Control<Control>(input).Visible));
            Assert.Equal("Enter any two inputs", app.Text("__main_directionslabel"));
            Assert.NotNull(app.Control<PictureBox>("__main_shapeimage").Image);
            Assert.Equal("A = ½[rL-c(r-h)]", app.Text("__main_arealabel"));
            Assert.Equal("P = L+c", app.Text("__main_perimeterlabel"));
        });
    }

    [Fact]
    public void Job02_EachShapeOfTheMenuShowsItsInputsAndDirections()
    {
        string[][] shapes =
        {
            new[] { "circle", "r d", "Enter either input" },
            new[] { "ellipse", "a b", "Enter both inputs" },
            new[] { "sector", "L r φ", "Enter any two inputs" },
            new[] { "segment", "L r φ c h", "Enter any two inputs" },
            new[] { "ring", "r R", "Enter both inputs" },
            new[] { "ringsector", "r R φ", "Enter all three inputs" },
            new[] { "hyperbola", "a b x y", "Enter all four inputs" },
            new[] { "parabola", "x y", "Enter both inputs" },
            new[] { "cycloid", "L r", "Enter either input" },
            new[] { "square", "s d", "Enter either input" },
            new[] { "rectangle", "a b d", "Enter any two inputs" },
            new[] { "parallelogram", "b h", "Enter both inputs" },
            new[] { "trapezoid", "a b h", "Enter all three inputs" },
            new[] { "trapezium", "a b c h H", "Enter all five inputs" },
            new[] { "pentagon", "r R s", "Enter any one input" },
            new[] { "hexagon", "r R s", "Enter any one input" },
            new[] { "octagon", "r R s", "Enter any one input" },
            new[] { "polygon", "r R s n", "Enter n(# of sides) + any one input" },
            new[] { "right", "a b c", "Enter any two inputs" },
            new[] { "acute", "a b c h", "Enter any three inputs" },
            new[] { "obtuse", "a b c h", "Enter any three inputs" },
            new[] { "angles", "α β γ a b c", "Enter any three inputs" },
        };
        App.Run(app =>
        {
            foreach (string[] shape in shapes)
            {
                Image before = app.Control<PictureBox>("__main_shapeimage").Image;
                app.Click("__main_" + shape[0] + "menu");
                Assert.True(app.Control<MenuItem>("__main_" + shape[0] + "menu").Checked, shape[0]);
                // Across the five group submenus exactly one shape is checked, so picking a shape
                // unchecks the previous one.
                Assert.Equal(1, new[] { "circles", "hyperbolas", "rectangles", "polygons", "triangles" }
                    .SelectMany(group => app.Control<MenuItem>("__main_" + group + "menu").MenuItems.Cast<MenuItem>()).Count(item => item.Checked));
                Assert.NotSame(before, app.Control<PictureBox>("__main_shapeimage").Image);
                // The letters compared are only those of the visible inputs, which allows shapes
                // with two to six inputs to share one check.
                int shown = Inputs.Count(input => app.Control<Control>(input).Visible);
                Assert.Equal(shape[1], string.Join(" ", Letters.Take(shown).Select(app.Text)));
                Assert.Equal(shape[2], app.Text("__main_directionslabel"));
                // Of all the shapes, only the segment shows its area formula; every other shape
                // shows the full-version notice.
                Assert.Equal(shape[0] == "segment" ? "A = ½[rL-c(r-h)]" : "A = Full Version Only", app.Text("__main_arealabel"));
            }
        });
    }

    [Fact]
    public void Job03_TypedInputsAreCalculatedAndInvalidOnesTurnTheDirectionsRed()
    {
        App.Run(app =>
        {
            CalculateSegment(app);
            // For L = 5 and r = 4: φ = L/r = 1.25 rad ≈ 71.62°, c = 2r·sin(φ/2) ≈ 4.681 and h =
            // r(1−cos(φ/2)) ≈ 0.756. The formula on the label then gives A = ½[20 − 4.681·3.244] ≈
            // 2.408 and P = L + c ≈ 9.681.
            Assert.Equal(71.62, Number(app.Text("__main_cinput")), 2);
            Assert.Equal(4.681, Number(app.Text("__main_dinput")), 3);
            Assert.Equal(0.756, Number(app.Text("__main_einput")), 3);
            // A calculated input is drawn in blue, which tells it apart from the ones typed in.
            Assert.Equal(Color.Blue.ToArgb(), app.Control<Control>("__main_cinput").ForeColor.ToArgb());
            Assert.Equal(2.408, Result(app, "__main_arealabel"), 3);
            Assert.Equal(9.681, Result(app, "__main_perimeterlabel"), 3);

            // With r still 4, an arc of 50 is longer than the whole circle (2π·4 ≈ 25.13), and the
            // test expects it to be rejected.
            app.Type("__main_ainput", "50");
            Assert.Equal("Invalid Input", app.Text("__main_directionslabel"));
            Assert.Equal(Color.Red.ToArgb(), app.Control<Control>("__main_directionslabel").ForeColor.ToArgb());

            app.Click("__main_circlemenu");
            // For a circle, r = 2 fills in d = 4, while the area still shows the full-version
            // notice.
            app.Type("__main_ainput", "2");
            Assert.Equal("4", app.Text("__main_binput"));
            Assert.Equal("A = Full Version Only", app.Text("__main_arealabel"));
        });
    }

    [Fact]
    public void Job04_DegreesAndRadiansRedoTheCalculation()
    {
        App.Run(app =>
        {
            CalculateSegment(app);
            app.Click("__main_radiansmenu");
            Assert.Equal("rad", app.Text("__main_deglabel"));
            Assert.True(app.Control<MenuItem>("__main_radiansmenu").Checked);
            // In radians the angle is exactly L/r = 5/4, so the comparison is held to nine
            // decimals.
            Assert.Equal(1.25, Number(app.Text("__main_cinput")), 9);

            // A left-button release on the unit label flips it back to degrees, just as the menu
            // does.
            app.Raise("__main_deglabel", "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal("deg", app.Text("__main_deglabel"));
            Assert.True(app.Control<MenuItem>("__main_degreesmenu").Checked);
            Assert.Equal(71.62, Number(app.Text("__main_cinput")), 2);
        });
    }

    [Fact]
    public void Job05_FormulaShowsTheShapesFormulas()
    {
        App app = App.Run(run =>
        {
            run.Click("__main_showformulamenu");
            // The menu and a click on the area label each open the same formula box, which gives
            // the two entries.
            run.Raise("__main_arealabel", "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        });
        // A box is recorded as its title, then ": ", then its text.
        string formula = "Formula: Area = ½[rL-c(r-h)]\r\n\r\nPerimeter = L+c";
        Assert.Equal(new[] { formula, formula }, app.Boxes);
    }

    [Fact]
    public void Job06_CopyPutsTheResultsOnTheClipboard()
    {
        App app = App.Run(run =>
        {
            CalculateSegment(run);
            run.Click("__main_copyareamenu");
            // Copying the area fills the clipboard without any box; copying the perimeter through
            // its label shows the single box with an empty title.
            Assert.Equal(2.408, Number(System.Windows.Forms.Clipboard.GetText()), 3);
            run.Raise("__main_perimeterlabel", "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(9.681, Number(System.Windows.Forms.Clipboard.GetText()), 3);
        });
        Assert.Equal(new[] { ": Perimeter copied to clipboard" }, app.Boxes);
    }

    [Fact]
    public void Job07_RunningTotalAddsAndSubtractsSegmentAreasOnly()
    {
        App app = App.Run(run =>
        {
            CalculateSegment(run);
            run.Click("__main_addmenu");
            run.Click("__main_addmenu");
            run.Click("__main_subtractmenu");
            run.Click("__main_showmenu");
            run.Click("__main_circlemenu");
            run.Type("__main_ainput", "2");
            run.Click("__main_addmenu");
            run.Click("__main_clearmenu");
            Assert.False(run.Control<MenuItem>("__main_showmenu").Enabled);
            Assert.Equal("0", run.Get("main_totalarea"));
        });
        // Each box reads "Total Area: " followed by the total. The sequence is add 2.408, add
        // 4.816, subtract 2.408, show 2.408, and then a circle add that leaves the total
        // unchanged. Clear shows no box.
        Assert.Equal(new[] { 2.408, 4.816, 2.408, 2.408, 2.408 }, app.Boxes.Select(box => Math.Round(Number(box.Substring("Total Area: ".Length)), 3)));
    }

    [Fact]
    public void Job08_SwipesStepThroughShapesAndSlideTheInputs()
    {
        App.Run(app =>
        {
            // A drag to the right moves to the next shape in the order of Job02's list (segment to
            // ring); a drag to the left moves back.
            Swipe(app, 10, 50, 60, 52);
            Assert.True(app.Control<MenuItem>("__main_ringmenu").Checked);
            Swipe(app, 60, 50, 10, 52);
            Assert.True(app.Control<MenuItem>("__main_segmentmenu").Checked);
            app.Click("__main_circlemenu");
            // Moving back from the first shape, the circle, wraps around to the last one, angles.
            Swipe(app, 60, 50, 10, 52);
            Assert.True(app.Control<MenuItem>("__main_anglesmenu").Checked);

            // A drag upward slides the inputs, and the move timer animates it, so the position is
            // checked only after the timer stops.
            Swipe(app, 50, 80, 52, 10);
            app.WaitFor(() => !app.Control<Timer>("__main_movetimer").Enabled);
            Assert.Equal(147, app.Control<Control>("__main_finput").Top);
            app.Click("__main_showinputsmenu");
            app.WaitFor(() => !app.Control<Timer>("__main_movetimer").Enabled);
            Assert.Equal(180, app.Control<Control>("__main_finput").Top);
        });
    }

    private static void Swipe(App app, int fromX, int fromY, int toX, int toY)
    {
        // The same control receives a down and then an up event, and their points differ, which
        // the program reads as a swipe.
        app.Raise("__main_shapeimage", "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, fromX, fromY, 0));
        app.Raise("__main_shapeimage", "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, toX, toY, 0));
    }

    [Fact]
    public void Job09_AboutOpensClosesAndOpensAgain()
    {
        App.Run(app =>
        {
            app.Click("__main_aboutmenu");
            Form about = app.Control<Form>("__about_aboutus");
            Assert.True(about.Visible);
            Assert.Equal("Area Calculator v1.2", app.Text("__about_applabel"));
            Assert.Equal(new[] { "English", "Deutsch" }, app.Control<ComboBox>("__about_langcombobox").Items.Cast<string>());
            Assert.Equal("Send us your feedback:", app.Text("__about_sendlabel"));
            Assert.Equal("Notification:", app.Text("__about_notificationslabel"));
            app.Click("__about_doneaboutmenu");
            // Done only hides About, so the same form object is shown again later.
            Assert.False(about.Visible);
            // The logo image of About is not in htControls after the About menu, but it is after
            // the language menu.
            Assert.Null(app.Program.htControls["__about_logoaboutimage"]);
            app.Click("__main_languagemenu");
            Assert.True(about.Visible);
            Assert.NotNull(app.Program.htControls["__about_logoaboutimage"]);
        });
    }

    [Fact]
    public void Job10_APickedLanguageIsShownSavedAndUndone()
    {
        App.Run(app =>
        {
            app.Click("__main_aboutmenu");
            app.Click("__about_doneaboutmenu");
            app.Click("__main_languagemenu");
            // Setting SelectedIndex raises the combo's selection event, and that event applies
            // German at once to both windows.
            app.Control<ComboBox>("__about_langcombobox").SelectedIndex = 1;
            Assert.Equal("Kreise", app.Control<MenuItem>("__main_circlesmenu").Text);
            Assert.Equal("Zwei Werte eingeben", app.Text("__main_directionslabel"));
            Assert.Equal("Sprache:", app.Text("__about_langlabel"));
        });
        // The language is saved when App.Run closes the window, and it comes first in the file.
        Assert.Equal("Deutsch", File.ReadAllLines(App.Preferences)[0]);
        // This run keeps that file, so the program starts in German; index 0 then switches back to
        // English.
        App.Run(app =>
        {
            Assert.Equal("Fertig", app.Control<MenuItem>("__main_donemenu").Text);
            app.Click("__main_aboutmenu");
            Assert.Equal("Deutsch", app.Control<ComboBox>("__about_langcombobox").Text);
            app.Control<ComboBox>("__about_langcombobox").SelectedIndex = 0;
            Assert.Equal("Circles", app.Control<MenuItem>("__main_circlesmenu").Text);
            Assert.Equal("Language:", app.Text("__about_langlabel"));
        }, keepPreferences: true);
    }

    [Fact]
    public void Job11_FeedbackIsSentToTheServer()
    {
        using (Server server = new Server("none"))
        {
            App.Run(app =>
            {
                app.Click("__main_aboutmenu");
                app.Control<TextBox>("__about_sendtextbox").Text = "Great app & thanks";
                app.Click("__about_sendmenu");
                // The send happens in the background, so the test waits until the label reports
                // that it succeeded.
                app.WaitFor(() => app.Text("__about_sendlabel") == "Message sent.Thank you.");
            });
            // The server records each posted message in its Messages file, and the feedback
            // arrives there as field "f".
            Assert.Contains("\"f\": \"Great app & thanks\"", File.ReadAllText(server.Messages));
        }
    }

    [Fact]
    public void Job12_ANewNotificationIsShownAndReadInAbout()
    {
        using (new Server("Version 1.3 is out"))
        {
            App.Run(app =>
            {
                // The notification check runs on its own after start, so the test waits until its
                // image has been created.
                app.WaitFor(() => app.Program.htControls["__main_notificationimage"] != null);
                Assert.Equal("Notification(Menu-Options-About)", app.Text("__main_directionslabel"));
                app.Raise("__main_notificationimage", "OnClick", EventArgs.Empty);
                Assert.True(app.Control<Form>("__about_aboutus").Visible);
                Assert.Equal("New Notification:", app.Text("__about_notificationslabel"));
                Assert.Equal("Version 1.3 is out", app.Text("__about_notifylabel"));
                // Opening the notification shows it in About and hides the image on the main
                // window.
                Assert.False(app.Control<Control>("__main_notificationimage").Visible);
            });
        }
    }

    [Fact]
    public void Job13_PreferencesAreSavedOnCloseAndRestored()
    {
        App.Run(app =>
        {
            app.Click("__main_circlemenu");
            app.Click("__main_radiansmenu");
        });
        string[] saved = File.ReadAllLines(App.Preferences);
        // Only these first three lines are compared; the fourth line must match the id the next
        // run loads.
        Assert.Equal(new[] { "English", "0", "false" }, saved.Take(3));
        App.Run(app =>
        {
            Assert.True(app.Control<MenuItem>("__main_circlemenu").Checked);
            Assert.True(app.Control<MenuItem>("__main_radiansmenu").Checked);
            Assert.Equal(saved[3], app.Get("main_idno"));
        }, keepPreferences: true);
    }

    [Fact]
    public void Job14_ResizeKeepsTheRightEdgeAndRedrawsTheBackground()
    {
        App.Run(app =>
        {
            Control rightEdge = app.Control<Control>("__main_rightedgeimage");
            Image background = app.Program.mainForm.BackgroundImage;
            // Moving the edge away first proves that the resize handler puts it back.
            rightEdge.Left = 0;
            app.Program.mainForm.Width += 50;
            app.Pump();
            Assert.Equal(228, rightEdge.Left);
            // After the resize the background is a new image rather than the earlier one redrawn.
            Assert.NotSame(background, app.Program.mainForm.BackgroundImage);
        });
    }

    [Fact]
    public void Job15_DoneEndsTheProgramAndSavesThePreferences()
    {
        // Done ends the program from within the steps, and the preferences file that App.Run
        // deleted at the start is written again.
        App.Run(app => app.Control<MenuItem>("__main_donemenu").PerformClick());
        Assert.True(File.Exists(App.Preferences));
    }
}
