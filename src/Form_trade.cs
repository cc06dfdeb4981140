/*
 * Creates, edits, copies or deletes one trade in a dialog. Before showing the form, the caller
 * sets editTradeId, which loads the trade or makes a new one dated today. It may also set
 * editPocketId, _isCopy and a parent form. Load fills the pocket, item and tag lists and the
 * inputs from _editTrade, and each pocket change refills the destination list. The register button
 * validates and copies the inputs through checkInputValue, writes the row and any transfer child,
 * replaces the tag rows, refreshes the parents and closes.
 */
namespace Using_sqlite
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Using_sqlite.db;
    using Using_sqlite.etc;
    using Using_sqlite.tag;

    /// <summary>
    /// Creates, edits, copies or deletes one trade (a Table_trade row); a transfer is saved as a
    /// parent row and a child row that point at each other.
    /// </summary>
    public class Form_trade : Form
    {
        /// <summary>
        /// -1 means no existing trade, which is creation mode.
        /// </summary>
        private long _editTradeId = -1L;
        /// <summary>
        /// The pocket to preselect; -1 leaves the choice to the trade's own master_id. It is read
        /// only in initializeForm, so it must be set before Load.
        /// </summary>
        private long _editPocketId = -1L;
        private Table_trade _editTrade;
        /// <summary>
        /// Copy taken when an existing trade is loaded; only the delete handler reads it.
        /// </summary>
        private Table_trade _editTrade_org;
        private bool _isEditMode;
        /// <summary>
        /// Read in initializeForm, so it must be set before Load: the form is filled from the trade
        /// and then switched to add mode.
        /// </summary>
        public bool _isCopy;
        public bool isNoteFormOpen;
        /// <summary>
        /// The register and delete handlers refresh this parent and _parent_debit_form; either may
        /// be left null.
        /// </summary>
        public Form_tab_style_main _parent_tab_form;
        public Form_direct_debit _parent_debit_form;
        private Button button_cancel;
        private Button button_delete;
        private Button button_note;
        private Button button_register;
        private CheckBox checkBox_transfer;
        private ComboBox comboBox_destination;
        private ComboBox comboBox_item;
        private ComboBox comboBox_pocket;
        private IContainer components;
        private DateTimePicker dateTimePicker_date;
        private GroupBox groupBox_kind;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private ListView listView_tag;
        private RadioButton radioButton_expense;
        private RadioButton radioButton_income;
        private TextBox textBox_account;
        private TextBox textBox_new_tag;
        private TextBox textBox_note;
        private ToolTip toolTip1;

        public Form_trade()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Must be set before the form loads, as Form_pocket's editPocketId is.
        /// </summary>
        public long editTradeId
        {
            set
            {
                this._editTradeId = value;
                // Any negative id gives creation mode; the new trade carries today's date in the
                // database's date style.
                if (this._editTradeId >= 0L)
                {
                    this._isEditMode = true;
                    this._editTrade = DBHandle.get_Table_trade_by_ID(this._editTradeId);
                    this._editTrade_org = this._editTrade.duplicate();
                }
                else
                {
                    this._isEditMode = false;
                    this._editTrade = new Table_trade(tool.get_today_for_DB_style());
                }
            }
        }

        public long editPocketId
        {
            set
            {
                this._editPocketId = value;
            }
        }

        /// <summary>
        /// Form_note_input hands the chosen note back through this.
        /// </summary>
        public string NoteFromChild
        {
            set
            {
                this.textBox_note.Text = value;
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("取引を削除します。振替の場合は相手側の取引も削除されます。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
            {
                // Uses the copy taken at load, so changes typed into the boxes play no part in the
                // delete.
                DBHandle.delete_Table_trade_by_trade_info(this._editTrade_org);
                this.refresh_parent_view();
                base.Close();
            }
        }

        private void button_note_Click(object sender, EventArgs e)
        {
            // Only one note window is open at a time; it clears the flag when it closes.
            if (this.isNoteFormOpen)
            {
                return;
            }
            this.isNoteFormOpen = true;
            // The note window gets the chosen pocket's id and the current note; initializeForm
            // always selects a pocket, so the cast does not meet null.
            new Form_note_input { _parent_form = this, MasterIdFromParent = ((Table_master)this.comboBox_pocket.SelectedItem)._id, NoteFromParent = this.textBox_note.Text }.Show();
        }

        private void button_register_Click(object sender, EventArgs e)
        {
            if (!this.checkInputValue())
            {
                return;
            }
            // The pocket is passed to duplicate_kind_reverse, which builds the transfer's child
            // row from the parent.
            Table_master pocket = (Table_master)this.comboBox_pocket.SelectedItem;
            if (this._isEditMode)
            {
                DBHandle.update(this._editTrade.make_update_sql());
                // A transfer's child follows its parent; a debited card trade (is_valid 0) keeps
                // its relation as loaded.
                if (this.is_transfer(this._editTrade))
                {
                    // The child takes the parent's related_trade_id as its own _id and points
                    // back: parent 10 with related_trade_id 11 updates row 11 with
                    // related_trade_id 10.
                    Table_trade child = this._editTrade.duplicate_kind_reverse(pocket);
                    child._id = this._editTrade.related_trade_id;
                    child.related_trade_id = this._editTrade._id;
                    DBHandle.update(child.make_update_sql());
                }
            }
            else if (this.checkBox_transfer.Checked)
            {
                // Neither id is known before its insert, so both rows are inserted first and
                // linked afterwards: if the parent gets 20 and the child 21, the child is set to
                // point at 20 and the parent is updated to point at 21.
                Table_trade child = this._editTrade.duplicate_kind_reverse(pocket);
                this._editTrade._id = DBHandle.insert(Table_trade._table_name, this._editTrade.make_insert_sql());
                long child_id = DBHandle.insert(Table_trade._table_name, child.make_insert_sql());
                DBHandle.update_related_trade_id_for_child(child_id, this._editTrade._id);
                this._editTrade.related_trade_id = child_id;
                DBHandle.update(this._editTrade.make_update_sql());
            }
            else
            {
                // A plain trade only needs its new id, for the tag rows below.
                this._editTrade._id = DBHandle.insert(Table_trade._table_name, this._editTrade.make_insert_sql());
            }
            // The trade's tag rows are replaced by the checked tags and the new tag name.
            Dictionary<string, int> ids = TagCntl.get_ids_from_listview(this.listView_tag);
            // An empty box adds no tag. Otherwise the name is registered and its id is added
            // unless that tag is already checked, so the dictionary never gets a duplicate key.
            if (!this.textBox_new_tag.Text.Equals(""))
            {
                // The keys are id strings, as in the list view's hidden column, so the returned id
                // is converted to match.
                string id = DBHandle.register_string_to_table(this.textBox_new_tag.Text).ToString();
                if (!ids.ContainsKey(id))
                {
                    ids.Add(id, 1);
                }
            }
            // The old tag rows of this trade id are removed before the new set is written, so
            // unchecked tags disappear.
            DBHandle.delete_Table_Tags_by_targetid(this._editTrade._id);
            TagCntl.register_tag_info(this._editTrade._id, TagCntl.get_string_from_ids(ids));
            this.refresh_parent_view();
            base.Close();
        }

        /// <summary>
        /// Validates and copies the inputs into _editTrade, as Form_pocket does.
        /// </summary>
        private bool checkInputValue()
        {
            long account;
            // long.TryParse allows a sign and surrounding spaces but no separators or fraction:
            // "-500" passes, "1,000" and "1.5" are refused.
            if (!long.TryParse(this.textBox_account.Text, out account))
            {
                MessageBox.Show("金額が整数で入力されていません！", "Create Trade", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            Table_master destination = (Table_master)this.comboBox_destination.SelectedItem;
            // A destination is needed only when the transfer box is checked.
            if (this.checkBox_transfer.Checked && (destination == null))
            {
                MessageBox.Show("振替の場合は振替先のポケットの指定が必要です！", "Create Trade", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // The fields are copied only after both checks pass, so a refused input leaves
            // _editTrade as it was loaded.
            this._editTrade.master_id = ((Table_master)this.comboBox_pocket.SelectedItem)._id;
            // The picker's date is stored as eight digits: year, month and day.
            this._editTrade.date = this.dateTimePicker_date.Value.ToString("yyyyMMdd");
            this._editTrade.kind = this.radioButton_income.Checked ? constants.kind_income : constants.kind_expense;
            // initializeForm selects the first item when none matches, so this cast has an item to
            // read.
            this._editTrade.item_id = ((Table_item)this.comboBox_item.SelectedItem)._id;
            this._editTrade.account = account;
            this._editTrade.note = this.textBox_note.Text;
            if (this.checkBox_transfer.Checked)
            {
                // Without the transfer box, related_master_id keeps whatever value the trade
                // already had.
                this._editTrade.related_master_id = destination._id;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form_trade_Load(object sender, EventArgs e)
        {
            this.initializeForm();
        }

        /// <summary>
        /// Also runs when initializeForm selects a pocket. It preselects the destination from the
        /// trade's data rather than the check box, which is set later in Load.
        /// </summary>
        private void comboBox_pocket_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A card has no destination, so its list stays empty.
            this.comboBox_destination.Items.Clear();
            foreach (Table_master master in DBHandle.get_destination_Table_master_List((Table_master)this.comboBox_pocket.SelectedItem))
            {
                this.comboBox_destination.Items.Add(master);
                if (this.is_transfer(this._editTrade) && (master._id == this._editTrade.related_master_id))
                {
                    this.comboBox_destination.SelectedItem = master;
                }
            }
        }

        /// <summary>
        /// A transfer parent; a debited card trade is a parent too, but no longer valid.
        /// </summary>
        private bool is_transfer(Table_trade trade)
        {
            // Both conditions must hold: a parent with is_valid 0 gives false.
            return (trade.is_related == constants.is_related_parent) && (trade.is_valid == 1);
        }

        private void initializeForm()
        {
            List<Table_master> pockets = DBHandle.get_Table_master_List(-1);
            // With no pockets the form closes during Load, before any other input is filled.
            if (pockets.Count < 1)
            {
                MessageBox.Show("取引対象が登録されていません！", "Trade Pocket", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                base.Close();
                return;
            }
            // The pocket given by the caller comes first, then the trade's own, else the first.
            long pocket_id = (this._editPocketId >= 0L) ? this._editPocketId : this._editTrade.master_id;
            foreach (Table_master master in pockets)
            {
                this.comboBox_pocket.Items.Add(master);
                if (master._id == pocket_id)
                {
                    this.comboBox_pocket.SelectedItem = master;
                }
            }
            if (this.comboBox_pocket.SelectedItem == null)
            {
                this.comboBox_pocket.SelectedIndex = 0;
            }
            this.dateTimePicker_date.Value = tool.get_DateTime_from_DB_style(this._editTrade.date);
            // Expense is checked first so that one button is always on; checking income for an
            // income trade then clears expense, since both share the group box.
            this.radioButton_expense.Checked = true;
            this.radioButton_income.Checked = this._editTrade.kind == constants.kind_income;
            foreach (Table_item item in DBHandle.get_Table_item_List())
            {
                this.comboBox_item.Items.Add(item);
                if (item._id == this._editTrade.item_id)
                {
                    this.comboBox_item.SelectedItem = item;
                }
            }
            // Setting index 0 needs at least one item row in the list.
            if (this.comboBox_item.SelectedItem == null)
            {
                this.comboBox_item.SelectedIndex = 0;
            }
            // A new trade's amount box starts empty instead of showing the default amount.
            this.textBox_account.Text = this._isEditMode ? this._editTrade.account.ToString() : "";
            this.textBox_note.Text = this._editTrade.note;
            // The tags are read while _isEditMode still holds its loaded value, so a copy shows
            // the source trade's tags checked.
            this.initialize_listView_tag();
            // The transfer setting is fixed once a trade exists, as a pocket's type is.
            this.checkBox_transfer.Checked = this.is_transfer(this._editTrade);
            this.checkBox_transfer.Enabled = !this._isEditMode;
            // A copy is filled from the trade but saved as a new one.
            if (this._isCopy)
            {
                // The fresh row gets its fields from the boxes through checkInputValue when the
                // register button is clicked.
                this._isEditMode = false;
                this._editTrade = new Table_trade();
                this.checkBox_transfer.Enabled = true;
            }
            // Only an existing trade can be deleted; new trades and copies hide the button.
            this.button_delete.Visible = this._isEditMode;
            this.button_register.Text = this._isEditMode ? "修正" : "追加";
        }

        private void initialize_listView_tag()
        {
            this.listView_tag.FullRowSelect = true;
            this.listView_tag.GridLines = true;
            this.listView_tag.View = System.Windows.Forms.View.Details;
            this.listView_tag.CheckBoxes = true;
            // Width 0 hides the id column; TagCntl.get_ids_from_listview reads it as sub-item 1.
            ColumnHeader[] tag_cols = new ColumnHeader[]
            {
                new ColumnHeader { Text = "名前", Width = 260, TextAlign = System.Windows.Forms.HorizontalAlignment.Center },
                new ColumnHeader { Text = "", Width = 0 }
            };
            this.listView_tag.Columns.AddRange(tag_cols);
            // The keys are tag master ids as strings; a new trade starts with no tag checked.
            Dictionary<string, int> checked_ids = TagCntl.get_ids_from_string(this._isEditMode ? TagCntl.get_stringID_by_targetid(this._editTrade._id) : "");
            foreach (Table_Tagmasters tagmasters in DBHandle.get_Table_Tagmasters_List())
            {
                ListViewItem item = new ListViewItem(new string[] { tagmasters.name, tagmasters._id.ToString() });
                // Tags are matched by the string form of their id, the same form the hidden column
                // holds.
                item.Checked = checked_ids.ContainsKey(tagmasters._id.ToString());
                this.listView_tag.Items.Add(item);
            }
        }

        private void refresh_parent_view()
        {
            // Each parent is refreshed only when it was set; both may be set at once.
            if (this._parent_tab_form != null)
            {
                this._parent_tab_form.refresh_view();
            }
            if (this._parent_debit_form != null)
            {
                this._parent_debit_form.refresh_view();
            }
        }

        /// <summary>
        /// Builds the inputs and buttons, wires the pocket change, the note, register, cancel and
        /// delete clicks and the Load handler, and nests the two kind buttons in one group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new Label();
            this.comboBox_pocket = new ComboBox();
            this.label2 = new Label();
            this.dateTimePicker_date = new DateTimePicker();
            this.groupBox_kind = new GroupBox();
            this.radioButton_expense = new RadioButton();
            this.radioButton_income = new RadioButton();
            this.label3 = new Label();
            this.comboBox_item = new ComboBox();
            this.label4 = new Label();
            this.textBox_account = new TextBox();
            this.label5 = new Label();
            this.textBox_note = new TextBox();
            this.button_note = new Button();
            this.checkBox_transfer = new CheckBox();
            this.comboBox_destination = new ComboBox();
            this.label6 = new Label();
            this.listView_tag = new ListView();
            this.label7 = new Label();
            this.textBox_new_tag = new TextBox();
            this.button_register = new Button();
            this.button_cancel = new Button();
            this.button_delete = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.groupBox_kind.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("メイリオ", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label1.Location = new System.Drawing.Point(15, 15);
            this.label1.Name = "label1";
            this.label1.Text = "ポケット";
            this.comboBox_pocket.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_pocket.Location = new System.Drawing.Point(100, 12);
            this.comboBox_pocket.Name = "comboBox_pocket";
            this.comboBox_pocket.Size = new System.Drawing.Size(300, 20);
            this.comboBox_pocket.TabIndex = 0;
            this.toolTip1.SetToolTip(this.comboBox_pocket, "取引を行うポケットを選択します。");
            this.comboBox_pocket.SelectedIndexChanged += new EventHandler(this.comboBox_pocket_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("メイリオ", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label2.Location = new System.Drawing.Point(15, 45);
            this.label2.Name = "label2";
            this.label2.Text = "年月日";
            this.dateTimePicker_date.Format = DateTimePickerFormat.Short;
            this.dateTimePicker_date.Location = new System.Drawing.Point(100, 42);
            this.dateTimePicker_date.Name = "dateTimePicker_date";
            this.dateTimePicker_date.Size = new System.Drawing.Size(150, 19);
            this.dateTimePicker_date.TabIndex = 1;
            this.toolTip1.SetToolTip(this.dateTimePicker_date, "取引の年月日を選択します。");
            this.groupBox_kind.Controls.Add(this.radioButton_expense);
            this.groupBox_kind.Controls.Add(this.radioButton_income);
            this.groupBox_kind.Location = new System.Drawing.Point(15, 70);
            this.groupBox_kind.Name = "groupBox_kind";
            this.groupBox_kind.Size = new System.Drawing.Size(385, 45);
            this.groupBox_kind.TabIndex = 2;
            this.groupBox_kind.TabStop = false;
            this.groupBox_kind.Text = "区分";
            this.toolTip1.SetToolTip(this.groupBox_kind, "支出／収入の区分を選択します。");
            this.radioButton_expense.Location = new System.Drawing.Point(15, 18);
            this.radioButton_expense.Name = "radioButton_expense";
            this.radioButton_expense.Size = new System.Drawing.Size(60, 18);
            this.radioButton_expense.TabIndex = 0;
            this.radioButton_expense.Text = "支出";
            this.radioButton_income.Location = new System.Drawing.Point(100, 18);
            this.radioButton_income.Name = "radioButton_income";
            this.radioButton_income.Size = new System.Drawing.Size(60, 18);
            this.radioButton_income.TabIndex = 1;
            this.radioButton_income.Text = "収入";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("メイリオ", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label3.Location = new System.Drawing.Point(15, 130);
            this.label3.Name = "label3";
            this.label3.Text = "費目";
            this.comboBox_item.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_item.Location = new System.Drawing.Point(100, 127);
            this.comboBox_item.Name = "comboBox_item";
            this.comboBox_item.Size = new System.Drawing.Size(300, 20);
            this.comboBox_item.TabIndex = 3;
            this.toolTip1.SetToolTip(this.comboBox_item, "取引の費目を選択します。");
            this.label4.AutoSize = true;
            this.label4.Font = new Font("メイリオ", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label4.Location = new System.Drawing.Point(15, 160);
            this.label4.Name = "label4";
            this.label4.Text = "金額";
            this.textBox_account.ForeColor = Color.Blue;
            this.textBox_account.Location = new System.Drawing.Point(100, 157);
            this.textBox_account.Name = "textBox_account";
            this.textBox_account.Size = new System.Drawing.Size(150, 19);
            this.textBox_account.TabIndex = 4;
            this.textBox_account.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.textBox_account, "取引の金額を整数で入力します。");
            this.label5.AutoSize = true;
            this.label5.Font = new Font("メイリオ", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label5.Location = new System.Drawing.Point(15, 190);
            this.label5.Name = "label5";
            this.label5.Text = "内容";
            this.textBox_note.ForeColor = Color.Blue;
            this.textBox_note.Location = new System.Drawing.Point(100, 187);
            this.textBox_note.Name = "textBox_note";
            this.textBox_note.Size = new System.Drawing.Size(240, 19);
            this.textBox_note.TabIndex = 5;
            this.toolTip1.SetToolTip(this.textBox_note, "取引の内容を入力します。");
            this.button_note.Location = new System.Drawing.Point(345, 184);
            this.button_note.Name = "button_note";
            this.button_note.Size = new System.Drawing.Size(55, 25);
            this.button_note.TabIndex = 6;
            this.button_note.Text = "選択";
            this.toolTip1.SetToolTip(this.button_note, "入力頻度の高い内容から選択します。");
            this.button_note.UseVisualStyleBackColor = true;
            this.button_note.Click += new EventHandler(this.button_note_Click);
            this.checkBox_transfer.AutoSize = true;
            this.checkBox_transfer.Font = new Font("メイリオ", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.checkBox_transfer.Location = new System.Drawing.Point(15, 220);
            this.checkBox_transfer.Name = "checkBox_transfer";
            this.checkBox_transfer.TabIndex = 7;
            this.checkBox_transfer.Text = "振替";
            this.toolTip1.SetToolTip(this.checkBox_transfer, "他のポケットへの振替の場合にチェックします。");
            this.comboBox_destination.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_destination.Location = new System.Drawing.Point(100, 217);
            this.comboBox_destination.Name = "comboBox_destination";
            this.comboBox_destination.Size = new System.Drawing.Size(300, 20);
            this.comboBox_destination.TabIndex = 8;
            this.toolTip1.SetToolTip(this.comboBox_destination, "振替先のポケットを選択します。");
            this.label6.AutoSize = true;
            this.label6.Font = new Font("メイリオ", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label6.Location = new System.Drawing.Point(15, 250);
            this.label6.Name = "label6";
            this.label6.Text = "タグ";
            this.listView_tag.Location = new System.Drawing.Point(100, 250);
            this.listView_tag.Name = "listView_tag";
            this.listView_tag.Size = new System.Drawing.Size(300, 120);
            this.listView_tag.TabIndex = 9;
            this.toolTip1.SetToolTip(this.listView_tag, "取引に付けるタグをチェックします。");
            this.listView_tag.UseCompatibleStateImageBehavior = false;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("メイリオ", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label7.Location = new System.Drawing.Point(15, 380);
            this.label7.Name = "label7";
            this.label7.Text = "新規タグ";
            this.textBox_new_tag.ForeColor = Color.Blue;
            this.textBox_new_tag.Location = new System.Drawing.Point(100, 377);
            this.textBox_new_tag.Name = "textBox_new_tag";
            this.textBox_new_tag.Size = new System.Drawing.Size(300, 19);
            this.textBox_new_tag.TabIndex = 10;
            this.toolTip1.SetToolTip(this.textBox_new_tag, "一覧にないタグを名前で入力すると、タグを追加して取引に付けます。");
            this.button_register.Font = new Font("メイリオ", 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 128);
            this.button_register.Location = new System.Drawing.Point(100, 410);
            this.button_register.Name = "button_register";
            this.button_register.Size = new System.Drawing.Size(88, 36);
            this.button_register.TabIndex = 11;
            this.toolTip1.SetToolTip(this.button_register, "入力した内容で取引を登録します。");
            this.button_register.UseVisualStyleBackColor = true;
            this.button_register.Click += new EventHandler(this.button_register_Click);
            this.button_cancel.Font = new Font("メイリオ", 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 128);
            this.button_cancel.Location = new System.Drawing.Point(200, 410);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(100, 36);
            this.button_cancel.TabIndex = 12;
            this.button_cancel.Text = "キャンセル";
            this.toolTip1.SetToolTip(this.button_cancel, "入力内容を破棄してクロースします。");
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
            this.button_delete.Font = new Font("メイリオ", 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 128);
            this.button_delete.Location = new System.Drawing.Point(312, 410);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(88, 36);
            this.button_delete.TabIndex = 13;
            this.button_delete.Text = "削除";
            this.toolTip1.SetToolTip(this.button_delete, "この取引を削除します。振替の場合は相手側の取引も削除します。");
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new EventHandler(this.button_delete_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 460);
            base.Controls.Add(this.button_delete);
            base.Controls.Add(this.button_cancel);
            base.Controls.Add(this.button_register);
            base.Controls.Add(this.textBox_new_tag);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.listView_tag);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.comboBox_destination);
            base.Controls.Add(this.checkBox_transfer);
            base.Controls.Add(this.button_note);
            base.Controls.Add(this.textBox_note);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.textBox_account);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.comboBox_item);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.groupBox_kind);
            base.Controls.Add(this.dateTimePicker_date);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.comboBox_pocket);
            base.Controls.Add(this.label1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form_trade";
            this.Text = "取引の入力／編集";
            this.toolTip1.SetToolTip(this, "取引の追加、編集、削除を行います。");
            base.Load += new EventHandler(this.Form_trade_Load);
            this.groupBox_kind.ResumeLayout(false);
            this.groupBox_kind.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
