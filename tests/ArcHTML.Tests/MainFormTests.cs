/*
 * Drives a shown MainForm through reflection: TestHelper.Field reaches private controls and
 * TestHelper.Call invokes private event handlers. Setting textBoxTarget.Text is enough to refresh
 * the start-page list in comboBoxOpen, the Run button state and the output path, and the tests
 * read those controls straight after the assignment. Each test shows its own form inside a using
 * block, so the form is disposed at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Evvetix.App.Archtml.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainForm_opens_with_its_tabs_labels_icon_and_messages()
        {
            using (MainForm form = TestHelper.ShowMainForm())
            {
                Assert.True(form.Visible);
                Assert.NotNull(form.Icon);
                Assert.Equal("生成", TestHelper.Field<TabPage>(form, "tabPage1").Text);
                Assert.Equal("その他", TestHelper.Field<TabPage>(form, "tabPage2").Text);
                Assert.Equal("変換対象フォルダを指定してください。(&F)", TestHelper.Field<Label>(form, "labelTarget").Text);
                // LocalData.Err7zipNotFound is read statically, without going through the form.
                Assert.Equal("7-Zip実行モジュールが見つかりません", LocalData.Err7zipNotFound);
            }
        }

        // 生成タブ: 変換対象フォルダを入力し、開始ページの一覧を返す
        private static ComboBox TypeTarget(MainForm form, string folder)
        {
            // Only Text is set and no key or focus events are raised, so the form must react to
            // the text change by itself.
            TestHelper.Field<TextBox>(form, "textBoxTarget").Text = folder;
            return TestHelper.Field<ComboBox>(form, "comboBoxOpen");
        }

        [Fact]
        public void A_folder_with_index_lists_its_pages_in_search_order_and_selects_index()
        {
            // data.txt is there to show that files which are not pages are left out of the list.
            string folder = TestHelper.MakeFolder("site", "page.htm", "index.html", "inc.shtml", "arc.mht", "data.txt");
            using (MainForm form = TestHelper.ShowMainForm())
            {
                ComboBox combo = TypeTarget(form, folder);

                string[] items = combo.Items.Cast<string>().ToArray();
                // The .htm and .html pages come first in an order the test leaves open, so they
                // are sorted before comparing; .shtml then .mht follow, and <AUTO> comes last.
                Assert.Equal(new[] { "index.html", "page.htm" }, items.Take(2).OrderBy(item => item));
                Assert.Equal(new[] { "inc.shtml", "arc.mht", "<AUTO>" }, items.Skip(2));
                // index.html is selected whichever of the first two positions it holds.
                Assert.Equal("index.html", combo.SelectedItem);
                Assert.True(TestHelper.Field<Button>(form, "buttonRun").Enabled);
            }
        }

        [Fact]
        public void Without_index_a_single_page_is_selected_and_three_pages_select_AUTO()
        {
            using (MainForm form = TestHelper.ShowMainForm())
            {
                // With no index page, a single page is selected directly, while three pages fall
                // back to <AUTO>.
                Assert.Equal("only.htm", TypeTarget(form, TestHelper.MakeFolder("one", "only.htm")).SelectedItem);
                Assert.Equal("<AUTO>", TypeTarget(form, TestHelper.MakeFolder("three", "a.htm", "b.htm", "c.htm")).SelectedItem);
            }
        }

        [Fact]
        public void An_empty_or_missing_folder_empties_the_list_and_disables_Run()
        {
            string empty = TestHelper.MakeFolder("empty");
            using (MainForm form = TestHelper.ShowMainForm())
            {
                Button run = TestHelper.Field<Button>(form, "buttonRun");
                foreach (string folder in new[] { empty, Path.Combine(empty, "missing") })
                {
                    // The form is first given a valid site, so the checks prove that the change
                    // disables Run rather than Run starting disabled.
                    TypeTarget(form, TestHelper.MakeFolder("site", "index.html"));
                    Assert.True(run.Enabled);

                    Assert.Empty(TypeTarget(form, folder).Items);
                    Assert.False(run.Enabled);
                }
            }
        }

        [Fact]
        public void The_output_file_is_in_the_folder_or_on_the_desktop()
        {
            string folder = TestHelper.MakeFolder("site", "index.html");
            using (MainForm form = TestHelper.ShowMainForm())
            {
                TextBox output = TestHelper.Field<TextBox>(form, "textBoxOutput");
                TypeTarget(form, folder);
                // With checkBoxSame ticked, folder .../site gives .../site/site.archtml; unticking
                // it keeps the name site.archtml but moves it to the Desktop.
                Assert.Equal(Path.Combine(folder, "site.archtml"), output.Text);

                TestHelper.Field<CheckBox>(form, "checkBoxSame").Checked = false;
                Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "site.archtml"), output.Text);
                Assert.True(TestHelper.Field<Button>(form, "buttonOutput").Enabled);
            }
        }

        [Fact]
        public void Unticking_open_folder_unticks_and_disables_delete()
        {
            using (MainForm form = TestHelper.ShowMainForm())
            {
                CheckBox delete = TestHelper.Field<CheckBox>(form, "checkBoxDeleteFiles");
                // Ticking delete first lets the test prove that unticking checkBoxOther clears it
                // as well as disabling it.
                delete.Checked = true;

                TestHelper.Field<CheckBox>(form, "checkBoxOther").Checked = false;

                Assert.False(delete.Checked);
                Assert.False(delete.Enabled);
            }
        }

        [Fact]
        public void A_dropped_folder_becomes_the_folder_to_pack()
        {
            string folder = TestHelper.MakeFolder("site", "index.html");
            using (MainForm form = TestHelper.ShowMainForm())
            {
                // Effect starts as None; a text-only drag must stay at None, while a file drop is
                // given All.
                DragEventArgs text = new DragEventArgs(new DataObject(DataFormats.Text, "x"), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { folder }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                // The handlers are private and receive null as sender.
                TestHelper.Call(form, "textBoxTarget_DragEnter", null, text);
                TestHelper.Call(form, "textBoxTarget_DragEnter", null, drop);
                Assert.Equal(DragDropEffects.None, text.Effect);
                Assert.Equal(DragDropEffects.All, drop.Effect);

                TestHelper.Call(form, "textBoxTarget_DragDrop", null, drop);

                Assert.Equal(folder, TestHelper.Field<TextBox>(form, "textBoxTarget").Text);
                // A drop refreshes the start-page list the same way typing does.
                Assert.Equal("index.html", TestHelper.Field<ComboBox>(form, "comboBoxOpen").SelectedItem);
            }
        }
    }
}
