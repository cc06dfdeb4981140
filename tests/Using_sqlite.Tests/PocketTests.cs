/*
 * Tests the pocket window, for a wallet, a bank or a card, opened from the main window. Pockets
 * are created, edited and deleted through its form, and each refusal shows its own warning.
 * add_pocket fills in the form for one new pocket and registers it, choosing a card's bank from
 * the combo box by name.
 */
using System.Linq;
using System.Windows.Forms;
using Using_sqlite.db;
using Xunit;
using static Using_sqlite.Tests.TestApp;

namespace Using_sqlite.Tests
{
    public class PocketTests
    {
        static void add_pocket(Form main, string radio, string name, string bank = null)
        {
            click(main, "button_create_pocket");
            Form_pocket f = opened<Form_pocket>();
            control<RadioButton>(f, radio).Checked = true;
            control<TextBox>(f, "textBox_name").Text = name;
            if (bank != null)
            {
                ComboBox combo = control<ComboBox>(f, "comboBox_bank");
                // The combo box holds Table_master rows, so the bank is matched by its name.
                // Single fails the test unless exactly one listed bank has that name.
                combo.SelectedItem = combo.Items.Cast<Table_master>().Single(m => m.name == bank);
            }
            click(f, "button_register");
        }

        [Fact]
        public void create_edit_delete_pockets()
        {
            Form_tab_style_main main = open_main();
            add_pocket(main, "radioButton_wallet", "財布");
            add_pocket(main, "radioButton_bank", "銀行");
            add_pocket(main, "radioButton_card", "カード", "銀行");
            // Each row's first four columns, joined with "|": new pockets show 0, only the card
            // names its bank in the third column, and the fourth, the note, stays empty until
            // edited.
            Assert.Equal(new[] { "財布|0||", "銀行|0||", "カード|0|銀行|" },
                rows(main, "listView_pocket").Select(r => string.Join("|", r.Take(4))));

            select(main, "listView_pocket", "カード");
            click(main, "button_pocket_edit");
            Form_pocket f = opened<Form_pocket>();
            Assert.True(control<RadioButton>(f, "radioButton_card").Checked);
            // When an existing pocket is edited, the group of type buttons is disabled.
            Assert.False(control<GroupBox>(f, "groupBox1").Enabled);
            control<TextBox>(f, "textBox_note").Text = "毎月10日";
            click(f, "button_register");
            Assert.Equal("毎月10日", rows(main, "listView_pocket")[2][3]);

            long card_id = DBHandle.get_Table_master_List(constants.type_card)[0]._id;
            // A trade written straight to the card shows that deleting its bank also removes the
            // card and the card's trade.
            DBHandle.insert(Table_trade._table_name, new Table_trade("20240105") { master_id = card_id, account = 500 }.make_insert_sql());
            select(main, "listView_pocket", "銀行");
            click(main, "button_pocket_edit");
            // The one confirmation message is answered with Yes.
            Assert.Single(click(opened<Form_pocket>(), "button_delete", DialogResult.Yes));
            Assert.Equal(new[] { "財布" }, rows(main, "listView_pocket").Select(r => r[0]));
            Assert.Empty(DBHandle.get_Table_trade_List());
            main.Close();
        }

        [Fact]
        public void refusals_and_warnings()
        {
            Form_tab_style_main main = open_main();
            Assert.Equal(new[] { "編集したい項目を一覧で一個だけ選択してください" }, click(main, "button_pocket_edit"));
            click(main, "button_create_pocket");
            Form_pocket f = opened<Form_pocket>();
            Assert.Equal(new[] { "名前が入力されていません！" }, click(f, "button_register"));
            control<TextBox>(f, "textBox_name").Text = "カード";
            control<RadioButton>(f, "radioButton_card").Checked = true;
            Assert.Equal(new[] { "クレジットカードの場合は関連銀行口座の指定が必要です！" }, click(f, "button_register"));
            f.Close();
            // Both refusals and closing the form leave no pocket registered.
            Assert.Empty(rows(main, "listView_pocket"));
            main.Close();
        }
    }
}
