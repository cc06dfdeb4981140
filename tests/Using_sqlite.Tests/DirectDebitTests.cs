/*
 * Drives the direct-debit window from the main window. Rows are written straight to the database
 * and the view is refreshed. The tests then select a pocket, click buttons, check list rows and
 * read back the totals, balances and warning texts that follow. The first test adds a second card
 * tied to another bank, so it can show that only the chosen card's trades are listed and only that
 * card's bank is charged. The second walks through the refusals, from no card registered at all to
 * debiting with no row checked.
 */
using System.Linq;
using System.Windows.Forms;
using Using_sqlite.db;
using Xunit;
using static Using_sqlite.Tests.TestApp;

namespace Using_sqlite.Tests
{
    public class DirectDebitTests
    {
        /// <summary>
        /// Inserts a master row of the given type, linked through related_master_id to a bank when
        /// one is passed and -1 otherwise. It returns the id that the table's sequence gave the
        /// row, so calls can nest, giving a card its bank in one line.
        /// </summary>
        static long add_master(string name, int type, long bank = -1)
        {
            DBHandle.insert(new Table_master(name, type, "") { related_master_id = bank }.make_insert_sql());
            return DBHandle.get_sequence_for_Table(Table_master._table_name);
        }

        static void add_trade(long master_id, int kind, long account)
        {
            Table_trade t = new Table_trade("20240105") { master_id = master_id, kind = kind, account = account };
            DBHandle.insert(Table_trade._table_name, t.make_insert_sql());
        }

        [Fact]
        public void debits_checked_card_trades_from_bank()
        {
            Form_tab_style_main main = open_main();
            // A card on another bank; that bank must still show 0 after card A is debited.
            add_master("カードB", constants.type_card, add_master("銀行B", constants.type_bank));
            long bank = add_master("銀行A", constants.type_bank);
            long card = add_master("カードA", constants.type_card, bank);
            add_trade(bank, constants.kind_income, 10000);
            add_trade(card, constants.kind_expense, 1200);
            add_trade(card, constants.kind_expense, 3500);
            add_trade(card, constants.kind_expense, 800);
            main.refresh_view();

            select(main, "listView_pocket", "カードA");
            click(main, "button_direct_debit");
            Form_direct_debit f = opened<Form_direct_debit>();
            // Card A's three expenses, listed by amount in the third column; 1,200 + 3,500 + 800 =
            // 5,500 is the total below.
            Assert.Equal(new[] { "1,200", "3,500", "800" }, rows(f, "listView_trade").Select(r => r[2]));
            Assert.Equal("5,500", control<TextBox>(f, "textBox_total_balance").Text);
            click(f, "button_all_select");
            Assert.Equal("5,500", control<TextBox>(f, "textBox_selected_balance").Text);
            click(f, "button_all_release");
            Assert.Equal("0", control<TextBox>(f, "textBox_selected_balance").Text);
            ListView list = control<ListView>(f, "listView_trade");
            list.Items[0].Checked = list.Items[1].Checked = true;
            // Checking the first two rows selects 1,200 + 3,500 = 4,700.
            Assert.Equal("4,700", control<TextBox>(f, "textBox_selected_balance").Text);

            click(f, "button_direct_debit");
            Assert.Equal(new[] { "800" }, rows(f, "listView_trade").Select(r => r[2]));
            Assert.Equal("800", control<TextBox>(f, "textBox_total_balance").Text);
            Assert.Equal("800", balance(main, "カードA"));
            // Debiting the 4,700 leaves only the 800 row on the card and takes bank A from its
            // 10,000 income down to 5,300.
            Assert.Equal("5,300", balance(main, "銀行A"));
            Assert.Equal("0", balance(main, "銀行B"));
            f.Close();
            main.Close();
        }

        [Fact]
        public void warnings()
        {
            Form_tab_style_main main = open_main();
            Form host = new Form();
            Button open = new Button { Name = "open" };
            // The window is opened from a button on a bare host form, so the warning it gives when
            // no card is registered comes from a click. The window is then found disposed.
            open.Click += (sender, e) => new Form_direct_debit().Show();
            host.Controls.Add(open);
            host.Show();
            Assert.Equal(new[] { "対象となるクレジットカードが登録されていません！" }, click(host, "open"));
            Assert.True(opened<Form_direct_debit>().IsDisposed);
            host.Close();

            add_master("財布", constants.type_wallet);
            add_master("カード", constants.type_card, add_master("銀行", constants.type_bank));
            main.refresh_view();
            Assert.Equal(new[] { "処理したい項目を一覧で一個だけ選択してください" }, click(main, "button_direct_debit"));
            select(main, "listView_pocket", "財布");
            Assert.Equal(new[] { "引落し処理はクレジットカードが対象です" }, click(main, "button_direct_debit"));
            select(main, "listView_pocket", "カード");
            click(main, "button_direct_debit");
            Form_direct_debit f = opened<Form_direct_debit>();
            // A card is now selected, so the window opens, but debiting with no checked row is
            // refused.
            Assert.Equal(new[] { "引落したい項目を一覧で一個以上チェックしてください" }, click(f, "button_direct_debit"));
            f.Close();
            main.Close();
        }
    }
}
