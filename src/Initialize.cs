/*
 * Builds the program's whole user interface in one pass, recording every handler and control under
 * a string key. initialize first fills htSubs with event handlers and calculation routines, each
 * wrapped in a delegate. It then sets screenX, screenY and icon, builds the About form and its
 * children, and finally builds the main form with its labels, text boxes, images and menu tree.
 * Every control is configured, attached to its parent and added to htControls under the same
 * string stored in its name field. Parents always come before their children: a form exists before
 * its controls join its Controls collection, and a menu group is registered in htControls before
 * any child passes its key to AddToObject.
 */
using System.Collections;
namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Runs as one straight sequence with no branches, so statement order is exactly the order
		/// in which handlers are stored and controls are created, configured and attached. Each key
		/// is added to htSubs or htControls once, so a second call would try to add all of them
		/// again. The handler table is complete before the first control calls AddEvents, and each
		/// form is created before anything is placed on it.
		/// </summary>
		private void initialize()
		{
			// Each key is the lower-case name of the method it wraps, prefixed with __main_ or
			// __about_, so renaming a method means changing its string here too. The delegate
			// class on each line must match the wrapped method's signature or the line will not
			// compile; changing a handler's parameters therefore means changing its delegate type
			// here as well. Handlers tied to a control follow the pattern control name,
			// underscore, event, as in __main_ainput_gotfocus for the text box stored under
			// __main_ainput.
			htSubs.Add("__main_displaytimer_tick",			new del0(__main_displaytimer_tick));
			htSubs.Add("__main_languagemenu_click",			new del0(__main_languagemenu_click));
			htSubs.Add("__main_rightmenu_click",			new del0(__main_rightmenu_click));
			htSubs.Add("__about_loadcombobox",				new del0(__about_loadcombobox));
			htSubs.Add("__main_pentagonmenu_click",			new del0(__main_pentagonmenu_click));
			// This entry and __main_shapepicker_selectionchanged are the only selection-change
			// entries. Both are wrapped in del2, not the del0 used by the click, tick and gotfocus
			// handlers.
			htSubs.Add("__about_langcombobox_selectionchanged", new del2(__about_langcombobox_selectionchanged));
			htSubs.Add("__main_octagonmenu_click",			new del0(__main_octagonmenu_click));
			htSubs.Add("__main_addmenu_click",				new del0(__main_addmenu_click));
			htSubs.Add("__main_parabolamenu_click",			new del0(__main_parabolamenu_click));
			htSubs.Add("__main_loadinterface",				new del0(__main_loadinterface));
			htSubs.Add("__main_perimeterupevent_newevent",	new del0(__main_perimeterupevent_newevent));
			htSubs.Add("__main_anglesmenu_click",			new del0(__main_anglesmenu_click));
			htSubs.Add("__main_ringmenu_click",				new del0(__main_ringmenu_click));
			htSubs.Add("__main_circlemenu_click",			new del0(__main_circlemenu_click));
			// Calculation routines such as this conversion share the table with the event
			// handlers. They are wrapped in del1, del2 or del3 to match their signatures: del3 for
			// the sine-law and cosine-law routines, del2 for __main_thirdangle and
			// __main_fitdecimalnumber.
			htSubs.Add("__main_radtodeg",					new del1(__main_radtodeg));
			htSubs.Add("__main_binput_gotfocus",			new del0(__main_binput_gotfocus));
			htSubs.Add("__main_sinlawside",					new del3(__main_sinlawside));
			htSubs.Add("__main_cinput_gotfocus",			new del0(__main_cinput_gotfocus));
			htSubs.Add("__main_degreesmenu_click",			new del0(__main_degreesmenu_click));
			// __main_iniread, __main_inisave and __main_app_start all use del0, the same delegate
			// as the click handlers, so their signatures must match those handlers' signatures.
			htSubs.Add("__main_iniread",					new del0(__main_iniread));
			htSubs.Add("__main_angletoolarge",				new del1(__main_angletoolarge));
			htSubs.Add("__about_replacesendchars",			new del1(__about_replacesendchars));
			htSubs.Add("__main_showformulamenu_click",		new del0(__main_showformulamenu_click));
			htSubs.Add("__main_hyperbolamenu_click",		new del0(__main_hyperbolamenu_click));
			htSubs.Add("__main_movedown",					new del0(__main_movedown));
			htSubs.Add("__main_notifyrequest_response",		new del0(__main_notifyrequest_response));
			htSubs.Add("__main_calculateresult",			new del0(__main_calculateresult));
			htSubs.Add("__main_app_start",					new del0(__main_app_start));
			htSubs.Add("__main_calc_close",					new del0(__main_calc_close));
			htSubs.Add("__main_parallelogrammenu_click",	new del0(__main_parallelogrammenu_click));
			htSubs.Add("__main_ellipsemenu_click",			new del0(__main_ellipsemenu_click));
			htSubs.Add("__main_notifytimer_tick",			new del0(__main_notifytimer_tick));
			htSubs.Add("__main_einput_gotfocus",			new del0(__main_einput_gotfocus));
			htSubs.Add("__main_squaremenu_click",			new del0(__main_squaremenu_click));
			htSubs.Add("__main_copyareamenu_click",			new del0(__main_copyareamenu_click));
			htSubs.Add("__main_einputchanged_newevent",		new del0(__main_einputchanged_newevent));
			htSubs.Add("__main_thirdangle",					new del2(__main_thirdangle));
			htSubs.Add("__main_cycloidmenu_click",			new del0(__main_cycloidmenu_click));
			htSubs.Add("__main_showformula",				new del0(__main_showformula));
			htSubs.Add("__main_hexagonmenu_click",			new del0(__main_hexagonmenu_click));
			htSubs.Add("__main_acutemenu_click",			new del0(__main_acutemenu_click));
			htSubs.Add("__main_angleoverpi",				new del1(__main_angleoverpi));
			htSubs.Add("__main_invalidinput",				new del1(__main_invalidinput));
			htSubs.Add("__main_showinputs",					new del1(__main_showinputs));
			// The six text-change keys, from __main_ainputchanged_newevent to
			// __main_finputchanged_newevent, join the letter and "changed" with no underscore.
			// They therefore do not follow the control-name pattern that the gotfocus keys such as
			// __main_ainput_gotfocus use.
			htSubs.Add("__main_ainputchanged_newevent",		new del0(__main_ainputchanged_newevent));
			htSubs.Add("__main_radiansmenu_click",			new del0(__main_radiansmenu_click));
			htSubs.Add("__main_degtorad",					new del1(__main_degtorad));
			htSubs.Add("__main_notifyresponse_stream",		new del0(__main_notifyresponse_stream));
			htSubs.Add("__main_notificationimage_click",	new del0(__main_notificationimage_click));
			htSubs.Add("__main_fitdecimalnumber",			new del2(__main_fitdecimalnumber));
			htSubs.Add("__main_areaupevent_newevent",		new del0(__main_areaupevent_newevent));
			htSubs.Add("__main_movetimer_tick",				new del0(__main_movetimer_tick));
			htSubs.Add("__main_runningtotal",				new del1(__main_runningtotal));
			htSubs.Add("__main_moveup",						new del0(__main_moveup));
			htSubs.Add("__main_ringsectormenu_click",		new del0(__main_ringsectormenu_click));
			htSubs.Add("__main_sinlawangle",				new del3(__main_sinlawangle));
			htSubs.Add("__main_aboutmenu_click",			new del0(__main_aboutmenu_click));
			htSubs.Add("__main_segmentmenu_click",			new del0(__main_segmentmenu_click));
			htSubs.Add("__main_binputchanged_newevent",		new del0(__main_binputchanged_newevent));
			htSubs.Add("__about_sendmenu_click",			new del0(__about_sendmenu_click));
			htSubs.Add("__main_polygonmenu_click",			new del0(__main_polygonmenu_click));
			htSubs.Add("__main_inisave",					new del0(__main_inisave));
			htSubs.Add("__main_updatemenus",				new del0(__main_updatemenus));
			htSubs.Add("__main_clearwindow",				new del0(__main_clearwindow));
			htSubs.Add("__main_ainput_gotfocus",			new del0(__main_ainput_gotfocus));
			htSubs.Add("__main_obtusemenu_click",			new del0(__main_obtusemenu_click));
			htSubs.Add("__main_showmenu_click",				new del0(__main_showmenu_click));
			htSubs.Add("__main_cinputchanged_newevent",		new del0(__main_cinputchanged_newevent));
			htSubs.Add("__main_finput_gotfocus",			new del0(__main_finput_gotfocus));
			htSubs.Add("__main_flb_resize",					new del0(__main_flb_resize));
			htSubs.Add("__main_subtractmenu_click",			new del0(__main_subtractmenu_click));
			htSubs.Add("__main_trapeziummenu_click",		new del0(__main_trapeziummenu_click));
			htSubs.Add("__main_shapeupevent_newevent",		new del0(__main_shapeupevent_newevent));
			htSubs.Add("__main_donemenu_click",				new del0(__main_donemenu_click));
			htSubs.Add("__main_coslawside",					new del3(__main_coslawside));
			htSubs.Add("__about_aboutload",					new del0(__about_aboutload));
			htSubs.Add("__main_checknotifications",			new del0(__main_checknotifications));
			htSubs.Add("__main_initializewindow",			new del0(__main_initializewindow));
			htSubs.Add("__main_lang",						new del1(__main_lang));
			htSubs.Add("__main_populate_shapes",			new del0(__main_populate_shapes));
			htSubs.Add("__main_shapepicker_selectionchanged", new del2(__main_shapepicker_selectionchanged));
			htSubs.Add("__about_doneaboutmenu_click",		new del0(__about_doneaboutmenu_click));
			htSubs.Add("__main_populate_images",			new del0(__main_populate_images));
			htSubs.Add("__main_rectanglemenu_click",		new del0(__main_rectanglemenu_click));
			htSubs.Add("__main_finputchanged_newevent",		new del0(__main_finputchanged_newevent));
			htSubs.Add("__main_dinput_gotfocus",			new del0(__main_dinput_gotfocus));
			htSubs.Add("__about_response_stream",			new del0(__about_response_stream));
			htSubs.Add("__main_lang_read",					new del1(__main_lang_read));
			htSubs.Add("__main_trapezoidmenu_click",		new del0(__main_trapezoidmenu_click));
			htSubs.Add("__main_defaultlabels",				new del1(__main_defaultlabels));
			htSubs.Add("__main_degupevent_newevent",		new del0(__main_degupevent_newevent));
			htSubs.Add("__main_sectormenu_click",			new del0(__main_sectormenu_click));
			htSubs.Add("__about_request_response",			new del0(__about_request_response));
			htSubs.Add("__main_shapedownevent_newevent",	new del0(__main_shapedownevent_newevent));
			htSubs.Add("__main_dinputchanged_newevent",		new del0(__main_dinputchanged_newevent));
			htSubs.Add("__main_showinputsmenu_click",		new del0(__main_showinputsmenu_click));
			htSubs.Add("__main_clearmenu_click",			new del0(__main_clearmenu_click));
			// This is the last handler entry; the rest of the method only builds controls. Every
			// menu click key above has its menu created further down under the same stem, for
			// example __main_copyperimetermenu for __main_copyperimetermenu_click.
			htSubs.Add("__main_copyperimetermenu_click",	new del0(__main_copyperimetermenu_click));

			// Size values are set before any form is built. For scale, the lowest control on the
			// main form, __main_urllabel, spans Top 245 to 245 + 20 = 265, three pixels short of
			// screenY.
			screenX = 238;
			screenY = 268;
			// Only a bare file name is stored here, with no directory part.
			icon = "areacalculator.ico";

			// The About form is built before the main form. Its labels, text box and combo box
			// join it by object reference through Controls.Add, while its menus name it by string.
			__about_aboutus = new Dbasic.EnhancedControls.CEnhancedForm(this);
			__about_aboutus.name = "__about_aboutus";
			__about_aboutus.Text = "About";
			// Every label on this form is given the same packed ARGB integer and is also marked
			// Transparent. Changing the form colour therefore means changing each of those copies
			// as well.
			__about_aboutus.BackColor = System.Drawing.Color.FromArgb(-2302756);//BCK
			// Paints the form's whole Width by Height drawing surface in the BackColor assigned
			// just above, so the surface starts in the same colour the labels placed on it are
			// given.
			__about_aboutus.graphics.FillRectangle(new System.Drawing.SolidBrush(__about_aboutus.BackColor), 0, 0, __about_aboutus.Width, __about_aboutus.Height);
			__about_aboutus.AddEvents();
			htControls.Add("__about_aboutus", __about_aboutus);

			// This is not a visual control. The ArrayList starts empty and never joins any
			// Controls collection, yet it is stored in htControls beside the controls, so that
			// table holds plain data objects as well.
			__about_langfiles = new ArrayList();
			htControls.Add("__about_langfiles", __about_langfiles);

			// Starts with empty text and, at 70 pixels, is the tallest label on the form, spanning
			// Top 145 to 215 under the heading label created next.
			__about_notifylabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__about_notifylabel.name = "__about_notifylabel";
			__about_notifylabel.Left = 10;
			__about_notifylabel.Top = 145;
			__about_notifylabel.Width = 220;
			__about_notifylabel.Height = 70;
			__about_notifylabel.Text = "";
			__about_notifylabel.BackColor = System.Drawing.Color.FromArgb(-2302756);//BCK
			// Every label and input on both forms takes this same ForeColor value, except
			// __about_urlaboutlabel and __main_urllabel, which share a different one.
			__about_notifylabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__about_notifylabel.Enabled = true;
			__about_notifylabel.Visible = true;
			__about_notifylabel.Transparent = true;//TRN
			// A System.Drawing.Font cannot be resized in place, so a new Font is built from the
			// current font's name and style with only the size changed, here to 9. The same step
			// recurs on every label, text box and combo box below.
			__about_notifylabel.Font = new System.Drawing.Font(__about_notifylabel.Font.Name, 9, __about_notifylabel.Font.Style);
			// The label joins the form's Controls collection first and is then registered under
			// its name; every label and image in this method uses that order.
			__about_aboutus.Controls.Add(__about_notifylabel);
			htControls.Add("__about_notifylabel", __about_notifylabel);

			// Heading for the notification area, placed at Top 128 just above __about_notifylabel.
			__about_notificationslabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__about_notificationslabel.name = "__about_notificationslabel";
			__about_notificationslabel.Left = 10;
			__about_notificationslabel.Top = 128;
			__about_notificationslabel.Width = 220;
			__about_notificationslabel.Height = 20;
			__about_notificationslabel.Text = "Notifications:";
			__about_notificationslabel.BackColor = System.Drawing.Color.FromArgb(-2302756);//BCK
			__about_notificationslabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__about_notificationslabel.Enabled = true;
			__about_notificationslabel.Visible = true;
			__about_notificationslabel.Transparent = true;//TRN
			__about_notificationslabel.Font = new System.Drawing.Font(__about_notificationslabel.Font.Name, 9, __about_notificationslabel.Font.Style);
			__about_aboutus.Controls.Add(__about_notificationslabel);
			htControls.Add("__about_notificationslabel", __about_notificationslabel);

			// The two header lines share Left 45 and Width 165. This one runs from Top 5 to 20,
			// and __about_urlaboutlabel starts exactly at 20, so the two stack with no gap.
			__about_applabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__about_applabel.name = "__about_applabel";
			__about_applabel.Left = 45;
			__about_applabel.Top = 5;
			__about_applabel.Width = 165;
			__about_applabel.Height = 15;
			__about_applabel.Text = "Area Calculator v";
			__about_applabel.BackColor = System.Drawing.Color.FromArgb(-2302756);//BCK
			__about_applabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__about_applabel.Enabled = true;
			__about_applabel.Visible = true;
			__about_applabel.Transparent = true;//TRN
			__about_applabel.Font = new System.Drawing.Font(__about_applabel.Font.Name, 9, __about_applabel.Font.Style);
			__about_aboutus.Controls.Add(__about_applabel);
			htControls.Add("__about_applabel", __about_applabel);

			__about_urlaboutlabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__about_urlaboutlabel.name = "__about_urlaboutlabel";
			__about_urlaboutlabel.Left = 45;
			__about_urlaboutlabel.Top = 20;
			__about_urlaboutlabel.Width = 165;
			__about_urlaboutlabel.Height = 15;
			__about_urlaboutlabel.Text = "www.SyreTec.com";
			__about_urlaboutlabel.BackColor = System.Drawing.Color.FromArgb(-2302756);//BCK
			// Uses a different ForeColor value from the other About labels; __main_urllabel on the
			// main form uses the same value.
			__about_urlaboutlabel.ForeColor = System.Drawing.Color.FromArgb(-16776961);
			__about_urlaboutlabel.Enabled = true;
			__about_urlaboutlabel.Visible = true;
			__about_urlaboutlabel.Transparent = true;//TRN
			__about_urlaboutlabel.Font = new System.Drawing.Font(__about_urlaboutlabel.Font.Name, 9, __about_urlaboutlabel.Font.Style);
			__about_aboutus.Controls.Add(__about_urlaboutlabel);
			htControls.Add("__about_urlaboutlabel", __about_urlaboutlabel);

			// The label and combo box form one row. The label covers Left 10 to 10 + 110 = 120 and
			// the combo box starts at Left 120, with its Top of 38 two pixels above the label's
			// 40.
			__about_langlabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__about_langlabel.name = "__about_langlabel";
			__about_langlabel.Left = 10;
			__about_langlabel.Top = 40;
			__about_langlabel.Width = 110;
			__about_langlabel.Height = 20;
			__about_langlabel.Text = "Language:";
			__about_langlabel.BackColor = System.Drawing.Color.FromArgb(-2302756);//BCK
			__about_langlabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__about_langlabel.Enabled = true;
			__about_langlabel.Visible = true;
			__about_langlabel.Transparent = true;//TRN
			__about_langlabel.Font = new System.Drawing.Font(__about_langlabel.Font.Name, 9, __about_langlabel.Font.Style);
			__about_aboutus.Controls.Add(__about_langlabel);
			htControls.Add("__about_langlabel", __about_langlabel);

			// Top 63 plus Height 20 gives 83, the Top of __about_sendtextbox, so this prompt sits
			// directly above the box.
			__about_sendlabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__about_sendlabel.name = "__about_sendlabel";
			__about_sendlabel.Left = 10;
			__about_sendlabel.Top = 63;
			__about_sendlabel.Width = 420;
			__about_sendlabel.Height = 20;
			__about_sendlabel.Text = "Send us your feedback:";
			__about_sendlabel.BackColor = System.Drawing.Color.FromArgb(-2302756);//BCK
			__about_sendlabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__about_sendlabel.Enabled = true;
			__about_sendlabel.Visible = true;
			__about_sendlabel.Transparent = true;//TRN
			__about_sendlabel.Font = new System.Drawing.Font(__about_sendlabel.Font.Name, 9, __about_sendlabel.Font.Style);
			__about_aboutus.Controls.Add(__about_sendlabel);
			htControls.Add("__about_sendlabel", __about_sendlabel);

			// Unlike the main form's single-line inputs, this box is multiline and 40 pixels tall,
			// spanning Top 83 to 123. Its BackColor is -1, the value shared with the combo box and
			// the six main-form inputs.
			__about_sendtextbox = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__about_sendtextbox.name = "__about_sendtextbox";
			__about_sendtextbox.Left = 10;
			__about_sendtextbox.Top = 83;
			__about_sendtextbox.Width = 220;
			__about_sendtextbox.Text = "";
			__about_sendtextbox.BackColor = System.Drawing.Color.FromArgb(-1);//BCK
			__about_sendtextbox.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__about_sendtextbox.Enabled = true;
			__about_sendtextbox.Visible = true;
			__about_sendtextbox.Height = 40;
			__about_sendtextbox.Font = new System.Drawing.Font(__about_sendtextbox.Font.Name, 9, __about_sendtextbox.Font.Style);
			__about_sendtextbox.multiline = true;
			// AddEvents is called before the box joins the form, the same order the six main-form
			// text boxes use.
			__about_sendtextbox.AddEvents();
			__about_aboutus.Controls.Add(__about_sendtextbox);
			htControls.Add("__about_sendtextbox", __about_sendtextbox);

			// Configured like the text box except that its AddEvents call comes last, after both
			// Controls.Add and the htControls registration. Its name is therefore already in
			// htControls when its events are set up.
			__about_langcombobox = new Dbasic.EnhancedControls.CEnhancedCombo(this);
			__about_langcombobox.name = "__about_langcombobox";
			__about_langcombobox.Left = 120;
			__about_langcombobox.Top = 38;
			__about_langcombobox.Width = 110;
			// Height 22 matches the main form's single-line input boxes.
			__about_langcombobox.Height = 22;
			__about_langcombobox.Text = "";
			__about_langcombobox.BackColor = System.Drawing.Color.FromArgb(-1);//BCK
			__about_langcombobox.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__about_langcombobox.Enabled = true;
			__about_langcombobox.Visible = true;
			__about_langcombobox.Font = new System.Drawing.Font(__about_langcombobox.Font.Name, 9, __about_langcombobox.Font.Style);
			__about_aboutus.Controls.Add(__about_langcombobox);
			htControls.Add("__about_langcombobox", __about_langcombobox);
			__about_langcombobox.AddEvents();

			// Menus never join a Controls collection. AddToObject receives the parent's key as a
			// string, and __about_aboutus was registered under that key above. Each menu then
			// calls AddEvents and is registered under its own name; both About menus have click
			// keys in htSubs.
			__about_doneaboutmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__about_doneaboutmenu.name = "__about_doneaboutmenu";
			__about_doneaboutmenu.Text = "Done";
			__about_doneaboutmenu.Enabled = true;
			__about_doneaboutmenu.Checked = false;
			__about_doneaboutmenu.AddToObject("__about_aboutus");
			__about_doneaboutmenu.AddEvents();//EVT
			htControls.Add("__about_doneaboutmenu", __about_doneaboutmenu);

			__about_sendmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__about_sendmenu.name = "__about_sendmenu";
			__about_sendmenu.Text = "Send";
			__about_sendmenu.Enabled = true;
			__about_sendmenu.Checked = false;
			__about_sendmenu.AddToObject("__about_aboutus");
			__about_sendmenu.AddEvents();//EVT
			htControls.Add("__about_sendmenu", __about_sendmenu);
		
			// The main form repeats the About form's construction steps with its own BackColor
			// value, which is copied onto every label and image placed on it.
			__main_calc = new Dbasic.EnhancedControls.CEnhancedForm(this);
			__main_calc.name = "__main_calc";
			__main_calc.Text = "Area Calculator";
			__main_calc.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_calc.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_calc.BackColor), 0, 0, __main_calc.Width, __main_calc.Height);
			__main_calc.AddEvents();
			htControls.Add("__main_calc", __main_calc);

			// Inputs a to f form a grid. Labels sit at Left 5 with Width 15, ending at 20 where
			// each 60-wide text box begins, and rows step by 30 from Top 30 to 180. Each label's
			// Top is two pixels below its box's, for example 182 for this label and 180 for
			// __main_finput. The f row is created before all the other rows.
			__main_flabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_flabel.name = "__main_flabel";
			__main_flabel.Left = 5;
			__main_flabel.Top = 182;
			__main_flabel.Width = 15;
			__main_flabel.Height = 20;
			__main_flabel.Text = "f";
			__main_flabel.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_flabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			// All six letter labels start disabled, while their text boxes start enabled.
			__main_flabel.Enabled = false;
			__main_flabel.Visible = true;
			__main_flabel.Transparent = true;//TRN
			__main_flabel.Font = new System.Drawing.Font(__main_flabel.Font.Name, 9, __main_flabel.Font.Style);
			__main_calc.Controls.Add(__main_flabel);
			htControls.Add("__main_flabel", __main_flabel);

			// __main_finput is created right after its label, whereas the a to e boxes are created
			// only after all their labels. Every box calls AddEvents before joining the form.
			__main_finput = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__main_finput.name = "__main_finput";
			__main_finput.Left = 20;
			__main_finput.Top = 180;
			__main_finput.Width = 60;
			__main_finput.Text = "";
			__main_finput.BackColor = System.Drawing.Color.FromArgb(-1);//BCK
			__main_finput.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_finput.Enabled = true;
			__main_finput.Visible = true;
			__main_finput.Height = 22;
			__main_finput.Font = new System.Drawing.Font(__main_finput.Font.Name, 9, __main_finput.Font.Style);
			// All six main-form inputs are single-line, the opposite of __about_sendtextbox.
			__main_finput.multiline = false;
			__main_finput.AddEvents();
			__main_calc.Controls.Add(__main_finput);
			htControls.Add("__main_finput", __main_finput);

			// A narrow 10 by 50 image at Left 230, just right of __main_shapeimage, which ends at
			// 115 + 114 = 229. No picture is assigned here; only the stretch mode string is set.
			__main_rightedgeimage = new Dbasic.EnhancedControls.CEnhancedImage(this);
			__main_rightedgeimage.name = "__main_rightedgeimage";
			__main_rightedgeimage.Left = 230;
			__main_rightedgeimage.Top = 120;
			__main_rightedgeimage.Width = 10;
			__main_rightedgeimage.Height = 50;
			__main_rightedgeimage.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_rightedgeimage.Enabled = true;
			__main_rightedgeimage.Visible = true;
			// All three images on the main form receive this same plain string as their mode.
			__main_rightedgeimage.MyImageMode = "cStretchImage";
			__main_rightedgeimage.AddEvents();
			__main_calc.Controls.Add(__main_rightedgeimage);
			htControls.Add("__main_rightedgeimage", __main_rightedgeimage);

			// Font size 11 is the largest in this method. The label starts disabled, and its Top
			// of 245 is exactly where __main_logoimage ends (195 + 50), so it sits directly
			// beneath the logo.
			__main_urllabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_urllabel.name = "__main_urllabel";
			__main_urllabel.Left = 40;
			__main_urllabel.Top = 245;
			__main_urllabel.Width = 170;
			__main_urllabel.Height = 20;
			__main_urllabel.Text = "www.SyreTec.com";
			__main_urllabel.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_urllabel.ForeColor = System.Drawing.Color.FromArgb(-16776961);
			__main_urllabel.Enabled = false;
			__main_urllabel.Visible = true;
			__main_urllabel.Transparent = true;//TRN
			__main_urllabel.Font = new System.Drawing.Font(__main_urllabel.Font.Name, 11, __main_urllabel.Font.Style);
			__main_calc.Controls.Add(__main_urllabel);
			htControls.Add("__main_urllabel", __main_urllabel);

			// Unlike __main_rightedgeimage and __main_shapeimage, this image starts disabled,
			// though it still calls AddEvents.
			__main_logoimage = new Dbasic.EnhancedControls.CEnhancedImage(this);
			__main_logoimage.name = "__main_logoimage";
			__main_logoimage.Left = 45;
			__main_logoimage.Top = 195;
			__main_logoimage.Width = 150;
			__main_logoimage.Height = 50;
			__main_logoimage.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_logoimage.Enabled = false;
			__main_logoimage.Visible = true;
			__main_logoimage.MyImageMode = "cStretchImage";
			__main_logoimage.AddEvents();
			__main_calc.Controls.Add(__main_logoimage);
			htControls.Add("__main_logoimage", __main_logoimage);

			// Sits at Left 85, just past the 80-pixel right edge of the input column, on the row
			// of __main_cinput (Top 90).
			__main_deglabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_deglabel.name = "__main_deglabel";
			__main_deglabel.Left = 85;
			__main_deglabel.Top = 92;
			__main_deglabel.Width = 30;
			__main_deglabel.Height = 20;
			__main_deglabel.Text = "deg";
			__main_deglabel.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_deglabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_deglabel.Enabled = true;
			__main_deglabel.Visible = true;
			__main_deglabel.Transparent = true;//TRN
			__main_deglabel.Font = new System.Drawing.Font(__main_deglabel.Font.Name, 9, __main_deglabel.Font.Style);
			__main_calc.Controls.Add(__main_deglabel);
			htControls.Add("__main_deglabel", __main_deglabel);

			// The result labels share the column at Left 85 with __main_deglabel. Area sits at Top
			// 122 on the d row and perimeter at Top 152 on the e row, both in font size 10.
			__main_arealabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_arealabel.name = "__main_arealabel";
			__main_arealabel.Left = 85;
			__main_arealabel.Top = 122;
			__main_arealabel.Width = 555;
			__main_arealabel.Height = 20;
			__main_arealabel.Text = "Area =";
			__main_arealabel.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_arealabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_arealabel.Enabled = true;
			__main_arealabel.Visible = true;
			__main_arealabel.Transparent = true;//TRN
			__main_arealabel.Font = new System.Drawing.Font(__main_arealabel.Font.Name, 10, __main_arealabel.Font.Style);
			__main_calc.Controls.Add(__main_arealabel);
			htControls.Add("__main_arealabel", __main_arealabel);

			// Same geometry as __main_arealabel, moved down one 30-pixel row.
			__main_perimeterlabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_perimeterlabel.name = "__main_perimeterlabel";
			__main_perimeterlabel.Left = 85;
			__main_perimeterlabel.Top = 152;
			__main_perimeterlabel.Width = 555;
			__main_perimeterlabel.Height = 20;
			__main_perimeterlabel.Text = "Perimeter =";
			__main_perimeterlabel.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_perimeterlabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_perimeterlabel.Enabled = true;
			__main_perimeterlabel.Visible = true;
			__main_perimeterlabel.Transparent = true;//TRN
			__main_perimeterlabel.Font = new System.Drawing.Font(__main_perimeterlabel.Font.Name, 10, __main_perimeterlabel.Font.Style);
			__main_calc.Controls.Add(__main_perimeterlabel);
			htControls.Add("__main_perimeterlabel", __main_perimeterlabel);

			// Spans the top strip from Top 0 to 20, above the first input row at 30, and starts
			// disabled.
			__main_directionslabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_directionslabel.name = "__main_directionslabel";
			__main_directionslabel.Left = 5;
			__main_directionslabel.Top = 0;
			__main_directionslabel.Width = 555;
			__main_directionslabel.Height = 20;
			__main_directionslabel.Text = "Directions";
			__main_directionslabel.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_directionslabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_directionslabel.Enabled = false;
			__main_directionslabel.Visible = true;
			__main_directionslabel.Transparent = true;//TRN
			__main_directionslabel.Font = new System.Drawing.Font(__main_directionslabel.Font.Name, 10, __main_directionslabel.Font.Style);
			__main_calc.Controls.Add(__main_directionslabel);
			htControls.Add("__main_directionslabel", __main_directionslabel);

			// The remaining letter labels are created from e back to a, each 30 pixels higher than
			// the one before: 152, 122, 92, 62, 32.
			__main_elabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_elabel.name = "__main_elabel";
			__main_elabel.Left = 5;
			__main_elabel.Top = 152;
			__main_elabel.Width = 15;
			__main_elabel.Height = 20;
			__main_elabel.Text = "e";
			__main_elabel.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_elabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_elabel.Enabled = false;
			__main_elabel.Visible = true;
			__main_elabel.Transparent = true;//TRN
			__main_elabel.Font = new System.Drawing.Font(__main_elabel.Font.Name, 9, __main_elabel.Font.Style);
			__main_calc.Controls.Add(__main_elabel);
			htControls.Add("__main_elabel", __main_elabel);

			__main_dlabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_dlabel.name = "__main_dlabel";
			__main_dlabel.Left = 5;
			__main_dlabel.Top = 122;
			__main_dlabel.Width = 15;
			__main_dlabel.Height = 20;
			__main_dlabel.Text = "d";
			__main_dlabel.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_dlabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_dlabel.Enabled = false;
			__main_dlabel.Visible = true;
			__main_dlabel.Transparent = true;//TRN
			__main_dlabel.Font = new System.Drawing.Font(__main_dlabel.Font.Name, 9, __main_dlabel.Font.Style);
			__main_calc.Controls.Add(__main_dlabel);
			htControls.Add("__main_dlabel", __main_dlabel);

			__main_clabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_clabel.name = "__main_clabel";
			__main_clabel.Left = 5;
			__main_clabel.Top = 92;
			__main_clabel.Width = 15;
			__main_clabel.Height = 20;
			__main_clabel.Text = "c";
			__main_clabel.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_clabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_clabel.Enabled = false;
			__main_clabel.Visible = true;
			__main_clabel.Transparent = true;//TRN
			__main_clabel.Font = new System.Drawing.Font(__main_clabel.Font.Name, 9, __main_clabel.Font.Style);
			__main_calc.Controls.Add(__main_clabel);
			htControls.Add("__main_clabel", __main_clabel);

			__main_blabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_blabel.name = "__main_blabel";
			__main_blabel.Left = 5;
			__main_blabel.Top = 62;
			__main_blabel.Width = 15;
			__main_blabel.Height = 20;
			__main_blabel.Text = "b";
			__main_blabel.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_blabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_blabel.Enabled = false;
			__main_blabel.Visible = true;
			__main_blabel.Transparent = true;//TRN
			__main_blabel.Font = new System.Drawing.Font(__main_blabel.Font.Name, 9, __main_blabel.Font.Style);
			__main_calc.Controls.Add(__main_blabel);
			htControls.Add("__main_blabel", __main_blabel);

			__main_alabel = new Dbasic.EnhancedControls.CEnhancedLabel(this);
			__main_alabel.name = "__main_alabel";
			__main_alabel.Left = 5;
			__main_alabel.Top = 32;
			__main_alabel.Width = 15;
			__main_alabel.Height = 20;
			__main_alabel.Text = "a";
			__main_alabel.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_alabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_alabel.Enabled = false;
			__main_alabel.Visible = true;
			__main_alabel.Transparent = true;//TRN
			__main_alabel.Font = new System.Drawing.Font(__main_alabel.Font.Name, 9, __main_alabel.Font.Style);
			__main_calc.Controls.Add(__main_alabel);
			htControls.Add("__main_alabel", __main_alabel);

			// The a to e text boxes share Left 20, Width 60 and Height 22 and differ only in Top,
			// which steps by 30 per row from 30 here to 150 for __main_einput.
			__main_ainput = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__main_ainput.name = "__main_ainput";
			__main_ainput.Left = 20;
			__main_ainput.Top = 30;
			__main_ainput.Width = 60;
			__main_ainput.Text = "";
			__main_ainput.BackColor = System.Drawing.Color.FromArgb(-1);//BCK
			__main_ainput.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_ainput.Enabled = true;
			__main_ainput.Visible = true;
			__main_ainput.Height = 22;
			__main_ainput.Font = new System.Drawing.Font(__main_ainput.Font.Name, 9, __main_ainput.Font.Style);
			__main_ainput.multiline = false;
			__main_ainput.AddEvents();
			__main_calc.Controls.Add(__main_ainput);
			htControls.Add("__main_ainput", __main_ainput);

			__main_binput = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__main_binput.name = "__main_binput";
			__main_binput.Left = 20;
			__main_binput.Top = 60;
			__main_binput.Width = 60;
			__main_binput.Text = "";
			__main_binput.BackColor = System.Drawing.Color.FromArgb(-1);//BCK
			__main_binput.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_binput.Enabled = true;
			__main_binput.Visible = true;
			__main_binput.Height = 22;
			__main_binput.Font = new System.Drawing.Font(__main_binput.Font.Name, 9, __main_binput.Font.Style);
			__main_binput.multiline = false;
			__main_binput.AddEvents();
			__main_calc.Controls.Add(__main_binput);
			htControls.Add("__main_binput", __main_binput);

			__main_cinput = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__main_cinput.name = "__main_cinput";
			__main_cinput.Left = 20;
			__main_cinput.Top = 90;
			__main_cinput.Width = 60;
			__main_cinput.Text = "";
			__main_cinput.BackColor = System.Drawing.Color.FromArgb(-1);//BCK
			__main_cinput.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_cinput.Enabled = true;
			__main_cinput.Visible = true;
			__main_cinput.Height = 22;
			__main_cinput.Font = new System.Drawing.Font(__main_cinput.Font.Name, 9, __main_cinput.Font.Style);
			__main_cinput.multiline = false;
			__main_cinput.AddEvents();
			__main_calc.Controls.Add(__main_cinput);
			htControls.Add("__main_cinput", __main_cinput);

			__main_dinput = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__main_dinput.name = "__main_dinput";
			__main_dinput.Left = 20;
			__main_dinput.Top = 120;
			__main_dinput.Width = 60;
			__main_dinput.Text = "";
			__main_dinput.BackColor = System.Drawing.Color.FromArgb(-1);//BCK
			__main_dinput.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_dinput.Enabled = true;
			__main_dinput.Visible = true;
			__main_dinput.Height = 22;
			__main_dinput.Font = new System.Drawing.Font(__main_dinput.Font.Name, 9, __main_dinput.Font.Style);
			__main_dinput.multiline = false;
			__main_dinput.AddEvents();
			__main_calc.Controls.Add(__main_dinput);
			htControls.Add("__main_dinput", __main_dinput);

			__main_einput = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			__main_einput.name = "__main_einput";
			__main_einput.Left = 20;
			__main_einput.Top = 150;
			__main_einput.Width = 60;
			__main_einput.Text = "";
			__main_einput.BackColor = System.Drawing.Color.FromArgb(-1);//BCK
			__main_einput.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_einput.Enabled = true;
			__main_einput.Visible = true;
			__main_einput.Height = 22;
			__main_einput.Font = new System.Drawing.Font(__main_einput.Font.Name, 9, __main_einput.Font.Style);
			__main_einput.multiline = false;
			__main_einput.AddEvents();
			__main_calc.Controls.Add(__main_einput);
			htControls.Add("__main_einput", __main_einput);

			// The picture area fills Left 115 to 229 and Top 20 to 120, beside the input column
			// and just under the 20-pixel strip of __main_directionslabel. Like the other images,
			// it gets only a stretch mode here.
			__main_shapeimage = new Dbasic.EnhancedControls.CEnhancedImage(this);
			__main_shapeimage.name = "__main_shapeimage";
			__main_shapeimage.Left = 115;
			__main_shapeimage.Top = 20;
			__main_shapeimage.Width = 114;
			__main_shapeimage.Height = 100;
			__main_shapeimage.BackColor = System.Drawing.Color.FromArgb(-5264741);//BCK
			__main_shapeimage.Enabled = true;
			__main_shapeimage.Visible = true;
			__main_shapeimage.MyImageMode = "cStretchImage";
			__main_shapeimage.AddEvents();
			__main_calc.Controls.Add(__main_shapeimage);
			htControls.Add("__main_shapeimage", __main_shapeimage);

			// Done and Menu are the only two items attached directly to __main_calc; everything
			// else in the tree hangs under Menu or one of its groups.
			__main_donemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_donemenu.name = "__main_donemenu";
			__main_donemenu.Text = "Done";
			__main_donemenu.Enabled = true;
			__main_donemenu.Checked = false;
			__main_donemenu.AddToObject("__main_calc");
			__main_donemenu.AddEvents();//EVT
			htControls.Add("__main_donemenu", __main_donemenu);

			// Root of the menu tree. It has no click key in htSubs, and neither do the groups
			// Circles, Hyperbolas, Rectangles, Polygons, Triangles, Running Total, Copy and
			// Options, or the item stored under __main_showmoremenu.
			__main_mainmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_mainmenu.name = "__main_mainmenu";
			__main_mainmenu.Text = "Menu";
			__main_mainmenu.Enabled = true;
			__main_mainmenu.Checked = false;
			__main_mainmenu.AddToObject("__main_calc");
			__main_mainmenu.AddEvents();//EVT
			htControls.Add("__main_mainmenu", __main_mainmenu);

			// Group for the circle-based shapes. The six items after it pass "__main_circlesmenu"
			// to AddToObject, and each of them has a matching _click key in htSubs.
			__main_circlesmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_circlesmenu.name = "__main_circlesmenu";
			__main_circlesmenu.Text = "Circles";
			__main_circlesmenu.Enabled = true;
			__main_circlesmenu.Checked = false;
			__main_circlesmenu.AddToObject("__main_mainmenu");
			__main_circlesmenu.AddEvents();//EVT
			htControls.Add("__main_circlesmenu", __main_circlesmenu);

			__main_circlemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_circlemenu.name = "__main_circlemenu";
			__main_circlemenu.Text = "Circle";
			__main_circlemenu.Enabled = true;
			__main_circlemenu.Checked = false;
			__main_circlemenu.AddToObject("__main_circlesmenu");
			__main_circlemenu.AddEvents();//EVT
			htControls.Add("__main_circlemenu", __main_circlemenu);

			__main_ellipsemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_ellipsemenu.name = "__main_ellipsemenu";
			__main_ellipsemenu.Text = "Ellipse";
			__main_ellipsemenu.Enabled = true;
			__main_ellipsemenu.Checked = false;
			__main_ellipsemenu.AddToObject("__main_circlesmenu");
			__main_ellipsemenu.AddEvents();//EVT
			htControls.Add("__main_ellipsemenu", __main_ellipsemenu);

			__main_sectormenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_sectormenu.name = "__main_sectormenu";
			__main_sectormenu.Text = "Sector";
			__main_sectormenu.Enabled = true;
			__main_sectormenu.Checked = false;
			__main_sectormenu.AddToObject("__main_circlesmenu");
			__main_sectormenu.AddEvents();//EVT
			htControls.Add("__main_sectormenu", __main_sectormenu);

			__main_segmentmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_segmentmenu.name = "__main_segmentmenu";
			__main_segmentmenu.Text = "Segment";
			__main_segmentmenu.Enabled = true;
			__main_segmentmenu.Checked = false;
			__main_segmentmenu.AddToObject("__main_circlesmenu");
			__main_segmentmenu.AddEvents();//EVT
			htControls.Add("__main_segmentmenu", __main_segmentmenu);

			__main_ringmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_ringmenu.name = "__main_ringmenu";
			__main_ringmenu.Text = "Ring";
			__main_ringmenu.Enabled = true;
			__main_ringmenu.Checked = false;
			__main_ringmenu.AddToObject("__main_circlesmenu");
			__main_ringmenu.AddEvents();//EVT
			htControls.Add("__main_ringmenu", __main_ringmenu);

			__main_ringsectormenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_ringsectormenu.name = "__main_ringsectormenu";
			__main_ringsectormenu.Text = "Ring Sector";
			__main_ringsectormenu.Enabled = true;
			__main_ringsectormenu.Checked = false;
			__main_ringsectormenu.AddToObject("__main_circlesmenu");
			__main_ringsectormenu.AddEvents();//EVT
			htControls.Add("__main_ringsectormenu", __main_ringsectormenu);

			// Group whose children are Hyperbola, Parabola and Cycloid. The group's key ends in
			// hyperbolasmenu and the child's in hyperbolamenu, so the two names differ by a single
			// letter.
			__main_hyperbolasmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_hyperbolasmenu.name = "__main_hyperbolasmenu";
			__main_hyperbolasmenu.Text = "Hyperbolas";
			__main_hyperbolasmenu.Enabled = true;
			__main_hyperbolasmenu.Checked = false;
			__main_hyperbolasmenu.AddToObject("__main_mainmenu");
			__main_hyperbolasmenu.AddEvents();//EVT
			htControls.Add("__main_hyperbolasmenu", __main_hyperbolasmenu);

			__main_hyperbolamenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_hyperbolamenu.name = "__main_hyperbolamenu";
			__main_hyperbolamenu.Text = "Hyperbola";
			__main_hyperbolamenu.Enabled = true;
			__main_hyperbolamenu.Checked = false;
			__main_hyperbolamenu.AddToObject("__main_hyperbolasmenu");
			__main_hyperbolamenu.AddEvents();//EVT
			htControls.Add("__main_hyperbolamenu", __main_hyperbolamenu);

			__main_parabolamenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_parabolamenu.name = "__main_parabolamenu";
			__main_parabolamenu.Text = "Parabola";
			__main_parabolamenu.Enabled = true;
			__main_parabolamenu.Checked = false;
			__main_parabolamenu.AddToObject("__main_hyperbolasmenu");
			__main_parabolamenu.AddEvents();//EVT
			htControls.Add("__main_parabolamenu", __main_parabolamenu);

			__main_cycloidmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_cycloidmenu.name = "__main_cycloidmenu";
			__main_cycloidmenu.Text = "Cycloid";
			__main_cycloidmenu.Enabled = true;
			__main_cycloidmenu.Checked = false;
			__main_cycloidmenu.AddToObject("__main_hyperbolasmenu");
			__main_cycloidmenu.AddEvents();//EVT
			htControls.Add("__main_cycloidmenu", __main_cycloidmenu);

			// Group for Square, Rectangle, Parallelogram, Trapezoid and Trapezium. Here too
			// __main_rectanglesmenu and __main_rectanglemenu differ by one letter.
			__main_rectanglesmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_rectanglesmenu.name = "__main_rectanglesmenu";
			__main_rectanglesmenu.Text = "Rectangles";
			__main_rectanglesmenu.Enabled = true;
			__main_rectanglesmenu.Checked = false;
			__main_rectanglesmenu.AddToObject("__main_mainmenu");
			__main_rectanglesmenu.AddEvents();//EVT
			htControls.Add("__main_rectanglesmenu", __main_rectanglesmenu);

			__main_squaremenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_squaremenu.name = "__main_squaremenu";
			__main_squaremenu.Text = "Square";
			__main_squaremenu.Enabled = true;
			__main_squaremenu.Checked = false;
			__main_squaremenu.AddToObject("__main_rectanglesmenu");
			__main_squaremenu.AddEvents();//EVT
			htControls.Add("__main_squaremenu", __main_squaremenu);

			__main_rectanglemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_rectanglemenu.name = "__main_rectanglemenu";
			__main_rectanglemenu.Text = "Rectangle";
			__main_rectanglemenu.Enabled = true;
			__main_rectanglemenu.Checked = false;
			__main_rectanglemenu.AddToObject("__main_rectanglesmenu");
			__main_rectanglemenu.AddEvents();//EVT
			htControls.Add("__main_rectanglemenu", __main_rectanglemenu);

			__main_parallelogrammenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_parallelogrammenu.name = "__main_parallelogrammenu";
			__main_parallelogrammenu.Text = "Parallelogram";
			__main_parallelogrammenu.Enabled = true;
			__main_parallelogrammenu.Checked = false;
			__main_parallelogrammenu.AddToObject("__main_rectanglesmenu");
			__main_parallelogrammenu.AddEvents();//EVT
			htControls.Add("__main_parallelogrammenu", __main_parallelogrammenu);

			__main_trapezoidmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_trapezoidmenu.name = "__main_trapezoidmenu";
			__main_trapezoidmenu.Text = "Trapezoid";
			__main_trapezoidmenu.Enabled = true;
			__main_trapezoidmenu.Checked = false;
			__main_trapezoidmenu.AddToObject("__main_rectanglesmenu");
			__main_trapezoidmenu.AddEvents();//EVT
			htControls.Add("__main_trapezoidmenu", __main_trapezoidmenu);

			__main_trapeziummenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_trapeziummenu.name = "__main_trapeziummenu";
			__main_trapeziummenu.Text = "Trapezium";
			__main_trapeziummenu.Enabled = true;
			__main_trapeziummenu.Checked = false;
			__main_trapeziummenu.AddToObject("__main_rectanglesmenu");
			__main_trapeziummenu.AddEvents();//EVT
			htControls.Add("__main_trapeziummenu", __main_trapeziummenu);

			// Group for Pentagon, Hexagon, Octagon and the general Polygon item, which uses the
			// singular key __main_polygonmenu.
			__main_polygonsmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_polygonsmenu.name = "__main_polygonsmenu";
			__main_polygonsmenu.Text = "Polygons";
			__main_polygonsmenu.Enabled = true;
			__main_polygonsmenu.Checked = false;
			__main_polygonsmenu.AddToObject("__main_mainmenu");
			__main_polygonsmenu.AddEvents();//EVT
			htControls.Add("__main_polygonsmenu", __main_polygonsmenu);

			__main_pentagonmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_pentagonmenu.name = "__main_pentagonmenu";
			__main_pentagonmenu.Text = "Pentagon";
			__main_pentagonmenu.Enabled = true;
			__main_pentagonmenu.Checked = false;
			__main_pentagonmenu.AddToObject("__main_polygonsmenu");
			__main_pentagonmenu.AddEvents();//EVT
			htControls.Add("__main_pentagonmenu", __main_pentagonmenu);

			__main_hexagonmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_hexagonmenu.name = "__main_hexagonmenu";
			__main_hexagonmenu.Text = "Hexagon";
			__main_hexagonmenu.Enabled = true;
			__main_hexagonmenu.Checked = false;
			__main_hexagonmenu.AddToObject("__main_polygonsmenu");
			__main_hexagonmenu.AddEvents();//EVT
			htControls.Add("__main_hexagonmenu", __main_hexagonmenu);

			__main_octagonmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_octagonmenu.name = "__main_octagonmenu";
			__main_octagonmenu.Text = "Octagon";
			__main_octagonmenu.Enabled = true;
			__main_octagonmenu.Checked = false;
			__main_octagonmenu.AddToObject("__main_polygonsmenu");
			__main_octagonmenu.AddEvents();//EVT
			htControls.Add("__main_octagonmenu", __main_octagonmenu);

			__main_polygonmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_polygonmenu.name = "__main_polygonmenu";
			__main_polygonmenu.Text = "Polygon";
			__main_polygonmenu.Enabled = true;
			__main_polygonmenu.Checked = false;
			__main_polygonmenu.AddToObject("__main_polygonsmenu");
			__main_polygonmenu.AddEvents();//EVT
			htControls.Add("__main_polygonmenu", __main_polygonmenu);

			// Group for Right, Acute, Obtuse and Angles; all four pass "__main_trianglesmenu" as
			// their parent key.
			__main_trianglesmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_trianglesmenu.name = "__main_trianglesmenu";
			__main_trianglesmenu.Text = "Triangles";
			__main_trianglesmenu.Enabled = true;
			__main_trianglesmenu.Checked = false;
			__main_trianglesmenu.AddToObject("__main_mainmenu");
			__main_trianglesmenu.AddEvents();//EVT
			htControls.Add("__main_trianglesmenu", __main_trianglesmenu);

			__main_rightmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_rightmenu.name = "__main_rightmenu";
			__main_rightmenu.Text = "Right";
			__main_rightmenu.Enabled = true;
			__main_rightmenu.Checked = false;
			__main_rightmenu.AddToObject("__main_trianglesmenu");
			__main_rightmenu.AddEvents();//EVT
			htControls.Add("__main_rightmenu", __main_rightmenu);

			__main_acutemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_acutemenu.name = "__main_acutemenu";
			__main_acutemenu.Text = "Acute";
			__main_acutemenu.Enabled = true;
			__main_acutemenu.Checked = false;
			__main_acutemenu.AddToObject("__main_trianglesmenu");
			__main_acutemenu.AddEvents();//EVT
			htControls.Add("__main_acutemenu", __main_acutemenu);

			__main_obtusemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_obtusemenu.name = "__main_obtusemenu";
			__main_obtusemenu.Text = "Obtuse";
			__main_obtusemenu.Enabled = true;
			__main_obtusemenu.Checked = false;
			__main_obtusemenu.AddToObject("__main_trianglesmenu");
			__main_obtusemenu.AddEvents();//EVT
			htControls.Add("__main_obtusemenu", __main_obtusemenu);

			__main_anglesmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_anglesmenu.name = "__main_anglesmenu";
			__main_anglesmenu.Text = "Angles";
			__main_anglesmenu.Enabled = true;
			__main_anglesmenu.Checked = false;
			__main_anglesmenu.AddToObject("__main_trianglesmenu");
			__main_anglesmenu.AddEvents();//EVT
			htControls.Add("__main_anglesmenu", __main_anglesmenu);

			// Items whose only text is a hyphen appear four times: this one between the shape
			// groups and Running Total, __main_menu4 inside Running Total, and __main_menu1 and
			// __main_menu5 inside Options. They call AddEvents like any other item but have no
			// click key in htSubs.
			__main_menu3 = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_menu3.name = "__main_menu3";
			__main_menu3.Text = "-";
			__main_menu3.Enabled = true;
			__main_menu3.Checked = false;
			__main_menu3.AddToObject("__main_mainmenu");
			__main_menu3.AddEvents();//EVT
			htControls.Add("__main_menu3", __main_menu3);

			// Group holding Add, Subtract and Clear, then a hyphen item, then Show, attached in
			// that order.
			__main_runningtotalmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_runningtotalmenu.name = "__main_runningtotalmenu";
			__main_runningtotalmenu.Text = "Running Total";
			__main_runningtotalmenu.Enabled = true;
			__main_runningtotalmenu.Checked = false;
			__main_runningtotalmenu.AddToObject("__main_mainmenu");
			__main_runningtotalmenu.AddEvents();//EVT
			htControls.Add("__main_runningtotalmenu", __main_runningtotalmenu);

			__main_addmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_addmenu.name = "__main_addmenu";
			__main_addmenu.Text = "Add";
			__main_addmenu.Enabled = true;
			__main_addmenu.Checked = false;
			__main_addmenu.AddToObject("__main_runningtotalmenu");
			__main_addmenu.AddEvents();//EVT
			htControls.Add("__main_addmenu", __main_addmenu);

			__main_subtractmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_subtractmenu.name = "__main_subtractmenu";
			__main_subtractmenu.Text = "Subtract";
			__main_subtractmenu.Enabled = true;
			__main_subtractmenu.Checked = false;
			__main_subtractmenu.AddToObject("__main_runningtotalmenu");
			__main_subtractmenu.AddEvents();//EVT
			htControls.Add("__main_subtractmenu", __main_subtractmenu);

			__main_clearmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_clearmenu.name = "__main_clearmenu";
			__main_clearmenu.Text = "Clear";
			__main_clearmenu.Enabled = true;
			__main_clearmenu.Checked = false;
			__main_clearmenu.AddToObject("__main_runningtotalmenu");
			__main_clearmenu.AddEvents();//EVT
			htControls.Add("__main_clearmenu", __main_clearmenu);

			__main_menu4 = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_menu4.name = "__main_menu4";
			__main_menu4.Text = "-";
			__main_menu4.Enabled = true;
			__main_menu4.Checked = false;
			__main_menu4.AddToObject("__main_runningtotalmenu");
			__main_menu4.AddEvents();//EVT
			htControls.Add("__main_menu4", __main_menu4);

			// Two menu items carry the text Show: this child of Running Total and
			// __main_showmoremenu directly under Menu. Only the stored name tells them apart, and
			// only this one has a click key, __main_showmenu_click.
			__main_showmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_showmenu.name = "__main_showmenu";
			__main_showmenu.Text = "Show";
			__main_showmenu.Enabled = true;
			__main_showmenu.Checked = false;
			__main_showmenu.AddToObject("__main_runningtotalmenu");
			__main_showmenu.AddEvents();//EVT
			htControls.Add("__main_showmenu", __main_showmenu);

			__main_showmoremenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_showmoremenu.name = "__main_showmoremenu";
			__main_showmoremenu.Text = "Show";
			__main_showmoremenu.Enabled = true;
			__main_showmoremenu.Checked = false;
			__main_showmoremenu.AddToObject("__main_mainmenu");
			__main_showmoremenu.AddEvents();//EVT
			htControls.Add("__main_showmoremenu", __main_showmoremenu);

			// Formula and More Inputs both pass "__main_showmoremenu" as their parent key, and
			// both have click keys in htSubs.
			__main_showformulamenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_showformulamenu.name = "__main_showformulamenu";
			__main_showformulamenu.Text = "Formula";
			__main_showformulamenu.Enabled = true;
			__main_showformulamenu.Checked = false;
			__main_showformulamenu.AddToObject("__main_showmoremenu");
			__main_showformulamenu.AddEvents();//EVT
			htControls.Add("__main_showformulamenu", __main_showformulamenu);

			__main_showinputsmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_showinputsmenu.name = "__main_showinputsmenu";
			__main_showinputsmenu.Text = "More Inputs";
			__main_showinputsmenu.Enabled = true;
			__main_showinputsmenu.Checked = false;
			__main_showinputsmenu.AddToObject("__main_showmoremenu");
			__main_showinputsmenu.AddEvents();//EVT
			htControls.Add("__main_showinputsmenu", __main_showinputsmenu);

			// Group with two children, Area and Perimeter, whose click keys are
			// __main_copyareamenu_click and __main_copyperimetermenu_click.
			__main_copymenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_copymenu.name = "__main_copymenu";
			__main_copymenu.Text = "Copy";
			__main_copymenu.Enabled = true;
			__main_copymenu.Checked = false;
			__main_copymenu.AddToObject("__main_mainmenu");
			__main_copymenu.AddEvents();//EVT
			htControls.Add("__main_copymenu", __main_copymenu);

			__main_copyareamenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_copyareamenu.name = "__main_copyareamenu";
			__main_copyareamenu.Text = "Area";
			__main_copyareamenu.Enabled = true;
			__main_copyareamenu.Checked = false;
			__main_copyareamenu.AddToObject("__main_copymenu");
			__main_copyareamenu.AddEvents();//EVT
			htControls.Add("__main_copyareamenu", __main_copyareamenu);

			__main_copyperimetermenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_copyperimetermenu.name = "__main_copyperimetermenu";
			__main_copyperimetermenu.Text = "Perimeter";
			__main_copyperimetermenu.Enabled = true;
			__main_copyperimetermenu.Checked = false;
			__main_copyperimetermenu.AddToObject("__main_copymenu");
			__main_copyperimetermenu.AddEvents();//EVT
			htControls.Add("__main_copyperimetermenu", __main_copyperimetermenu);

			// Last group under Menu. Its children are Degrees, Radians, a hyphen item, Language,
			// another hyphen item and About..., attached in that order.
			__main_optionsmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_optionsmenu.name = "__main_optionsmenu";
			__main_optionsmenu.Text = "Options";
			__main_optionsmenu.Enabled = true;
			__main_optionsmenu.Checked = false;
			__main_optionsmenu.AddToObject("__main_mainmenu");
			__main_optionsmenu.AddEvents();//EVT
			htControls.Add("__main_optionsmenu", __main_optionsmenu);

			// Degrees and Radians are created side by side and both start with Checked false, like
			// every other menu item in this method.
			__main_degreesmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_degreesmenu.name = "__main_degreesmenu";
			__main_degreesmenu.Text = "Degrees";
			__main_degreesmenu.Enabled = true;
			__main_degreesmenu.Checked = false;
			__main_degreesmenu.AddToObject("__main_optionsmenu");
			__main_degreesmenu.AddEvents();//EVT
			htControls.Add("__main_degreesmenu", __main_degreesmenu);

			__main_radiansmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_radiansmenu.name = "__main_radiansmenu";
			__main_radiansmenu.Text = "Radians";
			__main_radiansmenu.Enabled = true;
			__main_radiansmenu.Checked = false;
			__main_radiansmenu.AddToObject("__main_optionsmenu");
			__main_radiansmenu.AddEvents();//EVT
			htControls.Add("__main_radiansmenu", __main_radiansmenu);

			// First of the two hyphen items in Options, separating the Degrees and Radians pair
			// from Language.
			__main_menu1 = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_menu1.name = "__main_menu1";
			__main_menu1.Text = "-";
			__main_menu1.Enabled = true;
			__main_menu1.Checked = false;
			__main_menu1.AddToObject("__main_optionsmenu");
			__main_menu1.AddEvents();//EVT
			htControls.Add("__main_menu1", __main_menu1);

			// Its click key, __main_languagemenu_click, is separate from the About form's
			// __about_langcombobox_selectionchanged entry; both are registered in htSubs above.
			__main_languagemenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_languagemenu.name = "__main_languagemenu";
			__main_languagemenu.Text = "Language";
			__main_languagemenu.Enabled = true;
			__main_languagemenu.Checked = false;
			__main_languagemenu.AddToObject("__main_optionsmenu");
			__main_languagemenu.AddEvents();//EVT
			htControls.Add("__main_languagemenu", __main_languagemenu);

			__main_menu5 = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_menu5.name = "__main_menu5";
			__main_menu5.Text = "-";
			__main_menu5.Enabled = true;
			__main_menu5.Checked = false;
			__main_menu5.AddToObject("__main_optionsmenu");
			__main_menu5.AddEvents();//EVT
			htControls.Add("__main_menu5", __main_menu5);

			// The final item built. By this point __about_aboutus already exists, because the
			// About form was constructed before the main form.
			__main_aboutmenu = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			__main_aboutmenu.name = "__main_aboutmenu";
			__main_aboutmenu.Text = "About...";
			__main_aboutmenu.Enabled = true;
			__main_aboutmenu.Checked = false;
			__main_aboutmenu.AddToObject("__main_optionsmenu");
			__main_aboutmenu.AddEvents();//EVT
			htControls.Add("__main_aboutmenu", __main_aboutmenu);
		}
	}

}
