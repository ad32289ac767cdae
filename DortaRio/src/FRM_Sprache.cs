/*
 * Shows a modal picker of country flags, keeps the chosen language code in an XML file, and
 * translates texts from a resource file that sits next to the program. The constructor reads the
 * stored code, writing a file first if none exists, and turns it into a Sprache with einLand.
 * ResourceLaden then loads the translation strings for that language. The Code, aktuellesLand,
 * ParameterVerzeichnis and DLLName setters repeat these steps when they change. On Load one
 * clickable panel is built per enabled country; a click only moves the highlight, and only OK
 * applies the code and writes it back through SchreibenCode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using aldenor.Language;

namespace DortaRio
{
    public partial class FRM_Sprache : Form
    {
        public FRM_Sprache()
        {
            InitializeComponent();
            // LesenCode stores the folder it reads from back into m_ParameterVerzeichnis, and
            // SchreibenCode later writes to that folder.
            m_ParameterVerzeichnis = Konstante.PilotVerzeichniss;
            // If Land.xml is missing, or names a country that is not in Konstante.LaenderListe,
            // LesenCode writes a file first, so a file exists in that folder after construction.
            m_aktuellesLand = einLand(LesenCode(m_ParameterVerzeichnis));
            ResourceLaden();
        }

        #region Variable

        /// <summary>
        /// Drag state for the header label: it is set on MouseDown and cleared on MouseUp, and the
        /// press point inside the label is kept in MausPosition.
        /// </summary>
        private bool FensterBewegen = false;
        private Point MausPosition;
        /// <summary>
        /// Maps each country code to its panel so a click can recolor both the old and the new
        /// choice; it is filled in FRM_Sprache_Load.
        /// </summary>
        private Dictionary<String, Panel> PanelListe = new Dictionary<string, Panel>();
        /// <summary>
        /// Instanzierung für die Übersetzung
        /// </summary>
        private CL_aldenorLanguageSettings Uebersetzung = new CL_aldenorLanguageSettings();
        /// <summary>
        /// Kennzeichen das ein Übersetztungsdatei vorhanden ist
        /// </summary>
        private Boolean ResourcesVorhanden = true;
        /// <summary>
        /// Name der Datei mit den Übersetzung
        /// </summary>
        private String ResourceName = "aldenorOBMENO_Resources.gxres";
        /// <summary>
        /// Aktuell gewähltes Land
        /// </summary>
        private string Ausgewaehlt = string.Empty;
        #endregion

        #region Eigenschaft
        /// <summary>
        /// Wenn Wert = True dann werden ** vor fehlendem Übersetzungseintrag gesetzt
        /// </summary>
        public Boolean Entwicklung { set { m_Entwicklung = value; } }
        /// <summary>
        /// Wenn Wert = True dann werden ** vor fehlendem Übersetzungseintrag gesetzt
        /// </summary>
        private Boolean m_Entwicklung = false;
        /// <summary>
        /// Sprachcode
        /// </summary>
        public String Code
        {
            get { return m_Code; }
            set
            {
                m_Code = value;
                // Each assignment rebuilds the Sprache and reloads the strings. A code with no
                // FlaggenListe entry, or whose first two letters name no eAldenorLanguage, throws
                // inside einLand before ResourceLaden runs, and m_Code has already been changed by
                // then.
                m_aktuellesLand = einLand(m_Code);
                ResourceLaden();
            }
        }
        /// <summary>
        /// Sprachcode
        /// </summary>
        private String m_Code = "de-DE";
        /// <summary>
        /// Pfad aus der die Sprach-Datei gelesen und in der er abgelegt wird. Muss der Dateiname "Land.xml" hinzugefügt werden,
        /// standard ist C:\obmeno-pilot-data.
        /// </summary>
        public String ParameterVerzeichnis
        {
            get { return m_ParameterVerzeichnis; }
            set
            {
                m_ParameterVerzeichnis = value;
                // Only the subfolder below the fixed root is kept, e.g.
                // "C:\obmeno-pilot-data\Anlage1" becomes "Anlage1"; LesenCode joins it back and
                // stores the full path.
                if (m_ParameterVerzeichnis.StartsWith(Konstante.PilotVerzeichniss))
                {
                    m_ParameterVerzeichnis = m_ParameterVerzeichnis.Substring(Konstante.PilotVerzeichniss.Length);
                }
                // LesenCode creates Land.xml in the new folder if it is absent, and falls back to
                // de-DE there if the stored country is unknown.
                Code = LesenCode(m_ParameterVerzeichnis);
            }
        }
        private String m_ParameterVerzeichnis = string.Empty;
        public Sprache aktuellesLand
        {
            get { return m_aktuellesLand; }
            // m_Code is left unchanged here, so Code can still return the earlier code after this
            // setter runs.
            set { m_aktuellesLand = value; ResourceLaden(); }
        }
        private Sprache m_aktuellesLand = new Sprache();
        public String DLLName
        {
            set
            {
                m_DLLName = value;
                if (!String.IsNullOrEmpty(m_DLLName))
                {
                    // An empty name keeps the previous file; "Pumpe" selects
                    // "aldenorOBMENO_Resources_Pumpe.gxres".
                    ResourceName = @"aldenorOBMENO_Resources_" + m_DLLName + ".gxres";
                    ResourceLaden();
                }
            }
        }
        private String m_DLLName = "";
        #endregion

        #region Methode
        public Boolean Landverfuegbar(String Land)
        {
            // Only the presence of the key counts, not its Boolean value, so a country that is
            // switched off for the picker still passes here.
            return Konstante.LaenderListe.ContainsKey(Land);
        }
        /// <summary>
        /// Code must look like "de-DE": the first two letters give SprachCode and the eAldenorLanguage
        /// value (case ignored), the part after the dash gives Land.
        /// </summary>
        public Sprache einLand(String Code)
        {
            Sprache info = new Sprache();
            info.Code = Code;
            // For example, "de-DE" gives SprachCode "de" and Land "DE". A code shorter than three
            // characters throws here.
            info.SprachCode = Code.Substring(0, 2);
            info.Land = Code.Substring(3);
            // FlaggenListe maps the code to a resource base name. A code missing from it throws
            // KeyNotFoundException, while a missing image of one size leaves that Bild null.
            info.Bild_64 = (Image)global::DortaRio.Properties.Resources.ResourceManager.GetObject(Konstante.FlaggenListe[Code] + "_64");
            info.Bild_48 = (Image)global::DortaRio.Properties.Resources.ResourceManager.GetObject(Konstante.FlaggenListe[Code] + "_48");
            info.Bild_32 = (Image)global::DortaRio.Properties.Resources.ResourceManager.GetObject(Konstante.FlaggenListe[Code] + "_32");
            // Case is ignored in the parse. A prefix that names no member throws
            // ArgumentException.
            info.AldenorSprache = (eAldenorLanguage)Enum.Parse(typeof(eAldenorLanguage), info.SprachCode, true);
            return info;
        }
        public Dictionary<String, Sprache> verfuegbareSprachen()
        {
            Dictionary<String, Sprache> ListeSprache = new Dictionary<string, Sprache>();
            // Only entries whose value is true are offered. Their order follows the enumeration of
            // LaenderListe and decides each panel's position in FRM_Sprache_Load.
            foreach (KeyValuePair<String, Boolean> kvp in Konstante.LaenderListe)
            {
                if (kvp.Value)
                {
                    Sprache info = einLand(kvp.Key);
                    ListeSprache.Add(info.Code, info);
                }
            }
            return ListeSprache;
        }

        /// <summary>
        /// Lesen des Sprachcode
        /// </summary>
        /// <param name="ParameterDatei">Unterordner der Datei entsprechend</param>
        public String LesenCode(String ParameterDatei)
        {
            // A non-empty argument is taken as a subfolder of the root, and an empty one reads the
            // root itself. Both branches then run the same steps.
            if (!String.IsNullOrEmpty(ParameterDatei))
            {
                m_ParameterVerzeichnis = Path.Combine(Konstante.PilotVerzeichniss, ParameterDatei);
                // With no file yet, SchreibenCode writes the current m_aktuellesLand.Code there,
                // so the deserialize below has something to read.
                if (!File.Exists(Path.Combine(m_ParameterVerzeichnis, Konstante.XMLDatei)))
                {
                    SchreibenCode();
                }

                LandXML landxml = Cl_XmlSerDeser<LandXML>.DeserializeXMLFile(Path.Combine(m_ParameterVerzeichnis, Konstante.XMLDatei));
                // A stored code that is missing from LaenderListe is replaced by de-DE and written
                // back, so the next read finds a known code.
                if (!Landverfuegbar(landxml.Code))
                {
                    m_aktuellesLand = einLand("de-DE");
                    SchreibenCode();
                    landxml.Code = "de-DE";
                }
                // The Code setter rebuilds m_aktuellesLand and reloads the strings for the code
                // just read.
                Code = landxml.Code;
                return landxml.Code;
            }
            else
            {
                m_ParameterVerzeichnis = Konstante.PilotVerzeichniss;
                if (!File.Exists(Path.Combine(m_ParameterVerzeichnis, Konstante.XMLDatei)))
                {
                    SchreibenCode();
                }
                LandXML landxml = Cl_XmlSerDeser<LandXML>.DeserializeXMLFile(Path.Combine(m_ParameterVerzeichnis, Konstante.XMLDatei));
                if (!Landverfuegbar(landxml.Code))
                {
                    m_aktuellesLand = einLand("de-DE");
                    SchreibenCode();
                    landxml.Code = "de-DE";
                }
                Code = landxml.Code;
                return landxml.Code;
            }
        }

        /// <summary>
        /// In der Datei Land.xml wird der gewählte Sprachcode gespeichert.
        /// </summary>
        public Boolean SchreibenCode()
        {
            return SchreibenCode("");
        }
        public Boolean SchreibenCode(String ParameterDatei)
        {
            // Falls back to the root if no folder has been read yet.
            if (String.IsNullOrEmpty(m_ParameterVerzeichnis))
            {
                m_ParameterVerzeichnis = Konstante.PilotVerzeichniss;
            }

            var mylandxml = new LandXML();
            mylandxml.Code = m_aktuellesLand.Code;
            // ParameterDatei is joined under m_ParameterVerzeichnis; with "" the file goes
            // directly into that folder. Only m_aktuellesLand.Code is written, so the Code setter
            // must run before this call.
            Cl_XmlSerDeser<LandXML>.SerializeXmlFile(Path.Combine(Path.Combine(m_ParameterVerzeichnis, ParameterDatei), Konstante.XMLDatei), ref mylandxml);
            return true;
        }

        public Boolean UebersetzeObjekt(object WelchesElement)
        {
            return UebersetzeObjekt("", WelchesElement, "");
        }
        public Boolean UebersetzeObjekt(object WelchesElement, String SuffixText)
        {
            return UebersetzeObjekt("", WelchesElement, SuffixText);
        }
        public Boolean UebersetzeObjekt(String PrefixTabelle, object WelchesElement, String SuffixText)
        {
            // Without a resource file the control keeps its text and false is returned.
            if (!ResourcesVorhanden) { return false; }
            // WelchesElement must be a Control. Anything else gives null, and the next line then
            // throws NullReferenceException.
            Control wasistdas = WelchesElement as Control;
            // The lookup key is PrefixTabelle plus the control's Name, and the control's current
            // Text is the fallback.
            wasistdas.Text = UebersetzeText(PrefixTabelle, wasistdas.Name, SuffixText, wasistdas.Text);
            return true;
        }
        public String UebersetzeText(String KeyTabelle, String DefaultText)
        {
            return UebersetzeText("", KeyTabelle, "", DefaultText);
        }
        public String UebersetzeText(String KeyTabelle, String SuffixText, String DefaultText)
        {
            return UebersetzeText("", KeyTabelle, SuffixText, DefaultText);
        }
        public String UebersetzeText(String PrefixTabelle, String KeyTabelle, String SuffixText, String DefaultText)
        {
            // Without a resource file the default comes back unchanged, with no "|" conversion and
            // no suffix added.
            if (!ResourcesVorhanden) { return DefaultText; }
            String wert = Uebersetzung.Translate(PrefixTabelle + KeyTabelle);
            // An empty lookup is marked "**ERR" so that it falls under the same check as an error
            // text.
            if (string.IsNullOrEmpty(wert)) { wert = "**ERR"; }
            // Any result containing "ERR" counts as missing. Outside development mode it is
            // replaced by DefaultText; in development mode the marker stays visible.
            if ((wert.Contains("ERR")) & !m_Entwicklung) { wert = DefaultText; }
            // "|" marks a line break. For example, "A|B" with suffix ":" becomes "A", CRLF, "B:".
            // The suffix is also added to a DefaultText fallback.
            wert = wert.Replace("|", "\r\n") + SuffixText;
            return wert;
        }
        #endregion

        #region Methode zum Verschieben des Dialogfensters
        private void LBL_Kopf_MouseDown(object sender, MouseEventArgs e)
        {
            FensterBewegen = true;
            // The press point is relative to the label, which is docked at the top of the form.
            MausPosition = new Point(e.X, e.Y);
        }
        private void LBL_Kopf_MouseMove(object sender, MouseEventArgs e)
        {
            if (FensterBewegen)
            {
                // Keeps the pressed point under the cursor. For example, a press at (50, 10) with
                // the cursor at screen (400, 300) puts the window at (350, 290).
                this.Location = new Point(Control.MousePosition.X - MausPosition.X, Control.MousePosition.Y - MausPosition.Y);
            }
        }
        private void LBL_Kopf_MouseUp(object sender, MouseEventArgs e)
        {
            FensterBewegen = false;
        }
        #endregion

        private void FRM_Sprache_Load(object sender, EventArgs e)
        {
            Dictionary<String, Sprache> ListeSprachen = verfuegbareSprachen();
            int SpaltenPos = 0;
            int ZeilenPos = 0;
            // The stored code starts as the selection, so OK without a click writes the same code
            // back.
            Ausgewaehlt = m_aktuellesLand.Code;
            foreach (KeyValuePair<String, Sprache> kvp in ListeSprachen)
            {
                #region Unterobjekte
                Panel PNL_Auswahl = new Panel();
                PictureBox PIC_Flagge = new PictureBox();
                Label LBL_Text = new Label();
                #endregion

                #region Panel
                // Panels are 200 px apart across and 100 px down; after three rows ZeilenPos
                // restarts and SpaltenPos moves one column on, e.g. the fourth country sits at (210, 20).
                PNL_Auswahl.Location = new Point(10 + SpaltenPos * 200, 20 + ZeilenPos * 100);
                PNL_Auswahl.Size = new Size(180, 80);
                // The panel, flag and label all carry the country code as their Name, which is all
                // Auswahl_Click reads to identify the choice.
                PNL_Auswahl.Name = kvp.Value.Code;
                if (Ausgewaehlt.Equals(kvp.Value.Code))
                {
                    PNL_Auswahl.BackColor = Konstante.FarbeListAktiv;
                }
                PNL_Auswahl.Click += Auswahl_Click;
                #endregion

                #region Flagge
                PIC_Flagge.Location = new Point(12, 10);
                PIC_Flagge.Size = new Size(64, 64);
                PIC_Flagge.Image = kvp.Value.Bild_64;
                PIC_Flagge.Name = kvp.Value.Code;
                PIC_Flagge.Click += Auswahl_Click;
                PNL_Auswahl.Controls.Add(PIC_Flagge);
                #endregion

                #region Text
                LBL_Text.AutoSize = true;
                LBL_Text.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                LBL_Text.Location = new Point(82, 28);
                LBL_Text.Size = new Size(82, 29);
                LBL_Text.Text = kvp.Value.Code;
                LBL_Text.Name = kvp.Value.Code;
                LBL_Text.Click += Auswahl_Click;
                PNL_Auswahl.Controls.Add(LBL_Text);
                #endregion

                PNL_Daten.Controls.Add(PNL_Auswahl);
                PanelListe.Add(kvp.Value.Code, PNL_Auswahl);
                ZeilenPos++;
                // From the seventh country on, panels start at x = 410, which is past the 410 px
                // wide PNL_Daten; AutoScroll makes them reachable.
                if (ZeilenPos == 3)
                {
                    ZeilenPos = 0;
                    SpaltenPos++;
                }
            }
        }
        private void Auswahl_Click(Object sender, EventArgs e)
        {
            String LandAngeklickt = "";
            // Any of the three control types can send the click, and each holds the country code
            // in its Name.
            if (sender is Panel)
            {
                Panel PNL_Sonst = (Panel)sender;
                LandAngeklickt = PNL_Sonst.Name;
            }
            if (sender is Label)
            {
                Label LBL_Sonst = (Label)sender;
                LandAngeklickt = LBL_Sonst.Name;
            }
            if (sender is PictureBox)
            {
                PictureBox PIC_Sonst = (PictureBox)sender;
                LandAngeklickt = PIC_Sonst.Name;
            }
            // The old panel is reset before the new one is marked, so only one stays highlighted. A
            // stored code that the picker does not offer has no panel to reset.
            if (!String.IsNullOrEmpty(Ausgewaehlt) && PanelListe.ContainsKey(Ausgewaehlt))
            {
                PanelListe[Ausgewaehlt].BackColor = Konstante.FarbeListInaktiv;
            }
            // Every clickable control was registered under its code in FRM_Sprache_Load, so this
            // lookup finds a panel. The choice stays in memory only until OK.
            PanelListe[LandAngeklickt].BackColor = Konstante.FarbeListAktiv;
            Ausgewaehlt = LandAngeklickt;
        }

        private void ResourceLaden()
        {
            // The file is looked up next to the executable. When it is absent, the strings are not
            // reloaded and the translate methods return their defaults.
            ResourcesVorhanden = File.Exists(Path.Combine(Application.StartupPath, ResourceName));
            if (ResourcesVorhanden)
            {
                // Loads the strings for the language of m_aktuellesLand, so this must run after
                // that field changes, as each setter does.
                Uebersetzung.LoadStringsFromFile(Path.Combine(Application.StartupPath, ResourceName), m_aktuellesLand.AldenorSprache);
            }
        }
        private void BTN_Abbruch_Click(object sender, EventArgs e)
        {
            // Nothing is written, so a changed selection is dropped. The logo click is routed here
            // as well.
            this.DialogResult = DialogResult.Cancel;
        }
        private void BTN_OK_Click(object sender, EventArgs e)
        {
            // Das gewählte Land wird übernommen und in Land.xml gespeichert.
            Code = Ausgewaehlt;
            // Code must be set first, because its setter refreshes m_aktuellesLand, which is what
            // SchreibenCode writes.
            SchreibenCode();
            this.DialogResult = DialogResult.OK;
        }
        private void PIC_Hilfe_Click(object sender, EventArgs e)
        {
            // The help form runs on its own STA thread, as Windows Forms requires, with its own
            // message loop, so this dialog stays usable while help is open.
            System.Threading.Thread thread = new System.Threading.Thread(ShowHilfe);
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
        }
        private void ShowHilfe()
        {
            FRM_Hilfe_PDF Hilfe = new FRM_Hilfe_PDF();
            Hilfe.ShowDialog();
        }
        private void PIC_Version_Click(object sender, EventArgs e)
        {
            // Shown modally on this thread, so the picker waits until the change log is closed.
            OBMENO_ChangeLog.FRM_ChangeLog ChangeLog = new OBMENO_ChangeLog.FRM_ChangeLog();
            ChangeLog.ShowDialog();
        }
    }
}
