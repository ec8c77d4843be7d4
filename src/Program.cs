/*
 * Entry point that creates the main form and runs its message loop. When at least one command-line
 * argument is given, the first one is passed to the form as ForcedTime beforehand.
 */
using System;
using System.Windows.Forms;

namespace ImageClock
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main( string[] args )
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );

            FormMain form = new FormMain();
            if ( args.Length >= 1 )
            {
                form.ForcedTime = args[0];
            }
            Application.Run( form );
        }
    }
}
