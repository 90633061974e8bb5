// Stand-in of Pinju's client library (Open.Pinju): a file to upload, named by its path on this machine.
using System.IO;

namespace Open.Pinju.Util
{
    public class FileItem
    {
        private readonly string path;

        public FileItem(string path)
        {
            this.path = path;
        }

        internal string FileName
        {
            get { return Path.GetFileName(path); }
        }

        internal byte[] GetContent()
        {
            return File.ReadAllBytes(path);
        }
    }
}
