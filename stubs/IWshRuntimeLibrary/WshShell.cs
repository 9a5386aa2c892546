// Stand-in for the COM interop assembly Interop.IWshRuntimeLibrary (Windows Script Host Object Model, Windows only): the shell and shortcut members that SetupUtils calls. Save writes a plain text file at the shortcut path instead of a .lnk.
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string path;

        public WshShortcut(string path)
        {
            this.path = path;
        }

        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }
        public int WindowStyle { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            var text = new StringBuilder("[Shortcut]\n")
                .Append("TargetPath=").Append(TargetPath).Append('\n')
                .Append("WorkingDirectory=").Append(WorkingDirectory).Append('\n')
                .Append("WindowStyle=").Append(WindowStyle).Append('\n')
                .Append("Description=").Append(Description).Append('\n')
                .Append("IconLocation=").Append(IconLocation).Append('\n');
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }
    }
}
