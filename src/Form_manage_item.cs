/*
 * Shows every item row from the database in a list view and adds or changes items through the
 * input boxes below it. Load builds the columns, fills the list and puts a fresh Table_item into
 * the boxes in add mode. Choosing a row puts a copy of it into the boxes in edit mode. The
 * register button copies the boxes into that row, updates it or inserts it, reloads the list and
 * returns to add mode. _editItem and _isEditMode are set only by set_edit_item, and the register
 * handler reads both.
 */
namespace Using_sqlite
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Using_sqlite.db;

    /// <summary>
    /// Lists every item, shown ones first; the boxes under the list add a new item or change the
    /// one chosen in the list. Items are never deleted, because trades keep their ids.
    /// </summary>
    public class Form_manage_item : Form
    {
        /// <summary>
        /// The row being entered: a new Table_item, or a duplicate() of the chosen loaded row.
        /// </summary>
        private Table_item _editItem;
        /// <summary>
        /// True when _editItem came from the list: the register button then updates that row
        /// instead of inserting a new one.
        /// </summary>
        private bool _isEditMode;
        /// <summary>
        /// The rows last read by refresh_item_view; the selection handler looks up the chosen id
        /// here, so it must hold the same rows as the list view.
        /// </summary>
        private List<Table_item> _item_list;
        private Button button_new_item;
        private Button button_register;
        private CheckBox checkBox_disp;
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private ListView listView_item;
        private NumericUpDown numericUpDown_order;
        private TextBox textBox_name;
        private TextBox textBox_note;
        private ToolTip toolTip1;

        public Form_manage_item()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clearing the selection raises the selection handler with no row chosen, which returns at
        /// once, so the reset below is not overwritten.
        /// </summary>
        private void button_new_item_Click(object sender, EventArgs e)
        {
            this.listView_item.SelectedItems.Clear();
            this.set_edit_item(new Table_item(), false);
        }

        private void button_register_Click(object sender, EventArgs e)
        {
            // Only an exactly empty name is refused; the inputs stay for correction.
            if (this.textBox_name.Text.Equals(""))
            {
                MessageBox.Show("名前が入力されていません！", "Create Item", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The inputs reach _editItem only after the name check, so a refused click leaves the
            // row as it was.
            this._editItem.name = this.textBox_name.Text;
            this._editItem.note = this.textBox_note.Text;
            // The control's decimal value is cast to int; it cannot exceed the Maximum set in
            // InitializeComponent, and its Minimum is the control's default of 0.
            this._editItem.disp_order = (int) this.numericUpDown_order.Value;
            this._editItem.disp_flg = this.checkBox_disp.Checked ? constants.disp_flg_on : constants.disp_flg_off;
            if (this._isEditMode)
            {
                // In edit mode _editItem is a duplicate of the chosen row, so it is written back
                // under the same _id.
                DBHandle.update(this._editItem.make_update_sql());
            }
            else
            {
                DBHandle.insert(this._editItem.make_insert_sql());
            }
            // The list is reloaded before the boxes are reset so that it shows the saved values;
            // the reset leaves edit mode, so the next click inserts unless another row is chosen.
            this.refresh_item_view();
            this.set_edit_item(new Table_item(), false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form_manage_item_Load(object sender, EventArgs e)
        {
            // The columns are added once per form here; refresh_item_view only replaces rows, so
            // it can be called any number of times after this.
            this.initalize_listView_item();
            this.refresh_item_view();
            // A new Table_item starts with the order Table_item._out_order and not shown.
            this.set_edit_item(new Table_item(), false);
        }

        private void initalize_listView_item()
        {
            this.listView_item.FullRowSelect = true;
            this.listView_item.GridLines = true;
            this.listView_item.HideSelection = false;
            this.listView_item.MultiSelect = false;
            // No sorting: the rows keep the order of get_All_Table_item_List.
            this.listView_item.View = System.Windows.Forms.View.Details;
            ColumnHeader ch_name = new ColumnHeader
            {
                Text = "名前",
                Width = 120,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center
            };
            ColumnHeader ch_note = new ColumnHeader
            {
                Text = "内容",
                Width = 280,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center
            };
            ColumnHeader ch_order = new ColumnHeader
            {
                Text = "表示順",
                Width = 60,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center
            };
            ColumnHeader ch_disp = new ColumnHeader
            {
                Text = "表示",
                Width = 50,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center
            };
            // Width 0 hides the id column but keeps its text in SubItems[4] for the lookup of
            // the chosen row.
            ColumnHeader ch_id = new ColumnHeader
            {
                Text = "",
                Width = 0,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center
            };
            ColumnHeader[] item_cols = new ColumnHeader[] { ch_name, ch_note, ch_order, ch_disp, ch_id };
            this.listView_item.Columns.AddRange(item_cols);
        }

        private void listView_item_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list or the selection also lands here; nothing is chosen then.
            if (this.listView_item.SelectedItems.Count != 1)
            {
                return;
            }
            // The text is the _id.ToString() that refresh_item_view stored, so it parses back; a
            // row with _id 7 holds "7" in SubItems[4].
            long id = long.Parse(this.listView_item.SelectedItems[0].SubItems[4].Text);
            // Works on a copy, so the loaded list keeps the row as it was read.
            this.set_edit_item(this._item_list.Find(item => item._id == id).duplicate(), true);
        }

        /// <summary>
        /// Public so that other code can reload the list. It rereads all rows, then rebuilds the
        /// list view from them, which drops any selection.
        /// </summary>
        public void refresh_item_view()
        {
            this._item_list = DBHandle.get_All_Table_item_List();
            this.listView_item.Items.Clear();
            foreach (Table_item item in this._item_list)
            {
                // Any flag value other than disp_flg_on is shown as 非表示.
                string disp = (item.disp_flg == constants.disp_flg_on) ? "表示" : "非表示";
                // The sub-items must follow the column order: name, note, order, shown, and the id
                // at index 4.
                this.listView_item.Items.Add(new ListViewItem(new string[] { item.name, item.note, item.disp_order.ToString(), disp, item._id.ToString() }));
            }
        }

        /// <summary>
        /// Puts the item into the input boxes; the register button reads 追加 for a new item and
        /// 修正 for a chosen one.
        /// </summary>
        private void set_edit_item(Table_item item, bool isEditMode)
        {
            this._editItem = item;
            this._isEditMode = isEditMode;
            this.textBox_name.Text = item.name;
            this.textBox_note.Text = item.note;
            // NumericUpDown throws when Value is set outside Minimum..Maximum, so item.disp_order
            // has to lie between 0 and Table_item._out_order.
            this.numericUpDown_order.Value = item.disp_order;
            this.checkBox_disp.Checked = item.disp_flg == constants.disp_flg_on;
            this.button_register.Text = "追加";
            if (this._isEditMode)
            {
                this.button_register.Text = "修正";
            }
        }

        /// <summary>
        /// Builds the controls and wires the register and new-item buttons, the list selection and
        /// the form's Load event; BeginInit and EndInit bracket the numeric box's settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listView_item = new ListView();
            this.button_register = new Button();
            this.button_new_item = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBox_name = new TextBox();
            this.textBox_note = new TextBox();
            this.numericUpDown_order = new NumericUpDown();
            this.checkBox_disp = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            ((ISupportInitialize) this.numericUpDown_order).BeginInit();
            base.SuspendLayout();
            this.button_register.Font = new Font("HGP創英角ｺﾞｼｯｸUB", 9f, FontStyle.Italic, GraphicsUnit.Point, 128);
            this.button_register.Location = new System.Drawing.Point(16, 8);
            this.button_register.Name = "button_register";
            this.button_register.Size = new System.Drawing.Size(46, 25);
            this.button_register.TabIndex = 0;
            this.button_register.Text = "追加";
            this.toolTip1.SetToolTip(this.button_register, "下の欄に入力した内容で費目を追加／修正します。");
            this.button_register.UseVisualStyleBackColor = true;
            this.button_register.Click += new EventHandler(this.button_register_Click);
            this.button_new_item.Font = new Font("HGP創英角ｺﾞｼｯｸUB", 9f, FontStyle.Italic, GraphicsUnit.Point, 128);
            this.button_new_item.Location = new System.Drawing.Point(68, 8);
            this.button_new_item.Name = "button_new_item";
            this.button_new_item.Size = new System.Drawing.Size(65, 25);
            this.button_new_item.TabIndex = 1;
            this.button_new_item.Text = "新規入力";
            this.toolTip1.SetToolTip(this.button_new_item, "入力欄を空にして、費目の新規追加を行います。");
            this.button_new_item.UseVisualStyleBackColor = true;
            this.button_new_item.Click += new EventHandler(this.button_new_item_Click);
            this.listView_item.Location = new System.Drawing.Point(6, 39);
            this.listView_item.Name = "listView_item";
            this.listView_item.Size = new System.Drawing.Size(530, 260);
            this.listView_item.TabIndex = 2;
            this.toolTip1.SetToolTip(this.listView_item, "費目の一覧表です。選択した費目を下の欄で修正できます。");
            this.listView_item.UseCompatibleStateImageBehavior = false;
            this.listView_item.SelectedIndexChanged += new EventHandler(this.listView_item_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 314);
            this.label1.Name = "label1";
            this.label1.TabIndex = 3;
            this.label1.Text = "名前";
            this.textBox_name.ForeColor = Color.Blue;
            this.textBox_name.Location = new System.Drawing.Point(60, 311);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(150, 19);
            this.textBox_name.TabIndex = 4;
            this.toolTip1.SetToolTip(this.textBox_name, "費目の名前を入力します。");
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 314);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "表示順";
            this.numericUpDown_order.ForeColor = Color.Blue;
            this.numericUpDown_order.Location = new System.Drawing.Point(280, 311);
            // The upper limit is the order a new item starts with.
            this.numericUpDown_order.Maximum = Table_item._out_order;
            this.numericUpDown_order.Name = "numericUpDown_order";
            this.numericUpDown_order.Size = new System.Drawing.Size(70, 19);
            this.numericUpDown_order.TabIndex = 6;
            this.toolTip1.SetToolTip(this.numericUpDown_order, "表示順を入力します。小さいほど上に表示されます。");
            this.checkBox_disp.AutoSize = true;
            this.checkBox_disp.Location = new System.Drawing.Point(370, 313);
            this.checkBox_disp.Name = "checkBox_disp";
            this.checkBox_disp.TabIndex = 7;
            this.checkBox_disp.Text = "表示する";
            this.toolTip1.SetToolTip(this.checkBox_disp, "チェックを外すと、取引の入力やグラフで選べなくなります。");
            this.checkBox_disp.UseVisualStyleBackColor = true;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 340);
            this.label2.Name = "label2";
            this.label2.TabIndex = 8;
            this.label2.Text = "内容";
            this.textBox_note.ForeColor = Color.Blue;
            this.textBox_note.Location = new System.Drawing.Point(60, 337);
            this.textBox_note.Name = "textBox_note";
            this.textBox_note.Size = new System.Drawing.Size(470, 19);
            this.textBox_note.TabIndex = 9;
            this.toolTip1.SetToolTip(this.textBox_note, "費目の内容を入力します。");
            this.toolTip1.ShowAlways = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 368);
            base.Controls.Add(this.textBox_note);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.checkBox_disp);
            base.Controls.Add(this.numericUpDown_order);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.textBox_name);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.listView_item);
            base.Controls.Add(this.button_new_item);
            base.Controls.Add(this.button_register);
            base.Name = "Form_manage_item";
            this.Text = "費目の編集／追加";
            this.toolTip1.SetToolTip(this, "費目の管理を行います。");
            base.Load += new EventHandler(this.Form_manage_item_Load);
            ((ISupportInitialize) this.numericUpDown_order).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
