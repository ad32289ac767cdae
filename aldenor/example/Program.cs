using System;
using System.Windows.Forms;
using aldenor.Resources;

namespace EditResources
{
    /// <summary>
    /// Beispiel zur Bibliothek: bearbeitet die .gxres-Datei von der Befehlszeile in FRM_EditResources
    /// und schreibt sie nach Accept zurück, wenn etwas geändert wurde.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CL_aldenorMLResources Texte = new CL_aldenorMLResources();
            Texte.DeserializeXML(args[0]);
            FRM_EditResources Dialog = new FRM_EditResources(Texte, true);
            if (Dialog.ShowDialog() == DialogResult.OK && Dialog.DataModified)
                Dialog.TextContainer.SerializeXML(args[0]);
        }
    }
}
