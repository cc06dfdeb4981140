/*
 * Tests the tag management window opened from the main menu: creating a tag, renaming it, refusing
 * an empty name, and deleting checked tags along with their links to a target. The helper check
 * sets the checked state of every row, and save_tag fills in and registers the tag editor that
 * opened most recently.
 */
using System.Linq;
using System.Windows.Forms;
using Using_sqlite.db;
using Using_sqlite.tag;
using Xunit;
using static Using_sqlite.Tests.TestApp;

namespace Using_sqlite.Tests
{
    public class TagmasterTests
    {
        static Form_manage_tagmaster open_tags(Form_tab_style_main main)
        {
            ItemTests.menu(main, "タグ管理TToolStripMenuItem");
            return opened<Form_manage_tagmaster>();
        }

        static void check(Form form, params string[] names)
        {
            foreach (ListViewItem item in control<ListView>(form, "listView_tagmaster").Items)
            {
                // Every row is set, so rows not named are unchecked rather than left as they were.
                item.Checked = names.Contains(item.Text);
            }
        }

        static void save_tag(string name)
        {
            Form_tagmaster tag = opened<Form_tagmaster>();
            control<TextBox>(tag, "textBox_name").Text = name;
            click(tag, "button_register");
        }

        [Fact]
        public void new_tag_then_rename_show_in_list_and_empty_name_is_refused()
        {
            Form_tab_style_main main = open_main();
            Form_manage_tagmaster form = open_tags(main);
            click(form, "button_new_tag");
            // The new-tag button opens the editor in add mode.
            Assert.Equal("追加", control<Button>(opened<Form_tagmaster>(), "button_register").Text);
            // Registering an empty name gives exactly one message and leaves the editor open, so
            // save_tag can then reuse it.
            Assert.Equal(new[] { "名前が入力されていません！" }, click(opened<Form_tagmaster>(), "button_register"));
            save_tag("旅行");
            Assert.Equal("旅行", rows(form, "listView_tagmaster").Single()[0]);
            check(form, "旅行");
            // Edit acts on the checked row and opens the editor in 修正 mode.
            click(form, "button_edit");
            Assert.Equal("修正", control<Button>(opened<Form_tagmaster>(), "button_register").Text);
            save_tag("旅行2");
            // The rename changes the existing row instead of adding a second one.
            Assert.Equal("旅行2", rows(form, "listView_tagmaster").Single()[0]);
            // A successful register closes the editor.
            Assert.Empty(Application.OpenForms.OfType<Form_tagmaster>());
            form.Close();
            main.Close();
        }

        [Fact]
        public void delete_removes_checked_tags_and_their_links()
        {
            Form_tab_style_main main = open_main();
            // register_string_to_table returns the new id of each name, and those names then show
            // up as tags in the list.
            long a = DBHandle.register_string_to_table("a"), b = DBHandle.register_string_to_table("b"), c = DBHandle.register_string_to_table("c");
            // Target 5 is linked to all three tag ids, with no trade row needed for it.
            TagCntl.register_tag_info(5, a + "|" + b + "|" + c);
            Form_manage_tagmaster form = open_tags(main);
            check(form, "a", "b");
            click(form, "button_delete");
            Assert.Equal("c", rows(form, "listView_tagmaster").Single()[0]);
            // The delete also strips a's and b's ids from target 5's link string, so only c's id
            // remains.
            Assert.Equal(c.ToString(), TagCntl.get_stringID_by_targetid(5));
            form.Close();
            main.Close();
        }
    }
}
