/*
 * Creates or edits one tag master row in a small dialog. The caller sets editTagmasterId, which
 * loads the row or makes a new one, and sets _parent_form before showing the form. Load copies the
 * name and note into the boxes. The register button writes the boxes back, inserts or updates,
 * refreshes the parent's list and closes; the cancel button closes without writing.
 */
namespace Using_sqlite
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Using_sqlite.db;

    /// <summary>
    /// Creates or edits one tag master; after saving it refreshes the parent Form_manage_tagmaster
    /// and closes.
    /// </summary>
    public class Form_tagmaster : Form
    {
        /// <summary>
        /// -1 means no existing tag, which is creation mode.
        /// </summary>
        private long _editTagmasterId = -1L;
        /// <summary>
        /// The row being entered: read from the database in edit mode, a new Table_Tagmasters
        /// otherwise; it stays null until editTagmasterId is set.
        /// </summary>
        private Table_Tagmasters _editTagmaster;
        private Table_Tagmasters _editTagmaster_org;
        /// <summary>
        /// Chooses update over insert in the register handler and the 修正 label in Load.
        /// </summary>
        private bool _isEditMode;
        /// <summary>
        /// Must be set before the register button is clicked, because the handler calls
        /// refresh_tagmaster_view on it with no null check.
        /// </summary>
        public Form_manage_tagmaster _parent_form;
        private Button button_cancel;
        private Button button_register;
        private IContainer components;
        private Label label1;
        private Label label2;
        private TextBox textBox_name;
        private TextBox textBox_note;
        private ToolTip toolTip1;

        public Form_tagmaster()
        {
            this.InitializeComponent();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void button_register_Click(object sender, EventArgs e)
        {
            // Only an exactly empty name is refused; the form stays open for correction.
            if (this.textBox_name.Text.Equals(""))
            {
                MessageBox.Show("名前が入力されていません！", "Create Tag", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            this._editTagmaster.name = this.textBox_name.Text;
            this._editTagmaster.note = this.textBox_note.Text;
            if (this._isEditMode)
            {
                DBHandle.update(this._editTagmaster.make_update_sql());
            }
            else
            {
                DBHandle.insert(this._editTagmaster.make_insert_sql());
            }
            // The parent reloads after the write, so its list shows the saved name.
            this._parent_form.refresh_tagmaster_view();
            base.Close();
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
        /// Must be set before the form loads: the load handler reads _isEditMode and _editTagmaster.
        /// </summary>
        public long editTagmasterId
        {
            set
            {
                this._editTagmasterId = value;
                // Any negative value gives creation mode, not only -1; 0 and above load the row
                // with that id.
                if (this._editTagmasterId >= 0L)
                {
                    this._isEditMode = true;
                    this._editTagmaster = DBHandle.get_Table_Tagmasters_by_id(this._editTagmasterId);
                    this._editTagmaster_org = this._editTagmaster.duplicate();
                }
                else
                {
                    this._isEditMode = false;
                    this._editTagmaster = new Table_Tagmasters();
                }
            }
        }

        private void Form_tagmaster_Load(object sender, EventArgs e)
        {
            this.textBox_name.Text = this._editTagmaster.name;
            this.textBox_note.Text = this._editTagmaster.note;
            this.button_register.Text = "追加";
            if (this._isEditMode)
            {
                this.button_register.Text = "修正";
            }
        }

        /// <summary>
        /// Builds the two text boxes and two buttons, wires the register and cancel clicks, and
        /// wires the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox_name = new TextBox();
            this.textBox_note = new TextBox();
            this.button_register = new Button();
            this.button_cancel = new Button();
            this.toolTip1 = new ToolTip(this.components);
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "名前";
            this.textBox_name.ForeColor = Color.Blue;
            this.textBox_name.Location = new System.Drawing.Point(60, 12);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(220, 19);
            this.textBox_name.TabIndex = 1;
            this.toolTip1.SetToolTip(this.textBox_name, "タグの名前を入力します。");
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "内容";
            this.textBox_note.ForeColor = Color.Blue;
            this.textBox_note.Location = new System.Drawing.Point(60, 38);
            this.textBox_note.Name = "textBox_note";
            this.textBox_note.Size = new System.Drawing.Size(220, 19);
            this.textBox_note.TabIndex = 3;
            this.toolTip1.SetToolTip(this.textBox_note, "タグの内容を入力します。");
            this.button_register.Font = new Font("HGP創英角ｺﾞｼｯｸUB", 9f, FontStyle.Italic, GraphicsUnit.Point, 128);
            this.button_register.Location = new System.Drawing.Point(124, 70);
            this.button_register.Name = "button_register";
            this.button_register.Size = new System.Drawing.Size(65, 25);
            this.button_register.TabIndex = 4;
            this.button_register.Text = "追加";
            this.toolTip1.SetToolTip(this.button_register, "入力した内容でタグを登録します。");
            this.button_register.UseVisualStyleBackColor = true;
            this.button_register.Click += new EventHandler(this.button_register_Click);
            this.button_cancel.Font = new Font("HGP創英角ｺﾞｼｯｸUB", 9f, FontStyle.Italic, GraphicsUnit.Point, 128);
            this.button_cancel.Location = new System.Drawing.Point(195, 70);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(65, 25);
            this.button_cancel.TabIndex = 5;
            this.button_cancel.Text = "キャンセル";
            this.toolTip1.SetToolTip(this.button_cancel, "登録せずに閉じます。");
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
            this.toolTip1.ShowAlways = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 106);
            base.Controls.Add(this.button_cancel);
            base.Controls.Add(this.button_register);
            base.Controls.Add(this.textBox_note);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.textBox_name);
            base.Controls.Add(this.label1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form_tagmaster";
            this.Text = "タグの編集／追加";
            this.toolTip1.SetToolTip(this, "タグを一つ追加または修正します。");
            base.Load += new EventHandler(this.Form_tagmaster_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
