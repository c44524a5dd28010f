/*
 * Holds the event handlers and helpers of a geometry form, with all state kept as strings. Shape
 * menu clicks store a numeric code in var__main_shapeselected and call __main_initializewindow.
 * Focus handlers mark one input as active. __main_iniread restores preferences, starts a notify or
 * display timer, then loads the language through __main_lang_read. Angle helpers convert degrees
 * to radians when var__main_degselected is "true" and return "" to reject an angle. Each method
 * catches its exceptions, reports them through ShowError and returns "".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
namespace Dbasic
{
public partial class b4p

{
private string __main_notifyrequest_response() {
try {
// The response code is compared as text, so only "200" passes the async body to
// __main_notifyresponse; any other code is dropped without a message.
if (__main_notifyrequest.ResponseCode.ToString(cul)=="200")
{
__main_notifyresponse.Value = __main_notifyrequest.AsyncResponse;
__main_notifyresponse.GetAsyncString();
}
return "";
}
catch (Exception err) {
 ShowError(err,"__main_notifyrequest_response");return "";}
} 
private string __main_movedown() {
try {
// Stores the offsets "0" and "1" and clears the moved-up flag, then runs __main_movetimer at a 20
// ms interval.
var__main_xx = "0";
var__main_yy = "1";
((CEnhancedTimer)htControls["__main_movetimer"]).Interval = 20;
((CEnhancedTimer)htControls["__main_movetimer"]).Enabled = true;
var__main_movedup = "false";
return "";
}
catch (Exception err) {
 ShowError(err,"__main_movedown");return "";}
} 
private string __main_hyperbolamenu_click() {
try {
// Every shape menu handler follows this pattern: store the shape code, then let
// __main_initializewindow rebuild the window for that code.
var__main_shapeselected = "10";
__main_initializewindow();
return "";
}
catch (Exception err) {
 ShowError(err,"__main_hyperbolamenu_click");return "";}
} 
private string __main_showformulamenu_click() {
try {
__main_showformula();
return "";
}
catch (Exception err) {
 ShowError(err,"__main_showformulamenu_click");return "";}
} 
private string __about_replacesendchars(string var__about_replaceme) {
try {
// Only CRLF pairs are replaced, so a lone \r or \n stays as it is. The replacements run in order,
// and the "%" each one inserts is never escaped itself.
var__about_replaceme = var__about_replaceme.Replace("\r\n", "%0D");
var__about_replaceme = var__about_replaceme.Replace("&", "%26");
var__about_replaceme = var__about_replaceme.Replace("+", "%C5");
return var__about_replaceme;
}
catch (Exception err) {
 ShowError(err,"__about_replacesendchars");return "";}
} 
private string __main_angletoolarge(string var__main_tobecompared) {
string var__main_maxrad = "";
try {
// Limit is 2π. An input above it calls __main_invalidinput and returns "true": "7" gives "true",
// while "6.28" or exactly 2π gives "false". Empty text counts as 0, and non-numeric text throws,
// which the catch turns into "".
var__main_maxrad = 6.28318530717958.ToString(cul);
if ((var__main_maxrad == "" ? 0 : double.Parse(var__main_maxrad,cul)) < (var__main_tobecompared == "" ? 0 : double.Parse(var__main_tobecompared,cul)))
{
__main_invalidinput("");
return "true";
}
return "false";
}
catch (Exception err) {
 ShowError(err,"__main_angletoolarge");return "";}
} 
private string __main_iniread() {
string var__main_ticks = "";
try {
// Lines are read in a fixed order: language, shape code, degree flag, id, notify flag, notify
// text. A missing line becomes "@eof@". If the file is absent, every field keeps its current
// value.
if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "preferences.ini")))
{
htStreams.Add("_main_c1", new CStreamReader(
System.IO.Path.Combine(b4pdir, "preferences.ini"), System.Text.Encoding.UTF8));
var__main_langselected = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine()??"@eof@";
var__main_shapeselected = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine()??"@eof@";
var__main_degselected = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine()??"@eof@";
var__main_idno = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine()??"@eof@";
var__main_notifylook = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine()??"@eof@";
var__main_notifytext = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine()??"@eof@";
if (htStreams.Contains("_main_c1"))
{
((IStream)htStreams["_main_c1"]).Close();
htStreams.Remove("_main_c1");
GC.Collect();
}
}

// Only the text "true", in any case, starts the notify timer; "@eof@" or any other value starts
// the display timer instead.
if (var__main_notifylook.ToLower(cul)=="true")
{
CEnhancedTimer _notifyTimer = new CEnhancedTimer(this);
// The lookups below use "__main_notifytimer", so they depend on this generated name. Remove before
// Add keeps a repeated read from throwing on a duplicate key.
_notifyTimer.name = "_" + Dbasic.Other.FixRuntimeControlName("notifyTimer", "main").ToLower(cul);
_notifyTimer.Enabled = false;
htControls.Remove(_notifyTimer.name);
htControls.Add(_notifyTimer.name, _notifyTimer);
_notifyTimer.AddEvents();
((CEnhancedTimer)htControls["__main_notifytimer"]).Interval = 2000;
((CEnhancedTimer)htControls["__main_notifytimer"]).Enabled = true;
}
else
{
CEnhancedTimer _displayTimer = new CEnhancedTimer(this);
_displayTimer.name = "_" + Dbasic.Other.FixRuntimeControlName("displayTimer", "main").ToLower(cul);
_displayTimer.Enabled = false;
htControls.Remove(_displayTimer.name);
htControls.Add(_displayTimer.name, _displayTimer);
_displayTimer.AddEvents();
((CEnhancedTimer)htControls["__main_displaytimer"]).Interval = 2000;
((CEnhancedTimer)htControls["__main_displaytimer"]).Enabled = true;
}
// A new id is generated only when LCompareEqual matches the stored id with a single space.
if (LCompareEqual(var__main_idno, " "))
{
var__main_ticks = System.DateTime.Now.Ticks.ToString(cul);
// These assign the shared dateFormat and timeFormat fields, not locals. They end up as "yyMMdd"
// and "hhmmss", so the id is twelve digits: two-digit year, month and day, then the 12-hour hour,
// minute and second.
dateFormat = "yymmdd".ToLower(cul).Replace("m", "M");
timeFormat = "hhmmss".Replace("M", "m").Replace("S", "s").Replace("T", "t");
// The tick count goes to text, is parsed back as a double and is cast to long before becoming a
// DateTime. The same text is parsed twice, once for each half.
var__main_idno =  new System.DateTime((long)(var__main_ticks == "" ? 0 : double.Parse(var__main_ticks,cul))).ToString(dateFormat, cul) +  new System.DateTime((long)(var__main_ticks == "" ? 0 : double.Parse(var__main_ticks,cul))).ToString(timeFormat, cul)
;
}
// The language loads last, after the ini values are set.
__main_lang_read(var__main_langselected);
return "";
}
catch (Exception err) {
 ShowError(err,"__main_iniread");return "";}
} 
private string __main_degreesmenu_click() {
try {
var__main_degselected = "true";
// Refreshes the unit label and menus, and recomputes if a result is already shown.
__main_loadinterface();
return "";
}
catch (Exception err) {
 ShowError(err,"__main_degreesmenu_click");return "";}
} 
private string __main_cinput_gotfocus() {
try {
// The window is cleared only when a result exists and C was not one of the recorded inputs. Then
// exactly one of the six focus flags is set to "true".
if (!(var__main_crecorded.ToLower(cul)=="true") && var__main_calculationperformed.ToLower(cul)=="true")
{
__main_clearwindow();
}
var__main_afocus = "false";
var__main_bfocus = "false";
var__main_cfocus = "true";
var__main_dfocus = "false";
var__main_efocus = "false";
var__main_ffocus = "false";
return "";
}
catch (Exception err) {
 ShowError(err,"__main_cinput_gotfocus");return "";}
} 
private string __main_sinlawside(string var__main_angle1, string var__main_side1, string var__main_angle2) {
string var__main_sidex1 = "";
try {
// Each angle is converted, if needed, and checked in turn. If the first fails __main_angleoverpi,
// the second is never converted.
if (var__main_degselected.ToLower(cul)=="true")
{
var__main_angle1 = __main_degtorad(var__main_angle1);
}
if (__main_angleoverpi(var__main_angle1).ToLower(cul)=="true")
{
return "";
}
if (var__main_degselected.ToLower(cul)=="true")
{
var__main_angle2 = __main_degtorad(var__main_angle2);
}
if (__main_angleoverpi(var__main_angle2).ToLower(cul)=="true")
{
return "";
}
// Law of sines: side1·sin(angle2)/sin(angle1). For example, side1 10, angle1 30° and angle2 90°
// give 10·1/0.5 = "20".
var__main_sidex1 = ((var__main_side1 == "" ? 0 : double.Parse(var__main_side1,cul))*System.Math.Sin(var__main_angle2 == "" ? 0 : double.Parse(var__main_angle2,cul))/System.Math.Sin(var__main_angle1 == "" ? 0 : double.Parse(var__main_angle1,cul))).ToString(cul);
return var__main_sidex1;
}
catch (Exception err) {
 ShowError(err,"__main_sinlawside");return "";}
} 
private string __main_binput_gotfocus() {
try {
// Same rule as the C handler, applied to input B.
if (!(var__main_brecorded.ToLower(cul)=="true") && var__main_calculationperformed.ToLower(cul)=="true")
{
__main_clearwindow();
}
var__main_afocus = "false";
var__main_bfocus = "true";
var__main_cfocus = "false";
var__main_dfocus = "false";
var__main_efocus = "false";
var__main_ffocus = "false";
return "";
}
catch (Exception err) {
 ShowError(err,"__main_binput_gotfocus");return "";}
} 
private string __main_radtodeg(string var__main_tobechanged) {
try {
// Multiplies by 180/π using a 14-digit π literal, so "3.14159265358979" gives "180". Empty text
// gives "0".
var__main_tobechanged = ((var__main_tobechanged == "" ? 0 : double.Parse(var__main_tobechanged,cul))*180/3.14159265358979).ToString(cul);
return var__main_tobechanged;
}
catch (Exception err) {
 ShowError(err,"__main_radtodeg");return "";}
} 
private string __main_circlemenu_click() {
try {
var__main_shapeselected = "0";
__main_initializewindow();
return "";
}
catch (Exception err) {
 ShowError(err,"__main_circlemenu_click");return "";}
} 
private string __main_ringmenu_click() {
try {
var__main_shapeselected = "4";
__main_initializewindow();
return "";
}
catch (Exception err) {
 ShowError(err,"__main_ringmenu_click");return "";}
} 
private string __main_anglesmenu_click() {
try {
var__main_shapeselected = "43";
__main_initializewindow();
return "";
}
catch (Exception err) {
 ShowError(err,"__main_anglesmenu_click");return "";}
} 
private string __main_perimeterupevent_newevent() {
try {
// With a result present, the perimeter goes to the clipboard through __main_cb and a message
// confirms it. Otherwise the formula is shown.
if (var__main_calculationperformed.ToLower(cul)=="true")
{
__main_cb.SetData(var__main_perimeterresult);
System.Windows.Forms.MessageBox.Show(__main_lang("Perimeter copied to clipboard"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
}
else
{
__main_showformula();
}
return "";
}
catch (Exception err) {
 ShowError(err,"__main_perimeterupevent_newevent");return "";}
} 
private string __main_loadinterface() {
try {
// The active unit's menu item is checked and disabled, so only the other unit can be chosen.
if (var__main_degselected.ToLower(cul)=="true")
{
__main_deglabel.Text = __main_lang("deg");
__main_degreesmenu.Checked = true;
__main_degreesmenu.Enabled = false;
__main_radiansmenu.Checked = false;
__main_radiansmenu.Enabled = true;
}
else
{
__main_deglabel.Text = __main_lang("rad");
__main_radiansmenu.Checked = true;
__main_radiansmenu.Enabled = false;
__main_degreesmenu.Checked = false;
__main_degreesmenu.Enabled = true;
}
if (var__main_calculationperformed.ToLower(cul)=="true")
{
__main_calculateresult();
}
return "";
}
catch (Exception err) {
 ShowError(err,"__main_loadinterface");return "";}
} 
private string __main_parabolamenu_click() {
try {
var__main_shapeselected = "11";
__main_initializewindow();
return "";
}
catch (Exception err) {
 ShowError(err,"__main_parabolamenu_click");return "";}
} 
private string __main_addmenu_click() {
try {
// The negated comparison turns into "True" and is lowercased to "true". Area is added when the
// trial flag is not "true", or when the shape code is "3". In every case the total is shown and
// the clear and show menus are enabled.
if ((!(((string)var__main_trialversion.ToLower(cul))=="true")).ToString(cul).ToLower(cul).ToLower(cul)=="true" || LCompareEqual(var__main_shapeselected, "3"))
{
var__main_totalarea = ((var__main_totalarea == "" ? 0 : double.Parse(var__main_totalarea,cul))+(var__main_arearesult == "" ? 0 : double.Parse(var__main_arearesult,cul))).ToString(cul);
}
__main_runningtotal(var__main_totalarea);
__main_clearmenu.Enabled = true;
__main_showmenu.Enabled = true;
return "";
}
catch (Exception err) {
 ShowError(err,"__main_addmenu_click");return "";}
} 
private string __main_octagonmenu_click() {
try {
var__main_shapeselected = "32";
__main_initializewindow();
return "";
}
catch (Exception err) {
 ShowError(err,"__main_octagonmenu_click");return "";}
} 
private string __about_langcombobox_selectionchanged(string var__about_index, string var__about_value) {
try {
// While ignorelang is "true", one selection change passes without reloading the language; the flag
// is then cleared so later changes do reload it.
if (!(var__about_ignorelang.ToLower(cul)=="true"))
{
var__main_langselected = var__about_value;
__main_lang_read(var__main_langselected);
}
var__about_ignorelang = "false";
return "";
}
catch (Exception err) {
 ShowError(err,"__about_langcombobox_selectionchanged");return "";}
} 
private string __main_pentagonmenu_click() {
try {
var__main_shapeselected = "30";
__main_initializewindow();
return "";
}
catch (Exception err) {
 ShowError(err,"__main_pentagonmenu_click");return "";}
} 
private string __about_loadcombobox() {
string var__about_fullpath = "";
string var__about_selected = "";
string var__about_name = "";
string var__about_i = "";
double var__about_max, var__about_loopvar;
try {
var__about_selected = "0";
// Set before filling so that the SelectedIndex assignment at the end is ignored by the selection
// handler.
var__about_ignorelang = "true";
__about_langfiles.Clear();
__about_langcombobox.Items.Clear();
this.Other.FileSearch("__about_langfiles", b4pdir, "*.lng");
// "English" is always at index 0, and any English.lng file is skipped below so it does not appear
// twice.
__about_langcombobox.Items.Add("English");
var__about_i = "0";
var__about_max = __about_langfiles.Count-1;
var__about_loopvar=var__about_i == "" ? 0 : double.Parse(var__about_i,cul);
while(var__about_loopvar<=var__about_max)
{
// Splits on both slash kinds; the last piece is the file name.
var__about_path = __about_langfiles[(int)(var__about_i == "" ? 0 : double.Parse(var__about_i,cul))].ToString().Split("\\/".ToCharArray());
var__about_fullpath = ((string[])var__about_path)[((System.Array)var__about_path).GetLength(0)-1];
var__about_name = var__about_fullpath;
var__about_name = var__about_name.Replace(".lng", "");
if ((!(LCompareEqual(var__about_name, "English"))))
{
__about_langcombobox.Items.Add(var__about_name);
}
if (CompareEqual(var__main_langselected, var__about_name))
{
// Adds 1 for the English entry at index 0. With files French.lng and German.lng and "German"
// selected, i is 1, so the index is 2.
var__about_selected = ((var__about_i == "" ? 0 : double.Parse(var__about_i,cul))+1).ToString(cul);
}
var__about_loopvar=var__about_loopvar+1;
var__about_i=var__about_loopvar.ToString(cul);
}
// If no file matched the saved language, index 0 (English) stays selected.
__about_langcombobox.SelectedIndex = (int)(var__about_selected == "" ? 0 : double.Parse(var__about_selected,cul));
return "";
}
catch (Exception err) {
 ShowError(err,"__about_loadcombobox");return "";}
} 
private string __main_rightmenu_click() {
try {
var__main_shapeselected = "40";
__main_initializewindow();
return "";
}
catch (Exception err) {
 ShowError(err,"__main_rightmenu_click");return "";}
} 
private string __main_languagemenu_click() {
try {
// The language menu opens the about form, which holds the language combo box.
__about_aboutload();
return "";
}
catch (Exception err) {
 ShowError(err,"__main_languagemenu_click");return "";}
} 
private string __main_displaytimer_tick() {
string var__main_form = "";
CEnhancedImage var__main_notificationimage;
try {
// The image is added to the control registered as "_" plus the fixed name of Calc. Remove before
// Add keeps a repeated tick from throwing a duplicate-key exception.
var__main_form = Dbasic.Other.FixRuntimeControlName("Calc", "main").ToLower(cul);
var__main_notificationimage = new CEnhancedImage(this);
var__main_notificationimage.name = "_" + Dbasic.Other.FixRuntimeControlName("NotificationImage", "main").ToLower(cul);
// A 20×20 image at the top of the form, at x 215.
var__main_notificationimage.Left = 215;
var__main_notificationimage.Top = 0;
var__main_notificationimage.Width = 20;
var__main_notificationimage.Height = 20;
var__main_notificationimage.BackColor = System.Drawing.Color.Beige;
var__main_notificationimage.ForeColor = System.Drawing.Color.Black;
((Control)htControls["_" + var__main_form]).Controls.Add(var__main_notificationimage);
htControls.Remove(var__main_notificationimage.name);
htControls.Add(var__main_notificationimage.name, var__main_notificationimage);
var__main_notificationimage.AddEvents();
((CEnhancedImage)htControls["__main_notificationimage"]).MyImageMode = "cstretchimage";
((CEnhancedImage)htControls["__main_notificationimage"]).MyBitmap = this.Other.GetBitmapFromString(((string[])var__main_images)[25] ?? "");
((CEnhancedImage)htControls["__main_notificationimage"]).BringToFront();
// The directions label tells the user where to open About to read the notification.
__main_directionslabel.ForeColor = System.Drawing.Color.White;
__main_directionslabel.Text = __main_lang("Notification") + "(" +__main_lang("Menu") + "-" +__main_lang("Options") + "-" +__main_lang("About") + ")";
((CEnhancedTimer)htControls["__main_displaytimer"]).Enabled = false;
return "";
}
catch (Exception err) {
 ShowError(err,"__main_displaytimer_tick");return "";}
} 
}
}
