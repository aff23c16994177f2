// スタブ: Windows Script Host の COM ライブラリ (IWshRuntimeLibrary) の代替。
// COM の無い環境で MainForm のショートカット作成を動かすため、MainForm が呼ぶ型とメンバーだけを持つ。
// Save はショートカット (.lnk) の代わりに、4つの値を1行ずつ書いたテキストファイルを作る。
using System.IO;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// Any path is accepted; the real CreateShortcut rejects names not ending in .lnk or .url.
    /// </summary>
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public interface WshShortcut
    {
        string TargetPath { get; set; }
        string IconLocation { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new Shortcut(PathLink);
        }

        // CreateShortcut が返すショートカット
        private class Shortcut : WshShortcut
        {
            private readonly string pathLink;

            public Shortcut(string pathLink)
            {
                this.pathLink = pathLink;
            }

            public string TargetPath { get; set; }
            public string IconLocation { get; set; }
            public string Description { get; set; }
            public string WorkingDirectory { get; set; }

            public void Save()
            {
                File.WriteAllLines(this.pathLink, new string[] { this.TargetPath, this.IconLocation, this.Description, this.WorkingDirectory });
            }
        }
    }
}
