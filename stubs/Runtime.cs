// Stand-in for the Basic4ppc runtime's helpers (namespace Dbasic), written from their callers in src/.
namespace Dbasic
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Text;

    public delegate string del0();
    public delegate string del1(string arg1);
    public delegate string del2(string arg1, string arg2);
    public delegate string del3(string arg1, string arg2, string arg3);

    public interface IStream
    {
        void Close();
    }

    public class CStreamReader : StreamReader, IStream
    {
        public CStreamReader(string path, Encoding encoding) : base(path, encoding)
        {
        }
    }

    public class CStreamWriter : StreamWriter, IStream
    {
        public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding)
        {
        }
    }

    public class CCompareNumbers
    {
    }

    public class Other
    {
        private b4p b4p;

        public Other(b4p b4p)
        {
            this.b4p = b4p;
        }

        // A picture by its path under the program's folder.
        public Bitmap GetBitmapFromString(string path)
        {
            return new Bitmap(Path.Combine(b4p.b4pdir, path));
        }

        public string GetStringFromObject(object value)
        {
            return Convert.ToString(value, b4p.cul);
        }

        public string IsNumber(string value)
        {
            double number;
            return double.TryParse(value, NumberStyles.Float, b4p.cul, out number) ? "true" : "false";
        }

        // Like String.Substring, but a count past the end takes what there is.
        public string SubString(string value, int start, int count)
        {
            return value.Substring(start, Math.Min(count, value.Length - start));
        }

        // Fills the ArrayList htControls[listName] with the paths of the files in dir that match pattern.
        public int FileSearch(string listName, string dir, string pattern)
        {
            ArrayList list = (ArrayList)b4p.htControls[listName];
            list.AddRange(Directory.GetFiles(dir, pattern));
            return list.Count;
        }

        public static string FixRuntimeControlName(string name, string module)
        {
            return "_" + module + "_" + name;
        }
    }
}
