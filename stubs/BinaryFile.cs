// Stand-in for the BinaryFile library, written from its callers in src/: writes bytes to a stream.
namespace BinaryFile
{
    using System.IO;
    using System.Text;

    public class BinaryFile
    {
        private Stream stream;

        // The flag of the callers' constructor; this stand-in writes text as UTF-8 either way.
        public BinaryFile(Stream stream, bool flag)
        {
            this.stream = stream;
        }

        public void WriteBytes(byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }

        public byte[] StringToBytes(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }
    }
}
