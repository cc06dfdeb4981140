using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Using_sqlite.db;
using Xunit;
using static Using_sqlite.Tests.TestApp;

namespace Using_sqlite.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void first_start_makes_the_default_file_and_the_next_start_opens_it_as_it_is()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "pocket_money.db");
            Registry.CurrentUser.DeleteSubKeyTree(constants.RegistryKey, false);
            File.Delete(file);

            Form_tab_style_main main = new Form_tab_style_main();
            main.Show();
            Assert.Equal(constants.app_title + "  - DBファイル[" + file + "]", main.Text);
            Assert.True(File.Exists(file));
            foreach (string table in new[] { "master", "item", "trade", "tagmasters", "tags" })
            {
                Assert.True(DBHandle.haveTable(table, "table"), table);
            }
            foreach (string view in new[] { "trade_sum", "trade_tag", "trade_note_freq" })
            {
                Assert.True(DBHandle.haveTable(view, "view"), view);
            }
            Assert.Equal(constants.init_item_member, DBHandle.get_All_Table_item_List().Select(item => item.name));
            DBHandle.insert(new Table_master("財布", constants.type_wallet, "").make_insert_sql());
            main.Close();

            DBHandle.db_file = "";
            main = new Form_tab_style_main();
            main.Show();
            Assert.Equal(file, DBHandle.db_file);
            Assert.Equal(17, DBHandle.get_number_of_table(Table_item._table_name));
            Assert.Equal("財布", rows(main, "listView_pocket").Single()[0]);
            main.Close();
        }
    }
}
