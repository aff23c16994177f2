/*
 * Checks ArcHTMLWork against real folders and the 7za tool. Each test builds a throwaway folder
 * with TestHelper.MakeFolder, packs it with CompArcHTML through Pack, and then checks the result
 * by extracting it again or by comparing the returned message. CompArcHTML returns null on
 * success, and both it and OpenArcHTML report failures as Japanese messages that are matched
 * verbatim. OpenArcHTML and DeleteCheck both work on the <temp>/ArcHTML folder held in TempRoot.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Evvetix.App.Archtml.Tests
{
    public class ArcHTMLWorkTests
    {
        /// <summary>
        /// xUnit makes a new class instance for every test, so no ArcHTMLWork state carries from
        /// one test to the next.
        /// </summary>
        private readonly ArcHTMLWork work = new ArcHTMLWork();
        private static readonly string TempRoot = Path.Combine(Path.GetTempPath(), "ArcHTML");

        // MainForm と同じく <フォルダ>/<フォルダ名>.archtml へ圧縮する
        private string Pack(string folder, string openHtmlName)
        {
            // For folder /tmp/ArcHTMLTests/x/site this gives
            // /tmp/ArcHTMLTests/x/site/site.archtml, so the archive is written inside the folder
            // being packed.
            string output = folder + Path.DirectorySeparatorChar + Path.GetFileName(folder) + ".archtml";
            // Any non-null return is an error message and fails the test here.
            Assert.Null(this.work.CompArcHTML(folder, openHtmlName, output));
            return output;
        }

        [Fact]
        public void CompArcHTML_packs_the_folder_contents_and_a_marker_naming_the_start_page()
        {
            string folder = TestHelper.MakeFolder("site", "index.html", "page.htm", "sub/data.txt");
            string extracted = TestHelper.Extract(this.Pack(folder, "page.htm"));

            Assert.True(File.Exists(Path.Combine(extracted, "index.html")));
            Assert.True(File.Exists(Path.Combine(extracted, "page.htm")));
            Assert.True(File.Exists(Path.Combine(extracted, "sub", "data.txt")));
            Assert.Contains("<openname>page.htm</openname>", File.ReadAllText(Path.Combine(extracted, "openarchtml.xml")));
        }

        [Fact]
        public void CompArcHTML_reports_a_missing_folder()
        {
            string folder = Path.Combine(TestHelper.MakeFolder("site"), "missing");
            Assert.Equal("圧縮化元のフォルダが見つからない", this.work.CompArcHTML(folder, "index.html", folder + ".archtml"));
        }

        [Fact]
        public void CompArcHTML_with_AUTO_writes_a_linking_page_under_a_free_name_and_opens_it()
        {
            string folder = TestHelper.MakeFolder("site", "a.htm", "b.html");
            // Occupying site.html forces the <AUTO> page onto the next free name, site~0.html, and
            // the check on site.html below proves the existing file is not overwritten.
            File.WriteAllText(Path.Combine(folder, "site.html"), "taken");
            string extracted = TestHelper.Extract(this.Pack(folder, "<AUTO>"));

            // The linking page is read from the source folder, so CompArcHTML leaves it there as
            // well as packing it.
            string page = File.ReadAllText(Path.Combine(folder, "site~0.html"));
            Assert.Contains("<a href=\"a.htm\">a.htm</a>", page);
            Assert.Contains("<a href=\"b.html\">b.html</a>", page);
            Assert.Equal("taken", File.ReadAllText(Path.Combine(folder, "site.html")));
            Assert.True(File.Exists(Path.Combine(extracted, "site~0.html")));
            Assert.Contains("<openname>site~0.html</openname>", File.ReadAllText(Path.Combine(extracted, "openarchtml.xml")));
        }

        [Fact]
        public void OpenArcHTML_refuses_a_wrong_extension_and_a_missing_file()
        {
            string folder = TestHelper.MakeFolder("site", "page.txt");
            // The extension is checked first: page.txt exists yet is refused for its extension,
            // while the missing .archtml gets the file-name message.
            Assert.Equal("正しい拡張子の圧縮化書庫ファイルでははありません", this.work.OpenArcHTML(Path.Combine(folder, "page.txt")));
            Assert.Equal("圧縮化書庫ファイルのファイル名が正しくありません", this.work.OpenArcHTML(Path.Combine(folder, "missing.archtml")));
        }

        [Fact]
        public void OpenArcHTML_extracts_a_packed_archive_into_a_new_temp_folder()
        {
            string archive = this.Pack(TestHelper.MakeFolder("site", "index.html", "sub/data.txt"), "index.html");
            Directory.CreateDirectory(TempRoot);
            // The snapshot lets Single below find the one directory this call created; it fails if
            // none or several appear.
            string[] before = Directory.GetDirectories(TempRoot);

            this.work.OpenArcHTML(archive);

            string extracted = Directory.GetDirectories(TempRoot).Except(before).Single();
            Assert.True(File.Exists(Path.Combine(extracted, "index.html")));
            Assert.True(File.Exists(Path.Combine(extracted, "sub", "data.txt")));
        }

        [Fact]
        public void OpenArcHTML_starts_no_program_that_the_marker_names()
        {
            string folder = TestHelper.MakeFolder("site");
            string script = Path.Combine(folder, "run.sh");
            // If the script ever ran, it would leave a run.sh.ran file; chmod makes it executable
            // so that a launch would really run it.
            File.WriteAllText(script, "#!/bin/sh\ntouch \"" + script + ".ran\"\n");
            using (Process chmod = Process.Start("chmod", "+x \"" + script + "\""))
            {
                chmod.WaitForExit();
            }

            Assert.Equal("HTMLファイルの起動に失敗した", this.work.OpenArcHTML(this.Pack(folder, "run.sh")));
            Assert.False(File.Exists(script + ".ran"));
        }

        [Fact]
        public void DeleteNormalFile_keeps_only_the_named_file()
        {
            string folder = TestHelper.MakeFolder("site", "site.archtml", "index.html", "sub/data.txt");

            Assert.True(this.work.DeleteNormalFile(folder, Path.Combine(folder, "site.archtml")));

            // GetFileSystemEntries lists directories too, so this also proves that sub and its
            // file were removed.
            Assert.Equal(new[] { Path.Combine(folder, "site.archtml") }, Directory.GetFileSystemEntries(folder));
        }

        [Fact]
        public void DeleteCheck_removes_the_temp_root()
        {
            // A non-empty subfolder makes DeleteCheck remove a whole tree, not just an empty
            // folder.
            Directory.CreateDirectory(Path.Combine(TempRoot, "left"));

            Assert.True(this.work.DeleteCheck());

            Assert.False(Directory.Exists(TempRoot));
        }
    }
}
