/*
 * Shared constants: the default database path, the numeric codes stored in the master type, trade
 * kind and is_related columns, a ranking size, and two arrays of default item names and their
 * descriptions.
 */
using System;

namespace Using_sqlite.db
{
    // 定数データのクラス
    class constants
    {
        public static string RegistryKey = @"Software\TordaZo_pocket_money";
        /// <summary>
        /// The database file's default folder is the user's Personal (documents) folder.
        /// </summary>
        public static string _db_file_default_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static string _db_file_default = System.IO.Path.Combine(_db_file_default_path, "pocket_money.db");
        public static string app_title = "ポケットマネー";

        public static int disp_flg_off = 0;
        public static int disp_flg_on = 1;
        /// <summary>
        /// master.type codes: DBHandle queries bank masters with a master join, and it leaves card
        /// masters out of destination lists.
        /// </summary>
        public static int type_wallet = 0;
        public static int type_bank = 1;
        public static int type_card = 2;

        /// <summary>
        /// trade.kind codes: get_balance subtracts the expense total from the income total.
        /// </summary>
        public static int kind_expense = 0;
        public static int kind_income  = 1;

        /// <summary>
        /// is_related codes: deleting a parent also deletes its partner, and bank totals leave out
        /// children whose related master is a card.
        /// </summary>
        public static int is_related_single = 0;
        public static int is_related_parent = 1;
        public static int is_related_child = 2;

        public static int number_of_ranking = 30;

        /// <summary>
        /// Both arrays hold 17 entries, listed in the same order: fourteen expense items followed
        /// by three income items.
        /// </summary>
        public static string[] init_item_member = new string[]
        {
            "被服費", "食費", "住居費", "水道光熱費", "保健医療費", "通信費", "教育費", "教養娯楽費", "交通費", "手数料", "保険料", "税金", "交際費", "その他支出"
            
            ,"給料", "投資収入", "その他収入"
        };
        public static string[] init_item_contents = new string[]
        {
             "衣類、クリーニング、装飾品"
            , "主食、外食、副食"
            , "家具や家電、家事用消耗品、雑貨や装飾品、修繕費、家賃や地代"
            , "電気代、ガス代、上下水道代、灯油"
            , "医薬品、衛生消耗品、化粧品、治療費、理容院・美容院"
            , "インターネット、携帯電話、電話電報代、配送料"
            , "教科書や学用品、授業料、塾や稽古"
            , "映画やコンサート、教養娯楽用品、書籍や雑誌、新聞代、旅行代"
            , "運賃、ガソリン代、自動車維持費、駐車料金"
            , "銀行手数料、支払手数料"
            , "自動車保険、生命保険、損害保険、社会保険料、健康保険料、厚年保険料、雇用保険料"
            , "自動車税、住民税、所得税"
            , "冠婚葬祭費、諸会費、贈答品、会費"
            , "小遣い"

            , "給料、残業代、ボーナス、出張旅費、その他の手当"
            , "受取利息、配当金、売却損益"
            , "健康保険給付、懸賞金、サイドビジネス、所得税還付金"
        };
    }
}
