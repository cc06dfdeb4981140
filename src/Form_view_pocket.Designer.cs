namespace Using_sqlite
{
    partial class Form_view_pocket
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_view_pocket));
            this.listView_pocket = new System.Windows.Forms.ListView();
            this.imageList_pocket_icon = new System.Windows.Forms.ImageList(this.components);
            this.button_create_pocket = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listView_pocket
            // 
            this.listView_pocket.Location = new System.Drawing.Point(12, 49);
            this.listView_pocket.MultiSelect = false;
            this.listView_pocket.Name = "listView_pocket";
            this.listView_pocket.Size = new System.Drawing.Size(710, 200);
            this.listView_pocket.TabIndex = 0;
            this.listView_pocket.UseCompatibleStateImageBehavior = false;
            this.listView_pocket.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_pocket_MouseDoubleClick);
            // 
            // imageList_pocket_icon
            // 
            this.imageList_pocket_icon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_pocket_icon.ImageStream")));
            this.imageList_pocket_icon.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_pocket_icon.Images.SetKeyName(0, "pocket_icon_wallet.ico");
            this.imageList_pocket_icon.Images.SetKeyName(1, "pocket_icon_bank.ico");
            this.imageList_pocket_icon.Images.SetKeyName(2, "pocket_icon_card.ico");
            // 
            // button_create_pocket
            // 
            this.button_create_pocket.Location = new System.Drawing.Point(621, 14);
            this.button_create_pocket.Name = "button_create_pocket";
            this.button_create_pocket.Size = new System.Drawing.Size(101, 29);
            this.button_create_pocket.TabIndex = 1;
            this.button_create_pocket.Text = "新規ポケット作成";
            this.button_create_pocket.UseVisualStyleBackColor = true;
            this.button_create_pocket.Click += new System.EventHandler(this.button_create_pocket_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(18, 259);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(320, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "一覧中のポケットをダブルクリックすると編集できます。";
            // 
            // Form_view_pocket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(726, 280);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_create_pocket);
            this.Controls.Add(this.listView_pocket);
            this.Name = "Form_view_pocket";
            this.Text = "ポケットの一覧とサマリー表示";
            this.Load += new System.EventHandler(this.Form_view_pocket_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listView_pocket;
        private System.Windows.Forms.ImageList imageList_pocket_icon;
        private System.Windows.Forms.Button button_create_pocket;
        private System.Windows.Forms.Label label1;
    }
}
