/*
 * Runs a calculator for shape areas and perimeters. The constructor creates the runtime helpers,
 * sets the global defaults and then enters the Windows Forms message loop on the shown form. Menu
 * click handlers store a numeric shape code in var__main_shapeselected and rebuild the window.
 * Input change handlers record whether each box holds a positive number and then either
 * recalculate or, through __main_defaultlabels, restore the formula text for the current shape.
 * Shared state lives in class-level string fields that hold booleans as "true"/"false" and numbers
 * parsed with the en-US culture. Each event handler catches its own exceptions and passes them to
 * ShowError.
 */
namespace Dbasic
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using Dbasic.EnhancedControls;

    public partial class b4p
    {
        /// <summary>
        /// Fixed scale factors of 1, kept next to the adjustable scaleX.
        /// </summary>
        public const double fixX = 1;
        public const double fixY = 1;
        public double scaleX = 1;
        public CEnhancedForm mainForm;
        /// <summary>
        /// The form handed to Application.Run by the constructor. When it is still null after
        /// __main_app_start, no message loop starts and the program ends.
        /// </summary>
        public CEnhancedForm shownForm;
        public CEnhancedObject CEnhancedObject;
        public System.Collections.CaseInsensitiveComparer caseNotCompare;
        public System.Collections.Comparer caseCompare;
        public CCompareNumbers numbersCompare;
        /// <summary>
        /// Set once the program is shutting down. While it is set, ShowError returns at once
        /// without showing anything.
        /// </summary>
        public bool quitFlag = false;
        private Other Other;
        private string[] localVars;
        public string dateFormat = "MM/dd/yyyy";
        public string timeFormat = "HH:mm";
        public string b4pdir;

        public Color transColor = Color.Violet;
        public SolidBrush foreBrush = new SolidBrush(Color.Violet);
        /// <summary>
        /// Controls and components keyed by name. AddRuntimeEvent looks them up here, ShowError
        /// scans them for running timers, and CloseProgram disposes every entry.
        /// </summary>
        public Hashtable htSubs = new Hashtable();
        public CHtControls htControls = new CHtControls();
        public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
        public string sender = "";
        /// <summary>
        /// Open file streams keyed by a handle name such as "_main_c1". Each value is closed as an
        /// IStream by CloseProgram. Hashtable.Add throws on a duplicate key, so a handle name can
        /// only be opened again after it has been removed.
        /// </summary>
        public Hashtable htStreams = new Hashtable();
        public static string cPPC = "false";
        /// <summary>
        /// The thread that ran the constructor, which is also the thread that runs the message
        /// loop.
        /// </summary>
        public System.Threading.Thread tdRunning;
        public Exception lastError;
        public System.Collections.ArrayList alFormsDisplayOrder;
        private Random rnd = new Random();

        public int screenY = 268;
        public int screenX = 238;
        public string icon = "";
        private string[] var__main_args;
        private CEnhancedForm __about_aboutus;
        private ArrayList __about_langfiles;
        private CEnhancedLabel __about_notifylabel;
        private CEnhancedLabel __about_notificationslabel;
        private CEnhancedLabel __about_applabel;
        private CEnhancedLabel __about_urlaboutlabel;
        private CEnhancedLabel __about_langlabel;
        private CEnhancedLabel __about_sendlabel;
        private CEnhancedTextBox __about_sendtextbox;
        private CEnhancedCombo __about_langcombobox;
        private CEnhancedMenu __about_doneaboutmenu;
        private CEnhancedMenu __about_sendmenu;
        private CEnhancedForm __main_calc;
        private CEnhancedLabel __main_flabel;
        private CEnhancedTextBox __main_finput;
        private CEnhancedImage __main_rightedgeimage;
        private CEnhancedLabel __main_urllabel;
        private CEnhancedImage __main_logoimage;
        private CEnhancedLabel __main_deglabel;
        private CEnhancedLabel __main_arealabel;
        private CEnhancedLabel __main_perimeterlabel;
        private CEnhancedLabel __main_directionslabel;
        private CEnhancedLabel __main_elabel;
        private CEnhancedLabel __main_dlabel;
        private CEnhancedLabel __main_clabel;
        private CEnhancedLabel __main_blabel;
        private CEnhancedLabel __main_alabel;
        private CEnhancedTextBox __main_ainput;
        private CEnhancedTextBox __main_binput;
        private CEnhancedTextBox __main_cinput;
        private CEnhancedTextBox __main_dinput;
        private CEnhancedTextBox __main_einput;
        private CEnhancedImage __main_shapeimage;
        private CEnhancedMenu __main_donemenu;
        private CEnhancedMenu __main_mainmenu;
        private CEnhancedMenu __main_circlesmenu;
        private CEnhancedMenu __main_circlemenu;
        private CEnhancedMenu __main_ellipsemenu;
        private CEnhancedMenu __main_sectormenu;
        private CEnhancedMenu __main_segmentmenu;
        private CEnhancedMenu __main_ringmenu;
        private CEnhancedMenu __main_ringsectormenu;
        private CEnhancedMenu __main_hyperbolasmenu;
        private CEnhancedMenu __main_hyperbolamenu;
        private CEnhancedMenu __main_parabolamenu;
        private CEnhancedMenu __main_cycloidmenu;
        private CEnhancedMenu __main_rectanglesmenu;
        private CEnhancedMenu __main_squaremenu;
        private CEnhancedMenu __main_rectanglemenu;
        private CEnhancedMenu __main_parallelogrammenu;
        private CEnhancedMenu __main_trapezoidmenu;
        private CEnhancedMenu __main_trapeziummenu;
        private CEnhancedMenu __main_polygonsmenu;
        private CEnhancedMenu __main_pentagonmenu;
        private CEnhancedMenu __main_hexagonmenu;
        private CEnhancedMenu __main_octagonmenu;
        private CEnhancedMenu __main_polygonmenu;
        private CEnhancedMenu __main_trianglesmenu;
        private CEnhancedMenu __main_rightmenu;
        private CEnhancedMenu __main_acutemenu;
        private CEnhancedMenu __main_obtusemenu;
        private CEnhancedMenu __main_anglesmenu;
        private CEnhancedMenu __main_menu3;
        private CEnhancedMenu __main_runningtotalmenu;
        private CEnhancedMenu __main_addmenu;
        private CEnhancedMenu __main_subtractmenu;
        private CEnhancedMenu __main_clearmenu;
        private CEnhancedMenu __main_menu4;
        private CEnhancedMenu __main_showmenu;
        private CEnhancedMenu __main_showmoremenu;
        private CEnhancedMenu __main_showformulamenu;
        private CEnhancedMenu __main_showinputsmenu;
        private CEnhancedMenu __main_copymenu;
        private CEnhancedMenu __main_copyareamenu;
        private CEnhancedMenu __main_copyperimetermenu;
        private CEnhancedMenu __main_optionsmenu;
        private CEnhancedMenu __main_degreesmenu;
        private CEnhancedMenu __main_radiansmenu;
        private CEnhancedMenu __main_menu1;
        private CEnhancedMenu __main_languagemenu;
        private CEnhancedMenu __main_menu5;
        private CEnhancedMenu __main_aboutmenu;
        private HTTP.WebRequest __about_request;
        private BinaryFile.BinaryFile __about_stream;
        private HTTP.WebResponse __about_response;
        private Door.Object __main_binputobj;
        private Door.Object __main_cinputobj;
        private Door.Object __main_ainputobj;
        private Door.Event __main_ainputchanged;
        private Door.Object __main_dinputobj;
        private Door.Object __main_einputobj;
        private Door.Event __main_binputchanged;
        private Door.Event __main_cinputchanged;
        private Door.Event __main_dinputchanged;
        private Door.Event __main_einputchanged;
        private FormLib.FormLib __main_flb;
        private HTTP.WebRequest __main_notifyrequest;
        private HTTP.WebResponse __main_notifyresponse;
        private BinaryFile.BinaryFile __main_notifystream;
        private Door.Event __main_finputchanged;
        private Door.Object __main_finputobj;
        private global::Clipboard.Clipboard __main_cb;
        private Door.Object __main_shapeobj;
        private Door.Event __main_shapedownevent;
        private Door.Event __main_shapeupevent;
        private Door.Object __main_areaobj;
        private Door.Event __main_areaupevent;
        private Door.Object __main_perimeterobj;
        private Door.Event __main_perimeterupevent;
        private Door.Object __main_degobj;
        private Door.Event __main_degupevent;
        /// <summary>
        /// All flags below hold the strings "true" or "false" rather than bools. They are compared
        /// after ToLower(cul), so "TRUE" also counts as set.
        /// </summary>
        private string var__main_trialversion = "";
        private string var__main_notifylook = "";
        private string var__main_idno = "";
        /// <summary>
        /// Each input box has a focus flag, a recorded flag and a shared calculationperformed flag.
        /// The gotfocus handler sets exactly one focus flag, and the changed handler of a box acts
        /// only while its own focus flag is set.
        /// </summary>
        private string var__main_cfocus = "";
        private object var__main_images = null;
        private string var__main_ffocus = "";
        private string var__main_formulatext = "";
        private string var__main_bfocus = "";
        private string var__main_afocus = "";
        private string var__main_langselected = "";
        private string var__main_movedup = "";
        private string var__main_calculationperformed = "";
        private string var__main_xx = "";
        private string var__main_brecorded = "";
        private string var__main_perimeterresult = "";
        private string var__main_notifytext = "";
        private string var__main_efocus = "";
        private object var__main_shapes = null;
        private string var__main_arecorded = "";
        private string var__main_versionno = "";
        private object var__main_language = null;
        private string var__main_frecorded = "";
        private string var__main_dfocus = "";
        private string var__main_arearesult = "";
        /// <summary>
        /// Cast to string[,] where used. _globals sizes it to 150 rows by 2 columns: column 0 holds
        /// the key word and column 1 its translation, as filled by __main_lang_read.
        /// </summary>
        private object var__main_langarray = null;
        private string var__main_totalarea = "";
        private string var__main_degselected = "";
        private string var__main_yy = "";
        private string var__main_drecorded = "";
        /// <summary>
        /// The shape code selected by the menus, held as a string. Codes are grouped in tens: 0–5
        /// for circles, 10–12 for hyperbolas, 20–24 for rectangles, 30–33 for polygons and 40–43
        /// for triangles, matching the menu groups.
        /// </summary>
        private object var__main_shapenumber = null;
        private string var__main_erecorded = "";
        private string var__main_shapeselected = "";
        private string var__main_crecorded = "";
        /// <summary>
        /// Every double.Parse and ToString in this class uses this culture, so "2.5" always parses
        /// with a dot, whatever the device's regional settings are.
        /// </summary>
        public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US");
        private string var__about_ignorelang = "";
        private object var__about_path = null;

        [STAThread()]
        private static void Main(string[] args)
        {
            // Constructing the object runs the whole program, including the message loop. Main
            // returns only after the constructor finishes.
            new b4p(args);
        }

        /// <summary>
        /// Registers a handler sub for a named control. Controls that implement IEnhancedControl
        /// register the handler themselves, and any other object is passed with its name to
        /// CEnhancedObject.AddRunTimeEvent.
        /// </summary>
        private void AddRuntimeEvent(string name, string eventName, string subName)
        {
            if (htControls[name] is IEnhancedControl)
            {
                ((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
            }
            else
            {
                CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
            }
            return;
        }

        /// <summary>
        /// Compares two values held as strings and treats the empty string and "0" as equal in
        /// either order. For example, CompareEqual("", "0") and CompareEqual("0", "") are both
        /// true, while CompareEqual("0", "00") is false.
        /// </summary>
        public bool CompareEqual(string lSide, string rSide)
        {
            if (lSide == "" & rSide == "0")
            {
                return true;
            }
            if (lSide == "0" & rSide == "")
            {
                return true;
            }
            return lSide == rSide;
        }

        /// <summary>
        /// One-sided form of CompareEqual: only an empty left side matches a right side of "0". So
        /// LCompareEqual("", "0") is true, but LCompareEqual("0", "") is false.
        /// </summary>
        public bool LCompareEqual(string lSide, string rSide)
        {
            if (lSide == "" & rSide == "0")
            {
                return true;
            }
            return lSide == rSide;
        }

        /// <summary>
        /// The mirror of LCompareEqual: only a left side of "0" matches an empty right side.
        /// </summary>
        public bool RCompareEqual(string lSide, string rSide)
        {
            if (lSide == "0" & rSide == "")
            {
                return true;
            }
            return lSide == rSide;
        }

        /// <summary>
        /// Reports an exception from the named sub and asks whether to go on. It returns true when
        /// the program is quitting, either already or because the user answered No, and false when
        /// the user chose to continue. The handlers in this class ignore the result and return ""
        /// either way.
        /// </summary>
        public bool ShowError(Exception ex, string subName)
        {
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            if (quitFlag)
            {
                // Ignore errors that may occur while quitting
                return true;
            }
            // Running timers are disabled while the modal dialog is open, so their Tick handlers
            // cannot fire or raise more errors meanwhile. Only the timers switched off here are
            // switched back on later.
            System.Collections.ArrayList alEnabledTimers = new System.Collections.ArrayList();
            object oTimer;
            foreach (DictionaryEntry de in htControls)
            {
                oTimer = de.Value;
                if (oTimer is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)oTimer).Enabled)
                {
                    ((System.Windows.Forms.Timer)oTimer).Enabled = false;
                    alEnabledTimers.Add(oTimer);
                }
            }
            if (MessageBox.Show("An error occurred on sub " +
                subName + ".\r\n\r\n" +
                ex.Message + "\r\nContinue?", "Basic4ppc",  System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) ==
                System.Windows.Forms.DialogResult.No)
            {
                // Marking the program as quitting before the main form closes makes any further
                // errors raised during shutdown return silently at the top of this method.
                quitFlag = true;
                if (mainForm != null)
                {
                    mainForm.Close();
                }

                return true;
            }
            // Reached only when the user chose Yes, so the paused timers resume and the program
            // continues.
            foreach (System.Windows.Forms.Timer t in alEnabledTimers)
            {
                t.Enabled = true;
            }
            return false;
        }

        /// <summary>
        /// Shuts the program down. Setting quitFlag first keeps ShowError silent for anything that
        /// fails during teardown. Streams are closed before the controls are disposed, and
        /// ExitThread ends the message loop that the constructor started with Application.Run.
        /// </summary>
        public void CloseProgram()
        {
            quitFlag = true;
            shownForm = null;
            if (CEnhancedObject.htShemotAzamim != null)
            {
                CEnhancedObject.htShemotAzamim.Clear();
            }
            foreach (System.Collections.DictionaryEntry stream in htStreams)
            {
                ((IStream)stream.Value).Close();
            }
            htStreams.Clear();
            object oControl;
            foreach (System.Collections.DictionaryEntry de in htControls)
            {
                oControl = de.Value;
                // The main form is not closed here, though it is still disposed below if it
                // implements IDisposable. Timers are stopped before they are disposed.
                if (oControl is CEnhancedForm && oControl != mainForm)
                {
                    ((Dbasic.EnhancedControls.CEnhancedForm)oControl).Close();
                }
                else if (oControl is System.Windows.Forms.Timer)
                {
                    ((System.Windows.Forms.Timer)oControl).Enabled = false;
                }
                // Disposal errors are swallowed, so one control that fails cannot stop the
                // remaining controls from being released.
                try
                {
                    if (oControl != null && oControl is IDisposable)
                    {
                        ((IDisposable)oControl).Dispose();
                    }
                }
                catch
                {
                }
            }
            htControls.Clear();
            GC.Collect();
            System.Windows.Forms.Application.ExitThread();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Startup order matters. The helper objects must exist before any sub runs, b4pdir must be
        /// set before __main_lang_read builds file paths from it, and _globals must set the
        /// defaults before __main_app_start reads them. Any exception, including one that escapes
        /// the message loop, ends in a single error box and the constructor returns.
        /// </summary>
        public b4p(string[] args)
        {
            try
            {
                // Set a reference to this Basic4ppc object for the
                // control objects.
                this.CEnhancedObject = new Dbasic.EnhancedControls.CEnhancedObject(this);

                Other = new Other(this);
                
                tdRunning = System.Threading.Thread.CurrentThread;
                b4pdir = System.Windows.Forms.Application.StartupPath;
                var__main_args = args;
                alFormsDisplayOrder = new System.Collections.ArrayList();
                initialize();
                _globals();
                __main_app_start();
                if (shownForm != null)
                {
                    // Blocks until the message loop ends, for example through CloseProgram calling
                    // Application.ExitThread.
                    System.Windows.Forms.Application.Run(shownForm);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error loading program.\n" + e.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Resets every global to its starting value and returns "", like all subs here. The array
        /// globals start empty (length 0) except the 150×2 language table. The shape starts at "3",
        /// and degree mode and the trial flag start as "true".
        /// </summary>
        private string _globals()
        {
            var__main_images = new string[0];
            var__main_shapes = new string[0];
            var__main_language = new string[0];
            var__main_langarray = new string[150,2];
            var__main_shapenumber = new string[0];
            var__main_movedup = "false";
            var__main_trialversion = "true";
            var__main_shapeselected = "3";
            var__main_degselected = "true";
            var__main_arecorded = "false";
            var__main_brecorded = "false";
            var__main_crecorded = "false";
            var__main_drecorded = "false";
            var__main_erecorded = "false";
            var__main_frecorded = "false";
            var__main_afocus = "false";
            var__main_bfocus = "false";
            var__main_cfocus = "false";
            var__main_dfocus = "false";
            var__main_efocus = "false";
            var__main_ffocus = "false";
            var__main_calculationperformed = "false";
            var__main_formulatext = "";
            var__main_arearesult = "0";
            var__main_perimeterresult = "0";
            var__main_totalarea = "0";
            var__about_path = new string[0];
            var__about_ignorelang = "true";
            return "";
        }

        /// <summary>
        /// Puts the last perimeter result string on the clipboard. Before any calculation it holds
        /// "0".
        /// </summary>
        private string __main_copyperimetermenu_click()
        {
            try
            {
                __main_cb.SetData(var__main_perimeterresult);
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_copyperimetermenu_click");
                return "";
            }
        }

        /// <summary>
        /// Resets the running total to "0" and disables the Clear and Show menus, since there is
        /// nothing left to clear or show.
        /// </summary>
        private string __main_clearmenu_click()
        {
            try
            {
                var__main_totalarea = "0";
                __main_clearmenu.Enabled = false;
                __main_showmenu.Enabled = false;
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_clearmenu_click");
                return "";
            }
        }

        /// <summary>
        /// Toggles the input panel: when var__main_movedup is "true" the panel is moved down, and
        /// otherwise it is moved up.
        /// </summary>
        private string __main_showinputsmenu_click()
        {
            try
            {
                if (var__main_movedup.ToLower(cul) == "true")
                {
                    // move down
                    __main_movedown();
                }
                else
                {
                    // move up
                    __main_moveup();
                }
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_showinputsmenu_click");
                return "";
            }
        }

        /// <summary>
        /// Reacts to a text change in the D box. Changes made while another box holds the focus
        /// flag are ignored, so only typing into D recalculates.
        /// </summary>
        private string __main_dinputchanged_newevent()
        {
            string selstart = "";
            try
            {
                if (!(var__main_dfocus.ToLower(cul) == "true"))
                {
                    return "";
                }
                // The caret position is converted to a string, parsed back with the same culture
                // and written back, so it is reapplied with the same value after the text change.
                selstart = __main_dinput.SelectionStart.ToString(cul);
                __main_dinput.SelectionStart = (int)(selstart == "" ? 0 : double.Parse(selstart, cul));
                // The && means the text is only parsed after IsNumber returned "true". Text such
                // as "4.5" marks D as recorded and recalculates, while "0", "-3" or "abc" clears
                // the recorded flag and puts the formula labels back.
                if (this.Other.IsNumber(__main_dinput.Text) == "true" && double.Parse(__main_dinput.Text, cul) > 0)
                {
                    var__main_drecorded = "true";
                    __main_calculateresult();
                }
                else
                {
                    var__main_drecorded = "false";
                    __main_defaultlabels("false");
                }
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_dinputchanged_newevent");
                return "";
            }
        }

        /// <summary>
        /// Copies the pointer-down event data into __main_shapeobj and stores its X and Y as
        /// strings in var__main_xx and var__main_yy. The values stay in those fields after this
        /// handler returns.
        /// </summary>
        private string __main_shapedownevent_newevent()
        {
            try
            {
                __main_shapeobj.Value = __main_shapedownevent.Data;
                var__main_xx = this.Other.GetStringFromObject(__main_shapeobj.GetProperty("X"));
                var__main_yy = this.Other.GetStringFromObject(__main_shapeobj.GetProperty("Y"));
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_shapedownevent_newevent");
                return "";
            }
        }

        /// <summary>
        /// Handles the reply to the message sent from the About form. Only status 200 goes on to
        /// read the body asynchronously, and __about_response_stream then checks the resulting
        /// AsyncString. Any other status shows the failure text at once.
        /// </summary>
        private string __about_request_response()
        {
            try
            {
                if (__about_request.ResponseCode.ToString(cul) == "200")
                {
                    __about_response.Value = __about_request.AsyncResponse;
                    __about_response.GetAsyncString();
                }
                else
                {
                    __about_sendlabel.Text = __main_lang("Message could not be sent");
                }
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__about_request_response");
                return "";
            }
        }

        /// <summary>
        /// Selects the sector (code 2) and rebuilds the window for it. The other shape menu
        /// handlers follow the same pattern with their own codes.
        /// </summary>
        private string __main_sectormenu_click()
        {
            try
            {
                var__main_shapeselected = "2";
                __main_initializewindow();
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_sectormenu_click");
                return "";
            }
        }

        /// <summary>
        /// Switches between degree and radian mode. Any value other than "true" (ignoring case),
        /// including an empty string, switches to "true". The interface is then reloaded so the
        /// angle-dependent formulas match the new mode.
        /// </summary>
        private string __main_degupevent_newevent()
        {
            try
            {
                if (var__main_degselected.ToLower(cul) == "true")
                {
                    var__main_degselected = "false";
                }
                else
                {
                    var__main_degselected = "true";
                }
                __main_loadinterface();
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_degupevent_newevent");
                return "";
            }
        }

        /// <summary>
        /// Shows the area and perimeter formulas for the selected shape and builds
        /// var__main_formulatext from them. Passing "true" only blanks the directions label and
        /// returns without touching the formulas.
        /// </summary>
        private string __main_defaultlabels(string var__main_clearlabel)
        {
            string __main_perimeter = "";
            string __main_area = "";
            try
            {
                if (var__main_clearlabel.ToLower(cul) == "true")
                {
                    __main_directionslabel.Text = "";
                    return "";
                }
                __main_perimeter = "";
                __main_area = "";
                // The loop runs at most twice. An unknown code such as "99" breaks out on the
                // first pass and leaves both formulas empty. An empty code is retried once as "0",
                // so it shows the circle formulas.
                bool caseMatched = false;
                string selectCase = var__main_shapeselected;
                while (true)
                {
                    if (selectCase == "0")
                    {
                        // circle
                        __main_area = "πr²";
                        __main_perimeter = "2πr";
                        caseMatched = true;
                    }
                    else if (selectCase == "1")
                    {
                        // ellipse
                        __main_area = "πab";
                        __main_perimeter = "π√[2(a²+b²)]";
                        caseMatched = true;
                    }
                    else if (selectCase == "2")
                    {
                        // sector
                        __main_area = "½rL";
                        __main_perimeter = "2r+L";
                        caseMatched = true;
                    }
                    else if (selectCase == "3")
                    {
                        // segment
                        __main_area = "½[rL-c(r-h)]";
                        __main_perimeter = "L+c";
                        caseMatched = true;
                    }
                    else if (selectCase == "4")
                    {
                        // ring
                        __main_area = "π(R²-r²)";
                        caseMatched = true;
                    }
                    else if (selectCase == "5")
                    {
                        // sector of a ring
                        if (var__main_degselected.ToLower(cul) == "true")
                        {
                            __main_area = "φπ(R²-r²)/360";
                            __main_perimeter = "2(R-r)+φπ(R+r)/180";
                        }
                        else
                        {
                            __main_area = "½φ(R²-r²)";
                            __main_perimeter = "2(R-r)+φ(R+r)";
                        }
                        caseMatched = true;
                    }
                    else if (selectCase == "10")
                    {
                        // hyperbola
                        __main_area = "½xy-½ab*log(x/a+y/b)";
                        caseMatched = true;
                    }
                    else if (selectCase == "11")
                    {
                        // parabola
                        __main_area = "2xy/3";
                        caseMatched = true;
                    }
                    else if (selectCase == "12")
                    {
                        // cycloid
                        __main_area = "3πr²";
                        caseMatched = true;
                    }
                    else if (selectCase == "20")
                    {
                        // square
                        __main_area = "s²";
                        __main_perimeter = "4s";
                        caseMatched = true;
                    }
                    else if (selectCase == "21")
                    {
                        // rectangle
                        __main_area = "ab";
                        __main_perimeter = "2a+2b";
                        caseMatched = true;
                    }
                    else if (selectCase == "22")
                    {
                        // parallelogram
                        __main_area = "bh";
                        caseMatched = true;
                    }
                    else if (selectCase == "23")
                    {
                        // trapezoid
                        __main_area = "½(a+b)h";
                        caseMatched = true;
                    }
                    else if (selectCase == "24")
                    {
                        // trapezium
                        __main_area = "½[(H+h)a+bh+cH]";
                        caseMatched = true;
                    }
                    else if (selectCase == "30")
                    {
                        // pentagon
                        __main_area = "5sr/2";
                        __main_perimeter = "5s";
                        caseMatched = true;
                    }
                    else if (selectCase == "31")
                    {
                        // hexagon
                        __main_area = "6sr/2";
                        __main_perimeter = "6s";
                        caseMatched = true;
                    }
                    else if (selectCase == "32")
                    {
                        // octagon
                        __main_area = "8sr/2";
                        __main_perimeter = "8s";
                        caseMatched = true;
                    }
                    else if (selectCase == "33")
                    {
                        // polygon
                        __main_area = "nsr/2";
                        __main_perimeter = "ns";
                        caseMatched = true;
                    }
                    else if (selectCase == "40")
                    {
                        // right
                        __main_area = "½ab";
                        __main_perimeter = "a+b+c";
                        caseMatched = true;
                    }
                    else if (selectCase == "41")
                    {
                        // acute
                        __main_area = "½bh";
                        __main_perimeter = "a+b+c";
                        caseMatched = true;
                    }
                    else if (selectCase == "42")
                    {
                        // obtuse
                        __main_area = "½bh";
                        __main_perimeter = "a+b+c";
                        caseMatched = true;
                    }
                    else if (selectCase == "43")
                    {
                        // angles
                        __main_area = "½bh";
                        __main_perimeter = "a+b+c";
                        caseMatched = true;
                    }
                    if (caseMatched || !(selectCase == ""))
                    {
                        break;
                    }
                    // An empty selection is treated as "0"
                    selectCase = "0";
                }
                // While the trial flag is set, only shape "3" shows real formulas, and every other
                // code gets a translated notice plus fixed text. LCompareEqual("", "3") is false,
                // so an empty selection is also replaced.
                if (var__main_trialversion.ToLower(cul) == "true" & LCompareEqual(var__main_shapeselected, "3") == false)
                {
                    __main_area = __main_lang("Full Version Only");
                    __main_perimeter = "SyreTec.com";
                }
                __main_arealabel.Text = __main_lang("A") + " = " + __main_area;
                // LCompareEqual(x, "0") also matches an empty selection, which keeps the label
                // consistent with the loop above treating "" as the circle. The ellipse uses "≈"
                // because π√[2(a²+b²)] only approximates an ellipse's circumference.
                if (LCompareEqual(var__main_shapeselected, "0"))
                {
                    __main_perimeterlabel.Text = __main_lang("C") + " = " + __main_perimeter;
                }
                else if (LCompareEqual(var__main_shapeselected, "1"))
                {
                    __main_perimeterlabel.Text = __main_lang("C") + " ≈ " + __main_perimeter;
                }
                else
                {
                    __main_perimeterlabel.Text = __main_lang("P") + " = " + __main_perimeter;
                }
                var__main_formulatext = __main_lang("Area") + " = " + __main_area;
                // Shapes with no perimeter formula, such as the ring or the parabola, get only the
                // area line. In trial mode the perimeter holds the fixed text, so a second line is
                // always added.
                if (LCompareEqual(__main_perimeter, "") == false)
                {
                    // Two CR-LF pairs leave one blank line between the area and perimeter lines.
                    var__main_formulatext = var__main_formulatext + "\x000D" + "\x000A" + "\x000D" + "\x000A";
                    // Codes 0 and 1 are the circle and the ellipse, so they are labelled
                    // Circumference; every higher code is labelled Perimeter. An empty code counts
                    // as 0.
                    if ((var__main_shapeselected == "" ? 0 : double.Parse(var__main_shapeselected, cul)) < 2)
                    {
                        var__main_formulatext = var__main_formulatext + __main_lang("Circumference");
                    }
                    else
                    {
                        var__main_formulatext = var__main_formulatext + __main_lang("Perimeter");
                    }
                    var__main_formulatext = var__main_formulatext + " = " + __main_perimeter;
                }
                __main_directionslabel.ForeColor = Color.Black;
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_defaultlabels");
                return "";
            }
        }

        private string __main_trapezoidmenu_click()
        {
            try
            {
                var__main_shapeselected = "23";
                __main_initializewindow();
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_trapezoidmenu_click");
                return "";
            }
        }

        /// <summary>
        /// Loads the translation table from "&lt;name&gt;.lng" in the program folder, then always
        /// rebuilds the interface, menus and window. If the file is missing, the table keeps its
        /// earlier contents.
        /// </summary>
        private string __main_lang_read(string var__main_langsel)
        {
            string __main_stemp = "";
            string __main_scut = "";
            string __main_skey = "";
            string __main_sword = "";
            string __main_skeyvalue = "";
            string __main_stranslation = "";
            string __main_svalue = "";
            string __main_stempfile = "";
            string __main_slanguage = "";
            string __main_sarray = "";
            try
            {
                __main_stempfile = var__main_langsel + ".lng";
                if (System.IO.File.Exists(System.IO.Path.Combine(this.b4pdir,__main_stempfile)))
                {
                    // The file is read as ASCII text under the handle "_main_c1". That handle must
                    // not already be in htStreams, or Add throws and the error goes to ShowError.
                    this.htStreams.Add("_main_c1",new CStreamReader(System.IO.Path.Combine(this.b4pdir,__main_stempfile),System.Text.Encoding.ASCII));
                    __main_stemp = ((System.IO.StreamReader)this.htStreams["_main_c1"]).ReadLine();
                    // End of file is turned into the sentinel "@eof@" so the loop has a single
                    // exit test. A line that holds exactly "@eof@" therefore also ends reading.
                    __main_slanguage = __main_stemp == null ? "@eof@" : __main_stemp;
                    __main_skey = "0";
                    while (!LCompareEqual(__main_slanguage,"@eof@")) {
                        __main_scut = this.Other.SubString(__main_slanguage,0,2);
                        if (!LCompareEqual(__main_scut,"/*") & !LCompareEqual(__main_slanguage,""))
                        {
                            // Normalises an entry before splitting it. For example, "Area" =
                            // "Surface"; loses its quotes and semicolon, becomes Area=Surface, and
                            // splits into the key Area and the translation Surface.
                            __main_stemp = __main_slanguage;
                            __main_slanguage = __main_stemp.Replace("\"","");
                            __main_slanguage = __main_slanguage.Replace(";","");
                            __main_slanguage = __main_slanguage.Replace(" = ","=");
                            var__main_language = __main_slanguage.Split("=".ToCharArray());
                            string[,] langTable = (string[,])var__main_langarray;
                            // The row counter is held as a string and advances by one for each
                            // accepted line, starting at "0". So the file can hold at most 150
                            // entries, and each entry needs an "=" to give the split a second
                            // element.
                            int row = (int)(__main_skey == "" ? 0 : double.Parse(__main_skey, cul));
                            __main_sword = ((string[])var__main_language)[0];
                            langTable[row, 0] = __main_sword == null ? "" : __main_sword;
                            __main_stranslation = ((string[])var__main_language)[1];
                            langTable[row, 1] = __main_stranslation == null ? "" : __main_stranslation;
                            __main_skeyvalue = langTable[row, 0];
                            __main_svalue = langTable[row, 1];
                            // Collects every entry as "key|value" followed by CR-LF in a local
                            // string as the table is filled.
                            __main_sarray = __main_sarray + (__main_skeyvalue == null ? "" : __main_skeyvalue) + "|" + (__main_svalue == null ? "" : __main_svalue) + "\x000D" + "\x000A";
                            __main_skey = ((__main_skey == "" ? 0 : double.Parse(__main_skey, cul)) + 1).ToString(cul);
                        }
                        __main_stemp = ((System.IO.StreamReader)this.htStreams["_main_c1"]).ReadLine();
                        __main_slanguage = __main_stemp == null ? "@eof@" : __main_stemp;
                    }
                    // Closes the file and removes its handle, so a later call can open "_main_c1"
                    // again.
                    if (this.htStreams.Contains("_main_c1"))
                    {
                        ((Dbasic.IStream)this.htStreams["_main_c1"]).Close();
                        this.htStreams.Remove("_main_c1");
                        GC.Collect();
                    }
                }
                __main_loadinterface();
                __main_updatemenus();
                __main_initializewindow();
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_lang_read");
                return "";
            }
        }

        /// <summary>
        /// Decides success by searching the reply body for a fixed failure phrase. If the phrase is
        /// absent, the message counts as sent and the label turns black.
        /// </summary>
        private string __about_response_stream()
        {
            try
            {
                if (__about_response.AsyncString.IndexOf("problem sending your request", 0) >= 0)
                {
                    __about_sendlabel.Text = __main_lang("Message could not be sent");
                }
                else
                {
                    __about_sendlabel.ForeColor = Color.Black;
                    __about_sendlabel.Text = __main_lang("Message sent") + "." + __main_lang("Thank you") + ".";
                }
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__about_response_stream");
                return "";
            }
        }

        /// <summary>
        /// Called when D gains focus. If D holds no recorded value but a result has already been
        /// calculated, the window is cleared first. D then becomes the only input marked as
        /// focused.
        /// </summary>
        private string __main_dinput_gotfocus()
        {
            try
            {
                if (!(var__main_drecorded.ToLower(cul) == "true") & var__main_calculationperformed.ToLower(cul) == "true")
                {
                    __main_clearwindow();
                }
                var__main_afocus = "false";
                var__main_bfocus = "false";
                var__main_cfocus = "false";
                var__main_dfocus = "true";
                var__main_efocus = "false";
                var__main_ffocus = "false";
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_dinput_gotfocus");
                return "";
            }
        }

        /// <summary>
        /// Works like the D handler for the F box: it acts only while F is marked as focused, and
        /// only a positive number marks F as recorded and recalculates.
        /// </summary>
        private string __main_finputchanged_newevent()
        {
            string selstart = "";
            try
            {
                if (!(var__main_ffocus.ToLower(cul) == "true"))
                {
                    return "";
                }
                selstart = __main_finput.SelectionStart.ToString(cul);
                __main_finput.SelectionStart = (int)(selstart == "" ? 0 : double.Parse(selstart, cul));
                if (this.Other.IsNumber(__main_finput.Text) == "true" && double.Parse(__main_finput.Text, cul) > 0)
                {
                    var__main_frecorded = "true";
                    __main_calculateresult();
                }
                else
                {
                    var__main_frecorded = "false";
                    __main_defaultlabels("false");
                }
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_finputchanged_newevent");
                return "";
            }
        }

        /// <summary>
        /// Selects the rectangle (code 21) and rebuilds the window for it.
        /// </summary>
        private string __main_rectanglemenu_click()
        {
            try
            {
                var__main_shapeselected = "21";
                __main_initializewindow();
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_rectanglemenu_click");
                return "";
            }
        }
    }
}
