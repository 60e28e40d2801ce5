/*
 * Starts the Windows Forms application with visual styles and runs the Main form until it closes.
 */
namespace ixtevik {
    using System;
    using System.Windows.Forms;

    internal static class Program {
        [STAThread]
        private static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
