/*
 * Static data-access layer over one SQLite file. Every query opens its own connection from
 * db_file, reads rows into the Table_* and View_* row objects and closes the connection again.
 * Most SQL is built by joining the caller's values into strings; only a few lookups bind @name or
 * @type parameters. The ranking and chart methods share one way of building filters: they collect
 * kind, item, tag and date conditions into a WHERE text, run it once for each selected master, and
 * for bank-type masters join master so that child rows tied to a card master are left out. Writes
 * go through ExecuteNonQuery, and the delete helpers remove dependent tag or trade rows before the
 * row itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;


namespace Using_sqlite.db
{
    /// <summary>
    /// All members are static and the only shared state is db_file, so every caller in the program
    /// reads and writes the same database.
    /// </summary>
    class DBHandle
    {
        /// <summary>
        /// Read again by every method when it builds its connection string, so reassigning it sends
        /// all later calls to another file without any reopen step.
        /// </summary>
        public static string db_file = constants._db_file_default;

        /// <summary>
        /// DBにテーブルを作成する
        /// </summary>
        /// <param name="sql">create文</param>
        public static void create_table(string sql) {
            // No existence check is made here; haveTable can be called first to skip a table that
            // already exists.
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 指定した条件で集計を行いリスト形式で取得する。
        /// </summary>
        /// <param name="chartConditon">取得条件</param>
        public static List<Table_trade> get_ranking_view_data(Form_statics.chartConditon chartConditon) {
            // 集計対象の取引項目を取得するsql
            string sql_kind_expense_02 = 
                "select " +
                "a._id as _id, " +
                "a.master_id as master_id ,  " +
                "a.item_id as item_id,   " +
                "a.date as date," +
                "a.kind as kind ," +
                "a.account as account,  " +
                "a.is_related as is_related,  " +
                "a.related_master_id as related_master_id,  " +
                "a.related_trade_id as related_trade_id,  " +
                "a.is_valid as is_valid,  " +
                "a.note as note " +
                "from trade a ";

            // 取引項目テーブルに取引口座テーブルを結合
            string join_table_for_balance_trade_sql =
                sql_kind_expense_02 +
                "left outer join master b on a.related_master_id = b._id ";

            // カード関連の取引項目は除去する
            string join_table_for_balance_trade_sql_where =
                    " and not  ( " +
                    "a.is_related = '" + constants.is_related_child + "' " +
                    "and b.type = '" + constants.type_card + "') ";



            // 対象の種別を指定
            string temp_kind_expense =
                " where a.kind = '" + chartConditon.kind + "' ";

            //　取引内容での絞り込みsql文を生成。
            temp_kind_expense += make_sql_condition_by_item_list(chartConditon.item_list);
            // A non-empty tag condition refers to a.tag_master_id, a column the query only has
            // when it reads from trade_tag, so the base select is swapped below; the item
            // condition already in temp_kind_expense works against either source.
            string temp = make_sql_condition_by_tag_master_list(chartConditon.tag_master_list);
            if (temp.Equals("") == false)
            {
                temp_kind_expense += temp;
                // join_table_for_balance_trade_sql was concatenated from the earlier value of
                // sql_kind_expense_02, so it has to be rebuilt here too, or bank masters would
                // still read from trade and ignore the tag filter.
                sql_kind_expense_02 =
                "select " +
                "a._id as _id, " +
                "a.master_id as master_id ,  " +
                "a.item_id as item_id,   " +
                "a.date as date," +
                "a.kind as kind ," +
                "a.account as account,  " +
                "a.is_related as is_related,  " +
                "a.related_master_id as related_master_id,  " +
                "a.related_trade_id as related_trade_id,  " +
                "a.is_valid as is_valid,  " +
                "a.note as note " +
                "from  trade_tag a ";

                // 取引項目テーブルに取引口座テーブルを結合
                join_table_for_balance_trade_sql =
                    sql_kind_expense_02 +
                    "left outer join master b on a.related_master_id = b._id ";
            }
            
            // A single list is filled by every per-master query in the loop below, so results from
            // all selected masters end up mixed together before sorting.
            List<Table_trade> return_value = new List<Table_trade>();
            return_value.Clear();

            // 期間を指定
            temp_kind_expense =
                temp_kind_expense +
                " and " +
                "( " + 
                "a.date >= '" + string.Format("{0:D4}{1:D2}{2:D2}", chartConditon.start_date.Year, chartConditon.start_date.Month, chartConditon.start_date.Day) + "' " +
                " and " +
                "a.date <= '" + string.Format("{0:D4}{1:D2}{2:D2}", chartConditon.end_date.Year, chartConditon.end_date.Month, chartConditon.end_date.Day) + "' " +
                ") "
                ;

            // 実行処理
            foreach (Table_master master in chartConditon.target_pocket_list)
            {
                // The kind, item, tag and date conditions are shared and only the master_id test
                // changes per master; dates are compared as eight-digit yyyyMMdd text, so zero
                // padding (month 3 becomes 03) keeps the text order the same as the date order.
                string sql_kind_expense_03 =
                 temp_kind_expense +
                 "and " +
                 " a.master_id = '" + master._id + "' ";
                // Non-bank masters query their own trade rows directly; bank masters use the
                // joined form, whose extra clause drops rows that are marked is_related_child and
                // whose related master has type_card.
                if (master.type != constants.type_bank)
                {
                    // This overload appends matching Table_trade rows to return_value instead of
                    // returning a sum.
                    get_gokei_by_sql(
                                         (sql_kind_expense_02 +
                                          sql_kind_expense_03 +
                                         ";"), return_value);
                }
                else {
                    get_gokei_by_sql(
                                      (join_table_for_balance_trade_sql +
                                       sql_kind_expense_03 +
                                       join_table_for_balance_trade_sql_where +
                                       ";"), return_value);
                }
            }
            // Sorts by account in descending order: with a.account 500 and b.account 1200 the
            // delegate returns 700, which is positive, so b is placed before a.
            return_value.Sort(delegate (Table_trade a, Table_trade b)
            {
                return (int)(b.account - a.account);
            });
            // The whole merged list is returned without cutting it to any length.
            return return_value;
        }

        /// <summary>
        /// 集計結果をシリーズに追加する
        /// </summary>
        /// <param name="chartConditon">集計条件</param>
        /// <param name="dat">設定先のシリーズ</param>
        public static void get_graph_Series(Form_statics.chartConditon chartConditon,
            Series dat)
        {
            // 1つのmasterごとの集計
            string sql_kind_expense_01 =
                "select " +
                "   sum(a.account) as gokei " + 
                " from trade a ";

            // 取引項目テーブルに取引口座テーブルを結合
            string join_table_for_balance_trade_sql =
                "select " +
                "   sum(a.account) as gokei " +
                " from trade a " +
                "left outer join master b on a.related_master_id = b._id ";

            // カード関連の取引項目は除去する
            string join_table_for_balance_trade_sql_where =
                    " and not  ( " +
                    "a.is_related = '" + constants.is_related_child + "' " +
                    "and b.type = '" + constants.type_card + "') ";

            // 対象の種別を指定
            string temp_kind_expense =
                " where a.kind = '" + chartConditon.kind + "' ";
            // Reassigned for every day or month below, so each period gets a fresh date condition
            // on top of the shared filters.
            string sql_kind_expense_03;
            //　取引内容での絞り込みsql文を生成。
            temp_kind_expense += make_sql_condition_by_item_list(chartConditon.item_list);
            // The same tag switch as in get_ranking_view_data: when tags are selected, both sum
            // queries read trade_tag so that a.tag_master_id exists.
            string temp = make_sql_condition_by_tag_master_list(chartConditon.tag_master_list);
            if (temp.Equals("") == false)
            {

                temp_kind_expense += temp;
                // Both sum statements are replaced together; the bank variant keeps the master
                // join so that the card-child exclusion still applies.
                sql_kind_expense_01 =
                "select " +
                "   sum(a.account) as gokei " +
                " from trade_tag a ";

                // 取引項目テーブルに取引口座テーブルを結合
                join_table_for_balance_trade_sql =
                    "select " +
                    "   sum(a.account) as gokei " +
                    " from trade_tag a " +
                    "left outer join master b on a.related_master_id = b._id ";
            }
            //　データをクリア
            dat.Points.Clear();
            // 日付ごとの集計
            if (chartConditon.span_unit == Form_statics.def_span_unit.day)
            {
                // One point is added for each calendar day from the start date at midnight up to
                // end_date, compared including its time of day; if end_date is before the start no
                // points are added at all.
                for (DateTime dt = new DateTime(chartConditon.start_date.Year,
                                                chartConditon.start_date.Month,
                                                chartConditon.start_date.Day);
                     dt.CompareTo(chartConditon.end_date) <= 0;
                     dt = dt.AddDays(1))
                {
                    // Sums the totals of all selected masters for this one day, so the chart shows
                    // a single combined value per day.
                    long sub_gokei = 0;
                    // 期間を指定
                    sql_kind_expense_03 =
                        temp_kind_expense +
                        " and " +
                        "a.date = '" + string.Format("{0:D4}{1:D2}{2:D2}", dt.Year, dt.Month, dt.Day) + "' ";

                    // 実行処理
                    foreach (Table_master master in chartConditon.target_pocket_list)
                    {
                        // The master_id test is added last so that the bank-only exclusion clause
                        // can follow it directly.
                        string sql_kind_expense =
                         sql_kind_expense_03 +
                         "and " +
                         " a.master_id = '" + master._id + "' ";
                        if (master.type != constants.type_bank)
                        {
                            // A day with no matching rows adds 0, because sum() over no rows
                            // yields NULL and get_gokei_by_sql skips empty values.
                            sub_gokei += get_gokei_by_sql(sql_kind_expense_01 + sql_kind_expense + ";");
                        }
                        else
                        {
                            // For bank masters the joined statement is used and the card-child
                            // exclusion clause is appended after the master test.
                            sub_gokei += get_gokei_by_sql(join_table_for_balance_trade_sql + sql_kind_expense + join_table_for_balance_trade_sql_where + ";");
                        }
                    }
                    // Days with no trades are still plotted with 0, so the X axis has no gaps.
                    dat.Points.AddXY(dt, sub_gokei);
                }
            }

            // 月別の集計
            else
            {
                // dt walks the first day of each month and stops before the first day of the month
                // after end_date's month; a range from month 11 of one year to month 2 of the next
                // gives four points (11, 12, 1, 2), and the day parts of the range are ignored.
                for (DateTime dt = new DateTime(chartConditon.start_date.Year,
                                                chartConditon.start_date.Month,
                                                1);
                     dt.CompareTo(new DateTime(chartConditon.end_date.Year,
                                               chartConditon.end_date.Month, 1).AddMonths(1)) < 0;
                     dt = dt.AddMonths(1))
                {
                    // The date range below runs from day 01 to day 31 of dt's month; as
                    // eight-digit text this covers every stored date in that month, including the
                    // last day of shorter months.
                    long sub_gokei = 0;
                    // 期間を指定
                    sql_kind_expense_03 =
                        temp_kind_expense +
                        " and " +
                        "a.date >= '" + string.Format("{0:D4}{1:D2}{2:D2}", dt.Year, dt.Month, 1) + "' " +
                        " and " +
                        "a.date <= '" + string.Format("{0:D4}{1:D2}{2:D2}", dt.Year, dt.Month, 31) + "' ";

                    // 実行処理
                    foreach (Table_master master in chartConditon.target_pocket_list)
                    {
                        // The per-master test works as in the daily branch, with the same shared
                        // filters plus this month's range.
                        string sql_kind_expense =
                         sql_kind_expense_03 +
                         "and " +
                         " a.master_id = '" + master._id + "' ";
                        // Bank masters go through the master join so that the card-child exclusion
                        // clause can reference b.type.
                        if (master.type != constants.type_bank)
                        {
                            sub_gokei += get_gokei_by_sql(sql_kind_expense_01 + sql_kind_expense + ";");
                        }
                        else
                        {
                            sub_gokei += get_gokei_by_sql(join_table_for_balance_trade_sql + sql_kind_expense + join_table_for_balance_trade_sql_where + ";");
                        }
                    }
                    // Each monthly total is plotted at the first day of its month.
                    dat.Points.AddXY(dt, sub_gokei);
                }
            }
        }

        /// <summary>
        /// 指定したSQLを実行して对象となるTable_tradeをListに格納する
        /// </summary>
        /// <param name="sql">実行sql</param>
        /// <param name="dat">結果の格納先</param>
        public static void get_gokei_by_sql(string sql, List<Table_trade> dat)
        {
            // Each call opens and closes its own connection, so get_ranking_view_data opens one
            // connection for each selected master.
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A DBNull _id turns into an empty string through ToString(), so such rows
                        // are skipped instead of being passed to the Table_trade constructor.
                        if ((reader["_id"] != null) &&
                            (reader["_id"].ToString().Equals("") == false))
                        {
                            // Rows are appended and the list is never cleared here, which lets the
                            // caller collect results across several calls.
                            dat.Add(new Table_trade(reader));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 指定したSQLを実行して对象となるTable_tradeの合計を返す
        /// </summary>
        /// <param name="sql">実行sql</param>
        /// <returns>合計値</returns>
        public static long get_gokei_by_sql(string sql)
        {
            // Stays 0 when the query returns no rows or only a NULL sum.
            long return_value = 0;

            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // sum() over zero matching rows still returns one row with a NULL gokei;
                        // its ToString() is empty, so it is skipped and the method returns 0.
                        if ((reader["gokei"] != null) &&
                            (reader["gokei"].ToString().Equals("") == false))
                        {
                            // The value is parsed from its text form, and all returned rows are
                            // added, although a single sum() query yields one row.
                            return_value += Convert.ToInt32(reader["gokei"].ToString());
                        }
                    }
                }
            }
            return return_value;
        }

        /// <summary>
        /// リストからor検索でのsql文を生成する
        /// </summary>
        /// <param name="list">表示目的とするオブジェクトのリスト</param>
        private static string make_sql_condition_by_tag_master_list(List<Table_Tagmasters> list)
        {
            // Collects the selected tag master ids as strings for the shared condition builder.
            List<string> return_value = new List<string>();
            foreach (Table_Tagmasters info in list)
            {
                return_value.Add(info._id.ToString());
            }
            // tag_master_id is left unqualified so that, inside the subquery, it refers to the
            // tags table; for ids 3 and 5 the condition is " and (  tag_master_id = '3' or
            // tag_master_id = '5'  ) ".
            string condition = make_sql_condition_by_column_name_and_list("or", "tag_master_id", return_value);
            // With no tags selected the empty string is returned, and the callers take that as the
            // signal to keep reading from trade.
            if (condition.Equals(""))
            {
                return condition;
            }
            // 選択タグを複数持つ取引も1回だけ数えるように、選択タグのうち最小のタグの行だけを残す
            return " and a.tag_master_id = (select min(tag_master_id) from tags where targetid = a._id" + condition + ") ";
        }

        /// <summary>
        /// リストからor検索でのsql文を生成する
        /// </summary>
        /// <param name="item_list">表示目的とするオブジェクトのリスト</param>
        private static string make_sql_condition_by_item_list(List<Table_item> item_list)
        {
            // Item ids become strings so that the generic builder can quote them.
            List < string > return_value = new List<string>();
            foreach (Table_item info in item_list) {
                return_value.Add(info._id.ToString());
            }
            // The a alias is kept because this condition goes into the outer query; an empty
            // item_list gives "", so trades of every item pass.
            return make_sql_condition_by_column_name_and_list("or", "a.item_id", return_value);
        }

        /// <summary>
        /// sql文を生成するユーティリティメソッド。
        /// listの要素が目標の文字列と判定するsql文を生成する。
        /// </summary>
        /// <param name="join">andかorを指定する</param>
        /// <param name="column_name">検索対象とするカラム名</param>
        /// <param name="value_list">検索したいカラムの文字列のリスト</param>
        private static string make_sql_condition_by_column_name_and_list(string join, string column_name, List<string> value_list)
        {
            // The empty result is the no-filter case that callers test for with Equals("").
            string return_value = "";
            if (value_list.Count < 1)
            {
                return return_value;
            }
            // The result starts with " and ", so it can only be appended after a WHERE clause that
            // is already there.
            return_value =
                " and ( ";
            // after_add_size is the index of the last element; the loop writes every earlier
            // element followed by the join word, and the last one is written without it, so
            // ["7","9"] with "or" becomes "a.item_id = '7' or  a.item_id = '9'" inside the
            // parentheses.
            int after_add_size = value_list.Count - 1;
            for (int i = 0; i < after_add_size; i++)
            {
                return_value =
                    return_value +
                    " " + column_name + " = '" + value_list[i] + "' " +
                    join + " "
                    ;
            }
            // With one element the loop does not run and only this single comparison is written.
            return_value =
                return_value +
                " " + column_name + " = '" + value_list[after_add_size] + "' ";
            return_value += " ) ";
            return return_value;
        }

        //
        // View
        //
        public static List<View_trade_note_freq> get_View_trade_note_freq_List(long master_id) {
            // A negative master_id means no master filter, so rows for every master are read.
            string sql = "select master_id, note, freq from trade_note_freq";
            if (master_id >= 0) {
                sql = "select master_id, note, freq from trade_note_freq" +
                       " where master_id='" + master_id + "'";
            }
            // The most frequent notes come first.
            sql += " order by freq desc;";
            List<View_trade_note_freq> return_value = new List<View_trade_note_freq>();
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        return_value.Add(new View_trade_note_freq(reader));
                    }
                }
            }
            return return_value;
        }

        //
        // タグ関連
        //
        public static List<Table_Tagmasters> get_Table_Tagmasters_List()
        {
            // Reads every tag master, with no ORDER BY.
            string sql = "select _id, name, note from tagmasters;";
            List<Table_Tagmasters> return_value = new List<Table_Tagmasters>();
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        return_value.Add(new Table_Tagmasters(reader));
                    }
                }
            }
            return return_value;

        }
        /// <summary>
        /// Returns the id of the tag master whose name equals str, and creates that tag master
        /// first if none exists yet.
        /// </summary>
        public static long register_string_to_table(string str) {
            Table_Tagmasters match = get_Table_Tagmasters_match_Name(str);
            // mathがない場合は作る
            if (match == null)
            {
                Table_Tagmasters info = new Table_Tagmasters(str, "");
                // The new row is built from str and an empty string and inserted through the
                // one-argument insert, which returns no id.
                insert(info.make_insert_sql());
                // Because no id comes back from the insert, the row is read back by name to get
                // the id it was given.
                match = get_Table_Tagmasters_match_Name(str);
            }
            return match._id;
        }

        public static Table_Tagmasters get_Table_Tagmasters_match_Name(String name)
        {
            // The name is bound as a parameter and matched exactly; if several rows share the
            // name, only the first row read is used.
            string sql = "select _id, name, note from tagmasters where name = @name;";
            Table_Tagmasters return_value = null;
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@name", name);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return_value = new Table_Tagmasters(reader);
                    }
                }
            }
            return return_value;

        }

        /// <summary>
        /// The id arrives as text and is parsed with long.Parse, which throws on non-numeric input;
        /// when no tag master exists the result is null, not an empty string.
        /// </summary>
        public static String get_Tag_match_Id(String id) {
            Table_Tagmasters match = get_Table_Tagmasters_by_id(long.Parse(id));
            string return_value = null;
            if (match != null)
            {
                return_value = match.name;
            }
            return return_value;

        }

        public static Table_Tagmasters get_Table_Tagmasters_by_id(long id)
        {
            // Returns null when no row has this id.
            string sql = "select _id, name, note from tagmasters where _id ='" + id + "';";
            Table_Tagmasters return_value = null;
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return_value = new Table_Tagmasters(reader);
                    }
                }
            }
            return return_value;
        }

        public static List<Table_Tags> get_Table_Tags_list_by_targetid(long targetid)
        {
            // Lists every tag link attached to one trade.
            string sql = "select _id, tag_master_id, targetid  from tags where targetid ='" + targetid + "';";
            List<Table_Tags> return_value = new List<Table_Tags>();
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        return_value.Add(new Table_Tags(reader));
                    }
                }
            }
            return return_value;
        }

        /// <summary>
        /// Removes every tag link of one trade; delete_Table_trade_by_trade_info calls this before
        /// it deletes the trade row.
        /// </summary>
        public static void delete_Table_Tags_by_targetid(long targetid)
        {
            ExecuteNonQuery(
                "delete from tags where targetid ='" + targetid + "';");
        }


        /// <summary>
        /// The tag links that point to this tag master are deleted first, so no tags row is left
        /// referring to the removed master.
        /// </summary>
        public static void delete_Table_Tagmasters_by_ID(long id)
        {
            ExecuteNonQuery(
                "delete from tags where tag_master_id ='" + id + "';");
            delete_table_by_ID(Table_Tagmasters._table_name, id);
        }



        //
        // 共通部分
        //
        public static void delete_table_by_ID(string table_name, long id)
        {
            // The table name is inserted into the SQL text as given, so it must be a real table
            // name.
            ExecuteNonQuery(
                "delete from " + table_name + " where _id = '" + id + "';");
        }

        public static void delete_all(string table_name)
        {
            // Empties the table and leaves the table itself in place.
            ExecuteNonQuery(
                "delete from " + table_name + ";");
        }

        /// <summary>
        /// Counts sqlite_master entries that have both the given type and the given name, and
        /// returns true for any count above zero.
        /// </summary>
        public static bool haveTable(string table_name, string type) {
            string sql = "SELECT count(*) as cnt FROM sqlite_master " +
                         " WHERE type = @type AND name = @name; ";

            int number_of_table = 0;
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@type", type);
                cmd.Parameters.AddWithValue("@name", table_name);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    // count(*) always returns exactly one row, so Read() is not checked here.
                    number_of_table = Convert.ToInt16(reader["cnt"].ToString());

                }
            }
            if (number_of_table > 0)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Despite its name, this returns the number of rows in table_name.
        /// </summary>
        public static int get_number_of_table(string table_name)
        {
            string sql = "SELECT count(*) as cnt FROM " + table_name + ";";

            int number_of_table = 0;
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    // count(*) always yields one row, so the result is read without checking
                    // Read().
                    number_of_table = Convert.ToInt16(reader["cnt"].ToString());

                }
            }
            return number_of_table;

        }

        //
        // insert&update&delete関連
        //
        public static long insert(string table_name, string sql)
        {
            // After the insert, the table's sqlite_sequence value is returned; for an
            // AUTOINCREMENT table this is the largest id issued so far, normally the row just
            // added.
            ExecuteNonQuery(sql);
            return get_sequence_for_Table(table_name);
        }
        /// <summary>
        /// The same as the overload above, without the id lookup.
        /// </summary>
        public static void insert(string sql) {
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// update only forwards to ExecuteNonQuery, the same as insert(string).
        /// </summary>
        public static void update(string sql) {
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Each call runs in its own transaction; if ExecuteNonQuery throws, the transaction is
        /// disposed before Commit and nothing is kept.
        /// </summary>
        public static void ExecuteNonQuery(string sql)
        {
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                using (var tran = con.BeginTransaction()) {
                    using (var cmd = con.CreateCommand()) {
                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
            }
        }


        /// <summary>
        /// A row has to exist for table_name in sqlite_sequence, which SQLite keeps only for
        /// AUTOINCREMENT tables that have had at least one insert.
        /// </summary>
        public static long get_sequence_for_Table(string table_name)
        {
            string sql = "SELECT seq FROM sqlite_sequence " +
                         " WHERE name = @name; ";

            // -1 is the starting value; a row that was found overwrites it.
            long return_id = -1;
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@name", table_name);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    return_id = Convert.ToInt32(reader["seq"].ToString());
                }
            }
            return return_id;

        }

        //
        // 口座関連処理
        //
        public static void delete_Table_master_by_master_info(Table_master target)
        {
            // Every trade whose master_id or related_master_id is this master is deleted one by
            // one before the master row itself.
            foreach (Table_trade trade_info in get_Table_trade_List_by_master_id(target._id))
            {
                delete_table_by_ID(Table_trade._table_name, trade_info._id);
            }
            // The master row is deleted last, once its trades are gone.
            delete_table_by_ID(Table_master._table_name, target._id);
        }

        /// <summary>
        /// A negative type returns masters of every type; otherwise only that type is returned,
        /// sorted by type either way.
        /// </summary>
        public static List<Table_master> get_Table_master_List(int type)
        {
            string sql;
            if (type < 0)
            {
                sql = 
                    "SELECT _id, name, type, related_master_id, note " +
                    " FROM master " +
                    " order by type asc;";
            }
            else
            {
                sql =
                    "SELECT _id, name, type, related_master_id, note " +
                    " FROM master " +
                    " where type = '" + type + "'" +
                    " order by type asc;";
            }

            List<Table_master> return_value = new List<Table_master>();
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        return_value.Add(new Table_master(reader));
                    }
                }
            }
            return return_value;
        }


        /// <summary>
        /// Finds the masters whose related_master_id points at the given master; the column list
        /// comes from Table_master.sql_select_01.
        /// </summary>
        public static List<Table_master> get_Table_master_List_by_related_master_id(Table_master master)
        {
            string sql = 
                Table_master.sql_select_01 +
                " where related_master_id = " + master._id + ";";

            List<Table_master> return_value = new List<Table_master>();
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        return_value.Add(new Table_master(reader));
                    }
                }
            }
            return return_value;

        }

        /// <summary>
        /// Returns null when no master has this id.
        /// </summary>
        public static Table_master get_Table_master_by_id(long id)
        {
            string sql =
                Table_master.sql_select_01 +
                " where _id = " + id + ";";

            Table_master return_value = null;
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return_value = (new Table_master(reader));
                    }
                }
            }
            return return_value;
        }

        /// <summary>
        /// Returns an empty string, not null, when the id is not found.
        /// </summary>
        public static String get_master_name_by_id(long id)
        {
            String return_value = "";
            Table_master match = get_Table_master_by_id(id);
            if (match != null)
            {
                return_value = match.name;
            }
            return return_value;
        }

        /// <summary>
        /// 指定した目的口座テーブルのコンボボックスで表示される
        /// リストを作成する
        /// </summary>
        /// <param name="target">指定した目的口座の情報</param>
        /// <returns>指定した目的口座テーブルのコンボボックスで表示される
        /// リスト</returns>
        public static List<Table_master> get_destination_Table_master_List(Table_master target)
        {
            // A card target gets an empty list; any other target gets every non-card master except
            // itself, so cards never appear as a destination.
            List<Table_master> return_value = new List<Table_master>();

            // もし、対象がカードの場合は、親となるTable_masterは存在しない。項目追加すると判定ごと変更が必要
            if (target.type == constants.type_card)
            {
                return return_value;
            }

            // 一覧を作成
            foreach (Table_master val in get_Table_master_List(-1))
            {
                // カードの情報は除外
                if (val.type == constants.type_card)
                {
                    // Card masters are skipped for every target.
                    continue;
                }
                // 自分以外の情報を追加
                if (val._id != target._id)
                {
                    // The target is compared by _id, so another master with the same name is still
                    // listed.
                    return_value.Add(val);
                }
            }
            return return_value;
        }


        //
        // 項目テーブル関連
        //
        public static List<Table_item> get_All_Table_item_List()
        {
            // Items with disp_flg 1 sort before those with 0, and disp_order decides the order
            // inside each group.
            string sql = "select _id, name, disp_order, disp_flg, note from item order by disp_flg desc, disp_order asc;";
            List<Table_item> return_value = new List<Table_item>();
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        return_value.Add(new Table_item(reader));
                    }
                }
            }
            return return_value;

        }

        public static List<Table_item> get_Table_item_List()
        {
            // Only items flagged disp_flg_on are returned, in disp_order.
            string sql = "select _id, name, disp_order, disp_flg, note from item where disp_flg = '" + constants.disp_flg_on + "' order by disp_order asc;";
            List<Table_item> return_value = new List<Table_item>();
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        return_value.Add(new Table_item(reader));
                    }
                }
            }
            return return_value;

        }

        /// <summary>
        /// Returns an empty string when no item has this id.
        /// </summary>
        public static String get_item_name_by_id(long id)
        {
            String return_value = "";
            Table_item match = get_Table_item_by_id(id);
            if (match != null)
            {
                return_value = match.name;
            }
            return return_value;
        }

        /// <summary>
        /// Returns null when no item has this id.
        /// </summary>
        public static Table_item get_Table_item_by_id(long id)
        {
            string sql = "select " +
                            " _id, " +
                            " name, " +
                            " disp_order, " +
                            " disp_flg, " +
                            " note " +
                            " from item where _id = " + id + ";";


            Table_item return_value = null;
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return_value = new Table_item(reader);
                    }
                }
            }
            return return_value;
        }
        //
        // 取引テーブル
        //
        public static void delete_Table_trade_by_trade_info(Table_trade target)
        {
            // 先に相手側の取引を削除する
            if (target.is_related == constants.is_related_parent)
            {
                // When the target is the parent of a linked pair, the partner trade named by
                // related_trade_id is deleted before the target.
                delete_table_by_ID(Table_trade._table_name, target.related_trade_id);
            }
            // The target's tag links are removed before the trade row itself.
            delete_Table_Tags_by_targetid(target._id);
            delete_table_by_ID(Table_trade._table_name, target._id);
        }

        /// <summary>
        /// Writes the parent's id into the child trade's related_trade_id, so the pair can be
        /// linked after both rows exist.
        /// </summary>
        public static void update_related_trade_id_for_child(long child_trade_id, long parent_trade_id)
        {
            ExecuteNonQuery(
                "update trade set related_trade_id = '" + parent_trade_id + "'" +
                " where _id = '" + child_trade_id + "';");
        }

        /// <summary>
        /// 現状財産を取得する
        /// </summary>
        /// <param name="pocket">対象pocket情報</param>
        public static long get_balance(Table_master pocket)
        {
            // A card returns only its expense total; every other type returns income minus
            // expense, so income 50000 and expense 12000 give 38000.
            long return_value = 0;
            // カードなら支払い状況を返却する
            if (pocket.type == constants.type_card)
            {
                // 支払い状況
                return_value = get_balance(pocket._id, constants.kind_expense);
                return return_value;
            }
            else
            {
                // 値を取得
                return_value = get_balance(pocket._id, constants.kind_income) -
                               get_balance(pocket._id, constants.kind_expense);
            }
            return return_value;
        }

        /// <summary>
        /// 指定したidのmasterの種別ごとの集計値を取得する
        /// </summary>
        /// <param name="master_id">masterのidを指定する</param>
        /// <param name="kind">収入ならconstants.kind_income 支出ならconstants.kind_expense</param>
        /// <returns>sqlで集計した値</returns>
        private static long get_balance(long master_id, int kind)
        {
            // Reads the total from trade_sum for one master and one kind, using only the first
            // row; no row leaves the result at 0.
            string sql = "select " +
                         " account " +
                         " from trade_sum where " +
                         " master_id ='" + master_id + "' " +
                         " and kind = '" + kind + "';";
            long return_value = 0;
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The total is parsed from the text form of the account column.
                        return_value = Convert.ToInt32(reader["account"].ToString());
                    }
                }
            }
            return return_value;
        }

        /// <summary>
        /// Returns all trades, oldest date first.
        /// </summary>
        public static List<Table_trade> get_Table_trade_List()
        {
            return get_Table_trade_List_by_SQL(
                "select " +
                "_id, " +
                "master_id, " +
                "item_id, " +
                "date, " +
                "kind, " +
                "account, " +
                "is_related, " +
                "related_master_id, " +
                "related_trade_id, " +
                "is_valid, " +
                "note " +
                " from trade order by date asc;"
                );
        }

        /// <summary>
        /// Both ends are inclusive and are compared as eight-digit yyyyMMdd text, so the time part
        /// of either DateTime is ignored.
        /// </summary>
        public static List<Table_trade> get_Table_trade_List(DateTime start_time, DateTime end_time)
        {
            string sql_start_time = string.Format("{0:D4}{1:D2}{2:D2}", start_time.Year, start_time.Month, start_time.Day);
            string sql_end_time = string.Format("{0:D4}{1:D2}{2:D2}", end_time.Year, end_time.Month, end_time.Day);
            return get_Table_trade_List_by_SQL(
                "select " +
                "_id, " +
                "master_id, " +
                "item_id, " +
                "date, " +
                "kind, " +
                "account, " +
                "is_related, " +
                "related_master_id, " +
                "related_trade_id, " +
                "is_valid, " +
                "note " +
                " from trade " + 
                " where " +
                "date >= '" + sql_start_time + "' and " +
                "date <= '" + sql_end_time + "' " +
                "order by date asc;"
                );
        }

        /// <summary>
        /// Matches trades on either side of a link, so delete_Table_master_by_master_info also
        /// removes trades that only refer to the master through related_master_id.
        /// </summary>
        public static List<Table_trade> get_Table_trade_List_by_master_id(long master_id)
        {
            return get_Table_trade_List_by_SQL(
                "select " +
                "_id, " +
                "master_id, " +
                "item_id, " +
                "date, " +
                "kind, " +
                "account, " +
                "is_related, " +
                "related_master_id, " +
                "related_trade_id, " +
                "is_valid, " +
                "note " +
                " from trade " + 
                "  where master_id='" + master_id + "' or related_master_id='" + master_id + "' " + 
                " order by date asc; "
                );
        }

        /// <summary>
        /// type 1 returns only this master's trades with is_valid '1', and type 2 returns all of
        /// them; any other type adds no WHERE or ORDER BY, so every trade is returned.
        /// </summary>
        public static List<Table_trade> get_Table_trade_List_for_direct_debit(long master_id, int type)
        {
            string sql =
                "select " +
                "_id, " +
                "master_id, " +
                "item_id, " +
                "date, " +
                "kind, " +
                "account, " +
                "is_related, " +
                "related_master_id, " +
                "related_trade_id, " +
                "is_valid, " +
                "note " +
                " from trade " +
                "  ";

            if (type == 1)
            {
                // 実行取引のみ
                sql = sql + " where master_id='" + master_id + "' " +
                      " and is_valid='1' " +
                      " order by date asc ;";
            }
            else if (type == 2) {
                // すべて取引が対象
                sql = sql + " where master_id='" + master_id + "' " +
                            " order by date asc;";
            }

            return get_Table_trade_List_by_SQL(sql);
        }

        /// <summary>
        /// Each caller in this class selects the same eleven trade columns, which Table_trade is
        /// built from row by row.
        /// </summary>
        public static List<Table_trade> get_Table_trade_List_by_SQL(String sql)
        {
            List<Table_trade> return_value = new List<Table_trade>();
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        return_value.Add(new Table_trade(reader));
                    }
                }
            }
            return return_value;

        }

        /// <summary>
        /// Returns null when no trade has this id.
        /// </summary>
        public static Table_trade get_Table_trade_by_ID(long id)
        {
            string sql = "select " +
                         "_id, " +
                         "master_id, " +
                         "item_id, " +
                         "date, " +
                         "kind, " +
                         "account, " +
                         "is_related, " +
                         "related_master_id, " +
                         "related_trade_id, " +
                         "is_valid, " +
                         "note " +
                         " from trade where _id = '" + id + "';";
            Table_trade return_value = null;
            using (var con = new SQLiteConnection("Data Source=" + db_file))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return_value = new Table_trade(reader);
                    }
                }
            }
            return return_value;

        }



    }
}
