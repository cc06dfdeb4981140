/*
 * Enables visual styles, makes controls default to GDI text rendering, then runs
 * Form_tab_style_main as the main window until it closes.
 */
using System;
using System.Windows.Forms;

using Using_sqlite.db;


namespace Using_sqlite
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_tab_style_main());

        }
    }
}
