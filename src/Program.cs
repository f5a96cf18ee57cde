/*
 * Runs the main form only when Globs.SecondaIstanzaProcesso returns false for this process's name;
 * otherwise Main returns without showing anything.
 */
namespace VallaZo {
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    internal static class Program {
        [STAThread]
        private static void Main() {
            if (!Globs.SecondaIstanzaProcesso(Process.GetCurrentProcess().ProcessName)) {
                Application.EnableVisualStyles();
                // This must run before any window is created, or Windows Forms throws an
                // InvalidOperationException.
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmMain());
            }
        }
    }
}
