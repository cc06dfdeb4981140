/*
 * Main window of a pocket (wallet, bank and card) bookkeeping app that works on a SQLite file
 * through DBHandle. On load it reads the database location from the registry, makes sure every
 * table and view exists, and then fills two list views: pockets with their balances, and trades in
 * a date range picked on the calendar. Buttons, menu items and double-clicks open child forms
 * (Form_pocket, Form_trade, Form_direct_debit). They pass ids read from hidden trailing sub-items
 * of the selected row, and this form as the parent. Setting _DB_file_name points DBHandle at the
 * file, so it has to happen before any query. Closing the form writes the path back to the
 * registry.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Using_sqlite.db;
using Using_sqlite.etc;
using Using_sqlite.tag;

namespace Using_sqlite
{
	public partial class Form_tab_style_main : Form
	{

		/// <summary>
		/// カレンダービューに表示される取引一覧の開始日付と終了日付の時間変数
		/// </summary>
		private DateTime _tabpage_calendar_view_start_date;
		/// <summary>
		/// End of the trade range; together with the start date it is set at load and by a calendar
		/// drag. Every call to refresh_tabpage_calendar passes both fields, and that call also
		/// copies them into the read-only text boxes.
		/// </summary>
		private DateTime _tabpage_calendar_view_end_date;
		/// <summary>
		/// Trades fetched for the current range; set_data2listView_calendar_view_trade only reads
		/// this field, so it must be assigned first.
		/// </summary>
		private List<Table_trade> _tabpage_calendar_trade_list;

		/// <summary>
		/// Logクラスのインスタンス
		/// </summary>
		public static NLog.Logger _logger;

		/// <summary>
		/// ポケットビューに表示されるポケットリストの変数
		/// </summary>
		class pocket_list
		{
			/// <summary>
			/// Pocket row as loaded from the master table.
			/// </summary>
			public Table_master master;
			/// <summary>
			/// Balance from DBHandle.get_balance for that master, shown formatted in the second
			/// column.
			/// </summary>
			public long balance;
			public pocket_list( Table_master master, long value )
			{
				this.master = master;
				this.balance = value;
			}
		}
		/// <summary>
		/// Replaced as a whole on each refresh_pocket_view call.
		/// </summary>
		private List<pocket_list> _pocket_list;

		public Form_tab_style_main()
		{
			InitializeComponent();
			// The logger is static and reassigned on every construction; Load writes to it, so it
			// must exist before the Load event fires.
			_logger = NLog.LogManager.GetCurrentClassLogger();
		}

		private void Form_tab_style_main_Load( object sender, EventArgs e )
		{

			_logger.Trace( "Trace Log Test" );
			// Must run first: it sets _DB_file_name, which points DBHandle at the file, and
			// creates any missing tables, so the queries below hit a ready database.
			initalize_saveFileDialog_new_db();
			initalize_listView_pocket();
			refresh_pocket_view();

			/// ポケットビューを初期に表示する場合は、各ビューの初期化処理は refresh_pocket_view()
			/// で一緒にやっているので不要ですが、カレンダービューを初期表示する場合は、ここで
			/// 初期化が必要です。

			// ① カレンダービューの開始日時と終了日時の初期処理
			initalize_tabpage_calendar_datetime();

			// ② カレンダービューのリストビューの設定
			initalize_tabpage_calendar();

			// ③ カレンダービューの更新
			refresh_tabpage_calendar( _tabpage_calendar_view_start_date, _tabpage_calendar_view_end_date );
		}


		/// <summary>
		/// ポケットビューに表示するポケットのリストを取得して格納したリストを返す。
		/// </summary>
		/// <returns></returns>
		private List<pocket_list> get_pocket_list()
		{
			List<pocket_list> list = new List<pocket_list>();

			list.Clear();
			List<Table_master> m_list = DBHandle.get_Table_master_List( -1 );
			foreach( Table_master m in m_list )
			{
				// One balance query per pocket, on top of the master list query.
				list.Add( new pocket_list( m, DBHandle.get_balance( m ) ) );
			}
			return list;
		}

		/// <summary>
		/// ポケットビューとカレンダービューを更新する
		/// </summary>
		public void refresh_view()
		{
			refresh_pocket_view();
			// Reuses the stored range, so the trade view keeps the user's last calendar selection.
			refresh_tabpage_calendar( _tabpage_calendar_view_start_date, _tabpage_calendar_view_end_date );
		}

		/// <summary>
		/// ポケットビューを更新する
		/// </summary>
		public void refresh_pocket_view()
		{
			// ポケットビューを更新
			_pocket_list = get_pocket_list();
			// Rebuilds every row from _pocket_list, which is why the list is fetched just before.
			set_data2listView_pocket();
		}

		/// <summary>
		/// ポケットリストビューを初期化する
		/// </summary>
		private void initalize_listView_pocket()
		{
			listView_pocket.FullRowSelect = true;
			listView_pocket.GridLines = true;
			listView_pocket.View = System.Windows.Forms.View.Details;

			ColumnHeader ch_name = new ColumnHeader();
			ColumnHeader ch_balance = new ColumnHeader();
			ColumnHeader ch_related_master = new ColumnHeader();
			ColumnHeader ch_note = new ColumnHeader();
			ColumnHeader ch_master_id = new ColumnHeader();

			ch_name.Text = "名前";
			ch_name.Width = 250;
			ch_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ch_balance.Text = "残高";
			ch_balance.Width = 80;
			ch_balance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			ch_related_master.Text = "引落し口座";
			ch_related_master.Width = 200;
			ch_related_master.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ch_note.Text = "ノート";
			ch_note.Width = 200;
			ch_note.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ch_master_id.Text = "";
			// Zero-width column holding the master _id; edit_pocket, button_direct_debit_Click and
			// button_add_new_trade_Click read it as SubItems[4], so the column order must not
			// change.
			ch_master_id.Width = 0;
			ch_master_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			ColumnHeader[] pocket_cols =
			{
				ch_name, ch_balance, ch_related_master, ch_note, ch_master_id
			};

			listView_pocket.Columns.AddRange( pocket_cols );
			listView_pocket.SmallImageList = imageList_pocket_icon;
			// With single selection, SelectedItems[0] is the only selected row.
			listView_pocket.MultiSelect = false;
		}

		/// <summary>
		/// ポケットビューのポケットリストの格納したデータをビューに設定する
		/// </summary>
		private void set_data2listView_pocket()
		{
			listView_pocket.Items.Clear();
			foreach( pocket_list p_list in _pocket_list )
			{
				// Sub-item order must match the five column headers added in
				// initalize_listView_pocket.
				ListViewItem item = new ListViewItem( new string[]
				{
					p_list.master.name,
					string.Format( "{0:#,0}", p_list.balance ),
					DBHandle.get_master_name_by_id( p_list.master.related_master_id ),
					p_list.master.note,
					p_list.master._id.ToString()
				} );

				// 0:財布 1:銀行  2:クレカ
				item.ImageIndex = 2;
				// Image index 2 (card) is the default, so any type other than wallet or bank gets
				// the card icon. The direct-debit button tests this index to spot cards.
				if( p_list.master.type == constants.type_wallet )
				{
					item.ImageIndex = 0;
				}
				else if( p_list.master.type == constants.type_bank )
				{
					item.ImageIndex = 1;
				}
				listView_pocket.Items.Add( item );
			}
		}

		private void listView_pocket_MouseDoubleClick( object sender, MouseEventArgs e )
		{
			// Shares the selection check with the Edit button, so a double-click with nothing
			// selected shows the warning.
			edit_pocket();
		}

		private void button_create_pocket_Click( object sender, EventArgs e )
		{
			Form_pocket form_pocket = new Form_pocket();
			// -1 is passed here where edit_pocket passes a real id taken from the list.
			form_pocket.editPocketId = -1;
			form_pocket._parent_form = this;
			form_pocket.Show();
		}

		private void button_new_trade_Click( object sender, EventArgs e )
		{
			Form_trade form_trade = new Form_trade();
			form_trade.editTradeId = -1;
			form_trade._parent_tab_form = this;
			form_trade.Show();
		}

		private void 費目管理IToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Form_manage_item manage = new Form_manage_item();
			manage.Show();
		}

		private void タグ管理TToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Form_manage_tagmaster manage = new Form_manage_tagmaster();
			manage.Show();

		}

		private void button_direct_debit_Click( object sender, EventArgs e )
		{
			// 引落し処理の起動

			// クレジットカードが選択されていない場合はエラーとして扱う
			if( listView_pocket.SelectedItems.Count != 1 )
			{
				// Zero selected rows also lands here; with MultiSelect off, more than one cannot
				// happen.
				MessageBox.Show( "処理したい項目を一覧で一個だけ選択してください", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			ListViewItem item = listView_pocket.SelectedItems[0];

			// 2:クレカ
			if( item.ImageIndex != 2 )
			{
				// The card test goes through the icon index, not the master type, so it depends on
				// the icon mapping in set_data2listView_pocket.
				MessageBox.Show( "引落し処理はクレジットカードが対象です", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			Form_direct_debit form_direct_debit = new Form_direct_debit();
			// Sub-item 4 is the hidden master _id.
			form_direct_debit.targetPocketID = long.Parse( item.SubItems[4].Text );
			form_direct_debit._parent_tab_form = this;
			form_direct_debit.Show();
		}

		/// <summary>
		/// ポケットの編集ボタンが押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_edit_Click( object sender, EventArgs e )
		{
			edit_pocket();
		}

		/// <summary>
		/// ポケット編集ダイアログを起動する
		/// </summary>
		private void edit_pocket()
		{

			// ポケット一覧で選択されたポケット情報の編集をおこなう
			if( listView_pocket.SelectedItems.Count < 1 )
			{
				MessageBox.Show( "編集したい項目を一覧で一個だけ選択してください", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			ListViewItem item = listView_pocket.SelectedItems[0];

			// Position of the hidden _id column in listView_pocket.
			int id_index = 4;

			Form_pocket form_pocket = new Form_pocket();
			form_pocket.editPocketId = long.Parse( item.SubItems[id_index].Text );
			form_pocket._parent_form = this;
			form_pocket.Show();
		}

		/// <summary>
		/// 取引を編集する
		/// </summary>
		/// <param name="SelectedItems"></param>
		private void edit_trade( ListView.SelectedListViewItemCollection SelectedItems, bool isCopy )
		{
			// Sub-items 7, 8 and 9 sit past the seven visible columns and hold the trade _id,
			// related_trade_id and is_related, in the order built in
			// set_data2listView_calendar_view_trade.
			long trade_id = long.Parse( SelectedItems[0].SubItems[7].Text );
			long parent_trade_id = long.Parse( SelectedItems[0].SubItems[8].Text );
			int is_related = int.Parse( SelectedItems[0].SubItems[9].Text );
			long edit_trade_id = trade_id;

			// 編集対象が関連取引の子供の時は、親の取引を更新することにする。
			if( is_related == constants.is_related_child )
			{
				// A child row opens its parent instead; for example, a child whose
				// related_trade_id is 12 opens trade 12 in the dialog.
				edit_trade_id = parent_trade_id;
			}

			Form_trade form_trade = new Form_trade();
			form_trade.editTradeId = edit_trade_id;
			form_trade._parent_tab_form = this;
			// The same dialog serves both editing and copy-to-new; only this flag differs.
			form_trade._isCopy = isCopy;
			form_trade.Show();
		}

		private void Form_tab_style_main_FormClosed( object sender, FormClosedEventArgs e )
		{
			exec_form_closed_event();
		}

		/// <summary>
		/// Backing store for the _DB_file_name property; assign through the property so the title,
		/// DBHandle and _FilePath stay in step.
		/// </summary>
		private string _DB_file_name_value;

		/// <summary>
		/// カレンダービューを更新する
		/// </summary>
		/// <param name="start_time"></param>
		/// <param name="end_time"></param>
		private void refresh_tabpage_calendar( DateTime start_time, DateTime end_time )
		{
			// Fetches the trades first, because the list-view fill reads the field this assigns.
			_tabpage_calendar_trade_list = DBHandle.get_Table_trade_List( start_time, end_time );
			set_data2listView_calendar_view_trade();

			// カレンダービューの開始日時と終了日時を更新
			textBox_tabpage_calendar_start_date.Text
				= string.Format( "{0:D4}/{1:D2}/{2:D2}",
									_tabpage_calendar_view_start_date.Year,
									_tabpage_calendar_view_start_date.Month,
									_tabpage_calendar_view_start_date.Day );
			// The text boxes show the stored fields, not the parameters; each caller passes those
			// same fields, so the two agree. A date with year 2016, month 2 and day 3 is shown as
			// "2016/02/03".
			textBox_tabpage_calendar_end_date.Text
				= string.Format( "{0:D4}/{1:D2}/{2:D2}",
									_tabpage_calendar_view_end_date.Year,
									_tabpage_calendar_view_end_date.Month,
									_tabpage_calendar_view_end_date.Day );
		}

		/// <summary>
		/// カレンダービューの取引リストビューの初期化処理
		/// </summary>
		private void initalize_tabpage_calendar()
		{
			ListView list_view = listView_calendar_view_trade;
			list_view.FullRowSelect = true;
			list_view.GridLines = true;
			list_view.View = System.Windows.Forms.View.Details;

			ColumnHeader ch_name = new ColumnHeader();
			ColumnHeader ch_date = new ColumnHeader();
			ColumnHeader ch_item = new ColumnHeader();
			ColumnHeader ch_account = new ColumnHeader();
			ColumnHeader ch_note = new ColumnHeader();
			ColumnHeader ch_related = new ColumnHeader();
			ColumnHeader ch_tag = new ColumnHeader();

			ch_name.Text = "名前";
			ch_name.Width = 250;
			ch_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ch_date.Text = "年月日";
			ch_date.Width = 100;
			ch_date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ch_item.Text = "費目";
			ch_item.Width = 100;
			ch_item.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ch_account.Text = "金額";
			ch_account.Width = 80;
			ch_account.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			ch_note.Text = "内容";
			ch_note.Width = 200;
			ch_note.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ch_related.Text = "関連";
			ch_related.Width = 130;
			ch_related.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ch_tag.Text = "タグ";
			ch_tag.Width = 200;
			ch_tag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;


			ColumnHeader[] item_cols =
			{
				ch_name,
				ch_date,
				ch_item,
				ch_account,
				ch_note,
				ch_related,
				ch_tag
			};

			// Only seven headers exist, so sub-items 7 to 10 are hidden but still readable through
			// SubItems.
			list_view.Columns.AddRange( item_cols );
			list_view.SmallImageList = imageList_trade_icon;

			// 複数選択を禁止する
			list_view.MultiSelect = false;


			// カレンダーコントロールの表示設定
			// カレンダーが月単位で４つ見えるようにする
			monthCalendar_trade.CalendarDimensions = new Size( 4, 1 );
			// A single drag selection can cover at most 62 days.
			monthCalendar_trade.MaxSelectionCount = 62;

			// テキストボックスを編集不可にしておく。
			textBox_tabpage_calendar_start_date.Enabled = false;
			// Disabled so the dates are display-only; they change only through the calendar.
			textBox_tabpage_calendar_end_date.Enabled = false;


		}

		private void set_data2listView_calendar_view_trade()
		{
			ListView list_view = listView_calendar_view_trade;
			List<Table_trade> trade_list = _tabpage_calendar_trade_list;

			list_view.Items.Clear();
			foreach( Table_trade t in trade_list )
			{
				// Eleven strings: the first seven fill the columns, then come trade _id,
				// related_trade_id, is_related and master_id at indexes 7 to 10.
				ListViewItem item = new ListViewItem( new string[]
				{
					DBHandle.get_master_name_by_id( t.master_id ),
					tool.get_date_string_from_DB_style( t.date ),
					DBHandle.get_item_name_by_id( t.item_id ),
					string.Format( "{0:#,0}", t.account ),
					t.note,
					tool.get_string_for_related_comment( t ),
					TagCntl.get_string_by_targetid(t._id),
					t._id.ToString(),
					t.related_trade_id.ToString(),
					t.is_related.ToString(),
					t.master_id.ToString()
				} );
				// Payment icon by default; only kind_income switches it to index 1.
				item.ImageIndex = 0;	// 支払い
				if( t.kind == constants.kind_income )
				{
					item.ImageIndex = 1;	// 収入
				}
				list_view.Items.Add( item );
			}
		}

		/// <summary>
		/// カレンダービューの開始日時と終了日時の初期処理
		/// </summary>
		private void initalize_tabpage_calendar_datetime()
		{
			// Range is the 14 days ending today; for example, day 20 of a month gives a start of
			// day 6.
			DateTime end_time = monthCalendar_trade.TodayDate;
			DateTime start_time = end_time.AddDays( -14d );

			_tabpage_calendar_view_start_date = start_time;
			_tabpage_calendar_view_end_date = end_time;

			// Moves the calendar's selected date back two months. The stored 14-day range above is
			// left as it is.
			DateTime d = monthCalendar_trade.TodayDate.AddMonths( -2 );
			monthCalendar_trade.SetDate( d );

		}

		/// <summary>
		/// カレンダー上でドラッグして期間を選択した場合のコールバック関数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void monthCalendar_trade_DateSelected( object sender, DateRangeEventArgs e )
		{
			// .Date drops the time part, so the range is in whole days.
			_tabpage_calendar_view_start_date = monthCalendar_trade.SelectionStart.Date;
			_tabpage_calendar_view_end_date = monthCalendar_trade.SelectionEnd.Date;

			refresh_tabpage_calendar( _tabpage_calendar_view_start_date, _tabpage_calendar_view_end_date );
		}

		private void monthCalendar_trade_DateChanged( object sender, DateRangeEventArgs e )
		{

		}

		private void button_calendar_edit_Click( object sender, EventArgs e )
		{
			// Returns silently, unlike the copy button, which warns.
			if( listView_calendar_view_trade.SelectedItems.Count < 1 )
			{
				return;
			}

			edit_trade( listView_calendar_view_trade.SelectedItems, false );
		}

		private void button_calendar_new_add_Click( object sender, EventArgs e )
		{
			// 取引一覧で選択されているアイテムがあ場合は、対象のポケットを選択状態にして、取引入力ダイアログを起動する。
			if ( listView_calendar_view_trade.SelectedItems.Count < 1 ) {
				// カレンダービューは、ポケットビューのポケット一覧と違って適当なポケットが常にあるわけではない
				// 編集ポケットＩＤが -1 の場合は DropDownlist の先頭のポケットが選択された状態になる。
				exec_new_trade();
			}
			else {
				var list = listView_calendar_view_trade.SelectedItems;
				// Sub-item 10 is the trade's master_id, so the new trade starts on the same
				// pocket.
				long pocket_id = long.Parse( list[0].SubItems[10].Text );
				exec_new_trade( pocket_id );
			}
		}

		private void button_copy_trade_add_Click( object sender, EventArgs e )
		{
			if( listView_calendar_view_trade.SelectedItems.Count < 1 )
			{
				MessageBox.Show( "複製したい取引を一覧で一個だけ選択してください", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			var list = listView_calendar_view_trade.SelectedItems;
			edit_trade( list, true );
		}
		/// <summary>
		/// 取引一覧で取引をダブルクリックした場合のイベントハンドラ
		/// </summary>
		private void listView_calendar_view_trade_MouseDoubleClick( object sender, MouseEventArgs e )
		{
			// 取引編集
			if( listView_calendar_view_trade.SelectedItems.Count < 1 )
			{
				return;
			}
			edit_trade( listView_calendar_view_trade.SelectedItems, false );
		}

		private void グラフ描画SToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Form_statics form = new Form_statics();
			form.Show();
		}

		#region 作業中
		private string _FilePath = "";

		private void initalize_saveFileDialog_new_db()
		{

			// CreateSubKey opens the key under the current user, creating it if it is absent;
			// GetValue falls back to the constants when a value is missing.
			RegistryKey subKey = Registry.CurrentUser.CreateSubKey( constants.RegistryKey );

			_FilePath = subKey.GetValue( "FilePath", constants._db_file_default_path ).ToString();
			// The property setter also resets _FilePath to this file's directory, so the existence
			// check below tests the database file's directory rather than the FilePath value read
			// just above.
			_DB_file_name = subKey.GetValue( "DB_file_name", constants._db_file_default ).ToString();
			subKey.Close();

			if( !Directory.Exists( _FilePath ) )
			{
				string message = "ＤＢファイルの格納ディレクトリ[" + _FilePath + "]が存在しません！\n";
				message += "次のＤＢファイルを使用します。\n\n";
				message += "ＤＢファイル[" + constants._db_file_default + "]";
				MessageBox.Show( message, "初期設定", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				// Fallback to the defaults; the assignment on the next line runs the setter, which
				// sets _FilePath once more from the default file name.
				_FilePath = constants._db_file_default_path;
				_DB_file_name = constants._db_file_default;
			}


			// All three dialogs open in the database directory and show only *.db files.
			saveFileDialog_new_db.Filter = "DBファイル|*.db";
			saveFileDialog_new_db.InitialDirectory = _FilePath;

			saveFileDialog_copy_db.Filter = "DBファイル|*.db";
			saveFileDialog_copy_db.InitialDirectory = _FilePath;


			openFileDialog_open_db.Filter = "DBファイル|*.db";
			openFileDialog_open_db.InitialDirectory = _FilePath;

			// 新規DBの作成＆既存テーブルのチェック
			create_new_db( _DB_file_name );


		}

		/// <summary>
		/// Saves the current directory and file name, which initalize_saveFileDialog_new_db reads
		/// on the next start.
		/// </summary>
		private void exec_form_closed_event()
		{
			RegistryKey subKey = Registry.CurrentUser.CreateSubKey( constants.RegistryKey );
			subKey.SetValue( "FilePath", _FilePath );
			subKey.SetValue( "DB_file_name", _DB_file_name );
			subKey.Close();
		}

		public string _DB_file_name
		{
			get { return _DB_file_name_value; }
			set
			{
				string text = constants.app_title;
				// With an empty name the title is the app title alone.
				if( value != "" )
				{
					text += "  - DBファイル[" + value + "]";
				}
				this.Text = text;

				_DB_file_name_value = value;
				// Every DBHandle call after this works on the new file.
				DBHandle.db_file = value;

				_FilePath = Path.GetDirectoryName( value );
			}
		}

		private void MenuItem_new_db_Click( object sender, EventArgs e )
		{
			if( DialogResult.OK == saveFileDialog_new_db.ShowDialog() )
			{

				// データベースファイルが既にあれば上書きするので、削除してから新規作成処理を実施
				File.Delete( saveFileDialog_new_db.FileName );
				// create_new_db switches to the file and builds the schema; refresh_view then
				// shows the empty data.
				create_new_db( saveFileDialog_new_db.FileName );
				refresh_view();

			}
		}

		private void MenuItem_copy_save_Click( object sender, EventArgs e )
		{
			if( DialogResult.OK == saveFileDialog_copy_db.ShowDialog() )
			{
				// Copies the current database file; true lets it overwrite an existing target.
				File.Copy( _DB_file_name, saveFileDialog_copy_db.FileName, true );
			}
		}

		private void MenuItem_open_db_Click( object sender, EventArgs e )
		{
			if( DialogResult.OK == openFileDialog_open_db.ShowDialog() )
			{

				// Switching goes through the property, so the title and DBHandle follow the chosen
				// file before the views refresh.
				_DB_file_name = openFileDialog_open_db.FileName;
				refresh_view();

			}
		}

		private void create_new_db( string file_name )
		{
			// Assigning first makes the table checks below run against this file.
			_DB_file_name = file_name;

			_logger.Trace( "create_new_db: _DB_file_name = " + _DB_file_name );

			// master
			create_table( Table_master._table_name, "table", Table_master._table_create_sql );

			// item
			create_table( Table_item._table_name, "table", Table_item._table_create_sql );
			// 使用頻度が一番高い表示順に入力、支払の場合はサブ費目を２件入力しておく。
			if( DBHandle.get_number_of_table( Table_item._table_name ) < 1 )
			{
				// Seeds default items only when the table is empty, so calling this on an existing
				// database adds nothing twice.
				tool.insert_initial_data_for_item();
			}

			// trade
			create_table( Table_trade._table_name, "table", Table_trade._table_create_sql );

			// Tagmaster
			create_table( Table_Tagmasters._table_name, "table", Table_Tagmasters._table_create_sql );

			// Tag
			create_table( Table_Tags._table_name, "table", Table_Tags._table_create_sql );

			// sum_view
			create_table( View_trade_sum._view_name, "view", View_trade_sum._view_create_sql );

			// trade_view
			create_table( Table_trade._view_name, "view", Table_trade._view_create_sql_tag );

			// クレジットカードの引落し処理に使用する発生頻度順の「摘要」を取り出すビュー
			create_table( View_trade_note_freq._view_name, "view", View_trade_note_freq._view_create_sql );

		}

		private void create_table( string table_name, string type, string sql )
		{

			// haveTable is asked for the given kind ("table" or "view"); each object is created
			// only when absent, so calling this on an existing database is harmless.
			if( true != DBHandle.haveTable( table_name, type ) )
			{
				DBHandle.create_table( sql );
				_logger.Trace( "テーブル[" + table_name + "]を作成しました。" );
			}
			else
			{
				_logger.Trace( "テーブル[" + table_name + "]は既に存在します。" );
			}
		}
		#endregion

		private void 終了XToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// Close raises FormClosed, which saves the database location to the registry.
			Close();
		}

		private void button_add_new_trade_Click( object sender, EventArgs e )
		{
			// 選択導しているポケットがあある場合は、そのポケットを表示させた取引入力ダイアログを起動する。

			if( listView_pocket.SelectedItems.Count < 1 )
			{
				exec_new_trade();
			}
			else
			{
				var list = listView_pocket.SelectedItems;
				// Hidden sub-item 4 holds the pocket's master _id.
				exec_new_trade( long.Parse( list[0].SubItems[4].Text ) );
			}
		}

		/// <summary>
		/// 新規取引登録画面を起動する。
		/// </summary>
		private void exec_new_trade()
		{
			Form_trade f_trade = new Form_trade();
			f_trade.editTradeId = -1;
			f_trade._parent_tab_form = this;
			f_trade.Show();
		}
		/// <summary>
		/// 新規の取引で、指定したポケットをデフォルト表示にして新規取引登録画面を起動する。
		/// </summary>
		/// <param name="pocket_id">デフォルト表示するポケットＩＤ</param>
		private void exec_new_trade( long pocket_id )
		{
			Form_trade f_trade = new Form_trade();
			f_trade.editTradeId = -1;
			// Presets the pocket for the new trade; the overload without this line leaves
			// editPocketId unset.
			f_trade.editPocketId = pocket_id;
			f_trade._parent_tab_form = this;
			f_trade.Show();
		}

		private void ヘルプの表示VToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// A relative file name, opened by the shell's associated viewer and looked up from the
			// current working directory.
			Process.Start( "PocketMoney2.chm" );
		}

	}
}
