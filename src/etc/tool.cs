/*
 * Static helpers that convert the eight-digit yyyyMMdd date strings used with DBHandle, label a
 * trade's transfer link, and seed the item table with initial rows.
 */
using System;

using Using_sqlite.db;

namespace Using_sqlite.etc
{
    class tool
    {
        static public string get_string_for_related_comment(Table_trade elm)
        {
            string rstr = "";

            // A trade that is neither parent nor child gets an empty string.
            if (elm.is_related == constants.is_related_parent)
            {
                rstr = "振替先あり（親）";
            }
            else if(elm.is_related == constants.is_related_child)
            {
                rstr = "振替元あり（子）";
            }

            return rstr;
        }

        static public string get_date_string_from_DB_style(string date)
        {
            // Reads characters 0-3 as the year, 4-5 as the month and 6-7 as the day. A string
            // shorter than eight characters makes Substring throw, and anything after the eighth
            // character is ignored.
            short year = Convert.ToInt16(date.Substring(0, 4));
            int month = Convert.ToInt16(date.Substring(4, 2));
            int day = Convert.ToInt16(date.Substring(6, 2));

            return string.Format("{0:D4}/{1:D2}/{2:D2}", year, month, day);
        }

        static public DateTime get_DateTime_from_DB_style(string date)
        {
            short year = Convert.ToInt16(date.Substring(0, 4));
            int month = Convert.ToInt16(date.Substring(4, 2));
            int day = Convert.ToInt16(date.Substring(6, 2));

            // An invalid month or day makes the DateTime constructor throw.
            return new DateTime(year, month, day);
        }

        static public string get_today_for_DB_style()
        {
            int year = DateTime.Today.Year;
            int month = DateTime.Today.Month;
            int day = DateTime.Today.Day;

            // D4 and D2 pad with zeros, so the result is always eight digits, the form both
            // parsers above expect.
            return string.Format("{0:D4}{1:D2}{2:D2}", year, month, day);
        }

        static public void insert_initial_data_for_item()
        {
            int cnt = 0;
            string[] conts = constants.init_item_contents;
            foreach (string elm in constants.init_item_member)
            {
                // The first and last arguments are both cnt + 1 while conts is indexed by cnt, so
                // the third member gets 3, conts[2] and 3. conts must be at least as long as
                // init_item_member.
                Table_item inital_element = new Table_item(cnt + 1, elm, conts[cnt], constants.disp_flg_on, cnt + 1);
                cnt = cnt + 1;
                DBHandle.insert(inital_element.make_insert_sql_with_id());
            }
        }

    }
}
