/*
 * Shows every tag master row in a checkbox list and lets the user delete the checked rows, edit
 * exactly one, or add a new one. Each row carries the record id in a zero-width third column, and
 * the delete and edit handlers read the id back from it. Editing and adding open a non-modal
 * Form_tagmaster with this form as _parent_form; refresh_tagmaster_view is public and rebuilds the
 * list from the database. On Load, the columns are built before any rows are added.
 */
namespace Using_sqlite
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Using_sqlite.db;

    public class Form_manage_tagmaster : Form
    {
        private Button button_delete;
        private Button button_edit;
        private Button button_new_tag;
        private IContainer components;
        /// <summary>
        /// Rows loaded by refresh_tagmaster_view.
        /// </summary>
        private List<Table_Tagmasters> _tagmaster_list;
        /// <summary>
        /// Rows loaded by set_tagmaster_view on Load.
        /// </summary>
        private List<Table_Tagmasters> _tagmaster_list_org;
        private ListView listView_tagmaster;
        private ToolTip toolTip1;

        public Form_manage_tagmaster()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Deletes each checked row by the id parsed from its hidden column, then reloads the whole
        /// list from the database. With nothing checked, it only warns and touches no data.
        /// </summary>
        private void button_delete_Click(object sender, EventArgs e)
        {
            if (this.listView_tagmaster.CheckedItems.Count < 1)
            {
                MessageBox.Show("削除したい項目を一覧でチェックしてください", "注意", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                foreach (ListViewItem item in this.listView_tagmaster.CheckedItems)
                {
                    // The rebuilt Table_Tagmasters is used only for its _id; name and note play no
                    // part in the delete.
                    DBHandle.delete_Table_Tagmasters_by_ID(this.get_Table_Tagmasters_by_ListViewItem(item)._id);
                }
                this.refresh_tagmaster_view();
            }
        }

        private void button_edit_Click(object sender, EventArgs e)
        {
            // Any count other than one, including zero, is rejected, so the editor always gets a
            // single id.
            if (this.listView_tagmaster.CheckedItems.Count != 1)
            {
                MessageBox.Show("編集したい項目を一覧で一個だけチェックしてください", "注意", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                ListViewItem item = this.listView_tagmaster.CheckedItems[0];
                // Show is non-modal, so this list stays usable while the editor is open.
                new Form_tagmaster { editTagmasterId = long.Parse(item.SubItems[2].Text), _parent_form = this }.Show();
            }
        }

        private void button_new_tag_Click(object sender, EventArgs e)
        {
            // An id of -1 sends Form_tagmaster the value used here for a new tag.
            new Form_tagmaster { editTagmasterId = -1L, _parent_form = this }.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form_manage_tag_Load(object sender, EventArgs e)
        {
            this.initalize_listView_tagmaster();
            this.set_tagmaster_view();
        }

        /// <summary>
        /// Rebuilds a record from the row's cells in the order set_data2listView_tagmaster wrote
        /// them: name, note, id. long.Parse throws FormatException if the id cell is not a number.
        /// </summary>
        private Table_Tagmasters get_Table_Tagmasters_by_ListViewItem(ListViewItem item)
        {
            return new Table_Tagmasters(item.SubItems[0].Text, item.SubItems[1].Text) { _id = long.Parse(item.SubItems[2].Text)};
        }

        private void initalize_listView_tagmaster()
        {
            this.listView_tagmaster.FullRowSelect = true;
            this.listView_tagmaster.GridLines = true;
            // ListView sorts by the item text, which is the first cell, so rows appear in
            // ascending name order.
            this.listView_tagmaster.Sorting = SortOrder.Ascending;
            this.listView_tagmaster.View = System.Windows.Forms.View.Details;
            ColumnHeader ch_name = new ColumnHeader
            {
                Text = "名前",
                Width = 220,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center
            };
            ColumnHeader ch_note = new ColumnHeader
            {
                Text = "内容",
                Width = 200,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center
            };
            // Width 0 hides the id while keeping it in SubItems[2] for the delete and edit
            // handlers.
            ColumnHeader ch_id = new ColumnHeader
            {
                Text = "",
                Width = 0,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center
            };
            ColumnHeader[] tagmaster_cols = new ColumnHeader[] { ch_name, ch_note, ch_id };
            this.listView_tagmaster.Columns.AddRange(tagmaster_cols);
            this.listView_tagmaster.MultiSelect = true;
            this.listView_tagmaster.CheckBoxes = true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listView_tagmaster = new ListView();
            this.button_delete = new Button();
            this.button_new_tag = new Button();
            this.button_edit = new Button();
            this.toolTip1 = new ToolTip(this.components);
            base.SuspendLayout();
            this.listView_tagmaster.Location = new System.Drawing.Point(6, 39);
            this.listView_tagmaster.Name = "listView_tagmaster";
            this.listView_tagmaster.Size = new System.Drawing.Size(430, 200);
            this.listView_tagmaster.TabIndex = 0;
            this.toolTip1.SetToolTip(this.listView_tagmaster, "タグの一覧表です。");
            this.listView_tagmaster.UseCompatibleStateImageBehavior = false;
            this.button_delete.Font = new Font("HGP創英角ｺﾞｼｯｸUB", 9f, FontStyle.Italic, GraphicsUnit.Point, 128);
            this.button_delete.Location = new System.Drawing.Point(68, 8);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(46, 25);
            this.button_delete.TabIndex = 1;
            this.button_delete.Text = "削除";
            this.toolTip1.SetToolTip(this.button_delete, "一覧表で選択したタグを削除します。");
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new EventHandler(this.button_delete_Click);
            this.button_new_tag.Font = new Font("HGP創英角ｺﾞｼｯｸUB", 9f, FontStyle.Italic, GraphicsUnit.Point, 128);
            this.button_new_tag.Location = new System.Drawing.Point(120, 8);
            this.button_new_tag.Name = "button_new_tag";
            this.button_new_tag.Size = new System.Drawing.Size(65, 25);
            this.button_new_tag.TabIndex = 2;
            this.button_new_tag.Text = "新規追加";
            this.toolTip1.SetToolTip(this.button_new_tag, "タグの新規追加を行います。");
            this.button_new_tag.UseVisualStyleBackColor = true;
            this.button_new_tag.Click += new EventHandler(this.button_new_tag_Click);
            this.button_edit.Font = new Font("HGP創英角ｺﾞｼｯｸUB", 9f, FontStyle.Italic, GraphicsUnit.Point, 128);
            this.button_edit.Location = new System.Drawing.Point(16, 8);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new System.Drawing.Size(46, 25);
            this.button_edit.TabIndex = 3;
            this.button_edit.Text = "編集";
            this.toolTip1.SetToolTip(this.button_edit, "タグ一覧表で選択したタグの編集を行います。");
            this.button_edit.UseVisualStyleBackColor = true;
            this.button_edit.Click += new EventHandler(this.button_edit_Click);
            this.toolTip1.ShowAlways = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 243);
            base.Controls.Add(this.button_edit);
            base.Controls.Add(this.button_new_tag);
            base.Controls.Add(this.button_delete);
            base.Controls.Add(this.listView_tagmaster);
            base.Name = "Form_manage_tagmaster";
            this.Text = "タグの編集／追加";
            this.toolTip1.SetToolTip(this, "タグの管理を行います。");
            base.Load += new EventHandler(this.Form_manage_tag_Load);
            base.ResumeLayout(false);
        }

        public void refresh_tagmaster_view()
        {
            this._tagmaster_list = DBHandle.get_Table_Tagmasters_List();
            this.set_data2listView_tagmaster(this._tagmaster_list);
        }

        private void set_data2listView_tagmaster(List<Table_Tagmasters> data_list)
        {
            // The list is cleared first so that a reload replaces the rows instead of adding
            // duplicates.
            this.listView_tagmaster.Items.Clear();
            foreach (Table_Tagmasters tagmasters in data_list)
            {
                ListViewItem item = new ListViewItem(new string[] { tagmasters.name, tagmasters.note, tagmasters._id.ToString() });
                this.listView_tagmaster.Items.Add(item);
            }
        }

        public void set_tagmaster_view()
        {
            this._tagmaster_list_org = DBHandle.get_Table_Tagmasters_List();
            this.set_data2listView_tagmaster(this._tagmaster_list_org);
        }
    }
}
