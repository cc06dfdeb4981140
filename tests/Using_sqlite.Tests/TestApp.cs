using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Using_sqlite.db;

// The program keeps one database file in a static field, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Using_sqlite.Tests
{
    /// <summary>
    /// Opens the program's windows as a user would, clicks their buttons and answers their message boxes.
    /// </summary>
    static class TestApp
    {
        /// <summary>
        /// Points the settings at a new database file in a new folder and opens the main window on it.
        /// </summary>
        public static Form_tab_style_main open_main()
        {
            string folder = Path.Combine(Path.GetTempPath(), "money_book_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            RegistryKey key = Registry.CurrentUser.CreateSubKey(constants.RegistryKey);
            key.SetValue("FilePath", folder);
            key.SetValue("DB_file_name", Path.Combine(folder, "book.db"));
            Form_tab_style_main main = new Form_tab_style_main();
            main.Show();
            return main;
        }

        public static T control<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The window of this kind that opened last.
        /// </summary>
        public static T opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Clicks the named button; each message box shown meanwhile is answered and its text returned.
        /// </summary>
        public static List<string> click(Control form, string button, DialogResult answer = DialogResult.OK)
        {
            List<string> messages = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            control<Button>(form, button).PerformClick();
            timer.Stop();
            timer.Dispose();
            return messages;
        }

        /// <summary>
        /// Shows the list's tab and selects the one row of the list whose first column reads text.
        /// </summary>
        public static void select(Control form, string list, string text)
        {
            ListView view = control<ListView>(form, list);
            if (view.Parent is TabPage page)
            {
                ((TabControl)page.Parent).SelectedTab = page;
            }
            foreach (ListViewItem item in view.Items)
            {
                item.Selected = item.Text == text;
            }
        }

        /// <summary>
        /// The balance shown for the pocket on the ポケット tab.
        /// </summary>
        public static string balance(Form main, string pocket)
        {
            return rows(main, "listView_pocket").Single(r => r[0] == pocket)[1];
        }

        public static List<string[]> rows(Control form, string list)
        {
            return control<ListView>(form, list).Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToList();
        }
    }
}
