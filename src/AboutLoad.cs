/*
 * Shows the About form and fills it: sets the form bitmap, adds a 32 by 32 logo image control at
 * (5,5), loads the combo box and notification text, and empties the feedback box. The notification
 * label turns red with a "New" prefix when var__main_notifylook is not "true". That load then sets
 * the flag back to "true", so later loads show the plain black caption. Any exception goes to
 * ShowError, and the method still returns an empty string.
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
		private string __about_aboutload()
		{
			var var__about_form = "";
			
			try {
			__about_aboutus.show();
			__about_aboutus.MyBitmap = Other.GetBitmapFromString(((string[])var__main_images)[22] ?? "");
			
			var__about_form = Dbasic.Other.FixRuntimeControlName("AboutUs", "about").ToLower(cul);
			var var__about_logoaboutimage = new Dbasic.EnhancedControls.CEnhancedImage(this);
			var__about_logoaboutimage.name = "_" + Dbasic.Other.FixRuntimeControlName("logoAboutImage", "about").ToLower(cul);
			var__about_logoaboutimage.Left = 5;
			var__about_logoaboutimage.Top = 5;
			var__about_logoaboutimage.Width = 32;
			var__about_logoaboutimage.Height = 32;
			var__about_logoaboutimage.BackColor = System.Drawing.Color.Beige;
			var__about_logoaboutimage.ForeColor = System.Drawing.Color.Black;
			((Control)htControls["_" + var__about_form]).Controls.Add(var__about_logoaboutimage);
			// Removing any entry under this name before adding keeps one entry per name, so the
			// page can be loaded again. The new control replaces the earlier one in htControls,
			// which the lines below read back by key.
			htControls.Remove(var__about_logoaboutimage.name);
			htControls.Add(var__about_logoaboutimage.name, var__about_logoaboutimage);
			var__about_logoaboutimage.AddEvents();
			
			
			((Dbasic.EnhancedControls.CEnhancedImage)htControls["__about_logoaboutimage"]).MyImageMode = "cstretchimage";
			((Dbasic.EnhancedControls.CEnhancedImage)htControls["__about_logoaboutimage"]).MyBitmap = Other.GetBitmapFromString(((string[])var__main_images)[((int)24)] ?? "");
			((Dbasic.EnhancedControls.CEnhancedImage)htControls["__about_logoaboutimage"]).BringToFront();
			
			
			__about_loadcombobox();
			__about_sendtextbox.Focus();
			__about_notifylabel.Text = var__main_notifytext;

			if (var__main_notifylook.ToLower(cul) == "true")
			{
				__about_notificationslabel.ForeColor = Color.Black;
				__about_notificationslabel.Text = __main_lang("Notification") + ":";
			}
			else
			{
				__about_notificationslabel.ForeColor = Color.Red;
				__about_notificationslabel.Text = __main_lang("New") + " " + __main_lang("Notification") + ":";
				((EnhancedControls.CEnhancedImage)htControls["__main_notificationimage"]).Visible = false;

				__main_directionslabel.ForeColor = Color.Black;
				__main_directionslabel.Text = "";
				
				// Marks the notification as seen; later loads take the black branch, and
				// __main_inisave writes this flag out.
				var__main_notifylook = "true";
			}

			
			__about_sendtextbox.Text = "";
			return "";
			}
			catch (Exception ex) {
				ShowError(ex, "__about_aboutload");
				return "";
			}
		}
	}
}
