/*
 * Tests the statistics window. It first puts a wallet, two tags and a few dated expenses into the
 * new database, then opens the window from the main menu and fixes its date range. It then presses
 * the graph and ranking buttons and reads back the chart's 支出 series and the ranking list's amount
 * column. The helpers graph and ranking click before they read, so each read reflects the tag
 * selection and span unit set just before.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Using_sqlite.db;
using Using_sqlite.tag;
using Xunit;
using static Using_sqlite.Tests.TestApp;

namespace Using_sqlite.Tests
{
    public class StaticsTests
    {
        /// <summary>
        /// A wallet with 300 (tagged 旅行 and 食費) and 200 (tagged 食費) on 2024/03/31 and 1000 on 2024/04/02,
        /// then ツール → グラフ描画
        /// over 2024/03/30 to 2024/04/02.
        /// </summary>
        static Form_statics open_statics(Form_tab_style_main main, int extra_trades = 0)
        {
            // The ids that insert returns are reused: pocket as each trade's master_id, and tag
            // and tag2 as the ids that get linked to trades.
            long pocket = DBHandle.insert(Table_master._table_name, new Table_master("財布", constants.type_wallet, "").make_insert_sql());
            long tag = DBHandle.insert(Table_Tagmasters._table_name, new Table_Tagmasters("旅行", "").make_insert_sql());
            long tag2 = DBHandle.insert(Table_Tagmasters._table_name, new Table_Tagmasters("食費", "").make_insert_sql());
            // The extra trades are dated 20240330 with amounts 1 to extra_trades. With the default
            // of 0, Range(1, 0) is empty and only the three fixed trades are added.
            foreach (var t in new[] { ("20240331", 300L), ("20240331", 200L), ("20240402", 1000L) }
                .Concat(Enumerable.Range(1, extra_trades).Select(i => ("20240330", (long)i))))
            {
                long id = DBHandle.insert(Table_trade._table_name, new Table_trade(t.Item1) { master_id = pocket, item_id = 2, account = t.Item2 }.make_insert_sql());
                // Tags are picked by amount, and register_tag_info takes the trade id plus the tag
                // ids joined by "|".
                if (t.Item2 == 300) TagCntl.register_tag_info(id, tag + "|" + tag2);
                if (t.Item2 == 200) TagCntl.register_tag_info(id, tag2.ToString());
            }
            ((ToolStripMenuItem)typeof(Form_tab_style_main).GetField("グラフ描画SToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).PerformClick();
            Form_statics form = opened<Form_statics>();
            // The range covers four days, so a per-day graph has four points.
            control<DateTimePicker>(form, "dateTimePicker_start").Value = new DateTime(2024, 3, 30);
            control<DateTimePicker>(form, "dateTimePicker_end").Value = new DateTime(2024, 4, 2);
            return form;
        }

        static double[] graph(Form_statics form)
        {
            click(form, "button_exec_graph");
            // Takes one Y value per chart point, in the chart's point order.
            return control<Chart>(form, "chart_successive_time").Series["支出"].Points.Select(p => p.YValues[0]).ToArray();
        }

        static string[] ranking(Form_statics form)
        {
            click(form, "button_exec_ranking");
            // Column 4 of each ranking row holds the amount text.
            return rows(form, "listView_ranking").Select(r => r[4]).ToArray();
        }

        static void select_both_tags(Form_statics form)
        {
            // Selects the first two list entries, which are the only two tags, whatever order they
            // are shown in.
            control<ListBox>(form, "listBox_tag").SetSelected(0, true);
            control<ListBox>(form, "listBox_tag").SetSelected(1, true);
        }

        [Fact]
        public void graph_sums_expense_per_day_or_month_and_tag()
        {
            Form_tab_style_main main = open_main();
            Form_statics form = open_statics(main);
            // Per-day sums are 3/30 = 0, 3/31 = 300 + 200 = 500, 4/1 = 0 and 4/2 = 1000.
            Assert.Equal(new double[] { 0, 500, 0, 1000 }, graph(form));
            // The first point's X value is the start date as an OLE Automation date.
            Assert.Equal(new DateTime(2024, 3, 30).ToOADate(), control<Chart>(form, "chart_successive_time").Series["支出"].Points[0].XValue);
            select_both_tags(form);
            // 200 carries only 食費 and is still counted, so a trade matching any selected tag is
            // kept. 300 carries both tags and is counted once (500, not 800), while the untagged
            // 1000 drops out.
            Assert.Equal(new double[] { 0, 500, 0, 0 }, graph(form));
            control<ListBox>(form, "listBox_tag").ClearSelected();
            control<RadioButton>(form, "radioButton_span_unit_month").Checked = true;
            // By month, March gives 300 + 200 = 500 and April gives 1000.
            Assert.Equal(new double[] { 500, 1000 }, graph(form));
            form.Close();
            main.Close();
        }

        [Fact]
        public void ranking_lists_largest_first_up_to_limit_and_tag()
        {
            Form_tab_style_main main = open_main();
            Form_statics form = open_statics(main, constants.number_of_ranking);
            string[] amounts = ranking(form);
            Assert.Equal(constants.number_of_ranking, amounts.Length);
            // The extra amounts run from 1 to number_of_ranking, so the fourth-largest amount is
            // number_of_ranking itself; the test expects it to read 30.
            Assert.Equal(new[] { "1,000", "300", "200", "30" }, amounts.Take(4));
            select_both_tags(form);
            // With both tags selected, only the two tagged trades are ranked.
            Assert.Equal(new[] { "300", "200" }, ranking(form));
            form.Close();
            main.Close();
        }
    }
}
