// Stand-in for IWshRuntimeLibrary (the Windows Script Host object model, COM interop "Interop.IWshRuntimeLibrary"):
// only the shortcut members NetShopClient calls (BasicSettingUCL: WshShellClass, CreateShortcut, IWshShortcut
// TargetPath/WorkingDirectory/IconLocation/Save). Save writes the shortcut's fields as text to the file it names.
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string fullName;

        public WshShortcut(string pathLink)
        {
            fullName = pathLink;
        }

        public string TargetPath { get; set; }

        public string WorkingDirectory { get; set; }

        public string IconLocation { get; set; }

        public void Save()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("[Shortcut]");
            sb.AppendLine("TargetPath=" + TargetPath);
            sb.AppendLine("WorkingDirectory=" + WorkingDirectory);
            sb.AppendLine("IconLocation=" + IconLocation);
            string dir = Path.GetDirectoryName(Path.GetFullPath(fullName));
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllText(fullName, sb.ToString(), Encoding.UTF8);
        }
    }
}
