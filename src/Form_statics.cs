/*
 * Lets the user pick pockets, items, tags, expense or income, a date range and a day or month
 * unit, then either draws a column chart over time or lists the top trades in a ranking list. On
 * load, initialize_successive_time fills the list boxes from DBHandle and sets the defaults, and
 * initialize_ranking builds the list view's columns. Both buttons first call set_chartConditon,
 * which turns the controls into a chartConditon or returns null after a warning, and a null stops
 * the action. The chart and the ranking list take the same lower area, so each action hides the
 * other one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Using_sqlite.db;
using Using_sqlite.etc;

namespace Using_sqlite
{
    public class Form_statics : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_successive_time;
        private System.Windows.Forms.GroupBox groupBox_time_span;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePicker_end;
        private System.Windows.Forms.DateTimePicker dateTimePicker_start;
        private System.Windows.Forms.GroupBox groupBox_item;
        private System.Windows.Forms.GroupBox groupBox_span_unit;
        private System.Windows.Forms.RadioButton radioButton_span_unit_month;
        private System.Windows.Forms.RadioButton radioButton_span_unit_day;
        private System.Windows.Forms.GroupBox groupBox_kind;
        private System.Windows.Forms.RadioButton radioButton_income;
        private System.Windows.Forms.RadioButton radioButton_expense;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_exec_graph;
        private System.Windows.Forms.ListBox listBox_pocket;
        private System.Windows.Forms.ListBox listBox_item;
        private System.Windows.Forms.ListBox listBox_tag;
        private System.Windows.Forms.Button button_exec_ranking;
        private System.Windows.Forms.ListView listView_ranking;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Carries the user's selection to the DBHandle queries; the constructor creates all three
        /// lists, so an empty list means nothing was selected in that box, not a missing value.
        /// </summary>
        public class chartConditon
        {
            public List<Table_master> target_pocket_list;
            /// <summary>
            /// Holds constants.kind_expense or constants.kind_income, as chosen by
            /// set_chartConditon.
            /// </summary>
            public int kind;
            public List<Table_item> item_list;
            public DateTime start_date;
            public DateTime end_date;
            public def_span_unit span_unit;
            public List<Table_Tagmasters> tag_master_list;
            /// <summary>
            /// Caps the ranking rows; set_data2listView_ranking stops adding rows once its counter
            /// reaches this value.
            /// </summary>
            public int number_of_ranking = constants.number_of_ranking;

            public chartConditon()
            {

                this.target_pocket_list = new List<Table_master>();
                this.tag_master_list = new List<Table_Tagmasters>();
                this.item_list = new List<Table_item>();

            }
        }
        /// <summary>
        /// グラフの経時変化表示の集約単位（日単位か月単位）。
        /// </summary>
        public enum def_span_unit
        {
            day = 0,
            month = 1
        }

        public Form_statics()
        {

            InitializeComponent();

        }

        /// <summary>
        /// The order matters only for filling: if initialize_successive_time finds no pockets it
        /// calls Close and returns, but initialize_ranking still runs afterwards because that
        /// return leaves only the inner method.
        /// </summary>
        private void Form_statics_Load(object sender, EventArgs e)
        {

            initialize_successive_time();

            initialize_ranking();

        }

        /// <summary>
        /// Runs when the ranking button is clicked: it builds the condition, swaps the chart for
        /// the list view, fetches the trades and fills the rows.
        /// </summary>
        private void display_ranking_view()
        {
            Form_statics.chartConditon chartConditon = set_chartConditon();

            if (chartConditon == null)
            {
                return;
            }

            // The chart and the list view overlap in the bottom part of the form, so only one of
            // them may be visible.
            chart_successive_time.Visible = false;
            listView_ranking.Visible = true;

            // 集計条件で検索
            List<Table_trade> trade_list = DBHandle.get_ranking_view_data(chartConditon);

            set_data2listView_ranking(trade_list, chartConditon);

        }

        /// <summary>
        /// 取引データをランキングビューに表示するように設定する
        /// </summary>
        /// <param name="trade_list"> 表示データ</param>
        private void set_data2listView_ranking(List<Table_trade> trade_list, chartConditon chartConditon)
        {
            // 一旦表示されているデータを消去する。
            listView_ranking.Items.Clear();


            ListViewItem li;

            // Rank counter, starting at 1; it is printed with D2, so rank 3 shows as "03" and rank
            // 12 as "12".
            int count = 1;

            foreach (Table_trade cur_data in trade_list)
            {
                // The first seven strings match the seven column headers from initialize_ranking
                // in order; the last three (_id, related_trade_id, is_related) have no header, so
                // a Details view keeps them on the item without showing them. The amount uses
                // "#,0", so 1234567 shows as "1,234,567".
                li = new ListViewItem(new string[] {string.Format("{0:D2}",count),
                                DBHandle.get_master_name_by_id(cur_data.master_id),
                                tool.get_date_string_from_DB_style(cur_data.date),
                                DBHandle.get_item_name_by_id(cur_data.item_id),
                                string.Format("{0:#,0}",cur_data.account),
                                cur_data.note,
                                tool.get_string_for_related_comment(cur_data),
                                cur_data._id.ToString(), 
                                cur_data.related_trade_id.ToString(),
                                cur_data.is_related.ToString()});
                listView_ranking.Items.Add(li);

                // The check runs after the row is added: with a limit of 10, the method returns
                // after the tenth row, a shorter trade_list is shown in full, and a limit of 0 or
                // less still yields one row.
                if (count >= chartConditon.number_of_ranking)
                {
                    return;
                }
                count++;
            }

        }

        /// <summary>
        /// Builds the columns once; it is called only from Load, so the headers are not added
        /// twice.
        /// </summary>
        private void initialize_ranking()
        {

            listView_ranking.FullRowSelect = true;
            listView_ranking.GridLines = true;
            listView_ranking.View = System.Windows.Forms.View.Details;

            System.Windows.Forms.ColumnHeader ch_position = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader ch_target = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader ch_date = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader ch_item = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader ch_account = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader ch_note = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader ch_related = new System.Windows.Forms.ColumnHeader();

            // ヘッダの説明
            ch_position.Text = "順位";
            ch_position.Width = 50;
            ch_position.TextAlign = HorizontalAlignment.Center;

            ch_target.Text = "名前";
            ch_target.Width = 250;
            ch_target.TextAlign = HorizontalAlignment.Center;

            ch_date.Text = "年月日";
            ch_date.Width = 100;
            ch_date.TextAlign = HorizontalAlignment.Center;

            ch_item.Text = "費目";
            ch_item.Width = 100;
            ch_item.TextAlign = HorizontalAlignment.Center;

            ch_account.Text = "金額";
            ch_account.Width = 50;
            ch_account.TextAlign = HorizontalAlignment.Right;

            ch_note.Text = "内容";
            ch_note.Width = 200;
            ch_note.TextAlign = HorizontalAlignment.Center;

            ch_related.Text = "関連";
            ch_related.Width = 100;
            ch_related.TextAlign = HorizontalAlignment.Center;

            // 縦列の追加設定
            System.Windows.Forms.ColumnHeader[] columns = {ch_position, ch_target,
                ch_date, ch_item, ch_account, ch_note,ch_related};

            // The array order sets the column order, which the string order in
            // set_data2listView_ranking must follow.
            this.listView_ranking.Columns.AddRange(columns);

            listView_ranking.MultiSelect = false;
        }

        private void button_exec_ranking_Click(object sender, EventArgs e)
        {

            display_ranking_view();

        }

        /// <summary>
        /// リソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip, so disposing it also releases the tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.button_exec_graph = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listBox_tag = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBox_pocket = new System.Windows.Forms.ListBox();
            this.groupBox_time_span = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker_end = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_start = new System.Windows.Forms.DateTimePicker();
            this.groupBox_item = new System.Windows.Forms.GroupBox();
            this.listBox_item = new System.Windows.Forms.ListBox();
            this.groupBox_span_unit = new System.Windows.Forms.GroupBox();
            this.radioButton_span_unit_month = new System.Windows.Forms.RadioButton();
            this.radioButton_span_unit_day = new System.Windows.Forms.RadioButton();
            this.chart_successive_time = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.groupBox_kind = new System.Windows.Forms.GroupBox();
            this.radioButton_income = new System.Windows.Forms.RadioButton();
            this.radioButton_expense = new System.Windows.Forms.RadioButton();
            this.button_exec_ranking = new System.Windows.Forms.Button();
            this.listView_ranking = new System.Windows.Forms.ListView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_time_span.SuspendLayout();
            this.groupBox_item.SuspendLayout();
            this.groupBox_span_unit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_successive_time)).BeginInit();
            this.groupBox_kind.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_exec_graph
            // 
            this.button_exec_graph.Font = new System.Drawing.Font("HGS創英角ｺﾞｼｯｸUB", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_exec_graph.Location = new System.Drawing.Point(515, 99);
            this.button_exec_graph.Name = "button_exec_graph";
            this.button_exec_graph.Size = new System.Drawing.Size(91, 32);
            this.button_exec_graph.TabIndex = 10;
            this.button_exec_graph.Text = "グラフ作成";
            this.toolTip1.SetToolTip(this.button_exec_graph, "条件に従ってグラフを作成します。");
            this.button_exec_graph.UseVisualStyleBackColor = true;
            this.button_exec_graph.Click += new System.EventHandler(this.button_exec_graph_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listBox_tag);
            this.groupBox2.Location = new System.Drawing.Point(291, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(134, 134);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "タグ";
            this.toolTip1.SetToolTip(this.groupBox2, "対象データのタグを選択します（複数選択可能）。");
            // 
            // listBox_tag
            // 
            this.listBox_tag.FormattingEnabled = true;
            this.listBox_tag.ItemHeight = 12;
            this.listBox_tag.Location = new System.Drawing.Point(8, 16);
            this.listBox_tag.Name = "listBox_tag";
            this.listBox_tag.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_tag.Size = new System.Drawing.Size(120, 112);
            this.listBox_tag.TabIndex = 0;
            this.toolTip1.SetToolTip(this.listBox_tag, "対象データのタグを選択します（複数選択可能）。");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBox_pocket);
            this.groupBox1.Location = new System.Drawing.Point(8, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(134, 134);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "対象ポケット";
            this.toolTip1.SetToolTip(this.groupBox1, "対象のポケットを選択します（複数選択可能）。");
            // 
            // listBox_pocket
            // 
            this.listBox_pocket.FormattingEnabled = true;
            this.listBox_pocket.ItemHeight = 12;
            this.listBox_pocket.Location = new System.Drawing.Point(6, 16);
            this.listBox_pocket.Name = "listBox_pocket";
            this.listBox_pocket.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_pocket.Size = new System.Drawing.Size(120, 112);
            this.listBox_pocket.TabIndex = 0;
            this.toolTip1.SetToolTip(this.listBox_pocket, "対象のポケットを選択します（複数選択可能）。");
            // 
            // groupBox_time_span
            // 
            this.groupBox_time_span.Controls.Add(this.label2);
            this.groupBox_time_span.Controls.Add(this.label1);
            this.groupBox_time_span.Controls.Add(this.dateTimePicker_end);
            this.groupBox_time_span.Controls.Add(this.dateTimePicker_start);
            this.groupBox_time_span.Location = new System.Drawing.Point(515, 9);
            this.groupBox_time_span.Name = "groupBox_time_span";
            this.groupBox_time_span.Size = new System.Drawing.Size(198, 78);
            this.groupBox_time_span.TabIndex = 1;
            this.groupBox_time_span.TabStop = false;
            this.groupBox_time_span.Text = "期間";
            this.toolTip1.SetToolTip(this.groupBox_time_span, "対象の期間を選択します。");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "終了";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "開始";
            // 
            // dateTimePicker_end
            // 
            this.dateTimePicker_end.Location = new System.Drawing.Point(47, 48);
            this.dateTimePicker_end.Name = "dateTimePicker_end";
            this.dateTimePicker_end.Size = new System.Drawing.Size(143, 19);
            this.dateTimePicker_end.TabIndex = 1;
            // 
            // dateTimePicker_start
            // 
            this.dateTimePicker_start.Location = new System.Drawing.Point(47, 21);
            this.dateTimePicker_start.Name = "dateTimePicker_start";
            this.dateTimePicker_start.Size = new System.Drawing.Size(143, 19);
            this.dateTimePicker_start.TabIndex = 0;
            // 
            // groupBox_item
            // 
            this.groupBox_item.Controls.Add(this.listBox_item);
            this.groupBox_item.Location = new System.Drawing.Point(148, 9);
            this.groupBox_item.Name = "groupBox_item";
            this.groupBox_item.Size = new System.Drawing.Size(134, 134);
            this.groupBox_item.TabIndex = 2;
            this.groupBox_item.TabStop = false;
            this.groupBox_item.Text = "費目";
            this.toolTip1.SetToolTip(this.groupBox_item, "費目を選択します（複数選択可能）。選択がない場合は全ての費目が対象です。");
            // 
            // listBox_item
            // 
            this.listBox_item.FormattingEnabled = true;
            this.listBox_item.ItemHeight = 12;
            this.listBox_item.Location = new System.Drawing.Point(7, 16);
            this.listBox_item.Name = "listBox_item";
            this.listBox_item.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_item.Size = new System.Drawing.Size(120, 112);
            this.listBox_item.TabIndex = 0;
            this.toolTip1.SetToolTip(this.listBox_item, "費目を選択します（複数選択可能）。選択がない場合は全ての費目が対象です。");
            // 
            // groupBox_span_unit
            // 
            this.groupBox_span_unit.Controls.Add(this.radioButton_span_unit_month);
            this.groupBox_span_unit.Controls.Add(this.radioButton_span_unit_day);
            this.groupBox_span_unit.Location = new System.Drawing.Point(433, 9);
            this.groupBox_span_unit.Name = "groupBox_span_unit";
            this.groupBox_span_unit.Size = new System.Drawing.Size(74, 63);
            this.groupBox_span_unit.TabIndex = 6;
            this.groupBox_span_unit.TabStop = false;
            this.groupBox_span_unit.Text = "集約単位";
            this.toolTip1.SetToolTip(this.groupBox_span_unit, "グラフの表示単位を選択します。");
            // 
            // radioButton_span_unit_month
            // 
            this.radioButton_span_unit_month.AutoSize = true;
            this.radioButton_span_unit_month.Location = new System.Drawing.Point(11, 41);
            this.radioButton_span_unit_month.Name = "radioButton_span_unit_month";
            this.radioButton_span_unit_month.Size = new System.Drawing.Size(35, 16);
            this.radioButton_span_unit_month.TabIndex = 5;
            this.radioButton_span_unit_month.TabStop = true;
            this.radioButton_span_unit_month.Text = "月";
            this.radioButton_span_unit_month.UseVisualStyleBackColor = true;
            // 
            // radioButton_span_unit_day
            // 
            this.radioButton_span_unit_day.AutoSize = true;
            this.radioButton_span_unit_day.Location = new System.Drawing.Point(11, 17);
            this.radioButton_span_unit_day.Name = "radioButton_span_unit_day";
            this.radioButton_span_unit_day.Size = new System.Drawing.Size(35, 16);
            this.radioButton_span_unit_day.TabIndex = 4;
            this.radioButton_span_unit_day.TabStop = true;
            this.radioButton_span_unit_day.Text = "日";
            this.radioButton_span_unit_day.UseVisualStyleBackColor = true;
            // 
            // chart_successive_time
            // 
            chartArea3.Name = "ChartArea1";
            this.chart_successive_time.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.chart_successive_time.Legends.Add(legend3);
            this.chart_successive_time.Location = new System.Drawing.Point(12, 149);
            this.chart_successive_time.Name = "chart_successive_time";
            series3.ChartArea = "ChartArea1";
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
            this.chart_successive_time.Series.Add(series3);
            this.chart_successive_time.Size = new System.Drawing.Size(701, 382);
            this.chart_successive_time.TabIndex = 7;
            this.chart_successive_time.Text = "経時変化";
            // 
            // groupBox_kind
            // 
            this.groupBox_kind.Controls.Add(this.radioButton_income);
            this.groupBox_kind.Controls.Add(this.radioButton_expense);
            this.groupBox_kind.Location = new System.Drawing.Point(433, 75);
            this.groupBox_kind.Name = "groupBox_kind";
            this.groupBox_kind.Size = new System.Drawing.Size(74, 68);
            this.groupBox_kind.TabIndex = 0;
            this.groupBox_kind.TabStop = false;
            this.groupBox_kind.Text = "区分";
            this.toolTip1.SetToolTip(this.groupBox_kind, "支出／収入の区分を選択します。");
            // 
            // radioButton_income
            // 
            this.radioButton_income.AutoSize = true;
            this.radioButton_income.Location = new System.Drawing.Point(10, 40);
            this.radioButton_income.Name = "radioButton_income";
            this.radioButton_income.Size = new System.Drawing.Size(47, 16);
            this.radioButton_income.TabIndex = 1;
            this.radioButton_income.TabStop = true;
            this.radioButton_income.Text = "収入";
            this.radioButton_income.UseVisualStyleBackColor = true;
            // 
            // radioButton_expense
            // 
            this.radioButton_expense.AutoSize = true;
            this.radioButton_expense.Location = new System.Drawing.Point(10, 18);
            this.radioButton_expense.Name = "radioButton_expense";
            this.radioButton_expense.Size = new System.Drawing.Size(47, 16);
            this.radioButton_expense.TabIndex = 0;
            this.radioButton_expense.TabStop = true;
            this.radioButton_expense.Text = "支出";
            this.radioButton_expense.UseVisualStyleBackColor = true;
            // 
            // button_exec_ranking
            // 
            this.button_exec_ranking.Font = new System.Drawing.Font("HGS創英角ｺﾞｼｯｸUB", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_exec_ranking.Location = new System.Drawing.Point(622, 99);
            this.button_exec_ranking.Name = "button_exec_ranking";
            this.button_exec_ranking.Size = new System.Drawing.Size(91, 32);
            this.button_exec_ranking.TabIndex = 11;
            this.button_exec_ranking.Text = "ﾗﾝｷﾝｸﾞ作成";
            this.toolTip1.SetToolTip(this.button_exec_ranking, "条件に従ってランキングを表示します。");
            this.button_exec_ranking.UseVisualStyleBackColor = true;
            this.button_exec_ranking.Click += new System.EventHandler(this.button_exec_ranking_Click);
            // 
            // listView_ranking
            // 
            this.listView_ranking.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listView_ranking.Location = new System.Drawing.Point(0, 157);
            this.listView_ranking.Name = "listView_ranking";
            this.listView_ranking.Size = new System.Drawing.Size(722, 382);
            this.listView_ranking.TabIndex = 12;
            this.listView_ranking.UseCompatibleStateImageBehavior = false;
            // 
            // Form_statics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 539);
            this.Controls.Add(this.listView_ranking);
            this.Controls.Add(this.button_exec_ranking);
            this.Controls.Add(this.button_exec_graph);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_kind);
            this.Controls.Add(this.groupBox_time_span);
            this.Controls.Add(this.chart_successive_time);
            this.Controls.Add(this.groupBox_item);
            this.Controls.Add(this.groupBox_span_unit);
            this.Name = "Form_statics";
            this.Text = "グラフで確認";
            this.Load += new System.EventHandler(this.Form_statics_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox_time_span.ResumeLayout(false);
            this.groupBox_time_span.PerformLayout();
            this.groupBox_item.ResumeLayout(false);
            this.groupBox_span_unit.ResumeLayout(false);
            this.groupBox_span_unit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_successive_time)).EndInit();
            this.groupBox_kind.ResumeLayout(false);
            this.groupBox_kind.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Fills the pocket, tag and item lists from DBHandle and sets the default kind, unit and
        /// date range.
        /// </summary>
        private void initialize_successive_time()
        {

            // 登録対象を読み出して対象として登録する。
            List<Table_master> Table_master_List = DBHandle.get_Table_master_List(-1);

            // With no pockets no condition can pass set_chartConditon, so the user is warned and
            // the form closes before the other lists are filled.
            if (Table_master_List.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("取引対象が登録されていません！",
                    "Trade Pocket",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                this.Close();
                return;
            }

            foreach (Table_master cur_master in Table_master_List)
            {
                listBox_pocket.Items.Add(cur_master);
            }

            listBox_pocket.ClearSelected();
            // Preselecting the first pocket lets a button click go straight through the pocket
            // check in set_chartConditon.
            listBox_pocket.SelectedIndex = 0;

            // タグを読み出す。
            List<Table_Tagmasters> Table_Tagmasters_List = DBHandle.get_Table_Tagmasters_List();

            foreach (Table_Tagmasters cur_item in Table_Tagmasters_List)
            {
                listBox_tag.Items.Add(cur_item);
            }

            // Tags start with nothing selected, so the first query gets an empty tag_master_list.
            listBox_tag.ClearSelected();

            // 収支区分の初期値は支出とする。
            groupBox_kind.Controls.Add(this.radioButton_expense);
            groupBox_kind.Controls.Add(this.radioButton_income);
            // Both radio buttons sit in the same group box and so exclude each other;
            // set_chartConditon treats any state other than expense checked as income.
            radioButton_expense.Checked = true;

            // 費目を読み出して使用できるように登録する。
            List<Table_item> Table_item_List = DBHandle.get_Table_item_List();

            foreach (Table_item cur_item in Table_item_List)
            {
                listBox_item.Items.Add(cur_item);
            }

            listBox_item.ClearSelected();

            // ここまでグラフ作成のための準備

            // 集計単位は日を選択
            groupBox_span_unit.Controls.Add(this.radioButton_span_unit_day);
            groupBox_span_unit.Controls.Add(this.radioButton_span_unit_month);
            // Day is the default unit; as with the kind, set_chartConditon reads month whenever
            // day is not checked.
            radioButton_span_unit_day.Checked = true;

            // 集計期間は終日当日で1月前から
            dateTimePicker_end.Value = DateTime.Today;
            // AddMonths clamps to the last valid day, so from the 31st of a month that follows a
            // 30-day month the start becomes the 30th of that previous month.
            DateTime start_date = DateTime.Today.AddMonths(-1);
            dateTimePicker_start.Value = start_date;
        }

        /// <summary>
        /// Runs when the graph button is clicked: it builds the condition, rebuilds the single
        /// series, sets the axis titles and hands the series to DBHandle.get_graph_Series.
        /// </summary>
        private void draw_chart_successive_time()
        {

            Form_statics.chartConditon chartConditon = set_chartConditon();

            if (chartConditon == null)
            {
                return;
            }


            // グラフの区分を取得する
            string kind_string = "支出", axisY = "支出";
            // Only kind_income switches the labels; any other kind value keeps the expense
            // wording.
            if (chartConditon.kind == constants.kind_income)
            {
                axisY = "収入";
                kind_string = "収入";
            }

            listView_ranking.Visible = false;
            chart_successive_time.Visible = true;
            // Clearing removes the designer's "Series1" and any earlier run's series; the new
            // series is named by the kind and then fetched by that name.
            chart_successive_time.Series.Clear();
            chart_successive_time.Series.Add(kind_string);
            Series terget_series = chart_successive_time.Series[kind_string];

            //表示方法
            terget_series.ChartType = SeriesChartType.Column;
            terget_series.XValueType = ChartValueType.Date;

            // 軸ラベルを設定する。
            chart_successive_time.ChartAreas[0].AxisX.Title = "日付";
            chart_successive_time.ChartAreas[0].AxisY.Title = axisY;

            // 表示単位が月の場合はx軸のラベルも変更する。
            if (chartConditon.span_unit == def_span_unit.month)
            {
                // "#VALX" puts each column's x value over it, formatted as year and month and
                // tilted; the series is created anew on every run, so these settings do not carry
                // over into a later day-unit chart.
                terget_series.Label = "#VALX";
                terget_series.LabelAngle = -45;//斜めにしておきたい
                terget_series.LabelFormat = "{0:yyyy年MM月}";
                terget_series.LabelForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                terget_series.Font = new Font("メオリオ", 9, FontStyle.Bold);
            }

            // グラフデータをセット
            DBHandle.get_graph_Series(chartConditon, terget_series);

        }

        /// <summary>
        /// グラフ作成に必要なパラメータをセットして返す
        /// </summary>
        /// <returns></returns>
        private Form_statics.chartConditon set_chartConditon()
        {
            // Reads every selector into a new chartConditon; only the pocket selection is
            // required, and a missing one returns null so that both callers stop before changing
            // what is visible.
            Form_statics.chartConditon chartConditon = new Form_statics.chartConditon();

            // 選択リストボックスの値を取得する
            if (this.listBox_pocket.SelectedItems.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("集計対象が選択されていません！",
                    "対象ポケットの選択",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return null;
            }

            foreach (Table_master cur_master in this.listBox_pocket.SelectedItems)
            {
                chartConditon.target_pocket_list.Add(cur_master);
            }

            // Tags and items are optional, and an empty selection leaves the matching list empty.
            foreach (Table_Tagmasters cur_tag in this.listBox_tag.SelectedItems)
            {
                chartConditon.tag_master_list.Add(cur_tag);
            }

            if (radioButton_expense.Checked)
            {
                chartConditon.kind = constants.kind_expense;
            }
            else
            {
                chartConditon.kind = constants.kind_income;
            }

            // 費目を取得する
            foreach (Table_item cur_item in listBox_item.SelectedItems)
            {
                chartConditon.item_list.Add(cur_item);
            }

            // 日付を取得する
            if (dateTimePicker_start.Value.CompareTo(dateTimePicker_end.Value) > 0)
            {
                // 日付の大小が逆の場合は開始と終了を入れ替える
                chartConditon.start_date = dateTimePicker_end.Value;
                // Swapping the picker values keeps start_date no later than end_date whichever way
                // round the user sets them; equal values go to the else branch unchanged.
                chartConditon.end_date = dateTimePicker_start.Value;
            }
            else
            {
                chartConditon.start_date = dateTimePicker_start.Value;
                chartConditon.end_date = dateTimePicker_end.Value;
            }

            // 表示単位と表示形式
            if (radioButton_span_unit_day.Checked)
            {
                chartConditon.span_unit = def_span_unit.day;
            }
            else
            {
                chartConditon.span_unit = def_span_unit.month;
            }

            return chartConditon;

        }

        /// <summary>
        /// Unlike the ranking button, this path hands the series to DBHandle instead of taking back
        /// a list of trades.
        /// </summary>
        private void button_exec_graph_Click(object sender, EventArgs e)
        {
            draw_chart_successive_time();
        }
    }
}
