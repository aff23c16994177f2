/*
 * Runs the setup tab's create, check and delete methods against the real HKEY_CLASSES_ROOT and the
 * real SendTo and Desktop folders. Before each run, the test sets aside what was there: MoveKey
 * and CopyKey move the .archtml and ArcHTML keys to .saved names, and an existing ArcHTML.lnk is
 * kept as bytes. The finally blocks put that state back whether or not an assertion failed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Evvetix.App.Archtml.Tests
{
    // その他タブ: Setting が呼ぶ MainForm のメソッドを順に呼び、レジストリとショートカットは元に戻す
    public class SetupTabTests
    {
        [Fact]
        public void Association_is_created_checked_and_removed()
        {
            MoveKey(".archtml", ".archtml.saved");
            MoveKey("ArcHTML", "ArcHTML.saved");
            try
            {
                using (MainForm form = TestHelper.ShowMainForm())
                {
                    CheckBox box = TestHelper.Field<CheckBox>(form, "checkBoxSetup1");

                    // Check is called after Create so that the box reflects what the registry now
                    // holds.
                    TestHelper.Call(form, "CreateRegistry");
                    TestHelper.Call(form, "CheckeRegistry");
                    Assert.True(box.Checked);
                    using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(".archtml"))
                    {
                        Assert.Equal("ArcHTML", key.GetValue(""));
                        // The open command quotes both the program path and %1, so paths
                        // containing spaces stay single arguments.
                        Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", key.OpenSubKey(@"shell\open\command").GetValue(""));
                        Assert.Equal("\"" + Application.ExecutablePath + "\"", key.OpenSubKey("DefaultIcon").GetValue(""));
                    }

                    TestHelper.Call(form, "DeleteRegistry");
                    TestHelper.Call(form, "CheckeRegistry");
                    Assert.False(box.Checked);
                    Assert.Null(Registry.ClassesRoot.OpenSubKey(".archtml"));
                }
            }
            finally
            {
                // The false argument makes this a no-op when .archtml is already gone; otherwise
                // it clears any key the test left before the saved one moves back.
                Registry.ClassesRoot.DeleteSubKeyTree(".archtml", false);
                MoveKey(".archtml.saved", ".archtml");
                MoveKey("ArcHTML.saved", "ArcHTML");
            }
        }

        [Theory]
        [InlineData(Environment.SpecialFolder.SendTo, "CreateSendToShortcut", "CheckSendToShortcut", "DeleteSendToShortCut", "checkBoxSetup2")]
        [InlineData(Environment.SpecialFolder.Desktop, "CreateDesktopShortcut", "CheckDesktopShortcut", "DeleteDesktopShortCut", "checkBoxSetup3")]
        public void Shortcut_is_created_checked_and_removed(Environment.SpecialFolder folder, string create, string check, string delete, string boxName)
        {
            // Windows と同じくデスクトップのフォルダはあるものとする (送るは Mono では空文字列)
            string folderPath = Environment.GetFolderPath(folder);
            if (folderPath.Length > 0)
            {
                Directory.CreateDirectory(folderPath);
            }
            string shortcut = folderPath + @"\ArcHTML.lnk";
            // null means no shortcut existed before; then nothing is written back, since the
            // delete step has already removed the test's one.
            byte[] saved = File.Exists(shortcut) ? File.ReadAllBytes(shortcut) : null;
            try
            {
                using (MainForm form = TestHelper.ShowMainForm())
                {
                    CheckBox box = TestHelper.Field<CheckBox>(form, boxName);

                    TestHelper.Call(form, create);
                    TestHelper.Call(form, check);
                    Assert.True(box.Checked);
                    // With the stub shortcut, Save writes plain text, which is why ReadAllText can
                    // find the program path in it.
                    Assert.Contains(Application.ExecutablePath, File.ReadAllText(shortcut));

                    TestHelper.Call(form, delete);
                    TestHelper.Call(form, check);
                    Assert.False(box.Checked);
                    Assert.False(File.Exists(shortcut));
                }
            }
            finally
            {
                if (saved != null)
                {
                    File.WriteAllBytes(shortcut, saved);
                }
            }
        }

        // HKEY_CLASSES_ROOT の from を値とサブキーごと to へ移す (from が無ければ何もしない)
        private static void MoveKey(string from, string to)
        {
            using (RegistryKey source = Registry.ClassesRoot.OpenSubKey(from))
            {
                if (source == null)
                {
                    return;
                }
                using (RegistryKey target = Registry.ClassesRoot.CreateSubKey(to))
                {
                    CopyKey(source, target);
                }
            }
            // Both handles are closed by the using blocks before DeleteSubKeyTree removes the
            // source.
            Registry.ClassesRoot.DeleteSubKeyTree(from);
        }

        private static void CopyKey(RegistryKey source, RegistryKey target)
        {
            foreach (string name in source.GetValueNames())
            {
                // GetValueKind keeps each value's registry type, so an expandable string stays
                // expandable instead of becoming plain text.
                target.SetValue(name, source.GetValue(name), source.GetValueKind(name));
            }
            foreach (string name in source.GetSubKeyNames())
            {
                using (RegistryKey subSource = source.OpenSubKey(name))
                using (RegistryKey subTarget = target.CreateSubKey(name))
                {
                    // Recurses depth first, so the whole tree under the source is copied before
                    // MoveKey deletes it.
                    CopyKey(subSource, subTarget);
                }
            }
        }
    }
}
