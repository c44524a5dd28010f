// Stand-in for the FormLib library, written from its callers in src/: the form's Resize and MinimizeBox.
namespace FormLib
{
    using System;
    using System.Windows.Forms;

    public class FormLib
    {
        public event EventHandler Resize;
        private Form form;

        public FormLib(Form form, Dbasic.b4p b4p)
        {
            this.form = form;
            form.Resize += delegate
            {
                if (Resize != null)
                {
                    Resize(this, EventArgs.Empty);
                }
            };
        }

        public bool MinimizeBox
        {
            set { form.MinimizeBox = value; }
        }
    }
}
