/*
 * Builds a fixed-layout window that lists the entry program's name and version, followed by each
 * assembly it references whose file lies in the startup folder. Setting the button's DialogResult
 * and AcceptButton means OK or Enter closes the window when it is shown with ShowDialog.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace OBMENO_ChangeLog
{
    /// <summary>
    /// Versionen: das laufende Programm und die Baugruppen aus seinem Startordner, auf die es
    /// verweist (DortaRio, aldenor, ...), je mit ihrer Version.
    /// </summary>
    public class FRM_ChangeLog : Form
    {
        private ListBox LST_Versionen = new ListBox();
        private Button BTN_OK = new Button();

        public FRM_ChangeLog()
        {
            Assembly Programm = Assembly.GetEntryAssembly();
            Text = Programm.GetName().Name;
            ClientSize = new Size(400, 250);
            StartPosition = FormStartPosition.CenterScreen;
            // With ControlBox off there is no close button in the title bar, so the OK button is
            // the way out.
            ControlBox = false;

            LST_Versionen.Items.Add(Programm.GetName().Name + " " + Programm.GetName().Version);
            // The versions listed are the ones recorded in the entry assembly's references, not
            // read from the files on disk.
            foreach (AssemblyName Verweis in Programm.GetReferencedAssemblies())
            {
                string Datei = Path.Combine(Application.StartupPath, Verweis.Name);
                // A reference is listed only when a file with its name and a .dll or .exe
                // extension exists in the startup folder; all others are left out.
                if (File.Exists(Datei + ".dll") || File.Exists(Datei + ".exe"))
                {
                    LST_Versionen.Items.Add(Verweis.Name + " " + Verweis.Version);
                }
            }
            LST_Versionen.SetBounds(10, 10, 380, 190);
            BTN_OK.SetBounds(310, 210, 80, 30);
            BTN_OK.Text = "OK";
            BTN_OK.DialogResult = DialogResult.OK;
            AcceptButton = BTN_OK;
            Controls.Add(LST_Versionen);
            Controls.Add(BTN_OK);
        }
    }
}
