/*
 * Lists every pocket with its balance, debit account and note, and opens the pocket editor either
 * on a double-click or for a new pocket. refresh_view rebuilds _pocket_list from the database,
 * computing one balance per master, and then recreates all rows. Load builds the columns before
 * the first refresh. A zero-width fifth column holds each pocket id, which the double-click
 * handler reads back to choose the pocket to edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Using_sqlite.db;

namespace Using_sqlite
{
    public partial class Form_view_pocket : Form
    {
        /// <summary>
        /// Pairs a master row with its balance, computed once when the list is built, so filling
        /// the rows needs no further balance queries.
        /// </summary>
        class pocket_list
        {
            public Table_master master;
            public long balance;
            public long _id;

            public pocket_list(Table_master master, long value)
            {
                this.master = master;
                this.balance = value;
                // Copies the master's id; a null master throws here.
                this._id = master._id;
            }
        }

        List<pocket_list> _pocket_list;

        public Form_view_pocket()
        {
            InitializeComponent();

        }

        private void Form_view_pocket_Load(object sender, EventArgs e)
        {
            initalize_listView_pocket();
            refresh_view();
        }

        List<pocket_list> get_pocket_list()
        {
            List<pocket_list> rval = new List<pocket_list>();
            rval.Clear();
            // Passes -1 rather than one of the type constants, such as constants.type_card used by
            // the debit form.
            List<Table_master> target_list = DBHandle.get_Table_master_List(-1);

            foreach(Table_master elm in target_list)
            {
                // Runs one balance query per master, so load time grows with the number of
                // pockets.
                rval.Add(new pocket_list(elm, DBHandle.get_balance(elm)));
            }
            return rval;
        }

        public void refresh_view()
        {
            // Reloads from the database on each call, then replaces all rows.
            _pocket_list = get_pocket_list();
            set_data2listView_pocket();
        }

        void initalize_listView_pocket()
        {
            listView_pocket.FullRowSelect = true;
            listView_pocket.GridLines = true;
            // Ascending sorting orders rows by item text, which is the pocket name in the first
            // column, not by list order.
            listView_pocket.Sorting = SortOrder.Ascending;
            listView_pocket.View = System.Windows.Forms.View.Details;

            System.Windows.Forms.ColumnHeader columnHeader1;
            System.Windows.Forms.ColumnHeader columnHeader2;
            System.Windows.Forms.ColumnHeader columnHeader3;
            System.Windows.Forms.ColumnHeader columnHeader4;
            System.Windows.Forms.ColumnHeader columnHeader5;

            // 1列目
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader1.Text = "名前";
            columnHeader1.Width = 250;
            columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 2列目

            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader2.Text = "残高";
            columnHeader2.Width = 50;
            columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 3列目            

            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader3.Text = "引落し口座";
            columnHeader3.Width = 200;
            columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 4列目                        

            columnHeader4 = new System.Windows.Forms.ColumnHeader();
            columnHeader4.Text = "ノート";
            columnHeader4.Width = 200;
            columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 5列目
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            columnHeader5.Text = "";
            // Zero width hides the id column; the double-click handler reads its text as
            // SubItems[4].
            columnHeader5.Width = 0;
            columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            System.Windows.Forms.ColumnHeader[] colHeaderRegValue = {
                    columnHeader1,columnHeader2,columnHeader3,columnHeader4,columnHeader5
             };
            listView_pocket.Columns.AddRange(colHeaderRegValue);
            listView_pocket.SmallImageList = imageList_pocket_icon;
            listView_pocket.MultiSelect = false;

        }

        void set_data2listView_pocket()
        {
            listView_pocket.Items.Clear();

            System.Windows.Forms.ListViewItem list;

            foreach (pocket_list elm in _pocket_list)
            {
                // The name looked up for related_master_id fills the debit account column. The
                // last string is the pocket id kept in the hidden column.
                string[] lsts = { elm.master.name, string.Format("{0:#,0}", elm.balance), DBHandle.get_master_name_by_id(elm.master.related_master_id)
                    , elm.master.note,elm.master._id.ToString()};
                list = new System.Windows.Forms.ListViewItem(lsts);
                // Icon 2 is the default. Wallet and bank types switch to 0 or 1, matching the key
                // order in imageList_pocket_icon; any other type keeps icon 2.
                list.ImageIndex = 2;
                if (elm.master.type == constants.type_wallet)
                {
                    list.ImageIndex = 0;
                }
                else if (elm.master.type == constants.type_bank)
                {
                    list.ImageIndex = 1;
                }
                listView_pocket.Items.Add(list);
            }
        }

        private void listView_pocket_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click that leaves nothing selected makes the handler return without opening
            // anything.
            if (listView_pocket.SelectedItems.Count < 1)
            {
                return;
            }
            ListView.SelectedListViewItemCollection itemCol
                = this.listView_pocket.SelectedItems;
            Form_pocket f = new Form_pocket();
            // Form_pocket opens non-modally, and this list is not refreshed here.
            f.editPocketId = long.Parse(itemCol[0].SubItems[4].Text);
            f.Show();
        }

        private void button_create_pocket_Click(object sender, EventArgs e)
        {
            Form_pocket f = new Form_pocket();
            // Passes -1 instead of an id taken from the hidden column.
            f.editPocketId = -1;
            f.Show();

        }
    }
}
