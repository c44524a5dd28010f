// Stand-in for the Clipboard library, written from its callers in src/: puts text on the system clipboard.
namespace Clipboard
{
    public class Clipboard
    {
        public void SetData(string text)
        {
            System.Windows.Forms.Clipboard.SetText(text);
        }
    }
}
