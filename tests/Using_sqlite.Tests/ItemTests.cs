/*
 * Tests the item-management window, reached through the main menu. Registering with an empty name
 * is refused, and a new item is appended with display order 9999. An item edited to be hidden
 * stays in the window's list with its order, but drops out of the item list the database handle
 * returns.
 */
using System.Linq;
using System.Windows.Forms;
using Using_sqlite.db;
using Xunit;
using static Using_sqlite.Tests.TestApp;

namespace Using_sqlite.Tests
{
    public class ItemTests
    {
        /// <summary>
        /// Clicks the named item of a drop-down of the main menu.
        /// </summary>
        internal static void menu(Form_tab_style_main main, string name)
        {
            // Searches the drop-downs of every top-level menu item. Single throws unless exactly
            // one item has the name, so a renamed or duplicated menu item fails the test here.
            main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>()).Single(i => i.Name == name).PerformClick();
        }

        static Form_manage_item open_items(Form_tab_style_main main)
        {
            menu(main, "費目管理IToolStripMenuItem");
            return opened<Form_manage_item>();
        }

        [Fact]
        public void empty_name_is_refused_then_item_is_added_with_order_9999()
        {
            Form_tab_style_main main = open_main();
            Form_manage_item form = open_items(main);
            Assert.Equal(new[] { "名前が入力されていません！" }, click(form, "button_register"));
            // The 17 rows are the initial items; the refused register adds none.
            Assert.Equal(17, rows(form, "listView_item").Count);
            control<TextBox>(form, "textBox_name").Text = "ペット費";
            control<TextBox>(form, "textBox_note").Text = "餌代";
            control<CheckBox>(form, "checkBox_disp").Checked = true;
            Assert.Empty(click(form, "button_register"));
            // The new item is the 18th row, at index 17, with order 9999 and shown.
            Assert.Equal(new[] { "ペット費", "餌代", "9999", "表示" }, rows(form, "listView_item")[17].Take(4));
            Assert.Equal("ペット費", DBHandle.get_Table_item_List().Last().name);
            form.Close();
            main.Close();
        }

        [Fact]
        public void changed_item_not_shown_stays_in_list_but_leaves_item_list()
        {
            Form_tab_style_main main = open_main();
            Form_manage_item form = open_items(main);
            select(form, "listView_item", "教育費");
            Assert.Equal("修正", control<Button>(form, "button_register").Text);
            control<TextBox>(form, "textBox_name").Text = "学費";
            control<CheckBox>(form, "checkBox_disp").Checked = false;
            click(form, "button_register");
            // The renamed item now stands last, keeping its note and its order 7, and is marked
            // hidden.
            Assert.Equal(new[] { "学費", "教科書や学用品、授業料、塾や稽古", "7", "非表示" }, rows(form, "listView_item").Last().Take(4));
            Assert.Equal(17, rows(form, "listView_item").Count);
            Assert.DoesNotContain(DBHandle.get_Table_item_List(), item => item.name == "学費" || item.name == "教育費");
            form.Close();
            main.Close();
        }
    }
}
