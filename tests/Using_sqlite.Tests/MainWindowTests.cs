/*
 * Tests how the main window picks, creates, copies and opens its database file. assert_new_file
 * checks the file in use for its tables, views and initial items. menu_with_file answers a menu
 * item's file dialog from a timer, because the menu click does not return while the dialog is
 * open. The first test starts with the registry key and the default file in the Personal folder
 * removed, so a fresh file is made there and found again on the next start. The second test copies
 * the file in use, makes a new file over a copy and reopens the first copy.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Using_sqlite.db;
using Xunit;
using static Using_sqlite.Tests.TestApp;

namespace Using_sqlite.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The file in use holds the tables, the views and the initial items.
        /// </summary>
        static void assert_new_file()
        {
            foreach (string table in new[] { "master", "item", "trade", "tagmasters", "tags" })
            {
                Assert.True(DBHandle.haveTable(table, "table"), table);
            }
            foreach (string view in new[] { "trade_sum", "trade_tag", "trade_note_freq" })
            {
                Assert.True(DBHandle.haveTable(view, "view"), view);
            }
            Assert.Equal(constants.init_item_member, DBHandle.get_All_Table_item_List().Select(item => item.name));
        }

        /// <summary>
        /// Clicks the named item of the ファイル menu and answers its file dialog with the file name, as a user types it,
        /// and its question whether to overwrite a file with OK.
        /// </summary>
        static void menu_with_file(Form_tab_style_main main, string item, string dialog, string file)
        {
            // The dialog is a private field of the main window, named by the dialog argument. It
            // is read by reflection so its file-name box and its button can be reached.
            FileDialog box = (FileDialog)typeof(Form_tab_style_main).GetField(dialog, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Timer timer = new Timer { Interval = 50 };
            bool typed = false;
            // Every 50 ms tick answers any open message box, such as the overwrite question, with
            // OK. The file name is typed only once, on the first tick that finds a visible file
            // dialog, since typed then stays set.
            timer.Tick += (sender, e) =>
            {
                // ToList takes a copy first, because setting DialogResult closes a message box and
                // changes OpenForms while the loop runs.
                foreach (Form question in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    question.DialogResult = DialogResult.OK;
                }
                if (!typed && Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "DialogForm" && f.Visible))
                {
                    typed = true;
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)).Text = file;
                    // Clicked after this tick, since a timer does not tick while its own tick shows a message box.
                    Button button = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    button.BeginInvoke((Action)button.PerformClick);
                }
            };
            timer.Start();
            ItemTests.menu(main, item);
            // Disposing the timer stops it, so no later tick answers a dialog opened by another
            // call.
            timer.Dispose();
        }

        [Fact]
        public void first_start_makes_the_default_file_and_the_next_start_opens_it_as_it_is()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "pocket_money.db");
            // The false argument lets the delete pass quietly when the key is missing.
            Registry.CurrentUser.DeleteSubKeyTree(constants.RegistryKey, false);
            File.Delete(file);

            Form_tab_style_main main = new Form_tab_style_main();
            main.Show();
            Assert.Equal(constants.app_title + "  - DBファイル[" + file + "]", main.Text);
            Assert.True(File.Exists(file));
            assert_new_file();
            DBHandle.insert(new Table_master("財布", constants.type_wallet, "").make_insert_sql());
            main.Close();

            // Clearing db_file makes the second window choose its file as on a fresh start. It
            // must land on the same default file, with the 17 items and the added wallet kept.
            DBHandle.db_file = "";
            main = new Form_tab_style_main();
            main.Show();
            Assert.Equal(file, DBHandle.db_file);
            Assert.Equal(17, DBHandle.get_number_of_table(Table_item._table_name));
            Assert.Equal("財布", rows(main, "listView_pocket").Single()[0]);
            main.Close();
        }

        [Fact]
        public void file_menu_makes_a_new_file_copies_the_file_in_use_and_opens_a_file()
        {
            Form_tab_style_main main = open_main();
            DBHandle.insert(new Table_master("財布", constants.type_wallet, "").make_insert_sql());
            string folder = Path.GetDirectoryName(DBHandle.db_file);
            string copy = Path.Combine(folder, "copy.db");
            string second = Path.Combine(folder, "second.db");

            // copy.db keeps the wallet and is opened again at the end of the test.
            menu_with_file(main, "MenuItem_copy_save", "saveFileDialog_copy_db", copy);
            // A new file made over an existing one keeps none of its data.
            menu_with_file(main, "MenuItem_copy_save", "saveFileDialog_copy_db", second);
            menu_with_file(main, "MenuItem_new_db", "saveFileDialog_new_db", second);
            Assert.Equal(second, DBHandle.db_file);
            Assert.Equal(constants.app_title + "  - DBファイル[" + second + "]", main.Text);
            assert_new_file();
            Assert.Empty(rows(main, "listView_pocket"));

            // Opening copy.db brings back the wallet that was in the file when it was copied.
            menu_with_file(main, "MenuItem_open_db", "openFileDialog_open_db", copy);
            Assert.Equal(copy, DBHandle.db_file);
            Assert.Equal("財布", rows(main, "listView_pocket").Single()[0]);
            main.Close();
        }
    }
}
