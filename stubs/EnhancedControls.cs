// Stand-in for the Basic4ppc runtime's controls (namespace Dbasic.EnhancedControls), written from
// their callers in src/: each control takes the b4p, is stored in htControls under its lower-case
// name, and AddEvents() ties its event to the sub that htSubs holds under "<name>_<event>".
namespace Dbasic.EnhancedControls
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    public interface IEnhancedControl
    {
        void AddRunTimeEvent(string eventName, string subName);
    }

    public class CHtControls : Hashtable
    {
    }

    public class CEnhancedObject
    {
        public Hashtable htShemotAzamim = new Hashtable();
        private b4p b4p;

        public CEnhancedObject(b4p b4p)
        {
            this.b4p = b4p;
        }

        // Runs the sub that htSubs holds under subName, if it holds one.
        internal void RunSub(string subName, params object[] args)
        {
            Delegate sub = (Delegate)b4p.htSubs[subName];
            if (sub != null)
            {
                sub.DynamicInvoke(args);
            }
        }

        // The one handler of every library event: each library object has a single event,
        // and the sub is "<its name>_<that event's name>".
        public void MetapelEruim(object sender, EventArgs e)
        {
            RunSub(htShemotAzamim[sender] + "_" + sender.GetType().GetEvents()[0].Name.ToLower(b4p.cul));
        }

        public object GetControlStringOrRef(string module, string name)
        {
            return b4p.htControls["__" + module.ToLower(b4p.cul) + "_" + name.ToLower(b4p.cul)];
        }

        public void AddRunTimeEvent(object control, string name, string eventName, string subName)
        {
            EventInfo ev = control.GetType().GetEvent(eventName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
            EventHandler run = delegate { RunSub(subName); };
            ev.AddEventHandler(control, Delegate.CreateDelegate(ev.EventHandlerType, run.Target, run.Method));
        }
    }

    public class CEnhancedForm : Form
    {
        public string name;
        public Graphics graphics;
        private b4p b4p;

        public CEnhancedForm(b4p b4p)
        {
            this.b4p = b4p;
            BackgroundImage = new Bitmap(b4p.screenX, b4p.screenY);
            graphics = Graphics.FromImage(BackgroundImage);
        }

        public Bitmap MyBitmap
        {
            set { BackgroundImage = value; }
        }

        public void AddEvents()
        {
            FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                b4p.CEnhancedObject.RunSub(name + "_close");
                if (this != b4p.mainForm && e.CloseReason == CloseReason.UserClosing)
                {
                    // Only the main form ends the program; another form is hidden, to be shown again.
                    e.Cancel = true;
                    close();
                }
            };
        }

        public void show()
        {
            if (b4p.mainForm == null)
            {
                b4p.mainForm = this;
            }
            b4p.shownForm = this;
            ClientSize = new Size(b4p.screenX, b4p.screenY);
            Show();
            Activate();
        }

        public void close()
        {
            Hide();
        }
    }

    public class CEnhancedLabel : Label
    {
        public string name;

        public CEnhancedLabel(b4p b4p)
        {
        }

        // A label keeps its colours when disabled: the program colours the disabled directions label.
        public new bool Enabled { get; set; }

        public bool Transparent
        {
            set
            {
                if (value)
                {
                    BackColor = Color.Transparent;
                }
            }
        }
    }

    public class CEnhancedTextBox : TextBox
    {
        public string name;
        private b4p b4p;

        public CEnhancedTextBox(b4p b4p)
        {
            this.b4p = b4p;
        }

        public bool multiline
        {
            set { Multiline = value; }
        }

        public void AddEvents()
        {
            GotFocus += delegate { b4p.CEnhancedObject.RunSub(name + "_gotfocus"); };
        }
    }

    public class CEnhancedCombo : ComboBox
    {
        public string name;
        private b4p b4p;

        public CEnhancedCombo(b4p b4p)
        {
            this.b4p = b4p;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public void AddEvents()
        {
            SelectedIndexChanged += delegate
            {
                b4p.CEnhancedObject.RunSub(name + "_selectionchanged", SelectedIndex.ToString(b4p.cul), Text);
            };
        }
    }

    public class CEnhancedMenu : MenuItem
    {
        public string name;
        private b4p b4p;

        public CEnhancedMenu(b4p b4p)
        {
            this.b4p = b4p;
        }

        public void AddToObject(string parentName)
        {
            object parent = b4p.htControls[parentName];
            if (parent is Form)
            {
                Form form = (Form)parent;
                if (form.Menu == null)
                {
                    form.Menu = new MainMenu();
                }
                form.Menu.MenuItems.Add(this);
            }
            else
            {
                ((MenuItem)parent).MenuItems.Add(this);
            }
        }

        public void AddEvents()
        {
            Click += delegate { b4p.CEnhancedObject.RunSub(name + "_click"); };
        }
    }

    public class CEnhancedImage : PictureBox
    {
        public string name;
        private b4p b4p;

        public CEnhancedImage(b4p b4p)
        {
            this.b4p = b4p;
        }

        public string MyImageMode
        {
            set { SizeMode = value.ToLower(b4p.cul) == "cstretchimage" ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal; }
        }

        public Bitmap MyBitmap
        {
            set { Image = value; }
        }

        public string propName
        {
            get { return name; }
        }

        public void AddEvents()
        {
            Click += delegate { b4p.CEnhancedObject.RunSub(name + "_click"); };
        }
    }

    public class CEnhancedTimer : Timer
    {
        public string name;
        private b4p b4p;

        public CEnhancedTimer(b4p b4p)
        {
            this.b4p = b4p;
        }

        public void AddEvents()
        {
            Tick += delegate { b4p.CEnhancedObject.RunSub(name + "_tick"); };
        }
    }
}
