/*
 * Shared helpers for the tests: throwaway folders under the temp directory, extraction with 7za,
 * reflection access to non-public members, and a shown MainForm. Field and Call are how the tests
 * reach controls and handlers that are not public.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

// <temp>/ArcHTML を消す DeleteCheck があるため、テストは並列に走らせない
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evvetix.App.Archtml.Tests
{
    static class TestHelper
    {
        // テスト用のフォルダ <temp>/ArcHTMLTests/<乱数>/<name> を作り、files の各ファイルを書く
        public static string MakeFolder(string name, params string[] files)
        {
            // The random segment lets several tests use the same name, such as site, without
            // clashing.
            string folder = Path.Combine(Path.GetTempPath(), "ArcHTMLTests", Path.GetRandomFileName(), name);
            Directory.CreateDirectory(folder);
            foreach (string file in files)
            {
                string path = Path.Combine(folder, file);
                // Nested names such as sub/data.txt get their folder created first, and the file
                // then holds <html>sub/data.txt</html>.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, "<html>" + file + "</html>");
            }
            return folder;
        }

        // Debian の 7za で書庫を新しいフォルダへ展開し、そのフォルダを返す
        public static string Extract(string archive)
        {
            string folder = MakeFolder("extracted");
            using (Process p = Process.Start(new ProcessStartInfo("7za", "x \"" + archive + "\" -o\"" + folder + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Reading the redirected output to the end before waiting keeps 7za from blocking
                // on a full pipe.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
            return folder;
        }

        public static T Field<T>(object owner, string name)
        {
            // Only non-public instance fields are searched; a wrong name leaves GetField null, so
            // GetValue throws NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        // Program と同じく MainForm を作り、表示して Load を走らせる
        public static MainForm ShowMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }
    }
}
