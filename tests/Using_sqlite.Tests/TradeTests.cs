/*
 * Tests the trade dialog from end to end. It is opened from a pocket's row, the calendar tab or
 * the card debit screen, and the tests register plain, tagged, transfer, copied and card trades.
 * The results are checked through the balances on the ポケット tab, the calendar tab's rows and direct
 * table counts. open_trade hands back the main window through out so that each test can close it.
 * fill sets the amount and picks the item by name.
 */
using System.Linq;
using System.Windows.Forms;
using Using_sqlite.db;
using Xunit;
using static Using_sqlite.Tests.TestApp;

namespace Using_sqlite.Tests
{
    public class TradeTests
    {
        const string trades = "listView_calendar_view_trade";

        /// <summary>
        /// Opens the main window with a wallet and a bank, and the trade dialog from the wallet's row.
        /// </summary>
        static Form_trade open_trade(out Form_tab_style_main main, params string[] tags)
        {
            main = open_main();
            // The ids are not kept, because later steps find the wallet and bank by name.
            DBHandle.insert(new Table_master("財布", constants.type_wallet, "").make_insert_sql());
            DBHandle.insert(new Table_master("銀行", constants.type_bank, "").make_insert_sql());
            foreach (string tag in tags)
            {
                // Tags inserted here show in the trade dialog's tag list.
                DBHandle.insert(new Table_Tagmasters(tag, "").make_insert_sql());
            }
            main.refresh_view();
            select(main, "listView_pocket", "財布");
            click(main, "button_add_new_trade");
            return opened<Form_trade>();
        }

        static void fill(Form_trade trade, string account, string item = "食費")
        {
            control<TextBox>(trade, "textBox_account").Text = account;
            ComboBox items = control<ComboBox>(trade, "comboBox_item");
            // Single throws if no item, or more than one, has that name.
            items.SelectedItem = items.Items.Cast<Table_item>().Single(i => i.name == item);
        }

        [Fact]
        public void new_trade_with_tags_lowers_the_balance_and_is_listed_with_its_tags()
        {
            Form_trade trade = open_trade(out Form_tab_style_main main, "外食");
            fill(trade, "1200");
            control<TextBox>(trade, "textBox_note").Text = "昼食";
            control<ListView>(trade, "listView_tag").Items.Cast<ListViewItem>().Single(i => i.Text == "外食").Checked = true;
            // The existing tag is checked and a new one is typed, and both end up on the trade.
            control<TextBox>(trade, "textBox_new_tag").Text = "会社";
            click(trade, "button_register");

            // An expense of 1200 from an empty wallet leaves -1,200.
            Assert.Equal("-1,200", balance(main, "財布"));
            string[] row = rows(main, trades).Single();
            // Column 1, the date, is skipped; column 5 is empty for a trade with no transfer.
            Assert.Equal(new[] { "財布", "食費", "1,200", "昼食", "" }, new[] { row[0], row[2], row[3], row[4], row[5] });
            // Tags come joined by "|" in no fixed order, so they are sorted before comparing.
            Assert.Equal(new[] { "会社", "外食" }, row[6].Split('|').OrderBy(t => t).ToArray());
            main.Close();
        }

        [Fact]
        public void transfer_makes_a_linked_pair_that_follows_an_edit_and_goes_with_a_delete()
        {
            Form_trade trade = open_trade(out Form_tab_style_main main);
            fill(trade, "10000");
            control<CheckBox>(trade, "checkBox_transfer").Checked = true;
            ComboBox destination = control<ComboBox>(trade, "comboBox_destination");
            // The destination list offers only the bank, leaving out the wallet the money comes
            // from.
            Assert.Equal(new[] { "銀行" }, destination.Items.Cast<Table_master>().Select(m => m.name));
            destination.SelectedIndex = 0;
            control<TextBox>(trade, "textBox_new_tag").Text = "貯金";
            click(trade, "button_register");

            // The transfer takes 10000 from the wallet and adds it to the bank.
            Assert.Equal("-10,000", balance(main, "財布"));
            Assert.Equal("10,000", balance(main, "銀行"));
            string[] parent = rows(main, trades).Single(r => r[0] == "財布");
            string[] child = rows(main, trades).Single(r => r[0] == "銀行");
            // Column 5 marks each row's role in the pair. Column 8 of each row holds the other
            // row's column 7, which differs per trade.
            Assert.Equal(new[] { "振替先あり（親）", child[7] }, new[] { parent[5], parent[8] });
            Assert.Equal(new[] { "振替元あり（子）", parent[7] }, new[] { child[5], child[8] });

            // Editing the child's row opens its parent, and the child follows the new amount.
            select(main, trades, "銀行");
            click(main, "button_calendar_edit");
            trade = opened<Form_trade>();
            Assert.Equal("10000", control<TextBox>(trade, "textBox_account").Text);
            fill(trade, "8000");
            click(trade, "button_register");
            // Both the parent and the child now show the new amount.
            Assert.Equal(new[] { "8,000", "8,000" }, rows(main, trades).Select(r => r[3]));
            Assert.Equal("8,000", balance(main, "銀行"));

            select(main, trades, "財布");
            click(main, "button_calendar_edit");
            // The delete asks one confirmation, which is answered Yes, and it removes both rows of
            // the pair.
            Assert.Single(click(opened<Form_trade>(), "button_delete", DialogResult.Yes));
            Assert.Empty(rows(main, trades));
            // The tag link made for the transfer is removed along with the pair.
            Assert.Equal(0, DBHandle.get_number_of_table(Table_Tags._table_name));
            main.Close();
        }

        [Fact]
        public void copy_adds_an_equal_trade_and_keeps_the_original()
        {
            Form_trade trade = open_trade(out Form_tab_style_main main);
            fill(trade, "500", "交通費");
            click(trade, "button_register");
            select(main, trades, "財布");
            // Copy opens the dialog filled with the selected trade, in add mode.
            click(main, "button_copy_trade_add");
            trade = opened<Form_trade>();
            Assert.Equal("追加", control<Button>(trade, "button_register").Text);
            click(trade, "button_register");

            var listed = rows(main, trades);
            Assert.Equal(2, listed.Count);
            // The first seven columns match, while column 7's per-trade value differs between the
            // two rows.
            Assert.Equal(listed[0].Take(7), listed[1].Take(7));
            Assert.NotEqual(listed[0][7], listed[1][7]);
            main.Close();
        }

        [Fact]
        public void amount_that_is_not_a_whole_number_is_refused_and_nothing_is_saved()
        {
            Form_trade trade = open_trade(out Form_tab_style_main main);
            // The refused dialog stays open, so the same one is refilled for each bad amount.
            foreach (string account in new[] { "", "12.5" })
            {
                fill(trade, account);
                // Both an empty amount and 12.5 give a single message that mentions 金額.
                Assert.Contains("金額", click(trade, "button_register").Single());
            }
            // Neither attempt wrote a trade row.
            Assert.Equal(0, DBHandle.get_number_of_table(Table_trade._table_name));
            trade.Close();
            main.Close();
        }

        [Fact]
        public void note_chosen_in_the_note_window_comes_back_to_the_trade()
        {
            Form_trade trade = open_trade(out Form_tab_style_main main);
            control<TextBox>(trade, "textBox_note").Text = "昼";
            click(trade, "button_note");
            // The second click does not open a second note window, as the Single below requires.
            click(trade, "button_note");
            Form_note_input note = Application.OpenForms.OfType<Form_note_input>().Single();
            Assert.Equal("昼", control<TextBox>(note, "textBox_note").Text);
            control<TextBox>(note, "textBox_note").Text = "昼食";
            click(note, "button_ok");
            Assert.Equal("昼食", control<TextBox>(trade, "textBox_note").Text);
            // OK clears the trade dialog's flag for an open note window.
            Assert.False(trade.isNoteFormOpen);
            trade.Close();
            main.Close();
        }

        [Fact]
        public void card_trade_is_added_and_edited_from_the_debit_screen_and_keeps_its_debit_when_edited()
        {
            Form_tab_style_main main = open_main();
            DBHandle.insert(new Table_master("銀行", constants.type_bank, "").make_insert_sql());
            // related_master_id is set to 1, which is checked again on the card trade at the end.
            DBHandle.insert(new Table_master("カード", constants.type_card, "") { related_master_id = 1 }.make_insert_sql());
            main.refresh_view();
            select(main, "listView_pocket", "カード");
            // The debit screen is opened from the card's row.
            click(main, "button_direct_debit");
            Form_direct_debit debit = opened<Form_direct_debit>();
            click(debit, "button_new_trade");
            Form_trade trade = opened<Form_trade>();
            ComboBox pockets = control<ComboBox>(trade, "comboBox_pocket");
            pockets.SelectedItem = pockets.Items.Cast<Table_master>().Single(m => m.name == "カード");
            // A card pocket offers no transfer destinations.
            Assert.Empty(control<ComboBox>(trade, "comboBox_destination").Items);
            fill(trade, "3000");
            click(trade, "button_register");
            // Column 2 of the debit screen's list holds the amount.
            Assert.Equal("3,000", rows(debit, "listView_trade").Single()[2]);

            // Edit and debit act on the checked row.
            control<ListView>(debit, "listView_trade").Items[0].Checked = true;
            click(debit, "button_edit");
            fill(opened<Form_trade>(), "2500");
            click(opened<Form_trade>(), "button_register");
            Assert.Equal("2,500", rows(debit, "listView_trade").Single()[2]);

            // The bank's debit row opens the card trade, which stays debited after an edit.
            control<ListView>(debit, "listView_trade").Items[0].Checked = true;
            click(debit, "button_direct_debit");
            select(main, trades, "銀行");
            click(main, "button_calendar_edit");
            trade = opened<Form_trade>();
            control<TextBox>(trade, "textBox_note").Text = "変更";
            click(trade, "button_register");
            // The query is expected to return exactly one trade, the card trade.
            Table_trade card = DBHandle.get_Table_trade_List_for_direct_debit(2, 2).Single();
            // After a note-only edit, the card trade keeps is_valid 0, stays a related parent and
            // still points at master 1.
            Assert.Equal(new long[] { 0, constants.is_related_parent, 1 }, new long[] { card.is_valid, card.is_related, card.related_master_id });
            Assert.Equal("変更", card.note);
            // The bank carries the debited 2500, and the card's balance is back to 0.
            Assert.Equal(new[] { "-2,500", "0" }, new[] { balance(main, "銀行"), balance(main, "カード") });
            debit.Close();
            main.Close();
        }
    }
}
