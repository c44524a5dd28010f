/*
 * Event handlers and helpers for the main calculator screen and its About page. Numbers are kept
 * in strings parsed with the culture cul, with an empty string counting as 0, and flags are
 * strings compared with "true". A finished swipe read from __main_shapeupevent either steps the
 * selected shape code through a fixed list, wrapping at both ends, or starts the timer that slides
 * the input rows. The swipe handler and __main_movetimer_tick share var__main_xx and var__main_yy:
 * the swipe handler turns them from a start position into a movement delta, and the timer reuses
 * them as tick counter and direction. Exclusive focus flags and per-input recorded flags decide
 * when input changes recalculate or clear. Every method catches exceptions, reports them through
 * ShowError and returns an empty string.
 */
using System;
using System.Drawing;
using Dbasic;
using Dbasic.EnhancedControls;
using System.Windows.Forms;

namespace Dbasic
{
	public partial class b4p
	{
		
		/// <summary>
		/// Law of cosines: returns sqrt(side1² + side2² - 2·side1·side2·cos(angle)) as a string.
		/// The angle goes through __main_degtorad first when degrees are selected, and "" is
		/// returned without calculating when __main_angleoverpi reports "true". Example in degrees:
		/// sides "3" and "4" with angle "90" give 9 + 16 - 24·cos(π/2) ≈ 25, so the result is about
		/// "5".
		/// </summary>
		private string __main_coslawside(string var__main_side1, string var__main_angle1, string var__main_side2)
		{
			string result = "";
			
			try {
			
			if (var__main_degselected.ToLower(cul) == "true")
			{
				var__main_angle1 = __main_degtorad(var__main_angle1);
			}

			if (__main_angleoverpi(var__main_angle1).ToLower(cul) == "true")
			{
				return "";
			}

			result = ((var__main_side1 == "" ? 0d : double.Parse(var__main_side1, cul)) * (var__main_side1 == "" ? 0d : double.Parse(var__main_side1, cul)) + (var__main_side2 == "" ? 0d : double.Parse(var__main_side2, cul)) * (var__main_side2 == "" ? 0d : double.Parse(var__main_side2, cul)) - 2 * (var__main_side1 == "" ? 0d : double.Parse(var__main_side1, cul)) * (var__main_side2 == "" ? 0d : double.Parse(var__main_side2, cul)) * Math.Cos(var__main_angle1 == "" ? 0d : double.Parse(var__main_angle1, cul))).ToString(cul);
			// A negative value under the root is reported through __main_invalidinput and yields
			// "" rather than the NaN that Math.Sqrt would give.
			if ((result == "" ? 0d : double.Parse(result, cul)) < (0))
			{
				__main_invalidinput("");
				return "";
			}

			result = Math.Sqrt(result == "" ? 0d : double.Parse(result, cul)).ToString(cul);

			return result;
			}
			catch (Exception ex) {
				ShowError(ex, "__main_coslawside");
				return "";
			}
		}
		
		/// <summary>
		/// Closes the main form when it exists, otherwise shuts down through CloseProgram.
		/// </summary>
		private string __main_donemenu_click()
		{
			try {
				if (mainForm != null)
				{
					mainForm.Close();
				}
				else
				{
					CloseProgram();
				}
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_donemenu_click");
				return "";
			}
		}
		
		private string __main_shapeupevent_newevent()
		{
			string var__main_i = "";
			string var__main_next = "";
			string var__main_upx = "";
			string var__main_upy = "";
			string var__main_shape = "";
			string var__main_direction = "";
			double var__main_last;
			try {
			// Reads the release point from the event data through __main_shapeobj; the stored
			// values in var__main_xx and var__main_yy are subtracted from it below.
			__main_shapeobj.Value = __main_shapeupevent.Data;
			var__main_upx = Other.GetStringFromObject(__main_shapeobj.GetProperty("X"));
			var__main_upy = Other.GetStringFromObject(__main_shapeobj.GetProperty("Y"));
      
			var__main_xx = ((var__main_upx == "" ? 0d : double.Parse(var__main_upx, cul)) - (var__main_xx == "" ? 0d : double.Parse(var__main_xx, cul))).ToString(cul);
			var__main_yy = ((var__main_upy == "" ? 0d : double.Parse(var__main_upy, cul)) - (var__main_yy == "" ? 0d : double.Parse(var__main_yy, cul))).ToString(cul);
      
			var__main_direction = "0";

			// A swipe counts only if it moves more than 5 units on some axis; otherwise direction
			// stays "0" and no branch runs. The larger axis decides, and ties go vertical: (+12,
			// -4) gives "1", (-3, -9) gives "10", (6, 6) gives "20".
			if (Math.Abs(var__main_xx == "" ? 0d : double.Parse(var__main_xx, cul)) > (5) || Math.Abs(var__main_yy == "" ? 0d : double.Parse(var__main_yy, cul)) > (5))
			{
				if (Math.Abs(var__main_xx == "" ? 0d : double.Parse(var__main_xx, cul)) > Math.Abs(var__main_yy == "" ? 0d : double.Parse(var__main_yy, cul)))
				{
					if ((var__main_xx == "" ? 0d : double.Parse(var__main_xx, cul)) > (0))
					{
						var__main_direction = "1";
					}
					else
					{
						var__main_direction = "2";
					}
				}
				else
				{
					if ((var__main_yy == "" ? 0d : double.Parse(var__main_yy, cul)) > (0))
					{
						var__main_direction = "20";
					}
					else
					{
						var__main_direction = "10";
					}
				}
			}
			// Shape codes in cycling order. A swipe with positive X moves var__main_shapeselected
			// to the next entry, negative X to the previous one.
			var__main_shapenumber =  new string []{"0", "1", "2", "3", "4", "5", "10", "11", "12", "20", "21", "22", "23", "24", "30", "31", "32", "33", "40", "41", "42", "43"};
			
			
			if (var__main_direction == "10"){
				// Acts only when the selected code is "43" and var__main_movedup is not "true"; Y
				// is negative on this branch, so the last clause never stops it.
				if (LCompareEqual(var__main_shapeselected, "43") == false || ((var__main_yy == "" ? 0d : double.Parse(var__main_yy, cul)) < (0) && var__main_movedup.ToLower(cul) == "true") || ((var__main_yy == "" ? 0d : double.Parse(var__main_yy, cul)) > (0)) && (((var__main_movedup.ToLower(cul) == "true") == false))== true)
				{
					return "";
				}

				__main_moveup();
								
			}else if (var__main_direction == "1"){
				var__main_i = "0";
				var__main_last = ((Array)var__main_shapenumber).GetLength(0) - 1;
					  
				// Linear search for the current code. On a match the next index is taken, wrapping
				// from the last entry to index 0, so "5" becomes "10" and "43" becomes "0". A code
				// not in the list is left unchanged, but the window is still reinitialized.
				for(double var__main_counter = 0d; var__main_counter <= var__main_last; var__main_counter+=1d)
				{
					var__main_i = var__main_counter.ToString(cul);
					var__main_shape = ((string[])var__main_shapenumber)[((int)(var__main_i == "" ? 0d : double.Parse(var__main_i, cul)))] ?? "";
					if (CompareEqual(var__main_shape, var__main_shapeselected))
					{
						var__main_next = ((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)) + 1).ToString(cul);
						if (LCompareEqual(var__main_i, ((((Array)var__main_shapenumber).GetLength(0)) - 1).ToString(cul)))
						{
							var__main_next = "0";
						}

						var__main_shapeselected = ((string[])var__main_shapenumber)[((int)(var__main_next == "" ? 0d : double.Parse(var__main_next, cul)))] ?? "";

						break;
					}

				}

				__main_initializewindow();
							
			}else if (var__main_direction == "20"){
				// Mirror of the upward case: with a positive Y delta, __main_movedown runs only
				// when the code is "43" and var__main_movedup is "true".
				if (LCompareEqual(var__main_shapeselected, "43") == false || ((var__main_yy == "" ? 0d : double.Parse(var__main_yy, cul)) < (0) && var__main_movedup.ToLower(cul) == "true") || ((var__main_yy == "" ? 0d : double.Parse(var__main_yy, cul)) > (0)) && (((var__main_movedup.ToLower(cul) == "true") == false))== true)
				{
					return "";
				}

				__main_movedown();
								
			}else if (var__main_direction == "2"){
				var__main_i = "0";
				var__main_last = ((Array)var__main_shapenumber).GetLength(0) - 1;
					  
				// Same search stepping backwards, wrapping from index 0 to the last entry, so "0"
				// becomes "43" and "10" becomes "5".
				for(double var__main_counter = (0); var__main_counter <= var__main_last; var__main_counter+=1)
				{
					var__main_i = var__main_counter.ToString(cul);
					var__main_shape = ((string[])var__main_shapenumber)[((int)(var__main_i == "" ? 0d : double.Parse(var__main_i, cul)))] ?? "";

					if (CompareEqual(var__main_shape, var__main_shapeselected))
					{
						var__main_next = ((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)) - 1).ToString(cul);
						if (LCompareEqual(var__main_i, "0"))
						{
							var__main_next = (((Array)var__main_shapenumber).GetLength(0) - 1).ToString(cul);
						}

						var__main_shapeselected = ((string[])var__main_shapenumber)[((int)(var__main_next == "" ? 0d : double.Parse(var__main_next, cul)))] ?? "";

						break;
					}
                    
				}

				__main_initializewindow();
							
			}
			
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_shapeupevent_newevent");
				return "";
			}
		}
		
		/// <summary>
		/// Selects shape code "24" and rebuilds the window for it; the other shape menu handlers
		/// follow this pattern with their own codes.
		/// </summary>
		private string __main_trapeziummenu_click()
		{
			try {
				var__main_shapeselected = "24";
				__main_initializewindow();
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_trapeziummenu_click");
				return "";
			}
		}
		
		/// <summary>
		/// Takes the current area result off the running total. In the trial version only segment
		/// code "3" may change the total, and the total is shown in either case.
		/// </summary>
		private string __main_subtractmenu_click()
		{
			try {
				if ((var__main_trialversion.ToLower(cul) == "true") == false || LCompareEqual(var__main_shapeselected, "3"))
				{
					var__main_totalarea = ((var__main_totalarea == "" ? 0d : double.Parse(var__main_totalarea, cul)) - (var__main_arearesult == "" ? 0d : double.Parse(var__main_arearesult, cul))).ToString(cul);
				}
				__main_runningtotal(var__main_totalarea);
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_subtractmenu_click");
				return "";
			}
		}
		
		/// <summary>
		/// Keeps the right-edge image 10 units in from the screen width, scaled by fixX (screenX
		/// 240 with fixX 1 gives Left 230), and reloads the calculator bitmap from entry 22 of
		/// var__main_images.
		/// </summary>
		private string __main_flb_resize()
		{
			try {
				__main_rightedgeimage.Left = (int)((screenX - 10) * fixX);
				__main_calc.MyBitmap = Other.GetBitmapFromString(((string[])var__main_images)[22] ?? "");
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_flb_resize");
				return "";
			}
		}
		
		/// <summary>
		/// Entering F after a finished calculation clears the window unless F already holds a
		/// recorded value, so new input starts from empty boxes. Afterwards only the F focus flag
		/// is "true", which lets the input-changed handlers skip every box but this one.
		/// </summary>
		private string __main_finput_gotfocus()
		{
			try {
				if ((var__main_frecorded.ToLower(cul) == "true") == false && var__main_calculationperformed.ToLower(cul) == "true")
				{
					__main_clearwindow();
				}

				var__main_afocus = "false";
				var__main_bfocus = "false";
				var__main_cfocus = "false";
				var__main_dfocus = "false";
				var__main_efocus = "false";
				var__main_ffocus = "true";
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_finput_gotfocus");
				return "";
			}
		}
		
		/// <summary>
		/// Acts on edits to C only while C holds the focus flag. A number above 0 marks C as
		/// recorded and recalculates. "0", a negative number or non-numeric text clears the
		/// recorded flag and resets the labels with __main_defaultlabels("false").
		/// </summary>
		private string __main_cinputchanged_newevent()
		{
			string selstart = "";
			
			try {
			if ((var__main_cfocus.ToLower(cul) == "true") == false)
			{
				return "";
			}

			selstart = __main_cinput.SelectionStart.ToString(cul);
			__main_cinput.SelectionStart = (int)(selstart == "" ? 0d : double.Parse(selstart, cul));

			if (Other.IsNumber(__main_cinput.Text) == "true")
			{
				if (double.Parse(__main_cinput.Text, cul) > (0))
				{
					var__main_crecorded = "true";
					__main_calculateresult();
				}
				else
				{
					var__main_crecorded = "false";

					__main_defaultlabels("false");
				}
			}
			else
			{
				var__main_crecorded = "false";
				__main_defaultlabels("false");
			}
      
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_cinputchanged_newevent");
				return "";
			}
		}
		
		/// <summary>
		/// Shows the running total without changing it.
		/// </summary>
		private string __main_showmenu_click()
		{
			try {
				__main_runningtotal(var__main_totalarea);
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_showmenu_click");
				return "";
			}
		}
		
		/// <summary>
		/// Selects shape code "42" and rebuilds the window.
		/// </summary>
		private string __main_obtusemenu_click()
		{
			try {
				var__main_shapeselected = "42";
				__main_initializewindow();
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_obtusemenu_click");
				return "";
			}
		}
		
		/// <summary>
		/// Same rule as the F handler, applied to A and var__main_arecorded.
		/// </summary>
		private string __main_ainput_gotfocus()
		{
			try {
				if ((var__main_arecorded.ToLower(cul) == "true") == false && var__main_calculationperformed.ToLower(cul) == "true")
				{
					__main_clearwindow();
				}

				var__main_afocus = "true";
				var__main_bfocus = "false";
				var__main_cfocus = "false";
				var__main_dfocus = "false";
				var__main_efocus = "false";
				var__main_ffocus = "false";
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_ainput_gotfocus");
				return "";
			}
		}
		
		/// <summary>
		/// Returns the window to its empty state: black text, empty boxes and default labels. All
		/// six recorded flags and var__main_calculationperformed become "false", so the got-focus
		/// handlers will not clear again until another calculation is performed.
		/// </summary>
		private string __main_clearwindow()
		{
			try {
				__main_ainput.ForeColor = Color.Black;
				__main_binput.ForeColor = Color.Black;
				__main_cinput.ForeColor = Color.Black;
				__main_dinput.ForeColor = Color.Black;
				__main_einput.ForeColor = Color.Black;
				__main_finput.ForeColor = Color.Black;
      
				__main_ainput.Text = "";
				__main_binput.Text = "";
				__main_cinput.Text = "";
				__main_dinput.Text = "";
				__main_einput.Text = "";
				__main_finput.Text = "";
      
				__main_defaultlabels("false");

				var__main_arecorded = "false";
				var__main_brecorded = "false";
				var__main_crecorded = "false";
				var__main_drecorded = "false";
				var__main_erecorded = "false";
				var__main_frecorded = "false";
          
				var__main_calculationperformed = "false";
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_clearwindow");
				return "";
			}
		}
		
		/// <summary>
		/// Re-applies the menu and About captions through __main_lang, so calling it after a
		/// language change relabels the screen. The About heading joins a fixed name with
		/// var__main_versionno, and the notification caption is reset to its plain form, which
		/// __about_aboutload may then replace.
		/// </summary>
		private string __main_updatemenus()
		{
			try {
				__main_donemenu.Text = __main_lang("Done");
				__main_mainmenu.Text = __main_lang("Menu");
				__main_circlesmenu.Text = __main_lang("Circles");
				__main_circlemenu.Text = __main_lang("Circle");
				__main_ellipsemenu.Text = __main_lang("Ellipse");
				__main_sectormenu.Text = __main_lang("Sector");
				__main_segmentmenu.Text = __main_lang("Segment");
				__main_ringmenu.Text = __main_lang("Ring");
				__main_ringsectormenu.Text = __main_lang("Ring Sector");
				__main_hyperbolasmenu.Text = __main_lang("Hyperbolas");
				__main_hyperbolamenu.Text = __main_lang("Hyperbola");
				__main_parabolamenu.Text = __main_lang("Parabola");
				__main_cycloidmenu.Text = __main_lang("Cycloid");
				__main_rectanglesmenu.Text = __main_lang("Rectangles");
				__main_squaremenu.Text = __main_lang("Square");
				__main_rectanglemenu.Text = __main_lang("Rectangle");
      
				__main_parallelogrammenu.Text = __main_lang("Parallelogram");
				__main_trapezoidmenu.Text = __main_lang("Trapezoid");
				__main_trapeziummenu.Text = __main_lang("Trapezium");
				__main_polygonsmenu.Text = __main_lang("Polygons");
				__main_pentagonmenu.Text = __main_lang("Pentagon");
				__main_hexagonmenu.Text = __main_lang("Hexagon");
				__main_octagonmenu.Text = __main_lang("Octagon");
				__main_polygonmenu.Text = __main_lang("Polygon");
				__main_trianglesmenu.Text = __main_lang("Triangles");
				__main_rightmenu.Text = __main_lang("Right");
				__main_acutemenu.Text = __main_lang("Acute");
				__main_obtusemenu.Text = __main_lang("Obtuse");
				__main_anglesmenu.Text = __main_lang("Angles");
				__main_runningtotalmenu.Text = __main_lang("Running Total");
      
				__main_addmenu.Text = __main_lang("Add") + "...";
				__main_subtractmenu.Text = __main_lang("Subtract") + "...";
				__main_clearmenu.Text = __main_lang("Clear");
				__main_showmenu.Text = __main_lang("Show") + "...";
				__main_showmoremenu.Text = __main_lang("Show");
				__main_showformulamenu.Text = __main_lang("Formula") + "...";
				__main_showinputsmenu.Text = __main_lang("Additional Inputs");
				__main_copymenu.Text = __main_lang("Copy");
				__main_copyareamenu.Text = __main_lang("Area");
				__main_copyperimetermenu.Text = __main_lang("Perimeter");
				__main_optionsmenu.Text = __main_lang("Options");
				__main_degreesmenu.Text = __main_lang("Degrees");
				__main_radiansmenu.Text = __main_lang("Radians");
				__main_languagemenu.Text = __main_lang("Language") + "...";
				__main_aboutmenu.Text = __main_lang("About") + "...";

				__about_doneaboutmenu.Text = __main_lang("Done");
				__about_sendmenu.Text = __main_lang("Send");
				__about_applabel.Text = "Area Calculator v" + var__main_versionno;
				__about_langlabel.Text = __main_lang("Language") + ":";
				__about_sendlabel.Text = __main_lang("Send us your feedback") + ":";
				__about_notificationslabel.Text = __main_lang("Notification") + ":";
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_updatemenus");
				return "";
			}
		}
		
		/// <summary>
		/// Overwrites preferences.ini in b4pdir as UTF-8, one value per line in this order:
		/// language, shape code, degree flag, id, var__main_notifylook, notification text. A reader
		/// has to take the lines back in the same order.
		/// </summary>
		private string __main_inisave()
		{
			try {
				htStreams.Add("_main_c1", new CStreamWriter(System.IO.Path.Combine(b4pdir, "preferences.ini"), false, System.Text.Encoding.UTF8));
				((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_langselected);
				((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_shapeselected);
				((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_degselected);
				((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_idno);
				((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_notifylook);
				((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_notifytext);
				
				// Closing the writer flushes the lines to disk; removing the key lets the next
				// save register a new writer under "_main_c1".
				if (htStreams.Contains("_main_c1"))
				{
					((IStream)htStreams["_main_c1"]).Close();
					htStreams.Remove("_main_c1");
					System.GC.Collect();
				}
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_inisave");
				return "";
			}
		}
		
		/// <summary>
		/// Selects shape code "33" and rebuilds the window.
		/// </summary>
		private string __main_polygonmenu_click()
		{
			try {
				var__main_shapeselected = "33";
				__main_initializewindow();
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_polygonmenu_click");
				return "";
			}
		}
		
		/// <summary>
		/// Posts the feedback form. It shows a red sending caption, builds a POST request, writes a
		/// URL-encoded body to the request stream, then attaches a response object and asks for the
		/// reply asynchronously. Each object is stored in htControls and mapped to its name in
		/// CEnhancedObject.htShemotAzamim, with events routed to CEnhancedObject.MetapelEruim. The
		/// mapping of any earlier object under that name is dropped first, so repeated sends keep
		/// one entry per name.
		/// </summary>
		private string __about_sendmenu_click()
		{
			var sendstring = "";
			var var__about_device = "";
			
			try {

			__about_sendlabel.ForeColor = Color.Red;
			__about_sendlabel.Text = __main_lang("Sending Message") + "...";
			
			
			//Setting Up Web Requests...
			if (htControls["__about_request"] != null) {CEnhancedObject.htShemotAzamim.Remove(htControls["__about_request"]);}
			__about_request = new HTTP.WebRequest("http://www.feedback-host.example/areacalculator/contact.php");
			htControls["__about_request"] = __about_request; CEnhancedObject.htShemotAzamim[__about_request] = "__about_request";
			__about_request.Response += CEnhancedObject.MetapelEruim;
				
			__about_request.Method = "POST";
			__about_request.ContentType = "application/x-www-form-urlencoded";
			
			//Setting Up File/Streams...
			if (htControls["__about_stream"] != null) {CEnhancedObject.htShemotAzamim.Remove(htControls["__about_stream"]);}
			__about_stream = new BinaryFile.BinaryFile(__about_request.GetStream(), true);
			htControls["__about_stream"] = __about_stream; CEnhancedObject.htShemotAzamim[__about_stream] = "__about_stream";
			
			// hw is "WM" when cPPC is "true" and "PC" otherwise.
			var__about_device = "PC";
			if (cPPC.ToLower(cul) == "true")
			{
				var__about_device = "WM";
			}

			// Example: a 240 by 320 screen contributes "&width=240&height=320". Only the feedback
			// text passes through __about_replacesendchars; the other values are appended as they
			// are.
			sendstring = "lang=" + var__main_langselected + "&v=" + var__main_versionno + "&id=" + var__main_idno + "&hw=" + var__about_device + "&width=" + screenX.ToString(cul) + "&height=" + screenY.ToString(cul) + "&f=" + __about_replacesendchars(__about_sendtextbox.Text);
			
			//Writing Data Sent...
			__about_stream.WriteBytes(__about_stream.StringToBytes(sendstring));
			
			//Setting Up Web Response...
			if (htControls["__about_response"] != null) {CEnhancedObject.htShemotAzamim.Remove(htControls["__about_response"]);}
			// The response object and its Stream handler are set up before GetAsyncResponse, so
			// the reply has a handler when it arrives.
			__about_response = new HTTP.WebResponse();
			htControls["__about_response"] = __about_response; CEnhancedObject.htShemotAzamim[__about_response] = "__about_response";
			__about_response.Stream += CEnhancedObject.MetapelEruim;
			
			//Requesting...
			__about_request.GetAsyncResponse();

			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__about_sendmenu_click");
				return "";
			}
		}
		
		/// <summary>
		/// Same rules as the C handler, applied to B and var__main_brecorded.
		/// </summary>
		private string __main_binputchanged_newevent()
		{
			string selstart = "";
			
			try {
			if ((var__main_bfocus.ToLower(cul) == "true") == false)
			{
				return "";
			}

			selstart = __main_binput.SelectionStart.ToString(cul);
			__main_binput.SelectionStart = (int)(selstart == "" ? 0d : double.Parse(selstart, cul));

			if (Other.IsNumber(__main_binput.Text) == "true")
			{
				if (double.Parse(__main_binput.Text, cul) > (0))
				{
					var__main_brecorded = "true";
					__main_calculateresult();
				}
				else
				{
					var__main_brecorded = "false";
					__main_defaultlabels("false");
				}
			}
			else
			{
				var__main_brecorded = "false";
				__main_defaultlabels("false");
			}
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_binputchanged_newevent");
				return "";
			}
		}
		
		/// <summary>
		/// Selects segment code "3", the one code the trial version lets the subtract menu change
		/// the total for.
		/// </summary>
		private string __main_segmentmenu_click()
		{
			try {
				var__main_shapeselected = "3";
				__main_initializewindow();
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_segmentmenu_click");
				return "";
			}
		}
		
		private string __main_aboutmenu_click()
		{
			try {
				__about_aboutload();
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_aboutmenu_click");
				return "";
			}
		}
		
		/// <summary>
		/// Law of sines: returns asin(side2·sin(angle)/side1), in degrees when degrees are selected
		/// and radians otherwise. Example in degrees: side1 "2", angle "30" and side2 "2" give
		/// 2·0.5/2 = 0.5 and an answer of about "30".
		/// </summary>
		private string __main_sinlawangle(string var__main_side1, string var__main_angle1, string var__main_side2)
		{
			string result = "";
			string var__main_angle2 = "";
			
			try {
			if (var__main_degselected.ToLower(cul) == "true")
			{
				var__main_angle1 = __main_degtorad(var__main_angle1);
			}

			if (__main_angleoverpi(var__main_angle1).ToLower(cul) == "true")
			{
				return "";
			}

			result = ((var__main_side2 == "" ? 0d : double.Parse(var__main_side2, cul)) * Math.Sin(var__main_angle1 == "" ? 0d : double.Parse(var__main_angle1, cul)) / (var__main_side1 == "" ? 0d : double.Parse(var__main_side1, cul))).ToString(cul);
			// A sine above 1 means no triangle fits these values, so the input is reported as
			// invalid and "" is returned.
			if ((result == "" ? 0d : double.Parse(result, cul)) > (1))
			{
				__main_invalidinput("");
				return "";
			}

			var__main_angle2 = Math.Asin(result == "" ? 0d : double.Parse(result, cul)).ToString(cul);
			if (var__main_degselected.ToLower(cul) == "true")
			{
				var__main_angle2 = __main_radtodeg(var__main_angle2);
			}

			return var__main_angle2;
			}
			catch (Exception ex) {
				ShowError(ex, "__main_sinlawangle");
				return "";
			}
		}
		
		/// <summary>
		/// Selects shape code "5" and rebuilds the window.
		/// </summary>
		private string __main_ringsectormenu_click()
		{
			try {
				var__main_shapeselected = "5";
				__main_initializewindow();
				return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_ringsectormenu_click");
				return "";
			}
		}
		
		/// <summary>
		/// Starts the upward slide: var__main_xx becomes the tick counter, and var__main_yy of "0"
		/// selects the -3 step in __main_movetimer_tick. The timer starts at interval 20, and
		/// var__main_movedup records the raised state for the swipe checks.
		/// </summary>
		private string __main_moveup()
		{
			try {
			//Sets initial starting values for the object timer...
			var__main_xx = "0";
			var__main_yy = "0";
      
			//Sets the initial interval value...
			((EnhancedControls.CEnhancedTimer)htControls["__main_movetimer"]).Interval = 20;
      
			//Starts the timer object...
			((EnhancedControls.CEnhancedTimer)htControls["__main_movetimer"]).Enabled = true;
      
			//Sets the module level switch as start shapes are moving up...
			var__main_movedup = "true";

			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_moveup");
				return "";
			}
		}
		
		/// <summary>
		/// Shows the given value in a message box titled with the translated "Total Area"; the
		/// total itself is not changed.
		/// </summary>
		private string __main_runningtotal(string var__main_tobechanged)
		{
			try {
			MessageBox.Show(var__main_tobechanged, __main_lang("Total Area"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_runningtotal");
				return "";
			}
		}
		
		/// <summary>
		/// Each tick shifts the six input rows and the degree label by the step, working in
		/// unscaled units (divide Top by fixY, add the step, multiply back), then counts the tick
		/// in var__main_xx.
		/// </summary>
		private string __main_movetimer_tick()
		{
			string var__main_step = "";
			
			try {

			//The repeated timer checks to see that the image is
			//at its top destination. Once shown at the top the
			//timer goes off...
			if (LCompareEqual(var__main_xx, "10"))
			{
				((EnhancedControls.CEnhancedTimer)htControls["__main_movetimer"]).Enabled = false;
			}

			// From the ninth tick on (counter above 7), each tick lengthens the interval by 15, so
			// a slide started at 20 runs its last steps at 35, 50 and 65. The timer is switched
			// off when the counter reads "10" at the start of a tick, but that tick still moves.
			// With nothing else changing var__main_xx, that gives 11 moves of 3, or 33 unscaled
			// units.
			if ((var__main_xx == "" ? 0d : double.Parse(var__main_xx, cul)) > (7))
			{
				((EnhancedControls.CEnhancedTimer)htControls["__main_movetimer"]).Interval = ((EnhancedControls.CEnhancedTimer)htControls["__main_movetimer"]).Interval + 15;
			}

			// var__main_yy of "0", as set by __main_moveup, moves the rows up by 3; any other
			// value moves them down by 3.
			var__main_step = "3";
			if (LCompareEqual(var__main_yy, "0"))
			{
				var__main_step = "-3";
			}

			__main_ainput.Top = (int)((__main_ainput.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);
			__main_alabel.Top = (int)((__main_alabel.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);

			__main_binput.Top = (int)((__main_binput.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);
			__main_blabel.Top = (int)((__main_blabel.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);

			__main_cinput.Top = (int)((__main_cinput.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);
			__main_clabel.Top = (int)((__main_clabel.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);

			__main_dinput.Top = (int)((__main_dinput.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);
			__main_dlabel.Top = (int)((__main_dlabel.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);

			__main_einput.Top = (int)((__main_einput.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);
			__main_elabel.Top = (int)((__main_elabel.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);

			__main_finput.Top = (int)((__main_finput.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);
			__main_flabel.Top = (int)((__main_flabel.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);

			__main_deglabel.Top = (int)((__main_deglabel.Top / fixY + (var__main_step == "" ? 0d : double.Parse(var__main_step, cul))) * fixY);

			var__main_xx = ((var__main_xx == "" ? 0d : double.Parse(var__main_xx, cul)) + 1).ToString(cul);

			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__main_movetimer_tick");
				return "";
			}
		}
	}
}
