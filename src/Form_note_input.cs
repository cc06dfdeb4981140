/*
 * Dialog for entering a note for a Form_trade: it opens with the parent's current note and lists
 * frequent notes for MasterIdFromParent, fetched from the database. Clicking a listed note copies
 * it into the edit box. OK writes the box text to the parent's NoteFromChild, while Cancel leaves
 * it unchanged. _parent_form must be set before the form is shown, because every close path writes
 * to it.
 */
namespace Using_sqlite
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Using_sqlite.db;

    public class Form_note_input : Form
    {
        public Form_trade _parent_form;
        private Button button_cancel;
        private Button button_ok;
        private IContainer components;
        /// <summary>
        /// -1 unless the caller sets it; passed as-is to the frequency query on Load.
        /// </summary>
        public long MasterIdFromParent = -1L;
        public string NoteFromParent = "";
        private ToolTip toolTip1;
        private TextBox textBox_note;
        private ListView listView_note;
        private Label label1;
        private Label label2;

        public Form_note_input()
        {
            this.InitializeComponent();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // The flag is cleared here and also in FormClosed, so closing by any route resets it.
            this._parent_form.isNoteFormOpen = false;
            base.Close();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Sets the parent's note before closing; Cancel leaves it untouched.
            this._parent_form.NoteFromChild = this.textBox_note.Text;
            this._parent_form.isNoteFormOpen = false;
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
        /// Covers closing by the title bar or any path other than the two buttons.
        /// </summary>
        private void Form_note_input_FormClosed(object sender, FormClosedEventArgs e)
        {
            this._parent_form.isNoteFormOpen = false;
        }

        private void Form_note_input_Load(object sender, EventArgs e)
        {
            this.initialize_listView_note();
            this.set_listView_note();
            this.textBox_note.Text = this.NoteFromParent;
        }

        private void initialize_listView_note()
        {
            ListView view = this.listView_note;
            view.FullRowSelect = true;
            view.GridLines = true;
            view.Sorting = SortOrder.None;
            view.View = System.Windows.Forms.View.Details;
            ColumnHeader ch_note = new ColumnHeader
            {
                Text = "内　　容",
                Width = 200,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center
            };
            ColumnHeader[] note_cols = new ColumnHeader[] { ch_note };
            view.Columns.AddRange(note_cols);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBox_note = new TextBox();
            this.listView_note = new ListView();
            this.toolTip1 = new ToolTip(this.components);
            this.button_ok = new Button();
            this.button_cancel = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            base.SuspendLayout();
            this.textBox_note.Font = new Font("メイリオ", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.textBox_note.ForeColor = Color.Blue;
            this.textBox_note.Location = new System.Drawing.Point(20, 29);
            this.textBox_note.Multiline = true;
            this.textBox_note.Name = "textBox_note";
            this.textBox_note.Size = new System.Drawing.Size(200, 40);
            this.textBox_note.TabIndex = 0;
            this.toolTip1.SetToolTip(this.textBox_note, "内容の新規入力／編集を行います。良ければ『設定』ボタンで決定されます。");
            this.listView_note.Font = new Font("メイリオ", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.listView_note.Location = new System.Drawing.Point(20, 100);
            this.listView_note.MultiSelect = false;
            this.listView_note.Name = "listView_note";
            this.listView_note.Size = new System.Drawing.Size(200, 300);
            this.listView_note.TabIndex = 1;
            this.toolTip1.SetToolTip(this.listView_note, "入力頻度の高い内容の一覧です。ここで選択（クリック）すると「入力／編集欄」に転記できます。");
            this.listView_note.UseCompatibleStateImageBehavior = false;
            this.listView_note.MouseClick += new MouseEventHandler(this.listView_note_MouseClick);
            this.button_ok.Font = new Font("メイリオ", 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 128);
            this.button_ok.Location = new System.Drawing.Point(20, 408);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(88, 36);
            this.button_ok.TabIndex = 2;
            this.button_ok.Text = "設定";
            this.toolTip1.SetToolTip(this.button_ok, "「入力／編集欄」の入力値を「内容」として設定します。");
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            this.button_cancel.Font = new Font("メイリオ", 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 128);
            this.button_cancel.Location = new System.Drawing.Point(132, 408);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(88, 36);
            this.button_cancel.TabIndex = 3;
            this.button_cancel.Text = "キャンセル";
            this.toolTip1.SetToolTip(this.button_cancel, "入力／編集結果を破棄してクロースします");
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("メイリオ", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label1.Location = new System.Drawing.Point(23, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "入力頻度が高い「内容」一覧";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("メイリオ", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label2.Location = new System.Drawing.Point(23, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "入力／編集欄";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.Thistle;
            this.ClientSize = new System.Drawing.Size(237, 450);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.button_cancel);
            base.Controls.Add(this.button_ok);
            base.Controls.Add(this.listView_note);
            base.Controls.Add(this.textBox_note);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form_note_input";
            this.Text = "ノートの入力／編集";
            base.FormClosed += new FormClosedEventHandler(this.Form_note_input_FormClosed);
            base.Load += new EventHandler(this.Form_note_input_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// MultiSelect is off, so at most one row is selected; a click that selects no row leaves
        /// the box unchanged.
        /// </summary>
        private void listView_note_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.listView_note.SelectedItems.Count >= 1)
            {
                ListViewItem item = this.listView_note.SelectedItems[0];
                this.textBox_note.Text = item.SubItems[0].Text;
            }
        }

        private void set_listView_note()
        {
            ListView view = this.listView_note;
            // The query is keyed by the parent's master id, so the list depends on the record
            // being edited.
            List<View_trade_note_freq> list = DBHandle.get_View_trade_note_freq_List(this.MasterIdFromParent);
            view.Items.Clear();
            foreach (View_trade_note_freq freq in list)
            {
                ListViewItem item = new ListViewItem(new string[] { freq.note });
                view.Items.Add(item);
            }
        }
    }
}
