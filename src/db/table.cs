/*
 * Maps SQLite tables and views to C# classes. Each class carries its table name, CREATE statement,
 * column list and public fields that mirror one row. Rows come in through constructors that read
 * an SQLiteDataReader by column name. They go out as literal INSERT or UPDATE strings built by
 * concatenation, with text values passed through sql_text.escape. The trade class also has copy
 * methods that build the paired row of a transfer or direct debit, and these change the source
 * object's own fields too. The two views only aggregate trade rows and are read through reader
 * constructors.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using Using_sqlite.etc;

namespace Using_sqlite.db
{
    //SQL文字列リテラル用に単一引用符をエスケープする
    internal static class sql_text
    {
        /// <summary>
        /// Doubles every single quote so the value stays inside one SQL literal. For example O'Neil
        /// becomes O''Neil, which SQLite reads back as O'Neil. A null comes back as null, and C#
        /// concatenation turns it into nothing, so the literal becomes ''.
        /// </summary>
        public static string escape(string value)
        {
            if (value == null) {
                return value;
            }
            return value.Replace("'", "''");
        }
    }

    public class Table_item
    {
        public static string _table_name = "item";
        /// <summary>
        /// _id is an autoincrement primary key, so an insert that leaves _id out gets a fresh id
        /// from SQLite.
        /// </summary>
        public static string _table_create_sql = "create table item (" +
        "_id integer primary key autoincrement, " +
        "name text not null, " +
        "disp_order integer, " +
        "disp_flg integer, " +
        "note text); ";
        /// <summary>
        /// Same names and order as the CREATE statement above.
        /// </summary>
        public static string[] _table_column = {"_id", "name", "disp_order", "disp_flg", "note"};

        /// <summary>
        /// 出力順最大値
        /// </summary>
        public static int _out_order = 9999;


        //メンバ変数(テーブル列に対応) 
        public long _id;
        public string name;
        /// <summary>
        /// The parameterless constructor sets this to _out_order, 9999.
        /// </summary>
        public int disp_order;
        public int disp_flg;
        public string note;

        //コンストラクタ 
        public Table_item()
        {
            // -1 marks an object not read from the database. make_insert_sql leaves _id out, so
            // SQLite picks the real key.
            this._id = -1;
            this.name = "";
            this.disp_order = _out_order;
            this.disp_flg = constants.disp_flg_off;
            this.note = "";
        }
        //コンストラクタ 
        public Table_item(string name, string note, int disp, int order)
        {
            // The parameter order is name, note, disp, order, but disp goes to disp_flg and order
            // to disp_order. Callers must pass them in that order.
            this._id = -1;
            this.name = name;
            this.disp_order = order;
            this.disp_flg = disp;
            this.note = note;
        }
        //コンストラクタ 
        public Table_item(long id, string name, string note, int disp, int order) {
            this._id = id;
            this.name = name;
            this.disp_order = order;
            this.disp_flg = disp;
            this.note = note;
        }
        //インサート文を作成する 
        public string make_insert_sql()
        {
            string sql_txt;
            // With name "Tea", disp_order 3, disp_flg 1 and note "", this yields: insert into item
            // (name, disp_order, disp_flg, note) values('Tea', '3', '1', '').
            sql_txt = "insert into item (";
            sql_txt += "name, ";
            sql_txt += "disp_order, ";
            sql_txt += "disp_flg, ";
            sql_txt += "note) ";
            sql_txt += "values(";
            sql_txt += "'" + sql_text.escape(name) + "', ";
            // Numbers are quoted as text, such as '3'. SQLite's integer affinity stores them back
            // as the integer 3.
            sql_txt += "'" + disp_order + "', ";
            sql_txt += "'" + disp_flg + "', ";
            sql_txt += "'" + sql_text.escape(note) + "')";
            return (sql_txt);
        }
        //インサート文を作成する 
        public string make_insert_sql_with_id()
        {
            string sql_txt;
            sql_txt = "insert into item (";
            sql_txt += "_id, ";
            sql_txt += "name, ";
            sql_txt += "disp_order, ";
            sql_txt += "disp_flg, ";
            sql_txt += "note) ";
            sql_txt += "values(";
            // The explicit _id keeps the row's key. If a row with that _id already exists, SQLite
            // rejects the insert on the primary key.
            sql_txt += "'" + _id + "', ";
            sql_txt += "'" + sql_text.escape(name) + "', ";
            sql_txt += "'" + disp_order + "', ";
            sql_txt += "'" + disp_flg + "', ";
            sql_txt += "'" + sql_text.escape(note) + "')";
            return (sql_txt);
        }
        //アップデート文を作成する 
        public string make_update_sql()
        {
            string sql_txt;
            // Every column but _id is rewritten from the fields, and only the row whose _id
            // matches is touched. An object still holding -1 matches no row that autoincrement
            // assigned.
            sql_txt = "update item set "
            + "name = '" + sql_text.escape(name) + "', "
            + "disp_order = '" + disp_order + "', "
            + "disp_flg = '" + disp_flg + "', "
            + "note = '" + sql_text.escape(note) + "' "
            + "where _id = '" + _id + "';";
            return (sql_txt);
        }
        //SQLiteDataReaderから値を復元するコンストラクタ 
        public Table_item(SQLiteDataReader reader)
        {
            // Each value goes through ToString and then Convert. A NULL column reads as "", which
            // makes Convert.ToInt16 throw FormatException. disp_order and disp_flg must fit in
            // -32768..32767 or OverflowException is thrown.
            _id = Convert.ToInt32(reader["_id"].ToString());
            name = reader["name"].ToString();
            disp_order = Convert.ToInt16(reader["disp_order"].ToString());
            disp_flg = Convert.ToInt16(reader["disp_flg"].ToString());
            note = reader["note"].ToString();
        }
        //複製する 
        public Table_item duplicate() {
            // All five columns are copied, including _id. So the copy's make_update_sql targets
            // the same row as the original.
            Table_item item = new Table_item
            {
                _id = this._id,
                name = this.name,
                note = this.note,
                disp_flg = this.disp_flg,
                disp_order = this.disp_order
            };
            return item;
        }//リストボックス等の表示用に名前を返す 
        /// <summary>
        /// List controls call ToString, so they show only the name.
        /// </summary>
        public override string ToString() {
            return (this.name);
        }
    }

    public class Table_master
    {
        public static string _table_name = "master";
        public static string _table_create_sql = "create table master (" +
        "_id integer primary key autoincrement, " +
        "name text not null, " +
        "type integer, " +
        "related_master_id integer, " +
        "note text);";
        public static string[] _table_column = {"_id", "name", "type", "related_master_id", "note"};


        //メンバ変数(テーブル列に対応) 
        public long _id;
        public string name;
        public int type;
        public long related_master_id;
        public string note;
        /// <summary>
        /// Selects the five columns that the reader constructor reads by name.
        /// </summary>
        public static string sql_select_01 = "SELECT _id, name, type, related_master_id, note " + " FROM master";
        //コンストラクタ 
        public Table_master()
        {
            this._id = -1;
            this.name = "";
            // constants.type_wallet is the default type for a new master.
            this.type = constants.type_wallet;
            this.related_master_id = -1;
            this.note = "";
        }
        //コンストラクタ 
        public Table_master(string name, int type, string memo)
        {
            // The memo argument is stored in note.
            this._id = -1;
            this.name = name;
            this.type = type;
            this.related_master_id = -1;
            this.note = memo;
        }

        //SQLiteDataReaderから値を復元するコンストラクタ 
        public Table_master(SQLiteDataReader reader)
        {
            _id = Convert.ToInt32(reader["_id"].ToString());
            name = reader["name"].ToString();
            type = Convert.ToInt16(reader["type"].ToString());
            // The value is parsed as a 32-bit int, so an id beyond that range throws
            // OverflowException.
            related_master_id = Convert.ToInt32(reader["related_master_id"].ToString());
            note = reader["note"].ToString();
        }


        public override string ToString()
        {
            return (this.name);
        }



        //インサート文を作成する 
        public string make_insert_sql()
        {
            string sql_txt;
            sql_txt = "insert into master (";
            sql_txt += "name, ";
            sql_txt += "type, ";
            sql_txt += "related_master_id, ";
            sql_txt += "note) ";
            sql_txt += "values(";
            sql_txt += "'" + sql_text.escape(name) + "', ";
            // type and related_master_id are quoted like text. An unset related_master_id is
            // written as '-1'.
            sql_txt += "'" + type + "', ";
            sql_txt += "'" + related_master_id + "', ";
            sql_txt += "'" + sql_text.escape(note) + "')";
            return (sql_txt);
        }
        //アップデート文を作成する 
        public string make_update_sql()
        {
            string sql_txt;
            sql_txt = "update master set "
            + "name = '" + sql_text.escape(name) + "', "
            + "type = '" + type + "', "
            + "related_master_id = '" + related_master_id + "', "
            + "note = '" + sql_text.escape(note) + "' "
            + "where _id = '" + _id + "';";
            return (sql_txt);
        }
        //複製する
        public Table_master duplicate()
        {
            // Starts from the defaults, then overwrites every field, _id included.
            Table_master item = new Table_master();
            item._id = this._id;
            item.name = this.name;
            item.type = this.type;
            item.related_master_id = this.related_master_id;
            item.note = this.note;
            return item;
        }
    }

    public class Table_Tagmasters
    {
        public static string _table_name = "tagmasters";
        /// <summary>
        /// Holds only a name and a note. Tags refers to these rows through tag_master_id.
        /// </summary>
        public static string _table_create_sql = "create table tagmasters (" +
        "_id integer primary key autoincrement, " +
        "name text not null, " +
        "note text);";
        public static string[] _table_column = {"_id", "name", "note"};

        //メンバ変数(テーブル列に対応) 
        public long _id;
        public string name;
        public string note;
        //コンストラクタ 
        public Table_Tagmasters()
        {
            this._id = -1;
            this.name = "";
            this.note = "";
        }
        //コンストラクタ 
        public Table_Tagmasters(string name, string memo)
        {
            this._id = -1;
            this.name = name;
            this.note = memo;
        }
        //SQLiteDataReaderから値を復元するコンストラクタ 
        public Table_Tagmasters(SQLiteDataReader reader)
        {
            // A NULL note reads back as "" rather than null.
            _id = Convert.ToInt32(reader["_id"].ToString());
            name = reader["name"].ToString();
            note = reader["note"].ToString();
        }
        //インサート文を作成する 
        public string make_insert_sql()
        {
            string sql_txt;
            sql_txt = "insert into tagmasters (";
            sql_txt += "name, ";
            sql_txt += "note) ";
            sql_txt += "values(";
            // Both values are escaped, so a name with an apostrophe still makes valid SQL.
            sql_txt += "'" + sql_text.escape(name) + "', ";
            sql_txt += "'" + sql_text.escape(note) + "')";
            return (sql_txt);
        }
        //アップデート文を作成する 
        public string make_update_sql()
        {
            string sql_txt;
            // The update targets the row with this object's _id, so a copy from duplicate updates
            // the original's row.
            sql_txt = "update tagmasters set "
            + "name = '" + sql_text.escape(name) + "', "
            + "note = '" + sql_text.escape(note) + "' "
            + "where _id = '" + _id + "';";
            return (sql_txt);
        }
        //複製する 
        public Table_Tagmasters duplicate() {
            // _id is copied too, so the copy stands for the same stored row.
            Table_Tagmasters item = new Table_Tagmasters
            {
                name = this.name,
                note = this.note,
                _id = this._id
            };
            return item;
        }
        public override string ToString()
        {
            return (this.name);
        }
    }

    /// <summary>
    /// Each row links one tagmasters row to a target id. The trade_tag view joins targetid to
    /// trade._id.
    /// </summary>
    class Table_Tags {
        public static string _table_name = "tags";
        public static string _table_create_sql = "create table tags (" +
        "_id integer primary key autoincrement, " +
        "tag_master_id integer not null, " +
        "targetid integer not null);";
        public static string[] _table_column = { "_id", "tag_master_id", "targetid"};

        //メンバ変数(テーブル列に対応) 
        public long _id;
        public long tag_master_id;
        public long targetid;

        /// <summary>
        /// -1 in all three fields means nothing is linked yet.
        /// </summary>
        public Table_Tags() {
            _id = -1;
            tag_master_id = -1;
            targetid = -1;
        }

        /// <summary>
        /// _id stays -1 so SQLite assigns it when make_insert_sql is run.
        /// </summary>
        public Table_Tags(long tag_master_id, long targetid) {
            _id = -1;
            this.tag_master_id = tag_master_id;
            this.targetid = targetid;
        }

        public Table_Tags(SQLiteDataReader reader) {
            _id = Convert.ToInt32(reader["_id"].ToString());
            tag_master_id = Convert.ToInt32(reader["tag_master_id"].ToString());
            targetid = Convert.ToInt32(reader["targetid"].ToString());
        }
        
        /// <summary>
        /// With tag_master_id 2 and targetid 15, this yields: insert into tags (tag_master_id,
        /// targetid) values('2', '15'). No update statement is built for tags.
        /// </summary>
        public string make_insert_sql() {
            string sql_txt;
            sql_txt = "insert into tags (";
            sql_txt += "tag_master_id, ";
            sql_txt += "targetid) ";
            sql_txt += "values(";
            sql_txt += "'" + tag_master_id + "', ";
            sql_txt += "'" + targetid + "')";
            return (sql_txt);
        }
    }

    class Table_trade
    {
        public static string _table_name = "trade";

        /// <summary>
        /// The is_valid default of 1 applies only when an insert omits the column. make_insert_sql
        /// always writes it.
        /// </summary>
        public static string _table_create_sql = "create table trade (" +
        "_id integer primary key autoincrement, " +
        "master_id integer, " +
        "item_id integer, " +
        "date text, " +
        "kind  integer, " +
        "account integer, " +
        "is_related integer, " +
        "related_master_id integer, " +
        "related_trade_id integer, " +
        "is_valid integer default 1, " + // 0:invalid, 1:valid
        "note text);";
        public static string[] _table_column = { "_id", "master_id", "item_id", "date", "kind", "account", "is_related", "related_master_id", "related_trade_id", "is_valid", "note"};

        // トランザクションのタグ表示用の虚構テーブル
        public static string _view_name = "trade_tag";
        /// <summary>
        /// Inner join of trade with tags. A trade with two tags shows up twice, once per
        /// tag_master_id, and an untagged trade does not show up at all.
        /// </summary>
        public static string _view_create_sql_tag =
            "create view trade_tag as select a.*, b.tag_master_id " +
            "from trade a, tags b where a._id = b.targetid;";

        //メンバ変数(テーブル列に対応) 
        public long _id;
        //マスタid
        public long master_id;
        public long item_id;
        /// <summary>
        /// The date is kept as text in whatever format the caller gives. The copy methods pass it
        /// on unchanged, except the direct debit copy.
        /// </summary>
        public string date;
        public int kind;
        public long account;
        public int is_related;
        public long related_master_id;
        public long related_trade_id;
        public int is_valid; // 0:invalid, 1:valid
        public string note;
        /// <summary>
        /// is_checked has no column. No SQL here reads or writes it, so it is lost when a row is
        /// read back.
        /// </summary>
        public bool is_checked;

        //コンストラクタ 
        public Table_trade()
        {
            // A new trade is an expense, standing alone and valid, with no master, item or related
            // rows.
            this._id = -1;
            this.master_id = -1;
            this.item_id = -1;
            this.date = "";
            this.kind = constants.kind_expense;
            this.account = 0;
            this.is_related = constants.is_related_single;
            this.related_master_id = -1;
            this.related_trade_id = -1;
            this.is_valid = 1;
            this.note = "";
            this.is_checked = false;
        }

        /// <summary>
        /// 日付のみ初期値指定
        /// </summary>
        /// <param name="dd"></param>
        public Table_trade(string dd) {
            // Same defaults as the parameterless constructor except the given date.
            this._id = -1;
            this.master_id = -1;
            this.item_id = -1;
            this.date = dd;
            this.kind = constants.kind_expense;
            this.account = 0;
            this.is_related = constants.is_related_single;
            this.related_master_id = -1;
            this.related_trade_id = -1;
            this.is_valid = 1;
            this.note = "";
            this.is_checked = false;
        }

        //SQLiteDataReaderから値を復元するコンストラクタ
        public Table_trade(SQLiteDataReader reader)
        {
            // Every numeric column must hold a value. A NULL reads as "" and makes Convert throw
            // FormatException.
            _id = Convert.ToInt32(reader["_id"].ToString());
            master_id = Convert.ToInt32(reader["master_id"].ToString());
            item_id = Convert.ToInt32(reader["item_id"].ToString());
            date = reader["date"].ToString();
            kind = Convert.ToInt16(reader["kind"].ToString());
            account = Convert.ToInt32(reader["account"].ToString());
            is_related = Convert.ToInt16(reader["is_related"].ToString());
            related_master_id = Convert.ToInt32(reader["related_master_id"].ToString());
            related_trade_id = Convert.ToInt32(reader["related_trade_id"].ToString());
            is_valid = Convert.ToInt16(reader["is_valid"].ToString());
            note = reader["note"].ToString();
        }

        //インサート文を作成する
        public string make_insert_sql()
        {
            string sql_txt;
            sql_txt = "insert into trade (";
            sql_txt += "master_id, ";
            sql_txt += "item_id, ";
            sql_txt += "date, ";
            sql_txt += "kind, ";
            sql_txt += "account, ";
            sql_txt += "is_related, ";
            sql_txt += "related_master_id, ";
            sql_txt += "related_trade_id, ";
            sql_txt += "is_valid, ";
            sql_txt += "note) ";
            sql_txt += "values(";
            sql_txt += "'" + master_id + "', ";
            sql_txt += "'" + item_id + "', ";
            // date and note are the only escaped values. All others are numbers quoted as text.
            sql_txt += "'" + sql_text.escape(date) + "', ";
            sql_txt += "'" + kind + "', ";
            sql_txt += "'" + account + "', ";
            sql_txt += "'" + is_related + "', ";
            sql_txt += "'" + related_master_id + "', ";
            sql_txt += "'" + related_trade_id + "', ";
            sql_txt += "'" + is_valid + "', ";
            sql_txt += "'" + sql_text.escape(note) + "')";
            return (sql_txt);
        }
        //アップデート文を作成する
        public string make_update_sql()
        {
            string sql_txt;
            // Rewrites all ten data columns of the row whose _id matches, including is_valid and
            // the related ids.
            sql_txt = "update trade set "
            + "master_id = '" + master_id + "', "
            + "item_id = '" + item_id + "', "
            + "date = '" + sql_text.escape(date) + "', "
            + "kind = '" + kind + "', "
            + "account = '" + account + "', "
            + "is_related = '" + is_related + "', "
            + "related_master_id = '" + related_master_id + "', "
            + "related_trade_id = '" + related_trade_id + "', "
            + "is_valid = '" + is_valid + "', "
            + "note = '" + sql_text.escape(note) + "' "
            + "where _id = '" + _id + "';";
            return (sql_txt);
        }
        //複製する
        public Table_trade duplicate()
        {
            // Copies every column field, including _id. The copy's is_checked stays false from the
            // constructor.
            Table_trade item = new Table_trade();
            item._id = this._id;
            item.account = this.account;
            item.date = this.date;
            item.kind = this.kind;
            item.is_related = this.is_related;
            item.master_id = this.master_id;
            item.related_master_id = this.related_master_id;
            item.related_trade_id = this.related_trade_id;
            item.item_id = this.item_id;
            item.is_valid = this.is_valid;
            item.note = this.note;
            this.is_checked = false;
            return item;
        }

        //kindの逆で複製する
        public Table_trade duplicate_kind_reverse(Table_master target)
        {
            // Builds the other side of a transfer. If the source is master 3, related master 7,
            // expense, the copy becomes master 7, related master 3, income. Any kind other than
            // expense flips to expense.
            Table_trade item = new Table_trade();
            item.account = this.account;
            item.date = this.date;
            if (this.kind == constants.kind_expense) {
                item.kind = constants.kind_income;
            } else {
                item.kind = constants.kind_expense;
            }
            // The source object is changed too: it is marked parent and the copy child. The caller
            // must save both objects.
            this.is_related = constants.is_related_parent;
            item.is_related = constants.is_related_child;
            item.master_id = this.related_master_id;//相手の資金マスターをセット
            item.related_master_id = this.master_id;//相手の資金マスターをセット
            // The copy's _id is -1 until inserted, so neither row records the other's trade id
            // here.
            item.related_trade_id = -1;
            //これにてペアで使う情報は揃いましたが、種目idが不要なので、いまいち意味が無いんですよね..
            item.item_id = this.item_id;
            item.is_valid = this.is_valid;
            // The note is prefixed with "（target name からの振替）", built from the target master's
            // name.
            item.note = "（" + target.name + "からの振替）" + this.note;
            this.is_checked = false;
            return item;
        }

        //引落し用に複製する
        public Table_trade duplicate_for_direct_debit(Table_master targetPocket)
        {
            // The copy takes today's date from tool.get_today_for_DB_style() instead of the source
            // date. Amount and kind are unchanged.
            Table_trade item = new Table_trade
            {
                account = this.account,
                date = tool.get_today_for_DB_style(),
                kind = this.kind
            };
            this.is_related = constants.is_related_parent;
            item.is_related = constants.is_related_child;
            //項目を入替え
            item.master_id = targetPocket.related_master_id; //振替先の財布と関連しているクレカマスター（未使用の財布マスタでも可）=relatedmasterにセット
            this.related_master_id = targetPocket.related_master_id; //同上
            item.related_master_id = this.master_id;
            item.related_trade_id = this._id;
            // The link runs only from the copy back to the source. The copy has no _id yet for the
            // source to point to.
            this.related_trade_id = -1;
            item.item_id = this.item_id;
            // The source becomes invalid and the copy valid. trade_sum counts only is_valid 1, so
            // the amount is counted once, under the new master.
            this.is_valid = 0;
            item.is_valid = 1;
            // The prefix uses the name that DBHandle returns for the pocket's _id, not for its
            // related master.
            item.note = "（" + DBHandle.get_master_name_by_id(targetPocket._id) + "からの引落し）" + this.note;
            this.is_checked = false;
            return item;
        }
    }

    /// <summary>
    /// トランザクションに紐づくメモの出現回数を記述するビュー
    /// </summary>
    public class View_trade_note_freq
    {
        public static string _view_name = "trade_note_freq";
        /// <summary>
        /// Counts trades per pair of master and note, with no filter on is_valid. For example,
        /// three trades of master 2 noted "lunch" give the row (2, "lunch", 3).
        /// </summary>
        public static string _view_create_sql = 
            "create view  trade_note_freq as " +
            "select master_id, note, count(*) as freq from trade group by master_id, note;";

        public static string[] _view_column = {"master_id", "note", "freq"};

        public long master_id;
        public string note;
        public long freq;

        public View_trade_note_freq(SQLiteDataReader reader)
        {
            // A NULL note in the group reads back as "".
            master_id = Convert.ToInt32(reader["master_id"].ToString());
            note = reader["note"].ToString();
            freq = Convert.ToInt32(reader["freq"].ToString());
        }
        
    }

     /// <summary>
    /// サマリテーブルの代わりとなるビュー
    /// </summary>
    class View_trade_sum
    {
        public static string _view_name = "trade_sum";
        /// <summary>
        /// Sums account per master and kind over valid trades only. For example, expenses of 500
        /// and 300 that are valid plus 200 that is invalid give 800.
        /// </summary>
        public static string _view_create_sql =
            "create view  trade_sum as " +
            "select master_id, kind, sum(account) as account " +
            "from trade where is_valid == 1 " +
            "group by master_id, kind;";

        public static string[] _view_column = { "master_id", "kind", "account" };

        public long master_id;
        public int kind;
        public long account;

        public View_trade_sum(SQLiteDataReader reader)
        {
            master_id = Convert.ToInt32(reader["master_id"].ToString());
            kind = Convert.ToInt16(reader["kind"].ToString());
            // The sum is parsed as a 32-bit int, so a total beyond that range throws
            // OverflowException, even though the field is long.
            account = Convert.ToInt32(reader["account"].ToString());
        }
    }

}
