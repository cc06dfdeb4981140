/*
 * Lets the user pick a credit card pocket, lists that card's trades for direct debit in a
 * checkable list view, and shows the card balance next to the sum of the checked amounts. Load
 * runs initializeForm to fill the card combo box, then builds the list columns, then calls
 * refresh_view. refresh_view reloads _trade_list and rebuilds every row, so a row's position
 * always matches its index in that list. Running the debit writes, for each checked row, a derived
 * trade plus an update of the card trade, then reloads this view and the parent tab form if one is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Using_sqlite.db;
using Using_sqlite.etc;
using Using_sqlite.tag;

namespace Using_sqlite
{
    public partial class Form_direct_debit : Form
    {
        /// <summary>
        /// Write-only. Set it before the form loads to preselect a card; otherwise initializeForm
        /// uses the first card.
        /// </summary>
        public long targetPocketID
        {
            set
            {
                _targetPocketID = value;
            }
        }

        /// <summary>
        /// -1 means no card has been chosen yet; initializeForm replaces any negative value with
        /// the first card's id.
        /// </summary>
        long _targetPocketID = -1;
        Table_master _targetPocket;
        public Form_tab_style_main _parent_tab_form;

        /// <summary>
        /// Holds the card pockets in the same order as the combo box items, so a combo index
        /// indexes this list directly.
        /// </summary>
        List<Table_master> _pocket_list;
        /// <summary>
        /// Holds the trades shown as rows; each row stores its position in this list in hidden
        /// subitem 6.
        /// </summary>
        List<Table_trade> _trade_list;

        public Form_direct_debit()
        {
            InitializeComponent();

        }

        private void Form_view_trade_Load(object sender, EventArgs e)
        {
            // With no card registered, initializeForm has already warned the user, so the form
            // closes before the list is built.
            if (!initializeForm())
            {
                this.Close();
                return;
            }
            initalize_listView_trade();
            refresh_view();
        }

        bool initializeForm()
        {
            _pocket_list = DBHandle.get_Table_master_List(constants.type_card);
            if (_pocket_list.Count < 1)
            {
                MessageBox.Show("対象となるクレジットカードが登録されていません！",
                    "Trade Pocket", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (_targetPocketID < 0)
            {
                _targetPocketID = _pocket_list[0]._id;
            }

            int cnt = 0;
            int comboID = 0;
            // Finds the combo position of the requested card while adding the items. If no id
            // matches, comboID stays 0 and the first card is used. Example: ids 3, 7 and 9 with
            // target 7 give comboID 1.
            foreach (Table_master elm in _pocket_list)
            {
                if(_targetPocketID == elm._id)
                {
                    comboID = cnt;
                }
                comboBox_taget_card.Items.Add(elm);
                cnt++;
            }

            _targetPocket = _pocket_list[comboID];
            // Setting SelectedIndex raises SelectedIndexChanged, whose handler already calls
            // refresh_view; Load calls refresh_view again once the columns exist.
            comboBox_taget_card.SelectedIndex = comboID;
            comboBox_taget_card.SelectedItem = _targetPocket;

            textBox_total_balance.TextAlign = HorizontalAlignment.Right;
            textBox_selected_balance.TextAlign = HorizontalAlignment.Right;
            return true;
        }

        public void refresh_view()
        {
            // The total comes from the whole card pocket, while the selected sum restarts at 0
            // because the rebuilt rows are all unchecked.
            textBox_total_balance.Text = string.Format("{0:#,0}", DBHandle.get_balance(_targetPocket));
            textBox_selected_balance.Text = "0";
            //初期化
            _trade_list = DBHandle.get_Table_trade_List_for_direct_debit(_targetPocketID, 1);
            // Rebuilding the rows from the freshly loaded list keeps the hidden row indices valid
            // for the debit handler.
            set_data2listView_trade();

        }

        void initalize_listView_trade()
        {
            listView_trade.FullRowSelect = true;
            listView_trade.GridLines = true;
            listView_trade.View = System.Windows.Forms.View.Details;

            System.Windows.Forms.ColumnHeader columnHeader1;
            System.Windows.Forms.ColumnHeader columnHeader2;
            System.Windows.Forms.ColumnHeader columnHeader3;
            System.Windows.Forms.ColumnHeader columnHeader4;
            System.Windows.Forms.ColumnHeader columnHeader5;
            // 1列目
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader1.Text = "年月日";
            columnHeader1.Width = 100;
            columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 2列目
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader2.Text = "費目";
            columnHeader2.Width = 100;
            columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 3列目            
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader3.Text = "金額";
            columnHeader3.Width = 50;
            columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 4列目                        
            columnHeader4 = new System.Windows.Forms.ColumnHeader();
            columnHeader4.Text = "内容";
            columnHeader4.Width = 150;
            columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 5列目
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            columnHeader5.Text = "タグ";
            columnHeader5.Width = 200;
            columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            System.Windows.Forms.ColumnHeader[] colHeaderRegValue = {
                    columnHeader1,columnHeader2,columnHeader3,columnHeader4,columnHeader5};
            this.listView_trade.Columns.AddRange(colHeaderRegValue);
            listView_trade.MultiSelect = true;
            // Editing, debiting and the selected sum all read CheckedItems, so check boxes rather
            // than row selection decide what those actions use.
            listView_trade.CheckBoxes = true;

        }

        void set_data2listView_trade()
        {
            listView_trade.Items.Clear();

            System.Windows.Forms.ListViewItem list;
            int cnt = 0;
            foreach (Table_trade elm in _trade_list)
            {
                // Only the first five strings appear under the five columns. The rest are hidden
                // subitems: 5 holds the trade id read by the edit button, 6 the position in
                // _trade_list read by the debit button, and 7 the raw amount summed by
                // set_selected_balance. For example, an amount of 12000 shows as "12,000" but
                // stays "12000" in subitem 7, so long.Parse can read it.
                string[] lsts = { tool.get_date_string_from_DB_style(elm.date), DBHandle.get_item_name_by_id(elm.item_id)
                    , string.Format("{0:#,0}", elm.account), elm.note,
                    TagCntl.get_string_by_targetid(elm._id),elm._id.ToString(),cnt.ToString(),elm.account.ToString()};
                list = new System.Windows.Forms.ListViewItem(lsts);
                listView_trade.Items.Add(list);
                cnt++;
            }
        }

        private void comboBox_taget_card_SelectedIndexChanged(object sender, EventArgs e)
        {
            int cmb = comboBox_taget_card.SelectedIndex;
            // The combo items were added in _pocket_list order, so the same index picks the
            // matching card.
            _targetPocket = _pocket_list[cmb];
            _targetPocketID = _targetPocket._id;
            refresh_view();
        }

        private void button_all_select_Click(object sender, EventArgs e)
        {
            // Each Checked change raises ItemChecked, which recomputes the sum for every item. The
            // final call still sets the sum when the list is empty.
            foreach(ListViewItem elem in listView_trade.Items)
            {
                elem.Checked = true;
            }
            set_selected_balance();
        }

        void set_selected_balance()
        {
            long val = 0;
            // Sums the raw amounts of the checked rows. Checked amounts of 1200 and 3500 give
            // 4700, shown as "4,700".
            foreach (ListViewItem elm in listView_trade.CheckedItems)
            {
                val = val + long.Parse(elm.SubItems[7].Text);
            }
            textBox_selected_balance.Text = string.Format("{0:#,0}", val);
        }

        private void button_all_release_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem elem in listView_trade.Items)
            {
                elem.Checked = false;
            }
            // Unchecking each row also raises ItemChecked; since no row stays checked, the text is
            // simply set to 0.
            textBox_selected_balance.Text = string.Format("{0:#,0}", 0);
        }

        private void button_new_trade_Click_1(object sender, EventArgs e)
        {
            // Opens the trade form without blocking, passing -1 rather than a listed trade id.
            // This view is not refreshed here.
            Form_trade f = new Form_trade();
            f.editTradeId = -1;
            f._parent_debit_form = this;
            f.Show();

        }

        private void button_edit_Click(object sender, EventArgs e)
        {
            // Editing needs exactly one checked row, because only one trade id can be handed to
            // the trade form.
            if (listView_trade.CheckedItems.Count != 1)
            {
                MessageBox.Show("変更したい項目を一覧で一個だけチェックしてください",
                    "注意", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            ListViewItem list = listView_trade.CheckedItems[0];
            
            Form_trade f = new Form_trade();
            // Subitem 5 holds the trade id written by set_data2listView_trade.
            f.editTradeId = long.Parse(list.SubItems[5].Text);
            f._parent_debit_form = this;
            f.Show();
        }

        private void button_direct_debit_Click(object sender, EventArgs e)
        {
            if (listView_trade.CheckedItems.Count <1)
            {
                MessageBox.Show("引落したい項目を一覧で一個以上チェックしてください",
                    "注意", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            foreach(ListViewItem elm in listView_trade.CheckedItems)
            {
                // Subitem 6 is the row's position in _trade_list.
                int id = int.Parse(elm.SubItems[6].Text);
                // Copies the card trade and derives a second trade for the target pocket from that
                // copy. The derived trade is inserted, and the value insert returns is stored in
                // the copy's related_trade_id. The copy is then written back with an update.
                Table_trade card_elm = _trade_list[id].duplicate();
                Table_trade elm_target = card_elm.duplicate_for_direct_debit(_targetPocket);
                card_elm.related_trade_id = DBHandle.insert(Table_trade._table_name,elm_target.make_insert_sql());
                DBHandle.update(card_elm.make_update_sql());
            }

            // Reloads rows and balances from the database, then refreshes the parent tab form if
            // one was assigned.
            refresh_view();
            if (_parent_tab_form != null)
            {
                _parent_tab_form.refresh_view();
            }
        }

        private void listView_trade_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Recomputes after every single check change, including those made by the select-all
            // and release-all buttons.
            set_selected_balance();
        }
    }
}
