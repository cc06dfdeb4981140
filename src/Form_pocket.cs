/*
 * Dialog that creates or edits a pocket record of type wallet, bank or card. The caller sets
 * editPocketId: a value of 0 or more loads that record for editing, and a negative value starts a
 * new one. Load must happen after that, because initializeForm reads _editPocket. Register
 * validates the input, copies it into _editPocket, runs an update or insert, and refreshes
 * _parent_form. Delete, which is shown only in edit mode, first removes the records related to the
 * pocket and then the pocket itself.
 */
namespace Using_sqlite
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Using_sqlite.db;

    public class Form_pocket : Form
    {
        /// <summary>
        /// Negative means a new record; the editPocketId setter keeps it, _isEditMode and
        /// _editPocket in step.
        /// </summary>
        private long _editPocketId = -1L;
        private Table_master _editPocket;
        /// <summary>
        /// Copy taken when an existing record is loaded; a new record gets none.
        /// </summary>
        private Table_master _editPocket_org;
        private bool _isEditMode;
        public Form_tab_style_main _parent_form;
        private Button button_cancel;
        private Button button_delete;
        private Button button_register;
        private IContainer components;
        private ComboBox comboBox_bank;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private RadioButton radioButton_bank;
        private RadioButton radioButton_card;
        private RadioButton radioButton_wallet;
        private TextBox textBox_name;
        private TextBox textBox_note;
        private ToolTip toolTip1;

        public Form_pocket()
        {
            this.InitializeComponent();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            // Requires an explicit Yes; any other answer leaves the database untouched.
            if (DialogResult.Yes == MessageBox.Show("ポケットの削除すると関連する取引記録なども削除されます。また銀行口座を削除すると、その銀行を引落し口座に指定しいるクレジットカードも削除されます。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
            {
                // Related records, such as cards linked to a bank, are deleted first, and only
                // then the pocket itself.
                foreach (Table_master master in DBHandle.get_Table_master_List_by_related_master_id(this._editPocket))
                {
                    DBHandle.delete_Table_master_by_master_info(master);
                }
                DBHandle.delete_Table_master_by_master_info(this._editPocket);
                this._parent_form.refresh_view();
                base.Close();
            }
        }

        private void button_register_Click(object sender, EventArgs e)
        {
            // If validation fails, the form stays open and nothing is written.
            if (this.checkInputValue())
            {
                if (this._isEditMode)
                {
                    DBHandle.update(this._editPocket.make_update_sql());
                }
                else
                {
                    DBHandle.insert(this._editPocket.make_insert_sql());
                }
                this._parent_form.refresh_view();
                base.Close();
            }
        }

        /// <summary>
        /// Returns false on the first failed check after showing a warning. Checks that pass have
        /// already written name and type into _editPocket. Only a card needs a bank and gets
        /// related_master_id; for other types that field keeps its loaded value.
        /// </summary>
        private bool checkInputValue()
        {
            if (this.textBox_name.Text.Equals(""))
            {
                MessageBox.Show("名前が入力されていません！", "Create Pocket", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            this._editPocket.name = this.textBox_name.Text;
            this._editPocket.type = this.get_input_type();
            if (this._editPocket.type == constants.type_card)
            {
                // The combo holds only Table_master objects added in initializeForm, so the cast
                // holds; with no selection it yields null.
                Table_master selectedItem = (Table_master)this.comboBox_bank.SelectedItem;
                if (selectedItem == null)
                {
                    MessageBox.Show("クレジットカードの場合は関連銀行口座の指定が必要です！", "Create Pocket", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                this._editPocket.related_master_id = selectedItem._id;
            }
            this._editPocket.note = this.textBox_note.Text;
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

        /// <summary>
        /// Write-only. For ids of 0 or more it fetches the record and keeps a duplicate in
        /// _editPocket_org; for negative ids it creates an empty Table_master.
        /// </summary>
        public long editPocketId
        {
            set
            {
                this._editPocketId = value;
                if (this._editPocketId >= 0L)
                {
                    this._isEditMode = true;
                    this._editPocket = DBHandle.get_Table_master_by_id(this._editPocketId);
                    this._editPocket_org = this._editPocket.duplicate();
                }
                else
                {
                    this._isEditMode = false;
                    this._editPocket = new Table_master();
                }
            }
        }

        private void Form_pocket_Load(object sender, EventArgs e)
        {
            this.initializeForm();
        }

        /// <summary>
        /// If no radio button is checked, the result falls through to wallet.
        /// </summary>
        private int get_input_type()
        {
            if (this.radioButton_bank.Checked)
            {
                return constants.type_bank;
            }
            if (this.radioButton_card.Checked)
            {
                return constants.type_card;
            }
            return constants.type_wallet;
        }

        private void initializeForm()
        {
            this.groupBox1.Controls.Add(this.radioButton_wallet);
            this.groupBox1.Controls.Add(this.radioButton_bank);
            this.groupBox1.Controls.Add(this.radioButton_card);
            this.groupBox1.Enabled = true;
            // Wallet is the default; in edit mode the stored type overrides it, and then the group
            // is disabled, so an existing pocket cannot change its type.
            this.radioButton_wallet.Checked = true;
            if (this._isEditMode)
            {
                if (this._editPocket.type == constants.type_bank)
                {
                    this.radioButton_bank.Checked = true;
                }
                else if (this._editPocket.type == constants.type_card)
                {
                    this.radioButton_card.Checked = true;
                }
                this.groupBox1.Enabled = false;
            }
            this.textBox_name.Text = this._editPocket.name;
            this.textBox_note.Text = this._editPocket.note;
            List<Table_master> list = DBHandle.get_Table_master_List(constants.type_bank);
            foreach (Table_master master in list)
            {
                this.comboBox_bank.Items.Add(master);
            }
            // Selects the bank whose _id matches the stored link. If no bank matches, nothing is
            // selected, and saving a card then fails validation.
            if (this._isEditMode && (this._editPocket.related_master_id >= 0L))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i]._id == this._editPocket.related_master_id)
                    {
                        this.comboBox_bank.SelectedIndex = i;
                        this.comboBox_bank.SelectedItem = list[i];
                        break;
                    }
                }
            }
            // Delete is offered only for an existing record.
            this.button_delete.Visible = false;
            if (this._isEditMode)
            {
                this.button_delete.Visible = true;
            }
            // The button caption switches between add and modify to match the mode.
            this.button_register.Text = "追加";
            if (this._isEditMode)
            {
                this.button_register.Text = "修正";
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =new System.ComponentModel.ComponentResourceManager(typeof(Form_pocket));
            this.groupBox1 = new GroupBox();
            this.radioButton_card = new RadioButton();
            this.radioButton_bank = new RadioButton();
            this.radioButton_wallet = new RadioButton();
            this.label1 = new Label();
            this.textBox_name = new TextBox();
            this.comboBox_bank = new ComboBox();
            this.button_register = new Button();
            this.button_cancel = new Button();
            this.groupBox2 = new GroupBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.textBox_note = new TextBox();
            this.button_delete = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.radioButton_card);
            this.groupBox1.Controls.Add(this.radioButton_bank);
            this.groupBox1.Controls.Add(this.radioButton_wallet);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            resources.ApplyResources(this.radioButton_card, "radioButton_card");
            this.radioButton_card.Name = "radioButton_card";
            this.radioButton_card.TabStop = true;
            this.radioButton_card.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.radioButton_bank, "radioButton_bank");
            this.radioButton_bank.Name = "radioButton_bank";
            this.radioButton_bank.TabStop = true;
            this.radioButton_bank.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.radioButton_wallet, "radioButton_wallet");
            this.radioButton_wallet.Name = "radioButton_wallet";
            this.radioButton_wallet.TabStop = true;
            this.radioButton_wallet.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.textBox_name, "textBox_name");
            this.textBox_name.ForeColor = Color.Blue;
            this.textBox_name.Name = "textBox_name";
            this.toolTip1.SetToolTip(this.textBox_name, resources.GetString("textBox_name.ToolTip"));
            this.comboBox_bank.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_bank, "comboBox_bank");
            this.comboBox_bank.Name = "comboBox_bank";
            this.toolTip1.SetToolTip(this.comboBox_bank, resources.GetString("comboBox_bank.ToolTip"));
            resources.ApplyResources(this.button_register, "button_register");
            this.button_register.Name = "button_register";
            this.toolTip1.SetToolTip(this.button_register, resources.GetString("button_register.ToolTip"));
            this.button_register.UseVisualStyleBackColor = true;
            this.button_register.Click += new EventHandler(this.button_register_Click);
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.toolTip1.SetToolTip(this.button_cancel, resources.GetString("button_cancel.ToolTip"));
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBox_bank);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = Color.FromArgb(192, 0, 0);
            this.label3.Name = "label3";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.textBox_note, "textBox_note");
            this.textBox_note.ForeColor = Color.Blue;
            this.textBox_note.Name = "textBox_note";
            this.toolTip1.SetToolTip(this.textBox_note, resources.GetString("textBox_note.ToolTip"));
            resources.ApplyResources(this.button_delete, "button_delete");
            this.button_delete.Name = "button_delete";
            this.toolTip1.SetToolTip(this.button_delete, resources.GetString("button_delete.ToolTip"));
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new EventHandler(this.button_delete_Click);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.button_delete);
            base.Controls.Add(this.textBox_note);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.button_cancel);
            base.Controls.Add(this.button_register);
            base.Controls.Add(this.textBox_name);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.groupBox1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form_pocket";
            base.Load += new EventHandler(this.Form_pocket_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
