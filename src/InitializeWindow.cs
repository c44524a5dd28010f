/*
 * Sets up the main window of a geometry shape calculator, plus an about-screen close handler and a
 * notification request, all as members of the partial class b4p. Image paths and translated shape
 * names go into shared arrays first. __main_initializewindow later reads var__main_images by fixed
 * positions, so __main_populate_images must have run before any shape is shown.
 * __main_initializewindow resets every input, label and menu to a base state, then sets them up
 * for the shape code in var__main_shapeselected, translating the directions through __main_lang.
 * Each method catches any exception, reports it through ShowError under its own name, and returns
 * an empty string on both paths.
 */
using System;

namespace Dbasic {
public partial class b4p
{
    /// <summary>
    /// Fills var__main_images with 27 image paths and loads the background, logo and panel bitmaps
    /// from it. The order of the array matters. Entries 0 to 20 are the shapes in alphabetical
    /// order, 21 is the logo, 22 the background and 23 the panel, 24 and 25 follow, and 26 is the
    /// triangle. __main_initializewindow reads the shape images by these same positions.
    /// </summary>
    private string __main_populate_images()
    {
        string var__main_imagefolder = "";
        string var__main_backgroundimagefile = "";
        string var__main_logoimagefile = "";
        string var__main_panelimagefile = "";
        try
        {
            // Only the first path below is built from this value; the other 26 carry the folder
            // prefix in their own literals.
            var__main_imagefolder = "qvga/";
            this.var__main_images = new string[]{var__main_imagefolder + "Acute.png",
                    "qvga/Circle.png",
                    "qvga/Cycloid.png",
                    "qvga/Ellipse.png",
                    "qvga/Hexagon.png",
                    "qvga/Hyperbola.png",
                    "qvga/Obtuse.png",
                    "qvga/Octagon.png",
                    "qvga/Parabola.png",
                    "qvga/Parallelogram.png",
                    "qvga/Pentagon.png",
                    "qvga/Polygon.png",
                    "qvga/Rectangle.png",
                    "qvga/Right.png",
                    "qvga/Ring.png",
                    "qvga/Ring-Sector.png",
                    "qvga/Sector.png",
                    "qvga/Segment.png",
                    "qvga/Square.png",
                    "qvga/Trapezium.png",
                    "qvga/Trapezoid.png",
                    "qvga/Logo.png",
                    "qvga/Background.png",
                    "qvga/Panel.png",
                    "qvga/Icon.png",
                    "qvga/Notification.png",
                    "qvga/Triangle.png"};
            // A horizontal scale above 1.5 switches to the vga set, which has the same 27 names in
            // the same order. For example, scaleX 2 picks vga, while exactly 1.5 keeps qvga.
            if (scaleX > 1.5)
            {
                this.var__main_images = new string[]{"vga/Acute.png",
                        "vga/Circle.png",
                        "vga/Cycloid.png",
                        "vga/Ellipse.png",
                        "vga/Hexagon.png",
                        "vga/Hyperbola.png",
                        "vga/Obtuse.png",
                        "vga/Octagon.png",
                        "vga/Parabola.png",
                        "vga/Parallelogram.png",
                        "vga/Pentagon.png",
                        "vga/Polygon.png",
                        "vga/Rectangle.png",
                        "vga/Right.png",
                        "vga/Ring.png",
                        "vga/Ring-Sector.png",
                        "vga/Sector.png",
                        "vga/Segment.png",
                        "vga/Square.png",
                        "vga/Trapezium.png",
                        "vga/Trapezoid.png",
                        "vga/Logo.png",
                        "vga/Background.png",
                        "vga/Panel.png",
                        "vga/Icon.png",
                        "vga/Notification.png",
                        "vga/Triangle.png"};
            }
            // Index 22 is the background image, which is loaded into __main_calc. A null path is
            // turned into an empty string before the bitmap call, here and for the two images
            // below.
            var__main_backgroundimagefile = ((string[])this.var__main_images)[22];
            __main_calc.MyBitmap = this.Other.GetBitmapFromString(var__main_backgroundimagefile == null ? "" : var__main_backgroundimagefile);
            // Index 21 is the logo.
            var__main_logoimagefile = ((string[])this.var__main_images)[21];
            __main_logoimage.MyBitmap = this.Other.GetBitmapFromString(var__main_logoimagefile == null ? "" : var__main_logoimagefile);
            // Index 23, the panel image, goes to the right edge image.
            var__main_panelimagefile = ((string[])this.var__main_images)[23];
            __main_rightedgeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_panelimagefile == null ? "" : var__main_panelimagefile);
            return "";
        }
        catch (Exception ex)
        {
            // Bitmaps assigned before a failure keep their new values; the method still returns an
            // empty string.
            ShowError(ex, "__main_populate_images");
            return "";
        }
    }
    /// <summary>
    /// Closes the about screen and drops its logo control. The control is fetched from htControls
    /// by a fixed key, disposed, and then removed from htControls under its own propName rather
    /// than under that fixed key.
    /// </summary>
    private string __about_doneaboutmenu_click()
    {
        try
        {
            // The send label's colour is reset to black before the about form is closed.
            __about_sendlabel.ForeColor = System.Drawing.Color.Black;
            __about_aboutus.close();
            ((Dbasic.EnhancedControls.CEnhancedImage)htControls["__about_logoaboutimage"]).Dispose();
            // The control is looked up in htControls a second time here to read its propName, so
            // the entry must still be present at this point.
            htControls.Remove(((Dbasic.EnhancedControls.CEnhancedImage)htControls["__about_logoaboutimage"]).propName);
            return "";
        }
        catch (Exception ex)
        {
            ShowError(ex, "__about_doneaboutmenu_click");
            return "";
        }
    }
    /// <summary>
    /// Rebuilds the window for the shape that is now selected by calling __main_initializewindow,
    /// which reads var__main_shapeselected.
    /// </summary>
    private string __main_shapepicker_selectionchanged(string var__main_index, string var__main_value)
    {
        try
        {
            this.__main_initializewindow();
            return "";
        }
        catch (Exception ex)
        {
            ShowError(ex, "__main_shapepicker_selectionchanged");
            return "";
        }
    }
    /// <summary>
    /// Fills var__main_shapes with 22 translated shape names. Entries 0 to 20 follow the same order
    /// as var__main_images, but Triangle is entry 21 here while its image sits at 26. So an index
    /// means the same shape in both arrays only up to 20.
    /// </summary>
    private string __main_populate_shapes()
    {
        try
        {
            // Each name is translated once, when this runs, and the array keeps those results
            // until the method is called again. The lookup keys must match the table exactly,
            // including "Ring Sector" with its space.
            this.var__main_shapes = new string[]{this.__main_lang("Acute"),
                    this.__main_lang("Circle"),
                    this.__main_lang("Cycloid"),
                    this.__main_lang("Ellipse"),
                    this.__main_lang("Hexagon"),
                    this.__main_lang("Hyperbola"),
                    this.__main_lang("Obtuse"),
                    this.__main_lang("Octagon"),
                    this.__main_lang("Parabola"),
                    this.__main_lang("Parallelogram"),
                    this.__main_lang("Pentagon"),
                    this.__main_lang("Polygon"),
                    this.__main_lang("Rectangle"),
                    this.__main_lang("Right"),
                    this.__main_lang("Ring"),
                    this.__main_lang("Ring Sector"),
                    this.__main_lang("Sector"),
                    this.__main_lang("Segment"),
                    this.__main_lang("Square"),
                    this.__main_lang("Trapezium"),
                    this.__main_lang("Trapezoid"),
                    this.__main_lang("Triangle")};
            return "";
        }
        catch (Exception ex)
        {
            ShowError(ex, "__main_populate_shapes");
            return "";
        }
    }
    /// <summary>
    /// Translates a word through var__main_langarray, a two-column table with the source word in
    /// column 0 and its translation in column 1. When the selected language is English, the table
    /// is not touched. Otherwise rows are scanned from the first, and the translation of the first
    /// matching row is returned. A null translation gives an empty string, and no match gives the
    /// word unchanged.
    /// </summary>
    private string __main_lang(string var__main_word)
    {
        string var__main_translation = "";
        string var__main_langword = "";
        string var__main_i = "";
        
        double var__main_last; double var__main_counter;
        try
        {
            // LCompareEqual decides whether translation is skipped; every other language goes
            // through the table scan.
            if (!LCompareEqual(var__main_langselected, "English"))
            {
                // The row index is kept both as a double counter and as its string formatted with
                // cul. The loop updates both, and the string is parsed back to pick the row. For a
                // table of 3 rows, last is 2, so rows 0, 1 and 2 are checked.
                var__main_i = "0";
                var__main_last = ((System.Array)var__main_langarray).GetLength(0) - 1d;
                var__main_counter = double.Parse(var__main_i, cul);
                for (; var__main_counter <= var__main_last; var__main_counter = var__main_counter + 1d, var__main_i = var__main_counter.ToString(cul))
                {
                    var__main_langword = ((string[,])var__main_langarray)[(int)(var__main_i == "" ? 0d : double.Parse(var__main_i, cul)), 0];
                    // A null cell in column 0 is compared as an empty string.
                    if (CompareEqual(var__main_word, var__main_langword == null ? "" : var__main_langword))
                    {
                        var__main_translation = ((string[,])var__main_langarray)[(int)(var__main_i == "" ? 0d : double.Parse(var__main_i, cul)), 1];
                        return var__main_translation == null ? "" : var__main_translation;
                    }
                }
            }
            return var__main_word;
        }
        catch (Exception ex)
        {
            ShowError(ex, "__main_lang");
            // On error the caller gets an empty string, so a label set from this call ends up
            // blank.
            return "";
        }
    }
    /// <summary>
    /// Puts the main window into the layout for the shape code in var__main_shapeselected. It first
    /// restores a base state. Only the a input stays shown among the toggled inputs, every shape
    /// menu is unchecked, and the show-inputs, copy, add and subtract menus are disabled. Then one
    /// branch checks that shape's menu, loads its image by fixed index, relabels the inputs and
    /// sets translated directions. __main_clearwindow runs last, after the new layout is in place.
    /// </summary>
    private string __main_initializewindow()
    {
        string var__main_acuteimagefile = "";
        string var__main_circleimagefile = "";
        string var__main_cycloidimagefile = "";
        string var__main_ellipseimagefile = "";
        string var__main_hexagonimagefile = "";
        string var__main_hyperbolaimagefile = "";
        string var__main_obtuseimagefile = "";
        string var__main_octagonimagefile = "";
        string var__main_parabolaimagefile = "";
        string var__main_parallelogramimagefile = "";
        string var__main_pentagonimagefile = "";
        string var__main_polygonimagefile = "";
        string var__main_rectangleimagefile = "";
        string var__main_rightimagefile = "";
        string var__main_ringimagefile = "";
        string var__main_ringsectorimagefile = "";
        string var__main_sectorimagefile = "";
        string var__main_segmentimagefile = "";
        string var__main_squareimagefile = "";
        string var__main_trapeziumimagefile = "";
        string var__main_trapezoidimagefile = "";
        string var__main_triangleimagefile = ""; bool var__main_matched; string var__main_shape;
        
        try
        {
            // The flag is lowercased before the comparison, so "True" or "TRUE" also triggers
            // __main_movedown, and this happens before the layout is reset.
            if (var__main_movedup.ToLower(cul) == "true")
            {
                this.__main_movedown();
            }
            // Inputs c to f and their labels are hidden so that each branch only has to reveal
            // what its shape needs. The b input is not changed here.
            __main_ainput.Visible = true;
            __main_cinput.Visible = false;
            __main_clabel.Visible = false;
            __main_dinput.Visible = false;
            __main_dlabel.Visible = false;
            __main_einput.Visible = false;
            __main_elabel.Visible = false;
            __main_finput.Visible = false;
            __main_flabel.Visible = false;
            __main_deglabel.Visible = false;
            __main_circlemenu.Checked = false;
            __main_ellipsemenu.Checked = false;
            __main_sectormenu.Checked = false;
            __main_segmentmenu.Checked = false;
            __main_ringmenu.Checked = false;
            __main_ringsectormenu.Checked = false;
            __main_hyperbolamenu.Checked = false;
            __main_parabolamenu.Checked = false;
            __main_cycloidmenu.Checked = false;
            __main_squaremenu.Checked = false;
            __main_rectanglemenu.Checked = false;
            __main_parallelogrammenu.Checked = false;
            __main_trapezoidmenu.Checked = false;
            __main_trapeziummenu.Checked = false;
            __main_pentagonmenu.Checked = false;
            __main_hexagonmenu.Checked = false;
            __main_octagonmenu.Checked = false;
            __main_polygonmenu.Checked = false;
            __main_rightmenu.Checked = false;
            __main_acutemenu.Checked = false;
            __main_obtusemenu.Checked = false;
            __main_anglesmenu.Checked = false;
            // These menus start out disabled. Only shape 43 turns show-inputs back on, and this
            // method leaves the copy, add and subtract menus disabled.
            __main_showinputsmenu.Enabled = false;
            __main_copyareamenu.Enabled = false;
            __main_copyperimetermenu.Enabled = false;
            __main_addmenu.Enabled = false;
            __main_subtractmenu.Enabled = false;
            // Shape codes are grouped by tens: 0 to 5 are round shapes, 10 to 12 curves, 20 to 24
            // quadrilaterals, 30 to 33 regular polygons, and 40 to 43 triangles. Codes are
            // compared as exact strings, so "05" or " 0" matches nothing.
            var__main_matched = false;
            var__main_shape = var__main_shapeselected;
            // The loop runs at most twice. It stops after any match, and also for any non-empty
            // code that matched nothing, which leaves the base layout from above. Only an empty
            // code loops again.
            while (true)
            {
                if (var__main_shape == "0")
                {
                    __main_circlemenu.Checked = true;
                    // The circle image is index 1 of var__main_images. Every branch reads its
                    // image by a fixed position like this, so reordering that array changes which
                    // picture each shape shows.
                    var__main_circleimagefile = ((string[])this.var__main_images)[1];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_circleimagefile == null ? "" : var__main_circleimagefile);
                    // The circle uses only two inputs, r and d. There is no __main_showinputs
                    // call, so inputs c to f stay hidden.
                    __main_alabel.Text = "r";
                    __main_blabel.Text = "d";
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter either input");
                    var__main_matched = true;
                }
                else if (var__main_shape == "1")
                {
                    __main_ellipsemenu.Checked = true;
                    var__main_ellipseimagefile = ((string[])this.var__main_images)[3];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_ellipseimagefile == null ? "" : var__main_ellipseimagefile);
                    __main_alabel.Text = "a";
                    __main_blabel.Text = "b";
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter both inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "2")
                {
                    __main_sectormenu.Checked = true;
                    var__main_sectorimagefile = ((string[])this.var__main_images)[16];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_sectorimagefile == null ? "" : var__main_sectorimagefile);
                    __main_alabel.Text = "L";
                    __main_blabel.Text = "r";
                    __main_clabel.Text = "φ";
                    // The argument to __main_showinputs equals the number of labels after b that
                    // the branch sets. Here only c is set, so "1". Segment sets c, d and e and
                    // passes "3", and shape 43 sets c to f and passes "4".
                    this.__main_showinputs("1");
                    // The degree label is shown only by the branches that ask for an angle: codes
                    // 2, 3, 5 and 43.
                    __main_deglabel.Visible = true;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter any two inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "3")
                {
                    __main_segmentmenu.Checked = true;
                    var__main_segmentimagefile = ((string[])this.var__main_images)[17];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_segmentimagefile == null ? "" : var__main_segmentimagefile);
                    __main_alabel.Text = "L";
                    __main_blabel.Text = "r";
                    __main_clabel.Text = "φ";
                    __main_dlabel.Text = "c";
                    __main_elabel.Text = "h";
                    this.__main_showinputs("3");
                    __main_deglabel.Visible = true;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter any two inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "4")
                {
                    __main_ringmenu.Checked = true;
                    var__main_ringimagefile = ((string[])this.var__main_images)[14];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_ringimagefile == null ? "" : var__main_ringimagefile);
                    __main_alabel.Text = "r";
                    __main_blabel.Text = "R";
                    __main_deglabel.Visible = false;
                    // Ring hides the perimeter label, as do hyperbola, parabola, cycloid,
                    // parallelogram, trapezoid and trapezium; every other branch shows it.
                    __main_perimeterlabel.Visible = false;
                    __main_directionslabel.Text = this.__main_lang("Enter both inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "5")
                {
                    __main_ringsectormenu.Checked = true;
                    var__main_ringsectorimagefile = ((string[])this.var__main_images)[15];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_ringsectorimagefile == null ? "" : var__main_ringsectorimagefile);
                    __main_alabel.Text = "r";
                    __main_blabel.Text = "R";
                    __main_clabel.Text = "φ";
                    this.__main_showinputs("1");
                    __main_deglabel.Visible = true;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter all three inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "10")
                {
                    __main_hyperbolamenu.Checked = true;
                    var__main_hyperbolaimagefile = ((string[])this.var__main_images)[5];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_hyperbolaimagefile == null ? "" : var__main_hyperbolaimagefile);
                    __main_alabel.Text = "a";
                    __main_blabel.Text = "b";
                    __main_clabel.Text = "x";
                    __main_dlabel.Text = "y";
                    // Hyperbola sets labels c and d, so it passes "2".
                    this.__main_showinputs("2");
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = false;
                    __main_directionslabel.Text = this.__main_lang("Enter all four inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "11")
                {
                    __main_parabolamenu.Checked = true;
                    var__main_parabolaimagefile = ((string[])this.var__main_images)[8];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_parabolaimagefile == null ? "" : var__main_parabolaimagefile);
                    __main_alabel.Text = "x";
                    __main_blabel.Text = "y";
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = false;
                    __main_directionslabel.Text = this.__main_lang("Enter both inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "12")
                {
                    __main_cycloidmenu.Checked = true;
                    var__main_cycloidimagefile = ((string[])this.var__main_images)[2];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_cycloidimagefile == null ? "" : var__main_cycloidimagefile);
                    __main_alabel.Text = "L";
                    __main_blabel.Text = "r";
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = false;
                    __main_directionslabel.Text = this.__main_lang("Enter either input");
                    var__main_matched = true;
                }
                else if (var__main_shape == "20")
                {
                    __main_squaremenu.Checked = true;
                    var__main_squareimagefile = ((string[])this.var__main_images)[18];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_squareimagefile == null ? "" : var__main_squareimagefile);
                    __main_alabel.Text = "s";
                    __main_blabel.Text = "d";
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter either input");
                    var__main_matched = true;
                }
                else if (var__main_shape == "21")
                {
                    __main_rectanglemenu.Checked = true;
                    var__main_rectangleimagefile = ((string[])this.var__main_images)[12];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_rectangleimagefile == null ? "" : var__main_rectangleimagefile);
                    __main_alabel.Text = "a";
                    __main_blabel.Text = "b";
                    __main_clabel.Text = "d";
                    this.__main_showinputs("1");
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter any two inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "22")
                {
                    __main_parallelogrammenu.Checked = true;
                    var__main_parallelogramimagefile = ((string[])this.var__main_images)[9];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_parallelogramimagefile == null ? "" : var__main_parallelogramimagefile);
                    __main_alabel.Text = "b";
                    __main_blabel.Text = "h";
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = false;
                    __main_directionslabel.Text = this.__main_lang("Enter both inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "23")
                {
                    __main_trapezoidmenu.Checked = true;
                    var__main_trapezoidimagefile = ((string[])this.var__main_images)[20];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_trapezoidimagefile == null ? "" : var__main_trapezoidimagefile);
                    __main_alabel.Text = "a";
                    __main_blabel.Text = "b";
                    __main_clabel.Text = "h";
                    this.__main_showinputs("1");
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = false;
                    __main_directionslabel.Text = this.__main_lang("Enter all three inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "24")
                {
                    __main_trapeziummenu.Checked = true;
                    var__main_trapeziumimagefile = ((string[])this.var__main_images)[19];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_trapeziumimagefile == null ? "" : var__main_trapeziumimagefile);
                    __main_alabel.Text = "a";
                    __main_blabel.Text = "b";
                    __main_clabel.Text = "c";
                    __main_dlabel.Text = "h";
                    __main_elabel.Text = "H";
                    // Trapezium sets c, d and e and passes "3"; its directions ask for all five
                    // inputs.
                    this.__main_showinputs("3");
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = false;
                    __main_directionslabel.Text = this.__main_lang("Enter all five inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "30")
                {
                    __main_pentagonmenu.Checked = true;
                    var__main_pentagonimagefile = ((string[])this.var__main_images)[10];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_pentagonimagefile == null ? "" : var__main_pentagonimagefile);
                    __main_alabel.Text = "r";
                    __main_blabel.Text = "R";
                    __main_clabel.Text = "s";
                    this.__main_showinputs("1");
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = true;
                    // The three regular polygons share the labels r, R and s and accept any one
                    // input.
                    __main_directionslabel.Text = this.__main_lang("Enter any one input");
                    var__main_matched = true;
                }
                else if (var__main_shape == "31")
                {
                    __main_hexagonmenu.Checked = true;
                    var__main_hexagonimagefile = ((string[])this.var__main_images)[4];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_hexagonimagefile == null ? "" : var__main_hexagonimagefile);
                    __main_alabel.Text = "r";
                    __main_blabel.Text = "R";
                    __main_clabel.Text = "s";
                    this.__main_showinputs("1");
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter any one input");
                    var__main_matched = true;
                }
                else if (var__main_shape == "32")
                {
                    __main_octagonmenu.Checked = true;
                    var__main_octagonimagefile = ((string[])this.var__main_images)[7];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_octagonimagefile == null ? "" : var__main_octagonimagefile);
                    __main_alabel.Text = "r";
                    __main_blabel.Text = "R";
                    __main_clabel.Text = "s";
                    this.__main_showinputs("1");
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter any one input");
                    var__main_matched = true;
                }
                else if (var__main_shape == "33")
                {
                    __main_polygonmenu.Checked = true;
                    var__main_polygonimagefile = ((string[])this.var__main_images)[11];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_polygonimagefile == null ? "" : var__main_polygonimagefile);
                    __main_alabel.Text = "r";
                    __main_blabel.Text = "R";
                    __main_clabel.Text = "s";
                    __main_dlabel.Text = "n";
                    this.__main_showinputs("2");
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = true;
                    // The polygon directions are built from three translated pieces with
                    // untranslated joining text. With English selected, this reads "Enter n(# of
                    // sides) + any one input".
                    __main_directionslabel.Text = this.__main_lang("Enter") + " n(# " + this.__main_lang("of sides") + ") + " + this.__main_lang("any one input");
                    var__main_matched = true;
                }
                else if (var__main_shape == "40")
                {
                    __main_rightmenu.Checked = true;
                    var__main_rightimagefile = ((string[])this.var__main_images)[13];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_rightimagefile == null ? "" : var__main_rightimagefile);
                    __main_alabel.Text = "a";
                    __main_blabel.Text = "b";
                    __main_clabel.Text = "c";
                    this.__main_showinputs("1");
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter any two inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "41")
                {
                    __main_acutemenu.Checked = true;
                    var__main_acuteimagefile = ((string[])this.var__main_images)[0];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_acuteimagefile == null ? "" : var__main_acuteimagefile);
                    __main_alabel.Text = "a";
                    __main_blabel.Text = "b";
                    __main_clabel.Text = "c";
                    __main_dlabel.Text = "h";
                    this.__main_showinputs("2");
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter any three inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "42")
                {
                    __main_obtusemenu.Checked = true;
                    var__main_obtuseimagefile = ((string[])this.var__main_images)[6];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_obtuseimagefile == null ? "" : var__main_obtuseimagefile);
                    __main_alabel.Text = "a";
                    __main_blabel.Text = "b";
                    __main_clabel.Text = "c";
                    __main_dlabel.Text = "h";
                    this.__main_showinputs("2");
                    __main_deglabel.Visible = false;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter any three inputs");
                    var__main_matched = true;
                }
                else if (var__main_shape == "43")
                {
                    __main_anglesmenu.Checked = true;
                    // Shape 43 uses index 26, the triangle image placed after the non-shape
                    // images, not a slot in the alphabetical shape block.
                    var__main_triangleimagefile = ((string[])this.var__main_images)[26];
                    __main_shapeimage.MyBitmap = this.Other.GetBitmapFromString(var__main_triangleimagefile == null ? "" : var__main_triangleimagefile);
                    __main_alabel.Text = "α";
                    __main_blabel.Text = "β";
                    __main_clabel.Text = "γ";
                    __main_dlabel.Text = "a";
                    __main_elabel.Text = "b";
                    __main_flabel.Text = "c";
                    // All six labels are used here: α, β and γ for the angles and a, b, c for the
                    // sides.
                    this.__main_showinputs("4");
                    __main_deglabel.Visible = true;
                    __main_perimeterlabel.Visible = true;
                    __main_directionslabel.Text = this.__main_lang("Enter any three inputs");
                    // Only this branch re-enables the show-inputs menu that was disabled above.
                    __main_showinputsmenu.Enabled = true;
                    var__main_matched = true;
                }
                if (var__main_matched || var__main_shape != "")
                {
                    break;
                }
                // an empty selection falls back to the first shape
                var__main_shape = "0";
            }
            // Clearing runs after the branch so that it acts on the layout just chosen. It also
            // runs when no branch matched.
            __main_clearwindow();
            return "";
        }
        catch (Exception ex)
        {
            ShowError(ex, "__main_initializewindow");
            return "";
        }
    }
    /// <summary>
    /// Starts a notification request and registers fresh request and response objects. The query
    /// carries the selected language, version number, id, device type, and the screen width and
    /// height formatted with cul. Each new object replaces the previous one under the same
    /// htControls key, and CEnhancedObject.htShemotAzamim maps the object to its control name. Both
    /// events are wired to CEnhancedObject.MetapelEruim before GetAsyncResponse starts the request.
    /// </summary>
    private string __main_checknotifications()
    {
        string var__main_device = "";
        string var__main_url = "";
        
        try
        {
            var__main_device = "PPC";
            // The device is "PPC" unless cPPC is "true" in any letter case, in which case "WM" is
            // sent.
            if (cPPC.ToLower(cul) == "true")
            {
                var__main_device = "WM";
            }
            var__main_url = "http://www.areacalc.example/areacalculator/notifications.php?lang=" + var__main_langselected + "&v=" + var__main_versionno + "&id=" + var__main_idno + "&hw=" + var__main_device + "&width=" + screenX.ToString(cul) + "&height=" + screenY.ToString(cul);
            // The previous request's entry is removed from the name map first, so the map does not
            // keep naming the object that is about to be replaced in htControls.
            if (htControls["__main_notifyrequest"] != null)
            {
                CEnhancedObject.htShemotAzamim.Remove(htControls["__main_notifyrequest"]);
            }
            __main_notifyrequest = new HTTP.WebRequest(var__main_url);
            htControls["__main_notifyrequest"] = __main_notifyrequest;
            CEnhancedObject.htShemotAzamim[__main_notifyrequest] = "__main_notifyrequest";
            // Each object's name is registered before its handler is attached. The response object
            // is also set up before GetAsyncResponse, so both are in place before the request
            // starts.
            __main_notifyrequest.Response += new EventHandler(CEnhancedObject.MetapelEruim);
            if (htControls["__main_notifyresponse"] != null)
            {
                CEnhancedObject.htShemotAzamim.Remove(htControls["__main_notifyresponse"]);
            }
            __main_notifyresponse = new HTTP.WebResponse();
            htControls["__main_notifyresponse"] = __main_notifyresponse;
            CEnhancedObject.htShemotAzamim[__main_notifyresponse] = "__main_notifyresponse";
            __main_notifyresponse.Stream += new EventHandler(CEnhancedObject.MetapelEruim);
            // The request is started here, and this method returns without handling any reply
            // itself.
            __main_notifyrequest.GetAsyncResponse();
            return "";
        }
        catch (Exception ex)
        {
            // A failure partway through leaves in place whichever objects were already registered.
            ShowError(ex, "__main_checknotifications");
            return "";
        }
    }
}
}
