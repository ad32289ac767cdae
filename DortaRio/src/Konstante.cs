using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DortaRio
{
    /// <summary>
    /// Klasse mit Projektkonstanten.
    /// </summary>
    public class Konstante
    {
        /// <summary>
        /// Pilot-Datenverzeichnis
        /// </summary>
        public const string PilotVerzeichniss = @"C:\obmeno-pilot-data\";
        /// <summary>
        /// XML-Datei
        /// </summary>
        public const string XMLDatei = @"Land.xml";
        /// <summary>
        /// Farben für aktive und inaktive Schaltflächen und Listenzeilen; aktiv ist das Orange der Länderauswahl.
        /// </summary>
        public static readonly Color FarbeButtonAktiv = Color.FromArgb(255, 204, 0);
        public static readonly Color FarbeButtonInaktiv = SystemColors.Control;
        public static readonly Color FarbeListAktiv = Color.FromArgb(255, 204, 0);
        public static readonly Color FarbeListInaktiv = SystemColors.Control;
        /// <summary>
        /// An instance holds no state; the constants and the two static lists are used directly.
        /// Both lists use the same ten locale keys, so a key added to only one makes indexer
        /// lookups in the other throw KeyNotFoundException.
        /// </summary>
        public Konstante() { }
        /// <summary>
        /// Liste mit Ländern und einem Kennzeichen je Land.
        /// </summary>
        public static Dictionary<string, bool> LaenderListe = new Dictionary<string, bool>()
        {
            { "de-AT", true },
            { "de-CH", true },
            { "fr-CH", false },
            { "it-CH", false },
            { "de-DE", true },
            { "fr-FR", false },
            { "en-GB", true },
            { "it-IT", false },
            { "pl-PL", false },
            { "en-US", true }
        };
        /// <summary>
        /// Liste mit Ländern und deren Code.
        /// </summary>
        public static Dictionary<string, string> FlaggenListe = new Dictionary<string, string>()
        {
            { "de-AT", "AT" },
            { "de-CH", "CD" },
            { "fr-CH", "CF" },
            { "it-CH", "CI" },
            { "de-DE", "DE" },
            { "fr-FR", "FR" },
            { "en-GB", "GB" },
            { "it-IT", "IT" },
            {"pl-PL", "PL"},
            {"en-US","US" }
        };
    }
}
