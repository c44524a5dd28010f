/*
 * Runs the startup sequence for the main screen, setting a few string values and then wrapping the
 * controls aInput through fInput, shapeImage, areaLabel, perimeterLabel and degLabel in
 * Door.Object wrappers with Door.Event listeners for TextChanged, MouseDown or MouseUp. Each
 * wrapper, event, the clipboard object and the FormLib wrapper is stored twice: by name in
 * htControls and by object in CEnhancedObject.htShemotAzamim. All of these events and the form's
 * Resize go to the one shared handler CEnhancedObject.MetapelEruim. Once wiring is done it calls
 * __main_populate_images and __main_iniread, places the right-edge image, shows Calc, focuses
 * aInput, creates two disabled timers and disables two menu items.
 */
using System;
using System.Windows.Forms;

using FormLib;
using Clipboard;
using Dbasic.EnhancedControls;
using Dbasic;

namespace Dbasic
{
 public partial class b4p
 {
/// <summary>
/// Always returns an empty string, and any exception goes to ShowError tagged with this method's
/// name. A failure partway through therefore skips every later step, so the wiring is left
/// incomplete rather than rolled back.
/// </summary>
private string __main_app_start(){try{var__main_versionno = "1.2";

var__main_idno = " ";

var__main_langselected = "English";

var__main_notifylook = "true";

var__main_notifytext = " ";

// If a wrapper from an earlier run is still stored under this key, its entry in the reverse map is
// dropped first. Otherwise the map would keep the old object after htControls has moved on to the
// new one.
if ((htControls[("__main_ainputobj")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_ainputobj")]);

__main_ainputobj = new Door.Object(false);
htControls[("__main_ainputobj")] = __main_ainputobj;
// The reverse map is keyed by the object with its key string as the value, so the name can be
// found from the instance alone.
CEnhancedObject.htShemotAzamim[(__main_ainputobj)] = "__main_ainputobj";

__main_ainputobj.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main", "aInput"));

if ((htControls[("__main_ainputchanged")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_ainputchanged")]);
// The event is built from the wrapper's Value, which is read only after FromControl has run on the
// line above, so the two steps must stay in this order.
__main_ainputchanged = new Door.Event(__main_ainputobj.Value, "TextChanged");
htControls[("__main_ainputchanged")] = __main_ainputchanged;
CEnhancedObject.htShemotAzamim[(__main_ainputchanged)] = "__main_ainputchanged";

// Every listener in this method uses this same handler, so nothing here tells one control's event
// from another's; the name entries above are what tie each object back to its key.
__main_ainputchanged.NewEvent += new System.EventHandler(CEnhancedObject.MetapelEruim);

if ((htControls[("__main_binputobj")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_binputobj")]);

__main_binputobj = new Door.Object(false);
htControls[("__main_binputobj")] = __main_binputobj;
CEnhancedObject.htShemotAzamim[(__main_binputobj)] = "__main_binputobj";

__main_binputobj.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main", "bInput"));

if ((htControls[("__main_binputchanged")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_binputchanged")]);
__main_binputchanged = new Door.Event(__main_binputobj.Value, "TextChanged");
htControls[("__main_binputchanged")] = __main_binputchanged;
CEnhancedObject.htShemotAzamim[(__main_binputchanged)] = "__main_binputchanged";

__main_binputchanged.NewEvent += new System.EventHandler(CEnhancedObject.MetapelEruim);

if ((htControls[("__main_cinputobj")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_cinputobj")]);

__main_cinputobj = new Door.Object(false);
htControls[("__main_cinputobj")] = __main_cinputobj;
CEnhancedObject.htShemotAzamim[(__main_cinputobj)] = "__main_cinputobj";

__main_cinputobj.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main", "cInput"));

if ((htControls[("__main_cinputchanged")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_cinputchanged")]);
__main_cinputchanged = new Door.Event(__main_cinputobj.Value, "TextChanged");
htControls[("__main_cinputchanged")] = __main_cinputchanged;
CEnhancedObject.htShemotAzamim[(__main_cinputchanged)] = "__main_cinputchanged";

__main_cinputchanged.NewEvent += new System.EventHandler(CEnhancedObject.MetapelEruim);

if ((htControls[("__main_dinputobj")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_dinputobj")]);

__main_dinputobj = new Door.Object(false);
htControls[("__main_dinputobj")] = __main_dinputobj;
CEnhancedObject.htShemotAzamim[(__main_dinputobj)] = "__main_dinputobj";

__main_dinputobj.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main", "dInput"));

if ((htControls[("__main_dinputchanged")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_dinputchanged")]);
__main_dinputchanged = new Door.Event(__main_dinputobj.Value, "TextChanged");
htControls[("__main_dinputchanged")] = __main_dinputchanged;
CEnhancedObject.htShemotAzamim[(__main_dinputchanged)] = "__main_dinputchanged";

__main_dinputchanged.NewEvent += new System.EventHandler(CEnhancedObject.MetapelEruim);

if ((htControls[("__main_einputobj")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_einputobj")]);

__main_einputobj = new Door.Object(false);
htControls[("__main_einputobj")] = __main_einputobj;
CEnhancedObject.htShemotAzamim[(__main_einputobj)] = "__main_einputobj";

__main_einputobj.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main", "eInput"));

if ((htControls[("__main_einputchanged")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_einputchanged")]);
__main_einputchanged = new Door.Event(__main_einputobj.Value, "TextChanged");
htControls[("__main_einputchanged")] = __main_einputchanged;
CEnhancedObject.htShemotAzamim[(__main_einputchanged)] = "__main_einputchanged";

__main_einputchanged.NewEvent += new System.EventHandler(CEnhancedObject.MetapelEruim);

if ((htControls[("__main_finputobj")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_finputobj")]);

__main_finputobj = new Door.Object(false);
htControls[("__main_finputobj")] = __main_finputobj;
CEnhancedObject.htShemotAzamim[(__main_finputobj)] = "__main_finputobj";

__main_finputobj.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main", "fInput"));

if ((htControls[("__main_finputchanged")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_finputchanged")]);
__main_finputchanged = new Door.Event(__main_finputobj.Value, "TextChanged");
htControls[("__main_finputchanged")] = __main_finputchanged;
CEnhancedObject.htShemotAzamim[(__main_finputchanged)] = "__main_finputchanged";

__main_finputchanged.NewEvent += new System.EventHandler(CEnhancedObject.MetapelEruim);

// The clipboard object uses the same double registration but is not bound to a control and gets no
// events.
if ((htControls[("__main_cb")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_cb")]);
__main_cb = new Clipboard.Clipboard();
htControls[("__main_cb")] = __main_cb;
CEnhancedObject.htShemotAzamim[(__main_cb)] = "__main_cb";

if ((htControls[("__main_shapeobj")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_shapeobj")]);

__main_shapeobj = new Door.Object(false);
htControls[("__main_shapeobj")] = __main_shapeobj;
CEnhancedObject.htShemotAzamim[(__main_shapeobj)] = "__main_shapeobj";

__main_shapeobj.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main", "shapeImage"));

if ((htControls[("__main_shapedownevent")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_shapedownevent")]);
// The shape image has separate MouseDown and MouseUp listeners, while the three labels below only
// listen for MouseUp.
__main_shapedownevent = new Door.Event(__main_shapeobj.Value, "MouseDown");
htControls[("__main_shapedownevent")] = __main_shapedownevent;
CEnhancedObject.htShemotAzamim[(__main_shapedownevent)] = "__main_shapedownevent";

__main_shapedownevent.NewEvent += new System.EventHandler(CEnhancedObject.MetapelEruim);

if ((htControls[("__main_shapeupevent")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_shapeupevent")]);
__main_shapeupevent = new Door.Event(__main_shapeobj.Value, "MouseUp");
htControls[("__main_shapeupevent")] = __main_shapeupevent;
CEnhancedObject.htShemotAzamim[(__main_shapeupevent)] = "__main_shapeupevent";

__main_shapeupevent.NewEvent += new System.EventHandler(CEnhancedObject.MetapelEruim);

if ((htControls[("__main_areaobj")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_areaobj")]);

__main_areaobj = new Door.Object(false);
htControls[("__main_areaobj")] = __main_areaobj;
CEnhancedObject.htShemotAzamim[(__main_areaobj)] = "__main_areaobj";

__main_areaobj.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main", "areaLabel"));

if ((htControls[("__main_areaupevent")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_areaupevent")]);
__main_areaupevent = new Door.Event(__main_areaobj.Value, "MouseUp");
htControls[("__main_areaupevent")] = __main_areaupevent;
CEnhancedObject.htShemotAzamim[(__main_areaupevent)] = "__main_areaupevent";

__main_areaupevent.NewEvent += new System.EventHandler(CEnhancedObject.MetapelEruim);

if ((htControls[("__main_perimeterobj")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_perimeterobj")]);

__main_perimeterobj = new Door.Object(false);
htControls[("__main_perimeterobj")] = __main_perimeterobj;
CEnhancedObject.htShemotAzamim[(__main_perimeterobj)] = "__main_perimeterobj";

__main_perimeterobj.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main", "perimeterLabel"));

if ((htControls[("__main_perimeterupevent")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_perimeterupevent")]);
__main_perimeterupevent = new Door.Event(__main_perimeterobj.Value, "MouseUp");
htControls[("__main_perimeterupevent")] = __main_perimeterupevent;
CEnhancedObject.htShemotAzamim[(__main_perimeterupevent)] = "__main_perimeterupevent";

__main_perimeterupevent.NewEvent += new System.EventHandler(CEnhancedObject.MetapelEruim);

if ((htControls[("__main_degobj")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_degobj")]);

__main_degobj = new Door.Object(false);
htControls[("__main_degobj")] = __main_degobj;
CEnhancedObject.htShemotAzamim[(__main_degobj)] = "__main_degobj";

__main_degobj.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main", "degLabel"));

if ((htControls[("__main_degupevent")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_degupevent")]);
__main_degupevent = new Door.Event(__main_degobj.Value, "MouseUp");
htControls[("__main_degupevent")] = __main_degupevent;
CEnhancedObject.htShemotAzamim[(__main_degupevent)] = "__main_degupevent";

__main_degupevent.NewEvent += new System.EventHandler(CEnhancedObject.MetapelEruim);
// These calls run only after all wrappers and events above exist.
__main_populate_images();

__main_iniread();

// The value is (screenX minus 10) times fixX, cast to int. For example, screenX 240 and fixX 2
// give 460.
__main_rightedgeimage.Left = (int)((screenX - 10) * fixX);

__main_calc.show();

// Focus is requested after Calc has been shown, because a control that is not yet visible cannot
// take focus.
__main_ainput.Focus();

if ((htControls[("__main_flb")]!= null)) CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_flb")]);
// The Calc form is wrapped together with this instance and registered by name like the other
// wrappers, and its Resize then feeds the shared handler.
__main_flb = new FormLib.FormLib((Form)CEnhancedObject.GetControlStringOrRef("main", "Calc"),  this);
htControls[("__main_flb")] = __main_flb;
CEnhancedObject.htShemotAzamim[(__main_flb)] = "__main_flb";

__main_flb.Resize += new System.EventHandler(CEnhancedObject.MetapelEruim);

// MinimizeBox is set to true only when cPPC, lowercased with cul, is not "true". When cPPC is
// "true" the property is left untouched.
if ((!(cPPC.ToLower(cul) == "true"))==true)__main_flb.MinimizeBox = true;

// Both timers are held in locals, so after this method ends htControls is the only place they can
// be reached.
Dbasic.EnhancedControls.CEnhancedTimer __main_taptimer;

__main_taptimer = new Dbasic.EnhancedControls.CEnhancedTimer(this);

// The stored key is an underscore followed by the lowercased result of FixRuntimeControlName. The
// Interval line after AddEvents looks the timer up by the literal key "__main_taptimer", so the
// two must match or that cast lookup fails.
__main_taptimer.name = "_" + (Other.FixRuntimeControlName("tapTimer","main").ToLower(cul));

__main_taptimer.Enabled = false;

// Removing any earlier entry before Add keeps a second run from colliding with a key left by a
// previous one.
htControls.Remove(__main_taptimer.name);
htControls.Add(__main_taptimer.name,__main_taptimer);

// The tap timer is later given an Interval of 750 through its htControls entry, while the move
// timer below keeps its default.
__main_taptimer.AddEvents();

((Dbasic.EnhancedControls.CEnhancedTimer)htControls["__main_taptimer"]).Interval = 750;

Dbasic.EnhancedControls.CEnhancedTimer __main_movetimer;

__main_movetimer = new Dbasic.EnhancedControls.CEnhancedTimer(this);

__main_movetimer.name = "_" + (Other.FixRuntimeControlName("moveTimer","main").ToLower(cul));

// Like the tap timer, this one starts disabled and does not run until something else enables it.
__main_movetimer.Enabled = false;

htControls.Remove(__main_movetimer.name);
htControls.Add(__main_movetimer.name,__main_movetimer);

__main_movetimer.AddEvents();

// The clear and show menu items are disabled as the last step, so they stay enabled if an
// exception stops the method earlier.
__main_clearmenu.Enabled = false;

__main_showmenu.Enabled = false;return "";}catch(Exception exc){ShowError(exc,"__main_app_start");return "";}}
}
}
