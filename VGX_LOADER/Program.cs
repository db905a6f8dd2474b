/*
 * Starts the program. It reads the operating mode from XLoader.INI in the startup folder and uses
 * 0 if the file, the key or the number cannot be read. It then builds the main form with the
 * command-line arguments and that mode, shows its opening dialog, and runs the message loop on it.
 */
using System;
using System.Windows.Forms;
using static VGX_LOADER.Class.CINIread;

namespace VGX_LOADER
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 動作モード（XLoader.INI [Mode] Mode、無ければ 0）
            int mode;
            // The bare catch treats a missing file, a missing key and non-numeric text alike,
            // because int.Parse throws on both null and non-digits.
            try
            {
                cIni ini = new cIni(Application.StartupPath + "\\XLoader.INI");
                mode = int.Parse(ini.GetIniString("Mode", "Mode"));
            }
            catch
            {
                mode = 0;
            }

            MainForm form = new MainForm(args, mode);
            form.showOpeningDialog();
            Application.Run(form);
        }
    }
}
