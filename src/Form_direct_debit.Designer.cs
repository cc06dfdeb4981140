namespace Using_sqlite
{
    partial class Form_direct_debit
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_direct_debit));
            this.listView_trade = new System.Windows.Forms.ListView();
            this.imageList_trade_icon = new System.Windows.Forms.ImageList(this.components);
            this.comboBox_taget_card = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_total_balance = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_selected_balance = new System.Windows.Forms.TextBox();
            this.button_all_select = new System.Windows.Forms.Button();
            this.button_all_release = new System.Windows.Forms.Button();
            this.button_edit = new System.Windows.Forms.Button();
            this.button_new_trade = new System.Windows.Forms.Button();
            this.button_direct_debit = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // listView_trade
            // 
            this.listView_trade.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listView_trade.Location = new System.Drawing.Point(0, 127);
            this.listView_trade.Name = "listView_trade";
            this.listView_trade.Size = new System.Drawing.Size(629, 310);
            this.listView_trade.TabIndex = 0;
            this.toolTip1.SetToolTip(this.listView_trade, "対象クレジットカードの支払い取引の一覧表です。");
            this.listView_trade.UseCompatibleStateImageBehavior = false;
            this.listView_trade.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_trade_ItemChecked);
            // 
            // imageList_trade_icon
            // 
            this.imageList_trade_icon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_trade_icon.ImageStream")));
            this.imageList_trade_icon.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_trade_icon.Images.SetKeyName(0, "trade_out.ico");
            this.imageList_trade_icon.Images.SetKeyName(1, "trade_in.ico");
            // 
            // comboBox_taget_card
            // 
            this.comboBox_taget_card.FormattingEnabled = true;
            this.comboBox_taget_card.Location = new System.Drawing.Point(142, 13);
            this.comboBox_taget_card.Name = "comboBox_taget_card";
            this.comboBox_taget_card.Size = new System.Drawing.Size(200, 20);
            this.comboBox_taget_card.TabIndex = 1;
            this.toolTip1.SetToolTip(this.comboBox_taget_card, "対象のクレジットカードを選択します。");
            this.comboBox_taget_card.SelectedIndexChanged += new System.EventHandler(this.comboBox_taget_card_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(21, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "対象クレジットカード";
            // 
            // textBox_total_balance
            // 
            this.textBox_total_balance.Location = new System.Drawing.Point(453, 14);
            this.textBox_total_balance.Name = "textBox_total_balance";
            this.textBox_total_balance.Size = new System.Drawing.Size(126, 19);
            this.textBox_total_balance.TabIndex = 3;
            this.toolTip1.SetToolTip(this.textBox_total_balance, "対象クレジットカードの支払い取引の残高です。");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(402, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "残高";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(374, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "選択残高";
            // 
            // textBox_selected_balance
            // 
            this.textBox_selected_balance.Location = new System.Drawing.Point(453, 49);
            this.textBox_selected_balance.Name = "textBox_selected_balance";
            this.textBox_selected_balance.Size = new System.Drawing.Size(126, 19);
            this.textBox_selected_balance.TabIndex = 6;
            this.toolTip1.SetToolTip(this.textBox_selected_balance, "選択されている支払い取引の合計です。");
            // 
            // button_all_select
            // 
            this.button_all_select.Font = new System.Drawing.Font("HGS創英角ｺﾞｼｯｸUB", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_all_select.Location = new System.Drawing.Point(15, 86);
            this.button_all_select.Name = "button_all_select";
            this.button_all_select.Size = new System.Drawing.Size(64, 25);
            this.button_all_select.TabIndex = 7;
            this.button_all_select.Text = "全選択";
            this.toolTip1.SetToolTip(this.button_all_select, "一覧表の支払い取引全てを選択します。");
            this.button_all_select.UseVisualStyleBackColor = true;
            this.button_all_select.Click += new System.EventHandler(this.button_all_select_Click);
            // 
            // button_all_release
            // 
            this.button_all_release.Font = new System.Drawing.Font("HGS創英角ｺﾞｼｯｸUB", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_all_release.Location = new System.Drawing.Point(86, 86);
            this.button_all_release.Name = "button_all_release";
            this.button_all_release.Size = new System.Drawing.Size(64, 25);
            this.button_all_release.TabIndex = 8;
            this.button_all_release.Text = "全解除";
            this.toolTip1.SetToolTip(this.button_all_release, "全ての選択状態を解除します。");
            this.button_all_release.UseVisualStyleBackColor = true;
            this.button_all_release.Click += new System.EventHandler(this.button_all_release_Click);
            // 
            // button_edit
            // 
            this.button_edit.Font = new System.Drawing.Font("HGS創英角ｺﾞｼｯｸUB", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_edit.Location = new System.Drawing.Point(156, 86);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new System.Drawing.Size(64, 25);
            this.button_edit.TabIndex = 9;
            this.button_edit.Text = "編集";
            this.toolTip1.SetToolTip(this.button_edit, "一覧表で選択した支払い取引を編集します。");
            this.button_edit.UseVisualStyleBackColor = true;
            this.button_edit.Click += new System.EventHandler(this.button_edit_Click);
            // 
            // button_new_trade
            // 
            this.button_new_trade.Font = new System.Drawing.Font("HGS創英角ｺﾞｼｯｸUB", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_new_trade.Location = new System.Drawing.Point(226, 86);
            this.button_new_trade.Name = "button_new_trade";
            this.button_new_trade.Size = new System.Drawing.Size(64, 25);
            this.button_new_trade.TabIndex = 10;
            this.button_new_trade.Text = "追加";
            this.toolTip1.SetToolTip(this.button_new_trade, "新規の支払い取引を追加します。");
            this.button_new_trade.UseVisualStyleBackColor = true;
            this.button_new_trade.Click += new System.EventHandler(this.button_new_trade_Click_1);
            // 
            // button_direct_debit
            // 
            this.button_direct_debit.Font = new System.Drawing.Font("HG創英角ｺﾞｼｯｸUB", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_direct_debit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button_direct_debit.Location = new System.Drawing.Point(483, 88);
            this.button_direct_debit.Name = "button_direct_debit";
            this.button_direct_debit.Size = new System.Drawing.Size(134, 26);
            this.button_direct_debit.TabIndex = 11;
            this.button_direct_debit.Text = "引落し実行";
            this.toolTip1.SetToolTip(this.button_direct_debit, "選択している支払い取引の引落し処理を行います。");
            this.button_direct_debit.UseVisualStyleBackColor = true;
            this.button_direct_debit.Click += new System.EventHandler(this.button_direct_debit_Click);
            // 
            // Form_direct_debit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 437);
            this.Controls.Add(this.button_direct_debit);
            this.Controls.Add(this.button_new_trade);
            this.Controls.Add(this.button_edit);
            this.Controls.Add(this.button_all_release);
            this.Controls.Add(this.button_all_select);
            this.Controls.Add(this.textBox_selected_balance);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_total_balance);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_taget_card);
            this.Controls.Add(this.listView_trade);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_direct_debit";
            this.Text = "カードの口座引落し処理";
            this.toolTip1.SetToolTip(this, "クレジットカードの支払い処理を行います。");
            this.Load += new System.EventHandler(this.Form_view_trade_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listView_trade;
        private System.Windows.Forms.ImageList imageList_trade_icon;
        private System.Windows.Forms.ComboBox comboBox_taget_card;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_total_balance;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_selected_balance;
        private System.Windows.Forms.Button button_all_select;
        private System.Windows.Forms.Button button_all_release;
        private System.Windows.Forms.Button button_edit;
        private System.Windows.Forms.Button button_new_trade;
        private System.Windows.Forms.Button button_direct_debit;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
