/*
 * Loads the saved settings into Data before the form shows them, runs the form, then saves Data
 * once the form has closed.
 */
using System;
using System.Windows.Forms;

namespace Guri_Cam
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            ParameterFile prm = new ParameterFile();
            prm.Read_Parametar();

            Application.EnableVisualStyles();
            Application.Run(new Form1());

            prm.Write_Parametar();
        }
    }
}
