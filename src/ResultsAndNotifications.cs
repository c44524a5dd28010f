/*
 * Manages the main form's result text, clipboard copying, input editing, angle handling and a
 * downloaded notification, as part of the partial class b4p. Shape menu handlers store a code in
 * var__main_shapeselected and rebuild the window. Input change handlers call
 * __main_calculateresult once a field holds a positive number. __main_fitdecimalnumber formats
 * each result, keeps the bare value for the copy menus and enables those menus. Flags are held as
 * the strings "true" and "false" and compared after lowercasing with the shared culture cul. Every
 * method returns a string, catches any exception, reports it through ShowError under its own name
 * and then returns an empty string.
 */
namespace Dbasic
{
    public partial class b4p
    {
        /// <summary>
        /// Acts on the area result: copies it to the clipboard once a calculation has been
        /// performed, otherwise shows the formula text instead.
        /// </summary>
        private string __main_areaupevent_newevent()
        {
            try
            {
                if (string.Equals(var__main_calculationperformed.ToLower(cul), "true"))
                {
                    // var__main_arearesult holds the bare value stored by __main_fitdecimalnumber,
                    // without the label and " = " prefix shown on screen.
                    __main_cb.SetData(var__main_arearesult);
                    System.Windows.Forms.MessageBox.Show(__main_lang("Area copied to clipboard"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return "";
                }
                else
                {
                    __main_showformula();
                    return "";
                }
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_areaupevent_newevent");
                return "";
            }
        }
        /// <summary>
        /// Takes a computed value and a flag saying whether it is a perimeter ("true") or an area.
        /// It stores the value in the matching result field, enables the related menus, and returns
        /// a display string with a translated letter and an equals sign in front.
        /// </summary>
        private string __main_fitdecimalnumber(string var__main_tobechanged, string var__main_areaperimeter)
        {
            string result = "";
            try
            {
                result = var__main_tobechanged;
                // In trial mode every shape except code "3" has its value replaced before it is
                // stored. Perimeters get a fixed literal and areas get the translated "Full
                // Version Only" text, so those texts are also what gets copied.
                if (string.Equals(var__main_trialversion.ToLower(cul), "true") && !LCompareEqual(var__main_shapeselected, "3"))
                {
                    if (string.Equals(var__main_areaperimeter.ToLower(cul), "true"))
                    {
                        result = "geometrycalc.example";
                    }
                    else
                    {
                        result = __main_lang("Full Version Only");
                    }
                }
                // The stored result is taken before any prefix is added, so the copy menus and the
                // clipboard get the value alone. Area results also unlock the add and subtract
                // menus.
                if (string.Equals(var__main_areaperimeter.ToLower(cul), "true"))
                {
                    var__main_perimeterresult = result;
                    __main_copyperimetermenu.Enabled = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    var__main_arearesult = result;
                    __main_copyareamenu.Enabled = bool.Parse("true".ToLower(cul));
                    __main_addmenu.Enabled = bool.Parse("true".ToLower(cul));
                    __main_subtractmenu.Enabled = bool.Parse("true".ToLower(cul));
                }
                // Only shape code "1" (set by the ellipse menu) shows perimeters with " ≈ "; its
                // area, and every other shape, uses " = ".
                if (LCompareEqual(var__main_shapeselected, "1") && string.Equals(var__main_areaperimeter.ToLower(cul), "true"))
                {
                    result = " ≈ " + result;
                }
                else
                {
                    result = " = " + result;
                }
                if (string.Equals(var__main_areaperimeter.ToLower(cul), "true"))
                {
                    // An empty shape code parses as 0. Codes below 2, such as "1", get the "C"
                    // letter and all higher codes get "P". A non-numeric code would make
                    // double.Parse throw, after the result fields were already updated.
                    if (((var__main_shapeselected == "" ? 0d : double.Parse(var__main_shapeselected, cul)) < (double)2))
                    {
                        result = __main_lang("C") + result;
                    }
                    else
                    {
                        result = __main_lang("P") + result;
                    }
                }
                else
                {
                    result = __main_lang("A") + result;
                }
                // Example: shape "20", area flag "false", value "16" stores "16" in
                // var__main_arearesult and returns the translation of "A" followed by " = 16".
                return result;
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_fitdecimalnumber");
                return "";
            }
        }
        /// <summary>
        /// Opens the about screen when the notification icon created by
        /// __main_notifyresponse_stream is clicked.
        /// </summary>
        private string __main_notificationimage_click()
        {
            try
            {
                __about_aboutload();
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_notificationimage_click");
                return "";
            }
        }
        /// <summary>
        /// Finishes a notification download. It closes the response, reads its text, and shows a
        /// 20×20 icon in the top bar when the text changed or when no earlier text was recorded. It
        /// then remembers the new text for the next comparison.
        /// </summary>
        private string __main_notifyresponse_stream()
        {
            string var__main_downloadnotifications = "";
            try
            {
                // The text is read from AsyncString only after Close; the remaining steps depend
                // on that string.
                __main_notifyresponse.Close();
                var__main_downloadnotifications = __main_notifyresponse.AsyncString;
                // A single space in var__main_notifytext acts as the "nothing seen yet" value. In
                // that case the icon is added without comparing, in the else branch below.
                if (!LCompareEqual(var__main_notifytext, " "))
                {
                    // Identical text means nothing new arrived, so no icon is added and the
                    // directions label is left alone.
                    if (!CompareEqual(var__main_notifytext, var__main_downloadnotifications))
                    {
                        string var__main_form = Dbasic.Other.FixRuntimeControlName("Calc", "main").ToLower(cul);
                        Dbasic.EnhancedControls.CEnhancedImage var__main_notificationimage;
                        var__main_notificationimage = new Dbasic.EnhancedControls.CEnhancedImage(this);
                        var__main_notificationimage.name = "_" + Dbasic.Other.FixRuntimeControlName("NotificationImage", "main").ToLower(cul);
                        // The icon is placed at x = 215, y = 0 on the form control that htControls
                        // stores under "_" plus the form's fixed runtime name.
                        var__main_notificationimage.Left = 215;
                        var__main_notificationimage.Top = 0;
                        var__main_notificationimage.Width = 20;
                        var__main_notificationimage.Height = 20;
                        var__main_notificationimage.BackColor = System.Drawing.Color.Beige;
                        var__main_notificationimage.ForeColor = System.Drawing.Color.Black;
                        ((System.Windows.Forms.Control)htControls[("_" + var__main_form)]).Controls.Add(var__main_notificationimage);
                        // Removing the name first lets Add succeed when an icon was already
                        // registered by an earlier download, since Add on an existing key would
                        // throw.
                        htControls.Remove(var__main_notificationimage.name);
                        htControls.Add(var__main_notificationimage.name, var__main_notificationimage);
                        var__main_notificationimage.AddEvents();
                        ((Dbasic.EnhancedControls.CEnhancedImage)htControls["__main_notificationimage"]).MyImageMode = "cstretchimage";
                        ((Dbasic.EnhancedControls.CEnhancedImage)htControls["__main_notificationimage"]).MyBitmap = Other.GetBitmapFromString(((string[])var__main_images)[25] ?? "");
                        ((Dbasic.EnhancedControls.CEnhancedImage)htControls["__main_notificationimage"]).BringToFront();
                        // The directions label is set to tell the user where to read the
                        // notification, built from translated words.
                        var__main_notifylook = "false";
                        __main_directionslabel.ForeColor = System.Drawing.Color.White;
                        __main_directionslabel.Text = __main_lang("Notification") + "(" + __main_lang("Menu") + "-" + __main_lang("Options") + "-" + __main_lang("About") + ")";
                    }
                }
                else
                {
                    // Same icon creation as above, used when no earlier notification text was
                    // recorded.
                    string var__main_form = Dbasic.Other.FixRuntimeControlName("Calc", "main").ToLower(cul);
                    Dbasic.EnhancedControls.CEnhancedImage var__main_notificationimage;
                    var__main_notificationimage = new Dbasic.EnhancedControls.CEnhancedImage(this);
                    var__main_notificationimage.name = "_" + Dbasic.Other.FixRuntimeControlName("NotificationImage", "main").ToLower(cul);
                    var__main_notificationimage.Left = 215;
                    var__main_notificationimage.Top = 0;
                    var__main_notificationimage.Width = 20;
                    var__main_notificationimage.Height = 20;
                    var__main_notificationimage.BackColor = System.Drawing.Color.Beige;
                    var__main_notificationimage.ForeColor = System.Drawing.Color.Black;
                    ((System.Windows.Forms.Control)htControls[("_" + var__main_form)]).Controls.Add(var__main_notificationimage);
                    htControls.Remove(var__main_notificationimage.name);
                    htControls.Add(var__main_notificationimage.name, var__main_notificationimage);
                    var__main_notificationimage.AddEvents();
                    ((Dbasic.EnhancedControls.CEnhancedImage)htControls["__main_notificationimage"]).MyImageMode = "cstretchimage";
                    ((Dbasic.EnhancedControls.CEnhancedImage)htControls["__main_notificationimage"]).MyBitmap = Other.GetBitmapFromString(((string[])var__main_images)[25] ?? "");
                    ((Dbasic.EnhancedControls.CEnhancedImage)htControls["__main_notificationimage"]).BringToFront();
                    var__main_notifylook = "false";
                    __main_directionslabel.ForeColor = System.Drawing.Color.White;
                    __main_directionslabel.Text = __main_lang("Notification") + "(" + __main_lang("Menu") + "-" + __main_lang("Options") + "-" + __main_lang("About") + ")";
                }
                // Stored whether or not the icon was shown, so the next download is compared
                // against this text.
                var__main_notifytext = var__main_downloadnotifications;
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_notifyresponse_stream");
                return "";
            }
        }
        /// <summary>
        /// Converts degrees to radians as value × π / 180, with an empty string treated as 0.
        /// Example: "180" gives "3.14159265358979". Non-numeric input throws and returns "".
        /// </summary>
        private string __main_degtorad(string var__main_tobechanged)
        {
            try
            {
                var__main_tobechanged = ((var__main_tobechanged == "" ? 0d : double.Parse(var__main_tobechanged, cul)) * 3.14159265358979 / 180).ToString(cul);
                return var__main_tobechanged;
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_degtorad");
                return "";
            }
        }
        /// <summary>
        /// Switches angle input to radians. __main_thirdangle then skips the degree conversions,
        /// and the interface is reloaded for the new mode.
        /// </summary>
        private string __main_radiansmenu_click()
        {
            try
            {
                var__main_degselected = "false";
                __main_loadinterface();
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_radiansmenu_click");
                return "";
            }
        }
        /// <summary>
        /// Runs on every edit of the first input, but only while that field has focus, as tracked
        /// by the focus flags that the gotfocus handlers set.
        /// </summary>
        private string __main_ainputchanged_newevent()
        {
            string selstart = "";
            try
            {
                if (!string.Equals(var__main_afocus.ToLower(cul), "true"))
                {
                    return "";
                }
                // The caret position is read and written straight back, so it stays where the user
                // was typing.
                selstart = __main_ainput.SelectionStart.ToString(cul);
                __main_ainput.SelectionStart = (int)(selstart == "" ? 0d : double.Parse(selstart, cul));
                // Only a positive number counts as entered. "0", negative values and non-numbers
                // fall through, clear the recorded flag and reset the labels instead of
                // calculating.
                if (string.Equals(Other.IsNumber(__main_ainput.Text), "true") && (double.Parse(__main_ainput.Text, cul) > 0))
                {
                    var__main_arecorded = "true";
                    __main_calculateresult();
                    return "";
                }
                var__main_arecorded = "false";
                __main_defaultlabels("false");
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_ainputchanged_newevent");
                return "";
            }
        }
        /// <summary>
        /// Reveals extra input rows cumulatively: "1" shows C, "2" adds D, "3" adds E and "4" adds
        /// F. It never hides rows and ignores any other value, so rows shown earlier stay visible.
        /// Inputs A and B are not touched.
        /// </summary>
        private string __main_showinputs(string var__main_numberofinputs)
        {
            try
            {
                switch (var__main_numberofinputs)
                {
                    case "1":
                        __main_cinput.Visible = true;
                        __main_clabel.Visible = true;
                        break;
                    case "2":
                        __main_cinput.Visible = true;
                        __main_clabel.Visible = true;
                        __main_dinput.Visible = true;
                        __main_dlabel.Visible = true;
                        break;
                    case "3":
                        __main_cinput.Visible = true;
                        __main_clabel.Visible = true;
                        __main_dinput.Visible = true;
                        __main_dlabel.Visible = true;
                        __main_einput.Visible = true;
                        __main_elabel.Visible = true;
                        break;
                    case "4":
                        __main_cinput.Visible = true;
                        __main_clabel.Visible = true;
                        __main_dinput.Visible = true;
                        __main_dlabel.Visible = true;
                        __main_einput.Visible = true;
                        __main_elabel.Visible = true;
                        __main_finput.Visible = true;
                        __main_flabel.Visible = true;
                        break;
                    default:
                        break;
                }
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_showinputs");
                return "";
            }
        }
        /// <summary>
        /// Shows an error in red on the directions label, using the given text or, when it is
        /// empty, the translated "Invalid Input".
        /// </summary>
        private string __main_invalidinput(string var__main_tobechanged)
        {
            try
            {
                __main_directionslabel.ForeColor = System.Drawing.Color.Red;
                if (!LCompareEqual(var__main_tobechanged, ""))
                {
                    __main_directionslabel.Text = var__main_tobechanged;
                }
                else
                {
                    __main_directionslabel.Text = __main_lang("Invalid Input");
                }
                // Only fields whose recorded flag is not "true" are cleared, so values already
                // accepted survive the error.
                if (!string.Equals(var__main_arecorded.ToLower(cul), "true"))
                {
                    __main_ainput.Text = "";
                }
                if (!string.Equals(var__main_brecorded.ToLower(cul), "true"))
                {
                    __main_binput.Text = "";
                }
                if (!string.Equals(var__main_crecorded.ToLower(cul), "true"))
                {
                    __main_cinput.Text = "";
                }
                if (!string.Equals(var__main_drecorded.ToLower(cul), "true"))
                {
                    __main_dinput.Text = "";
                }
                if (!string.Equals(var__main_erecorded.ToLower(cul), "true"))
                {
                    __main_einput.Text = "";
                }
                if (!string.Equals(var__main_frecorded.ToLower(cul), "true"))
                {
                    __main_finput.Text = "";
                }
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_invalidinput");
                return "";
            }
        }
        /// <summary>
        /// Returns "true" and shows the invalid-input message when a radian angle exceeds π.
        /// Example: 190 degrees converts to about 3.316, which is rejected. Exactly π is still
        /// accepted.
        /// </summary>
        private string __main_angleoverpi(string var__main_tobecompared)
        {
            try
            {
                if (((var__main_tobecompared == "" ? 0d : double.Parse(var__main_tobecompared, cul)) > 3.14159265358979))
                {
                    __main_invalidinput("");
                    return "true";
                }
                return "false";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_angleoverpi");
                return "";
            }
        }
        /// <summary>
        /// Each shape menu handler stores its shape code and rebuilds the window.
        /// __main_fitdecimalnumber later reads that code to choose the result's symbol and letter.
        /// </summary>
        private string __main_acutemenu_click()
        {
            try
            {
                var__main_shapeselected = "41";
                __main_initializewindow();
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_acutemenu_click");
                return "";
            }
        }
        private string __main_hexagonmenu_click()
        {
            try
            {
                var__main_shapeselected = "31";
                __main_initializewindow();
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_hexagonmenu_click");
                return "";
            }
        }
        /// <summary>
        /// Shows var__main_formulatext in a message box titled with the translated "Formula".
        /// </summary>
        private string __main_showformula()
        {
            try
            {
                System.Windows.Forms.MessageBox.Show(var__main_formulatext, __main_lang("Formula"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_showformula");
                return "";
            }
        }
        private string __main_cycloidmenu_click()
        {
            try
            {
                var__main_shapeselected = "12";
                __main_initializewindow();
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_cycloidmenu_click");
                return "";
            }
        }
        /// <summary>
        /// Returns the third angle of a triangle as π minus the other two, working in radians. In
        /// degree mode it converts the inputs first and converts the result back, so 60 and 70 give
        /// about 50. It returns "" when either angle is above π.
        /// </summary>
        private string __main_thirdangle(string var__main_angle1, string var__main_angle2)
        {
            string result = "";
            try
            {
                if (string.Equals(var__main_degselected.ToLower(cul), "true"))
                {
                    var__main_angle1 = __main_degtorad(var__main_angle1);
                }
                // The first angle is checked before the second one is converted, so a bad first
                // angle stops the method with only one error message. Callers must treat "" as a
                // rejection.
                if (string.Equals(__main_angleoverpi(var__main_angle1).ToLower(cul), "true"))
                {
                    return "";
                }
                if (string.Equals(var__main_degselected.ToLower(cul), "true"))
                {
                    var__main_angle2 = __main_degtorad(var__main_angle2);
                }
                if (string.Equals(__main_angleoverpi(var__main_angle2).ToLower(cul), "true"))
                {
                    return "";
                }
                // Nothing checks that the two angles add up to less than π, so the result can be
                // zero or negative.
                result = (3.14159265358979 - (var__main_angle1 == "" ? 0d : double.Parse(var__main_angle1, cul)) - (var__main_angle2 == "" ? 0d : double.Parse(var__main_angle2, cul))).ToString(cul);
                if (string.Equals(var__main_degselected.ToLower(cul), "true"))
                {
                    result = __main_radtodeg(result);
                }
                return result;
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_thirdangle");
                return "";
            }
        }
        /// <summary>
        /// Same logic as the first input's change handler, applied to input E and its recorded
        /// flag.
        /// </summary>
        private string __main_einputchanged_newevent()
        {
            string selstart = "";
            try
            {
                if (!string.Equals(var__main_efocus.ToLower(cul), "true"))
                {
                    return "";
                }
                selstart = __main_einput.SelectionStart.ToString(cul);
                __main_einput.SelectionStart = (int)(selstart == "" ? 0d : double.Parse(selstart, cul));
                if (string.Equals(Other.IsNumber(__main_einput.Text), "true") && (double.Parse(__main_einput.Text, cul) > 0))
                {
                    var__main_erecorded = "true";
                    __main_calculateresult();
                    return "";
                }
                var__main_erecorded = "false";
                __main_defaultlabels("false");
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_einputchanged_newevent");
                return "";
            }
        }
        /// <summary>
        /// Copies the bare stored area value, without the label prefix.
        /// </summary>
        private string __main_copyareamenu_click()
        {
            try
            {
                __main_cb.SetData(var__main_arearesult);
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_copyareamenu_click");
                return "";
            }
        }
        private string __main_squaremenu_click()
        {
            try
            {
                var__main_shapeselected = "20";
                __main_initializewindow();
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_squaremenu_click");
                return "";
            }
        }
        /// <summary>
        /// On focus, if a calculation has already been shown and E was not yet accepted, the window
        /// is cleared so that a new calculation starts.
        /// </summary>
        private string __main_einput_gotfocus()
        {
            try
            {
                if (!string.Equals(var__main_erecorded.ToLower(cul), "true") && string.Equals(var__main_calculationperformed.ToLower(cul), "true"))
                {
                    __main_clearwindow();
                }
                // Exactly one focus flag is "true" at a time. This is what lets only the focused
                // field's change handler react to edits.
                var__main_afocus = "false";
                var__main_bfocus = "false";
                var__main_cfocus = "false";
                var__main_dfocus = "false";
                var__main_efocus = "true";
                var__main_ffocus = "false";
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_einput_gotfocus");
                return "";
            }
        }
        private string __main_notifytimer_tick()
        {
            try
            {
                // The timer is turned off after a single check, so notifications are fetched once
                // each time it is enabled.
                __main_checknotifications();
                ((Dbasic.EnhancedControls.CEnhancedTimer)htControls["__main_notifytimer"]).Enabled = false;
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_notifytimer_tick");
                return "";
            }
        }
        private string __main_ellipsemenu_click()
        {
            try
            {
                var__main_shapeselected = "1";
                __main_initializewindow();
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_ellipsemenu_click");
                return "";
            }
        }
        private string __main_parallelogrammenu_click()
        {
            try
            {
                var__main_shapeselected = "22";
                __main_initializewindow();
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_parallelogrammenu_click");
                return "";
            }
        }
        /// <summary>
        /// Calls __main_inisave when the form closes. Its failure is reported through ShowError
        /// rather than raised.
        /// </summary>
        private string __main_calc_close()
        {
            try
            {
                __main_inisave();
                return "";
            }
            catch (System.Exception error)
            {
                ShowError(error, "__main_calc_close");
                return "";
            }
        }
    }
}
