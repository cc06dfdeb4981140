namespace Using_sqlite
{
	partial class Form_tab_style_main
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Form_tab_style_main ) );
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_view_pocket = new System.Windows.Forms.TabPage();
			this.button_add_new_trade = new System.Windows.Forms.Button();
			this.button_pocket_edit = new System.Windows.Forms.Button();
			this.button_direct_debit = new System.Windows.Forms.Button();
			this.button_create_pocket = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.listView_pocket = new System.Windows.Forms.ListView();
			this.tabPage_view_calendar = new System.Windows.Forms.TabPage();
			this.button_copy_trade_add = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox_tabpage_calendar_end_date = new System.Windows.Forms.TextBox();
			this.textBox_tabpage_calendar_start_date = new System.Windows.Forms.TextBox();
			this.button_calendar_new_add = new System.Windows.Forms.Button();
			this.button_calendar_edit = new System.Windows.Forms.Button();
			this.listView_calendar_view_trade = new System.Windows.Forms.ListView();
			this.monthCalendar_trade = new System.Windows.Forms.MonthCalendar();
			this.imageList_pocket_icon = new System.Windows.Forms.ImageList( this.components );
			this.imageList_trade_icon = new System.Windows.Forms.ImageList( this.components );
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItem_new_db = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItem_open_db = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItem_copy_save = new System.Windows.Forms.ToolStripMenuItem();
			this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ツールTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.費目管理IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.タグ管理TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.グラフ描画SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ヘルプの表示VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialog_new_db = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog_open_db = new System.Windows.Forms.OpenFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
			this.saveFileDialog_copy_db = new System.Windows.Forms.SaveFileDialog();
			this.tabControl1.SuspendLayout();
			this.tabPage_view_pocket.SuspendLayout();
			this.tabPage_view_calendar.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add( this.tabPage_view_pocket );
			this.tabControl1.Controls.Add( this.tabPage_view_calendar );
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tabControl1.Location = new System.Drawing.Point( 0, 23 );
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size( 817, 531 );
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage_view_pocket
			// 
			this.tabPage_view_pocket.BackColor = System.Drawing.Color.Transparent;
			this.tabPage_view_pocket.Controls.Add( this.button_add_new_trade );
			this.tabPage_view_pocket.Controls.Add( this.button_pocket_edit );
			this.tabPage_view_pocket.Controls.Add( this.button_direct_debit );
			this.tabPage_view_pocket.Controls.Add( this.button_create_pocket );
			this.tabPage_view_pocket.Controls.Add( this.label1 );
			this.tabPage_view_pocket.Controls.Add( this.listView_pocket );
			this.tabPage_view_pocket.Font = new System.Drawing.Font( "メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.tabPage_view_pocket.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage_view_pocket.Name = "tabPage_view_pocket";
			this.tabPage_view_pocket.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPage_view_pocket.Size = new System.Drawing.Size( 809, 505 );
			this.tabPage_view_pocket.TabIndex = 0;
			this.tabPage_view_pocket.Text = "ポケット";
			this.toolTip1.SetToolTip( this.tabPage_view_pocket, "ポケットの一覧と新規追加、編集処理を行います。" );
			// 
			// button_add_new_trade
			// 
			this.button_add_new_trade.Font = new System.Drawing.Font( "メイリオ", 9.75F, ( ( System.Drawing.FontStyle )( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic ) ) ), System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.button_add_new_trade.Location = new System.Drawing.Point( 660, 56 );
			this.button_add_new_trade.Name = "button_add_new_trade";
			this.button_add_new_trade.Size = new System.Drawing.Size( 130, 26 );
			this.button_add_new_trade.TabIndex = 7;
			this.button_add_new_trade.Text = "新規取引追加";
			this.toolTip1.SetToolTip( this.button_add_new_trade, "選択しているポケットの新規取引を追加します。" );
			this.button_add_new_trade.UseVisualStyleBackColor = true;
			this.button_add_new_trade.Click += new System.EventHandler( this.button_add_new_trade_Click );
			// 
			// button_pocket_edit
			// 
			this.button_pocket_edit.Font = new System.Drawing.Font( "メイリオ", 9.75F, ( ( System.Drawing.FontStyle )( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic ) ) ), System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.button_pocket_edit.Location = new System.Drawing.Point( 142, 56 );
			this.button_pocket_edit.Name = "button_pocket_edit";
			this.button_pocket_edit.Size = new System.Drawing.Size( 62, 25 );
			this.button_pocket_edit.TabIndex = 6;
			this.button_pocket_edit.Text = "編集";
			this.toolTip1.SetToolTip( this.button_pocket_edit, "ポケット一覧で選択したポケットの編集を行います。" );
			this.button_pocket_edit.UseVisualStyleBackColor = true;
			this.button_pocket_edit.Click += new System.EventHandler( this.button_edit_Click );
			// 
			// button_direct_debit
			// 
			this.button_direct_debit.Font = new System.Drawing.Font( "メイリオ", 9.75F, ( ( System.Drawing.FontStyle )( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic ) ) ), System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.button_direct_debit.Location = new System.Drawing.Point( 210, 56 );
			this.button_direct_debit.Name = "button_direct_debit";
			this.button_direct_debit.Size = new System.Drawing.Size( 62, 25 );
			this.button_direct_debit.TabIndex = 5;
			this.button_direct_debit.Text = "引落し";
			this.toolTip1.SetToolTip( this.button_direct_debit, "クレジットカードの引落し処理を行います。一覧で処理したいクレジットカードを選択してからこのボタンを押してください。" );
			this.button_direct_debit.UseVisualStyleBackColor = true;
			this.button_direct_debit.Click += new System.EventHandler( this.button_direct_debit_Click );
			// 
			// button_create_pocket
			// 
			this.button_create_pocket.Font = new System.Drawing.Font( "メイリオ", 9.75F, ( ( System.Drawing.FontStyle )( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic ) ) ), System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.button_create_pocket.Location = new System.Drawing.Point( 6, 55 );
			this.button_create_pocket.Name = "button_create_pocket";
			this.button_create_pocket.Size = new System.Drawing.Size( 130, 26 );
			this.button_create_pocket.TabIndex = 4;
			this.button_create_pocket.Text = "新規ポケット追加";
			this.toolTip1.SetToolTip( this.button_create_pocket, "ポケットを新規追加します。" );
			this.button_create_pocket.UseVisualStyleBackColor = true;
			this.button_create_pocket.Click += new System.EventHandler( this.button_create_pocket_Click );
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font( "メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.label1.Location = new System.Drawing.Point( 19, 20 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 190, 23 );
			this.label1.TabIndex = 1;
			this.label1.Text = "ポケットの一覧とサマリー";
			// 
			// listView_pocket
			// 
			this.listView_pocket.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listView_pocket.Font = new System.Drawing.Font( "メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.listView_pocket.Location = new System.Drawing.Point( 3, 100 );
			this.listView_pocket.Name = "listView_pocket";
			this.listView_pocket.Size = new System.Drawing.Size( 803, 402 );
			this.listView_pocket.TabIndex = 0;
			this.toolTip1.SetToolTip( this.listView_pocket, "登録されているポケットの一覧表です。" );
			this.listView_pocket.UseCompatibleStateImageBehavior = false;
			this.listView_pocket.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.listView_pocket_MouseDoubleClick );
			// 
			// tabPage_view_calendar
			// 
			this.tabPage_view_calendar.BackColor = System.Drawing.Color.Transparent;
			this.tabPage_view_calendar.Controls.Add( this.button_copy_trade_add );
			this.tabPage_view_calendar.Controls.Add( this.label5 );
			this.tabPage_view_calendar.Controls.Add( this.label4 );
			this.tabPage_view_calendar.Controls.Add( this.textBox_tabpage_calendar_end_date );
			this.tabPage_view_calendar.Controls.Add( this.textBox_tabpage_calendar_start_date );
			this.tabPage_view_calendar.Controls.Add( this.button_calendar_new_add );
			this.tabPage_view_calendar.Controls.Add( this.button_calendar_edit );
			this.tabPage_view_calendar.Controls.Add( this.listView_calendar_view_trade );
			this.tabPage_view_calendar.Controls.Add( this.monthCalendar_trade );
			this.tabPage_view_calendar.Font = new System.Drawing.Font( "メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.tabPage_view_calendar.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage_view_calendar.Name = "tabPage_view_calendar";
			this.tabPage_view_calendar.Size = new System.Drawing.Size( 809, 505 );
			this.tabPage_view_calendar.TabIndex = 2;
			this.tabPage_view_calendar.Text = "取引";
			this.toolTip1.SetToolTip( this.tabPage_view_calendar, "カレンダーで指定した期間の取引情報の一覧を表示します。" );
			// 
			// button_copy_trade_add
			// 
			this.button_copy_trade_add.Font = new System.Drawing.Font( "メイリオ", 9.75F, ( ( System.Drawing.FontStyle )( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic ) ) ), System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.button_copy_trade_add.Location = new System.Drawing.Point( 690, 182 );
			this.button_copy_trade_add.Name = "button_copy_trade_add";
			this.button_copy_trade_add.Size = new System.Drawing.Size( 102, 30 );
			this.button_copy_trade_add.TabIndex = 8;
			this.button_copy_trade_add.Text = "複製新規追加";
			this.toolTip1.SetToolTip( this.button_copy_trade_add, "一覧で選択されている取引を複製して、新しい取引を追加します。ボタンを押すと取引入力ダイアログが表示されます。" );
			this.button_copy_trade_add.UseVisualStyleBackColor = true;
			this.button_copy_trade_add.Click += new System.EventHandler( this.button_copy_trade_add_Click );
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font( "News706 BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.label5.Location = new System.Drawing.Point( 208, 190 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 20, 15 );
			this.label5.TabIndex = 7;
			this.label5.Text = "～";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font( "メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.label4.Location = new System.Drawing.Point( 22, 186 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 85, 23 );
			this.label4.TabIndex = 6;
			this.label4.Text = "選択期間：";
			// 
			// textBox_tabpage_calendar_end_date
			// 
			this.textBox_tabpage_calendar_end_date.Font = new System.Drawing.Font( "News706 BT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.textBox_tabpage_calendar_end_date.ForeColor = System.Drawing.Color.Blue;
			this.textBox_tabpage_calendar_end_date.Location = new System.Drawing.Point( 231, 184 );
			this.textBox_tabpage_calendar_end_date.Name = "textBox_tabpage_calendar_end_date";
			this.textBox_tabpage_calendar_end_date.Size = new System.Drawing.Size( 90, 27 );
			this.textBox_tabpage_calendar_end_date.TabIndex = 5;
			this.textBox_tabpage_calendar_end_date.Text = "2016/02/03";
			this.textBox_tabpage_calendar_end_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip( this.textBox_tabpage_calendar_end_date, "カレンダーで選択した期間の終了日付です。" );
			// 
			// textBox_tabpage_calendar_start_date
			// 
			this.textBox_tabpage_calendar_start_date.Font = new System.Drawing.Font( "News706 BT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.textBox_tabpage_calendar_start_date.ForeColor = System.Drawing.Color.Blue;
			this.textBox_tabpage_calendar_start_date.Location = new System.Drawing.Point( 110, 184 );
			this.textBox_tabpage_calendar_start_date.Name = "textBox_tabpage_calendar_start_date";
			this.textBox_tabpage_calendar_start_date.Size = new System.Drawing.Size( 90, 27 );
			this.textBox_tabpage_calendar_start_date.TabIndex = 4;
			this.textBox_tabpage_calendar_start_date.Text = "2016/02/03";
			this.textBox_tabpage_calendar_start_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip( this.textBox_tabpage_calendar_start_date, "カレンダーで選択した期間の開始日付です。" );
			// 
			// button_calendar_new_add
			// 
			this.button_calendar_new_add.Font = new System.Drawing.Font( "メイリオ", 9.75F, ( ( System.Drawing.FontStyle )( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic ) ) ), System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.button_calendar_new_add.Location = new System.Drawing.Point( 582, 182 );
			this.button_calendar_new_add.Name = "button_calendar_new_add";
			this.button_calendar_new_add.Size = new System.Drawing.Size( 102, 30 );
			this.button_calendar_new_add.TabIndex = 3;
			this.button_calendar_new_add.Text = "新規取引追加";
			this.toolTip1.SetToolTip( this.button_calendar_new_add, "新しい取引を入力します。ボタンを押すと取引入力ダイアログが表示されます。" );
			this.button_calendar_new_add.UseVisualStyleBackColor = true;
			this.button_calendar_new_add.Click += new System.EventHandler( this.button_calendar_new_add_Click );
			// 
			// button_calendar_edit
			// 
			this.button_calendar_edit.Font = new System.Drawing.Font( "メイリオ", 9.75F, ( ( System.Drawing.FontStyle )( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic ) ) ), System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.button_calendar_edit.Location = new System.Drawing.Point( 511, 182 );
			this.button_calendar_edit.Name = "button_calendar_edit";
			this.button_calendar_edit.Size = new System.Drawing.Size( 65, 30 );
			this.button_calendar_edit.TabIndex = 2;
			this.button_calendar_edit.Text = "編集";
			this.toolTip1.SetToolTip( this.button_calendar_edit, "取引の編集を行います。取引一覧で編集したい取引を選択してこのボタンを押してください。" );
			this.button_calendar_edit.UseVisualStyleBackColor = true;
			this.button_calendar_edit.Click += new System.EventHandler( this.button_calendar_edit_Click );
			// 
			// listView_calendar_view_trade
			// 
			this.listView_calendar_view_trade.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listView_calendar_view_trade.Font = new System.Drawing.Font( "メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.listView_calendar_view_trade.Location = new System.Drawing.Point( 0, 219 );
			this.listView_calendar_view_trade.Name = "listView_calendar_view_trade";
			this.listView_calendar_view_trade.Size = new System.Drawing.Size( 809, 286 );
			this.listView_calendar_view_trade.TabIndex = 1;
			this.toolTip1.SetToolTip( this.listView_calendar_view_trade, "選択期間内の取引一覧表です。" );
			this.listView_calendar_view_trade.UseCompatibleStateImageBehavior = false;
			this.listView_calendar_view_trade.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.listView_calendar_view_trade_MouseDoubleClick );
			// 
			// monthCalendar_trade
			// 
			this.monthCalendar_trade.BackColor = System.Drawing.Color.Lime;
			this.monthCalendar_trade.CalendarDimensions = new System.Drawing.Size( 4, 1 );
			this.monthCalendar_trade.Cursor = System.Windows.Forms.Cursors.Default;
			this.monthCalendar_trade.Location = new System.Drawing.Point( 3, 9 );
			this.monthCalendar_trade.Name = "monthCalendar_trade";
			this.monthCalendar_trade.TabIndex = 0;
			this.toolTip1.SetToolTip( this.monthCalendar_trade, "表示したい取引の期間をドラッグして指定できます。" );
			this.monthCalendar_trade.DateChanged += new System.Windows.Forms.DateRangeEventHandler( this.monthCalendar_trade_DateChanged );
			this.monthCalendar_trade.DateSelected += new System.Windows.Forms.DateRangeEventHandler( this.monthCalendar_trade_DateSelected );
			// 
			// imageList_pocket_icon
			// 
			this.imageList_pocket_icon.ImageStream = ( ( System.Windows.Forms.ImageListStreamer )( resources.GetObject( "imageList_pocket_icon.ImageStream" ) ) );
			this.imageList_pocket_icon.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList_pocket_icon.Images.SetKeyName( 0, "pocket_icon_wallet.ico" );
			this.imageList_pocket_icon.Images.SetKeyName( 1, "pocket_icon_bank.ico" );
			this.imageList_pocket_icon.Images.SetKeyName( 2, "pocket_icon_card.ico" );
			// 
			// imageList_trade_icon
			// 
			this.imageList_trade_icon.ImageStream = ( ( System.Windows.Forms.ImageListStreamer )( resources.GetObject( "imageList_trade_icon.ImageStream" ) ) );
			this.imageList_trade_icon.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList_trade_icon.Images.SetKeyName( 0, "trade_out.ico" );
			this.imageList_trade_icon.Images.SetKeyName( 1, "trade_in.ico" );
			// 
			// menuStrip1
			// 
			this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.ファイルFToolStripMenuItem,
			this.ツールTToolStripMenuItem,
			this.ヘルプHToolStripMenuItem} );
			this.menuStrip1.Location = new System.Drawing.Point( 0, -1 );
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size( 199, 24 );
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// ファイルFToolStripMenuItem
			// 
			this.ファイルFToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.MenuItem_new_db,
			this.MenuItem_open_db,
			this.MenuItem_copy_save,
			this.終了XToolStripMenuItem} );
			this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
			this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size( 66, 20 );
			this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
			// 
			// MenuItem_new_db
			// 
			this.MenuItem_new_db.Name = "MenuItem_new_db";
			this.MenuItem_new_db.Size = new System.Drawing.Size( 154, 22 );
			this.MenuItem_new_db.Text = "新規DB作成(&N)";
			this.MenuItem_new_db.Click += new System.EventHandler( this.MenuItem_new_db_Click );
			// 
			// MenuItem_open_db
			// 
			this.MenuItem_open_db.Name = "MenuItem_open_db";
			this.MenuItem_open_db.Size = new System.Drawing.Size( 154, 22 );
			this.MenuItem_open_db.Text = "既存DB開く(&O)";
			this.MenuItem_open_db.Click += new System.EventHandler( this.MenuItem_open_db_Click );
			// 
			// MenuItem_copy_save
			// 
			this.MenuItem_copy_save.Name = "MenuItem_copy_save";
			this.MenuItem_copy_save.Size = new System.Drawing.Size( 154, 22 );
			this.MenuItem_copy_save.Text = "コピー保存(&C)";
			this.MenuItem_copy_save.Click += new System.EventHandler( this.MenuItem_copy_save_Click );
			// 
			// 終了XToolStripMenuItem
			// 
			this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
			this.終了XToolStripMenuItem.Size = new System.Drawing.Size( 154, 22 );
			this.終了XToolStripMenuItem.Text = "終了(&X)";
			this.終了XToolStripMenuItem.Click += new System.EventHandler( this.終了XToolStripMenuItem_Click );
			// 
			// ツールTToolStripMenuItem
			// 
			this.ツールTToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.費目管理IToolStripMenuItem,
			this.タグ管理TToolStripMenuItem,
			this.グラフ描画SToolStripMenuItem} );
			this.ツールTToolStripMenuItem.Name = "ツールTToolStripMenuItem";
			this.ツールTToolStripMenuItem.Size = new System.Drawing.Size( 60, 20 );
			this.ツールTToolStripMenuItem.Text = "ツール(&T)";
			// 
			// 費目管理IToolStripMenuItem
			// 
			this.費目管理IToolStripMenuItem.Name = "費目管理IToolStripMenuItem";
			this.費目管理IToolStripMenuItem.Size = new System.Drawing.Size( 137, 22 );
			this.費目管理IToolStripMenuItem.Text = "費目管理(&I)";
			this.費目管理IToolStripMenuItem.Click += new System.EventHandler( this.費目管理IToolStripMenuItem_Click );
			// 
			// タグ管理TToolStripMenuItem
			// 
			this.タグ管理TToolStripMenuItem.Name = "タグ管理TToolStripMenuItem";
			this.タグ管理TToolStripMenuItem.Size = new System.Drawing.Size( 137, 22 );
			this.タグ管理TToolStripMenuItem.Text = "タグ管理(&T)";
			this.タグ管理TToolStripMenuItem.Click += new System.EventHandler( this.タグ管理TToolStripMenuItem_Click );
			// 
			// グラフ描画SToolStripMenuItem
			// 
			this.グラフ描画SToolStripMenuItem.Name = "グラフ描画SToolStripMenuItem";
			this.グラフ描画SToolStripMenuItem.Size = new System.Drawing.Size( 137, 22 );
			this.グラフ描画SToolStripMenuItem.Text = "グラフ描画(&S)";
			this.グラフ描画SToolStripMenuItem.Click += new System.EventHandler( this.グラフ描画SToolStripMenuItem_Click );
			// 
			// ヘルプHToolStripMenuItem
			// 
			this.ヘルプHToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.ヘルプの表示VToolStripMenuItem} );
			this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
			this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size( 65, 20 );
			this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
			// 
			// ヘルプの表示VToolStripMenuItem
			// 
			this.ヘルプの表示VToolStripMenuItem.Name = "ヘルプの表示VToolStripMenuItem";
			this.ヘルプの表示VToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
			this.ヘルプの表示VToolStripMenuItem.Text = "ヘルプの表示(&V)";
			this.ヘルプの表示VToolStripMenuItem.Click += new System.EventHandler( this.ヘルプの表示VToolStripMenuItem_Click );
			// 
			// saveFileDialog_new_db
			// 
			this.saveFileDialog_new_db.Title = "新規データベースの作成";
			// 
			// openFileDialog_open_db
			// 
			this.openFileDialog_open_db.FileName = "openFileDialog1";
			this.openFileDialog_open_db.Title = "既存のDBを開く";
			// 
			// saveFileDialog_copy_db
			// 
			this.saveFileDialog_copy_db.Title = "ＤＢのコピー保存";
			// 
			// Form_tab_style_main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size( 817, 554 );
			this.Controls.Add( this.menuStrip1 );
			this.Controls.Add( this.tabControl1 );
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form_tab_style_main";
			this.Text = "ポケットマネー";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.Form_tab_style_main_FormClosed );
			this.Load += new System.EventHandler( this.Form_tab_style_main_Load );
			this.tabControl1.ResumeLayout( false );
			this.tabPage_view_pocket.ResumeLayout( false );
			this.tabPage_view_pocket.PerformLayout();
			this.tabPage_view_calendar.ResumeLayout( false );
			this.tabPage_view_calendar.PerformLayout();
			this.menuStrip1.ResumeLayout( false );
			this.menuStrip1.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_view_pocket;
		private System.Windows.Forms.ListView listView_pocket;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_create_pocket;
		private System.Windows.Forms.ImageList imageList_pocket_icon;
		private System.Windows.Forms.ImageList imageList_trade_icon;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ツールTToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 費目管理IToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem タグ管理TToolStripMenuItem;
		private System.Windows.Forms.Button button_direct_debit;
		private System.Windows.Forms.Button button_pocket_edit;
		private System.Windows.Forms.TabPage tabPage_view_calendar;
		private System.Windows.Forms.Button button_calendar_new_add;
		private System.Windows.Forms.Button button_calendar_edit;
		private System.Windows.Forms.ListView listView_calendar_view_trade;
		private System.Windows.Forms.MonthCalendar monthCalendar_trade;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox_tabpage_calendar_end_date;
		private System.Windows.Forms.TextBox textBox_tabpage_calendar_start_date;
		private System.Windows.Forms.SaveFileDialog saveFileDialog_new_db;
		private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_new_db;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_open_db;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_copy_save;
		private System.Windows.Forms.OpenFileDialog openFileDialog_open_db;
		private System.Windows.Forms.ToolStripMenuItem グラフ描画SToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog_copy_db;
		private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ヘルプの表示VToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
		private System.Windows.Forms.Button button_add_new_trade;
		private System.Windows.Forms.Button button_copy_trade_add;
	}
}
