using System;
using System.Windows.Forms;

namespace DortaRio
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before the first window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // OK, Abbruch und das Logo setzen nur DialogResult, das schließt ein mit ShowDialog gezeigtes Fenster.
            new FRM_Sprache().ShowDialog();
        }
    }
}
