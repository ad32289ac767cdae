using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DortaRio
{
    /// <summary>
    /// Hilfe: zeigt die PDF-Hilfe des laufenden Programms, die im Startordner nach ihm benannt
    /// liegt (DortaRio.pdf, QUAVELIO.pdf).
    /// </summary>
    public class FRM_Hilfe_PDF : Form
    {
        private WebBrowser WEB_Hilfe = new WebBrowser();

        public FRM_Hilfe_PDF()
        {
            string Datei = Path.ChangeExtension(Application.ExecutablePath, ".pdf");
            Text = "Hilfe - " + Path.GetFileName(Datei);
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            WEB_Hilfe.Dock = DockStyle.Fill;
            Controls.Add(WEB_Hilfe);
            WEB_Hilfe.Navigate(Datei);
        }
    }
}
