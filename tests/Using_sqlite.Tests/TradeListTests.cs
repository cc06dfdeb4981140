/*
 * Tests the trade list on the main window's calendar tab. Before any date is picked, a
 * three-day-old trade is listed and a thirty-day-old one is not. Picking a range on the month
 * calendar lists only the trades inside it and writes its bounds into the two date boxes. Copying
 * with no row selected is refused.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Using_sqlite.db;
using Using_sqlite.tag;
using Xunit;
using static Using_sqlite.Tests.TestApp;

namespace Using_sqlite.Tests
{
    public class TradeListTests
    {
        static long add_trade(long master_id, DateTime date, long account, string note)
        {
            // The date is stored as a yyyyMMdd string, and item_id 2 appears as 食費 in the expected
            // row.
            Table_trade t = new Table_trade(date.ToString("yyyyMMdd")) { master_id = master_id, item_id = 2, account = account, note = note };
            return DBHandle.insert(Table_trade._table_name, t.make_insert_sql());
        }

        [Fact]
        public void lists_recent_trades_then_selected_range()
        {
            Form_tab_style_main main = open_main();
            DBHandle.insert(new Table_master("財布", constants.type_wallet, "").make_insert_sql());
            // The wallet is the only master, so it is the first entry in the list.
            long wallet = DBHandle.get_Table_master_List(-1)[0]._id;
            DateTime today = DateTime.Today;
            // The name 外食 is registered and its id linked to the three-day-old trade.
            TagCntl.register_tag_info(add_trade(wallet, today.AddDays(-3), 1200, "昼食"), DBHandle.register_string_to_table("外食").ToString());
            add_trade(wallet, today.AddDays(-30), 800, "夕食");
            // The rows were written straight to the database, so the view is reloaded.
            main.refresh_view();
            control<TabControl>(main, "tabControl1").SelectedIndex = 1;
            // Columns read pocket, date, item, amount, note, an empty transfer mark and tags.
            Assert.Equal(new[] { "財布", today.AddDays(-3).ToString("yyyy/MM/dd"), "食費", "1,200", "昼食", "", "外食" },
                rows(main, "listView_calendar_view_trade").Single().Take(7));

            MonthCalendar calendar = control<MonthCalendar>(main, "monthCalendar_trade");
            calendar.SetSelectionRange(today.AddDays(-40), today.AddDays(-20));
            // SetSelectionRange does not raise DateSelected, so the protected OnDateSelected is
            // called through reflection to run the handler a mouse selection would.
            typeof(MonthCalendar).GetMethod("OnDateSelected", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(calendar, new object[] { new DateRangeEventArgs(calendar.SelectionStart, calendar.SelectionEnd) });
            // From 40 to 20 days back, only the thirty-day-old trade is left.
            Assert.Equal("夕食", rows(main, "listView_calendar_view_trade").Single()[4]);
            Assert.Equal(today.AddDays(-40).ToString("yyyy/MM/dd"), control<TextBox>(main, "textBox_tabpage_calendar_start_date").Text);
            Assert.Equal(today.AddDays(-20).ToString("yyyy/MM/dd"), control<TextBox>(main, "textBox_tabpage_calendar_end_date").Text);

            // No row is selected after the list is rebuilt, so copying gives one refusal message.
            Assert.Equal(new[] { "複製したい取引を一覧で一個だけ選択してください" }, click(main, "button_copy_trade_add"));
            main.Close();
        }
    }
}
