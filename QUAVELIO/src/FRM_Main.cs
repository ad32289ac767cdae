/*
 * Main window of a WLAN tool that lists nearby networks whose SSID contains "OBMENO-Navi", shows
 * their signal strength and connection status, and connects or disconnects through the netsh
 * command line tool. NetzwerkeSuchen scans and fills GefundeneReceiver, calls VerbundenesWlan to
 * mark the connected entry, then calls PanelAufbauen to rebuild the clickable list; form load,
 * timer ticks, connecting and disconnecting all end in that chain. Clicking a row stores its name
 * in NaviVerbinden, which VerbindungAufbauen combines with the password box to write a profile XML
 * and connect. The static methods Verbinden, Trennen and Scannen create a form instance without
 * showing it and drive the same private methods. Header icons switch the language through
 * FRM_Sprache, open help and the change log, and turn logging to a file on or off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using DortaRio;
using OBMENO_ChangeLog;

namespace QUAVELIO
{
	public partial class FRM_Main : Form
	{
		/// <summary>
		/// True between a mouse-down and a mouse-up on the header label; MouseMove moves the window
		/// only while it is set.
		/// </summary>
		private bool FensterBewegen = false;
		/// <summary>
		/// Cursor position inside LBL_Kopf at mouse-down, in the label's own coordinates, so the
		/// window keeps the same grab point while dragged.
		/// </summary>
		private System.Drawing.Point MausPosition;
		/// <summary>
		/// Mirrors TimerUpdate.Enabled; only BTN_Refresh_Click changes it.
		/// </summary>
		private bool AutomatischerUpdate = false;
		/// <summary>
		/// Name of the selected network; compared with row panel names for highlighting and used as
		/// profile name and SSID when connecting.
		/// </summary>
		private string NaviVerbinden = "";
		/// <summary>
		/// Copied into TXT_PWD on load, when the password panel opens and on cancel; the code never
		/// assigns it, so edits live only in TXT_PWD.
		/// </summary>
		private string Passwort = "<WLAN_KEY>";
		/// <summary>
		/// Folder for the generated profile XML and the log file; the constructor creates it if it
		/// is missing.
		/// </summary>
		private string Verzeichnis = @"C:\obmeno-pilot-data\OBMENO-WLAN";
		private string xmlDatei = @"WLANConnect.xml";
		private string logDatei = "WLANConnect.log";
		/// <summary>
		/// Switched on by double-clicking the header and off by clicking PIC_Log; while set, scan
		/// output lines are appended to logDatei.
		/// </summary>
		private bool Loggen = false;
        /// <summary>
        /// Keyed by full SSID such as "OBMENO-Navi A1-001"; cleared and refilled on every scan.
        /// </summary>
        private Dictionary<string, Receiver> GefundeneReceiver = new Dictionary<string, Receiver>();
        private FRM_Sprache Uebersetzung = new FRM_Sprache();

        public FRM_Main()
		{
			// Controls must exist before SpracheUmschalten, which sets PIC_Sprache.Image and
			// translates LBL_Kopf and LBL_PWD.
			InitializeComponent();

            if( !Directory.Exists( Verzeichnis))
            {
                Directory.CreateDirectory( Verzeichnis);
            }

            // Set before the first SpracheUmschalten call so that call already sees it.
            Uebersetzung.ParameterVerzeichnis = "OBMENO-WLAN";
            SpracheUmschalten();
        }

		private void FRM_Main_Load( object sender, EventArgs e)
		{
			// Load fills the box because VerbindungAufbauen reads the key from TXT_PWD, not from
			// Passwort.
			TXT_PWD.Text = Passwort;

			// Mono stacks LBL_Kopf above the header icons. Once the handles exist, raising one control
			// makes Mono stack them all in the designer's order again, so the icons get the taps.
			PIC_Sprache.BringToFront();

			NetzwerkeSuchen();
		}

		private void LBL_Kopf_MouseDown( object sender, MouseEventArgs e)
		{
			FensterBewegen = true;
			MausPosition = new Point(e.X, e.Y);
		}

		private void LBL_Kopf_MouseMove(object sender, MouseEventArgs e)
		{
			if (FensterBewegen)
			{
				// Control.MousePosition is in screen coordinates; subtracting the grab offset
				// gives the new top-left. A grab at (40, 10) with the cursor at (500, 300) puts
				// the window at (460, 290).
				Location = new Point(MousePosition.X - MausPosition.X,MousePosition.Y - MausPosition.Y);
			}
		}

		private void LBL_Kopf_MouseUp( object sender, MouseEventArgs e)
		{
			FensterBewegen = false;
		}

		private void BTN_Ende_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The logo closes the form just like BTN_Ende.
		/// </summary>
		private void PIC_OBMENO_Logo_Click(object sender, EventArgs e)
		{
			Close();
		}

        /// <summary>
        /// Row panels are named after their receiver, so the sender's Name is the SSID; clicks on
        /// the empty part of a row land here.
        /// </summary>
        private void Panel_Controls_Click(object sender, EventArgs e)
        {
            Panel Pnl;
            Pnl = (Panel)sender;
            NaviVerbinden = Pnl.Name;
            FarbwechselPanel();
        }

        /// <summary>
        /// Shared by the name and signal labels of a row, both of which carry the receiver name as
        /// Name. The icon and status label have no click handler.
        /// </summary>
        private void LBL_Name_Click(object sender, EventArgs e)
        {
            Label Lbl;
            Lbl = (Label)sender;
            NaviVerbinden = Lbl.Name;
            FarbwechselPanel();
        }

        private void BTN_Refresh_Click(object sender, EventArgs e)
        {
            // Each press flips automatic scanning; while on, the timer calls NetzwerkeSuchen once
            // per Interval (1000 ms in the designer).
            AutomatischerUpdate = !AutomatischerUpdate;
            PIC_SCAN.Visible = AutomatischerUpdate;
            BTN_Refresh.BackColor = AutomatischerUpdate?Konstante.FarbeButtonAktiv: Konstante.FarbeButtonInaktiv;
            TimerUpdate.Enabled = AutomatischerUpdate;
        }

        private void BTN_WLAN_Trennen_Click(object sender, EventArgs e)
        {
            VerbindungTrennen();
        }

        private void BTN_WLAN_Verbinden_Click(object sender, EventArgs e)
        {
            VerbindungAufbauen();
        }

        private void PIC_Version_Click(object sender, EventArgs e)
        {
            FRM_ChangeLog ChangeLog = new FRM_ChangeLog();
            ChangeLog.ShowDialog();

        }

        private void PIC_Hilfe_Click(object sender, EventArgs e)
        {
            // The help form runs its own ShowDialog on a separate thread so the main form stays
            // responsive; SetApartmentState has to be called before Start, and WinForms needs STA
            // on that thread.
            System.Threading.Thread thread = new System.Threading.Thread(ShowHilfe);
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
        }

        private void BTN_PWD_Click(object sender, EventArgs e)
        {
            // Opening the panel discards earlier unconfirmed edits by reloading the stored key.
            TXT_PWD.Text = Passwort;

            // Raises the panel above the row list and buttons it overlaps.
            PNL_PWD.BringToFront();
            PNL_PWD.Visible = true;

        }

        private void BTN_PWD_OK_Click(object sender, EventArgs e)
        {
            // Only hides the panel; the edited text stays in TXT_PWD and is what the next connect
            // uses.
            PNL_PWD.Visible = false;
        }

        private void BTN_PWD_Cancel_Click(object sender, EventArgs e)
        {
            TXT_PWD.Text = Passwort;
            PNL_PWD.Visible = false;
        }

        private void TXT_PWD_Click(object sender, EventArgs e)
        {
            OBMENOTastatur.TastaturKomplett.Eingabe(TXT_PWD);
        }

        #region Funktionen


        /// <summary>
        /// Keeps an SSID name from a line containing "OBMENO-Navi" until the next line containing
        /// "Signal", which becomes one Receiver; lines of other networks never set a name and are
        /// ignored. Clearing the name after each entry means only the first BSSID's signal counts
        /// for an SSID with several access points. A second entry with an SSID already in the
        /// dictionary would make Dictionary.Add throw.
        /// </summary>
        private void NetzwerkeSuchen()
        {
            GefundeneReceiver.Clear();
            String output,Zeile;
            int Staerke = 0;
            Process OsCommand = new Process();


            OsCommand.StartInfo.CreateNoWindow = true;
            OsCommand.StartInfo.FileName = "netsh";
            OsCommand.StartInfo.Arguments = "wlan show networks mode=bssid";
            OsCommand.StartInfo.RedirectStandardOutput = true;
            OsCommand.StartInfo.UseShellExecute = false;
            OsCommand.Start();
            // Reading all output before WaitForExit keeps the child process from blocking on a
            // full output pipe.
            output = OsCommand.StandardOutput.ReadToEnd();
            OsCommand.WaitForExit();
            OsCommand.Dispose();

            StringReader Antwort = new StringReader(output);
            Zeile = null;
            string ReceiverName ="";
            while((Zeile = Antwort.ReadLine()) != null)
            {
                if( Zeile.Contains("OBMENO-Navi"))
                {
                    // Everything after the first colon, trimmed: "SSID 1 : OBMENO-Navi A1-001"
                    // gives "OBMENO-Navi A1-001".
                    ReceiverName = Zeile.Substring(Zeile.IndexOf(':') + 1).Trim();
                }

                if (Zeile.Contains("Signal") & !String.IsNullOrEmpty(ReceiverName))
                {
                    if( Loggen)
                    {
                        File.AppendAllText(Path.Combine(Verzeichnis, logDatei), "Netzwerke suchen : " + Zeile + "\r\n");
                    }
                    Receiver Empfaenger = new Receiver();
                    Empfaenger.Name = ReceiverName;

                    // Example: "    Signal             : 87%" leaves " 87%", cut to " 87" before
                    // the percent sign; Int32.TryParse accepts the leading space and yields 87.
                    // Without a percent sign the value becomes "0".
                    string Wert = Zeile.Substring(Zeile.IndexOf(':') + 1);
                    if (Wert.Contains("%"))
                    {
                        Wert = Wert.Substring(0, Wert.IndexOf("%"));
                    }

                    else
                    {
                        Wert = "0";
                    }

                    Staerke = 0;
                    // On a failed parse SignalStaerke is not assigned and keeps whatever a new
                    // Receiver starts with.
                    if (Int32.TryParse(Wert, out Staerke))
                    {
                        Empfaenger.SignalStaerke = Staerke;
                    }

                    GefundeneReceiver.Add(Empfaenger.Name, Empfaenger);

                    ReceiverName = "";
                }
            }
            VerbundenesWlan();

            PanelAufbauen();
        }

        /// <summary>
        /// Only updates entries already in GefundeneReceiver, so NetzwerkeSuchen must have filled
        /// it first; Verbinden also calls this method alone in its wait loop to re-read the status.
        /// </summary>
        private void VerbundenesWlan()
        {
            //Diese Funktion holt das WLAN zu welchem der Computer verbunden ist 
            String output, Zeile;
            string ReceiverVerbindung = "";
            string ReceiverName = "";
            Process OsCommand = new Process();

            OsCommand.StartInfo.CreateNoWindow = true;
            OsCommand.StartInfo.FileName = "netsh";
            OsCommand.StartInfo.Arguments = "wlan show INTERFACES";
            OsCommand.StartInfo.RedirectStandardOutput = true;
            OsCommand.StartInfo.UseShellExecute = false;
            OsCommand.Start();
            output = OsCommand.StandardOutput.ReadToEnd();
            OsCommand.WaitForExit();
            OsCommand.Dispose();

            StringReader Antwort = new StringReader(output);
            Zeile = null;

            while ((Zeile = Antwort.ReadLine()) != null)
            {
                if (Loggen)
                {
                    File.AppendAllText(Path.Combine(Verzeichnis, logDatei), "Verbundenes WLAN : " + Zeile + "\r\n");
                }

                if( Zeile.Contains("Status") & !Zeile.Contains("gehosteten"))
                {
                    // Lines about the hosted network are skipped; +2 skips the colon and the
                    // following space, so "    Status : verbunden" yields "verbunden". A later
                    // Status line overwrites an earlier one.
                    ReceiverVerbindung = Zeile.Substring(Zeile.IndexOf(':') + 2);
                }
                if (Zeile.Contains("OBMENO-Navi") )
                {
                    // Takes the text from "OBMENO-Navi" to the end, so "    SSID : OBMENO-Navi
                    // A1-001" gives the same key as the scan; if several lines match, the last one
                    // wins.
                    ReceiverName = Zeile.Substring(Zeile.IndexOf("OBMENO-Navi")).Trim();
                }
            }

            //Wenn bereits eine Verbindung besteht, dann wird diese angezeigt. Ansonsten nicht
            if( !String.IsNullOrEmpty(ReceiverName) && GefundeneReceiver.ContainsKey(ReceiverName))
            {
                GefundeneReceiver[ReceiverName].VerbindungsStatus = ReceiverVerbindung;
                GefundeneReceiver[ReceiverName].AktiveVerbindung = true;
            }
        }

        /// <summary>
        /// Writes a profile for NaviVerbinden to Verzeichnis\WLANConnect.xml, overwriting any
        /// earlier file, registers it with netsh, then asks netsh to connect to it. The profile
        /// declares an IBSS network with open authentication, WEP encryption and the key currently
        /// in TXT_PWD.
        /// </summary>
        private void VerbindungAufbauen()
        {
            //Wir erstellen hier die XML-Datei mit den Werten für die Verbindung
            
            TextWriter tw;
            // SecurityElement.Escape turns characters such as & and < into entities so the name
            // and key cannot break the XML; the hex SSID is built from the unescaped name.
            string XMLDateiInhalt = 
            "<?xml version=\"1.0\"?>\r\n" +
            "<WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\">\r\n" +
            "<name>" + System.Security.SecurityElement.Escape(NaviVerbinden) + "</name>\r\n" +
            "<SSIDConfig>\r\n<SSID>\r\n<hex>" + convertAsciiTextToHex(NaviVerbinden) + "</hex>\r\n" +
            "<name>" + System.Security.SecurityElement.Escape(NaviVerbinden) + "</name>\r\n</SSID>\r\n</SSIDConfig>\r\n" +
            "<connectionType>IBSS</connectionType>\r\n" +
            "<MSM>\r\n" +
            "<security>\r\n" +
            "<authEncryption>\r\n" +
            "<authentication>open</authentication>\r\n" +
            "<encryption>WEP</encryption>\r\n" +
            "<useOneX>false</useOneX>\r\n" +
            "</authEncryption>\r\n" +
            "<sharedKey>\r\n" +
            "<keyType>networkKey</keyType>\r\n" +
            "<protected>false</protected>\r\n" +
            "<keyMaterial>" + System.Security.SecurityElement.Escape(TXT_PWD.Text) + "</keyMaterial></sharedKey>\r\n" +
            "<keyIndex>0</keyIndex>\r\n</security>\r\n" +
            "</MSM>\r\n" +
            "</WLANProfile>\r\n";

            tw = new StreamWriter(Path.Combine(Verzeichnis, xmlDatei));
            tw.Write(XMLDateiInhalt);
            tw.Close();

            Process OsCommand = new Process();

            // Zuerst einmal hinzufügen der XML-Datei als neues Profil
            OsCommand.StartInfo.FileName = "netsh";
            OsCommand.StartInfo.Arguments = "wlan add profile filename=\"" + Path.Combine(Verzeichnis, xmlDatei) + "\"";
            OsCommand.StartInfo.UseShellExecute = false;
            OsCommand.StartInfo.CreateNoWindow = true;
            OsCommand.Start();
            OsCommand.WaitForExit();

            // Und danach die Verbindung erstellen
            OsCommand.StartInfo.Arguments = "wlan connect name=\"" + NaviVerbinden.Replace("\"", "") + "\"";
            OsCommand.StartInfo.UseShellExecute = false;
            OsCommand.StartInfo.CreateNoWindow = true;
            // This process is not waited for; the rescan follows a fixed one-second pause, so a
            // connection still being set up shows as inactive until a later scan.
            OsCommand.Start();

            System.Threading.Thread.Sleep(1000);

            NetzwerkeSuchen();

        }

        private void VerbindungTrennen()
        { 
            Process OsCommand = new Process();
            OsCommand.StartInfo.CreateNoWindow = true;
            OsCommand.StartInfo.FileName = "netsh";
            OsCommand.StartInfo.Arguments = "wlan disconnect";
            OsCommand.StartInfo.RedirectStandardOutput = false;
            OsCommand.StartInfo.UseShellExecute = false;
            OsCommand.Start();
            OsCommand.WaitForExit();
            OsCommand.Start();
            OsCommand.WaitForExit();

            // Stays disabled until a row is clicked again, since FarbwechselPanel is where both
            // buttons get enabled.
            BTN_WLAN_Trennen.Enabled = false;

            NetzwerkeSuchen();
        }

        /// <summary>
        /// Rebuilds the rows from GefundeneReceiver in dictionary order: one 519x30 panel per
        /// receiver, 35 pixels apart, holding a connect icon, the name, the signal percentage and
        /// the status text. Each child gets the receiver name as Name so click handlers and
        /// FarbwechselPanel can match rows by name. Rebuilding drops the selection colour, while
        /// NaviVerbinden keeps its value.
        /// </summary>
        private void PanelAufbauen()
        {
            PNL_Gruppen.Controls.Clear();
            int p = 0;
            Panel Pnl;
            PictureBox PIC;
            Label LBL_Navi, LBL_Wert, LBL_Verbindung;

            // Anzeigen in der Liste
            foreach (KeyValuePair<string, Receiver> keyval in GefundeneReceiver)
            {
                // Panel für Zeile anlegen
                Pnl = new Panel();
                Pnl.Location = new Point(0, p * 35);
                Pnl.Name = keyval.Value.Name;
                Pnl.Size = new Size(519, 30);
                Pnl.Click += new System.EventHandler(this.Panel_Controls_Click);

                // Icon für eine aktive Verbindung
                PIC = new PictureBox();
                ((ISupportInitialize)PIC).BeginInit();
                PIC.BackgroundImage = global::QUAVELIO.Properties.Resources.network_connect;
                PIC.BackgroundImageLayout = ImageLayout.Zoom;
                PIC.Location = new Point(0, 0);
                PIC.Name = keyval.Value.Name;
                PIC.Size = new Size(30, 30);
                PIC.Visible = false;

                // Navi-Name erstellen
                LBL_Navi = new Label();
                LBL_Navi.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
                LBL_Navi.Location = new Point(50, 0);
                LBL_Navi.Name = keyval.Value.Name;
                LBL_Navi.Size = new Size(190, 30);
                LBL_Navi.Text = keyval.Value.Name;
                LBL_Navi.Click += new System.EventHandler(this.LBL_Name_Click);


                // Wert mit der Signal Stärke erstellen
                LBL_Wert = new Label();
                LBL_Wert.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));                 
                LBL_Wert.Location = new Point(250, 0);
                LBL_Wert.Name = keyval.Value.Name;
                LBL_Wert.Size = new Size(90, 30);
                LBL_Wert.Text = keyval.Value.SignalStaerke.ToString()+ "%";
                LBL_Wert.Click += new System.EventHandler(this.LBL_Name_Click);

                // Label für eine aktive Verbindung
                LBL_Verbindung = new Label();
                LBL_Verbindung.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                LBL_Verbindung.Location = new Point(350, 0);
                LBL_Verbindung.Name = keyval.Value.Name;
                LBL_Verbindung.Size = new Size(254, 30);
                LBL_Verbindung.Visible = false;
                LBL_Verbindung.Text = keyval.Value.VerbindungsStatus;         

                Pnl.Controls.Add(PIC);
                Pnl.Controls.Add(LBL_Navi);
                Pnl.Controls.Add(LBL_Wert);
                Pnl.Controls.Add(LBL_Verbindung);

                // Icon and status text show only for the entry VerbundenesWlan marked.
                if( keyval.Value.AktiveVerbindung)
                {
                    PIC.Visible = true;
                    LBL_Verbindung.Visible = true;
                }

                PNL_Gruppen.Controls.Add(Pnl);

                p++;
            }

            // Die Bildlaufleiste reicht über die Zeilen, die nicht in PNL_Gruppen1 passen, ein Pfeil um eine Zeile
            PNL_Gruppen.Height = Math.Max(p * 35, PNL_Gruppen1.ClientSize.Height);
            SCB_Gruppen.SmallChange = 35;
            SCB_Gruppen.LargeChange = PNL_Gruppen1.ClientSize.Height;
            SCB_Gruppen.Maximum = PNL_Gruppen.Height - 1;
        }

        private void SCB_Gruppen_ValueChanged(object sender, EventArgs e)
        {
            // The negative offset moves the inner panel up inside the clipping panel PNL_Gruppen1;
            // Value 102 puts the list's top at -102.
            PNL_Gruppen.Top = -SCB_Gruppen.Value;
        }

        /// <summary>
        /// Casting each child to Panel holds because PanelAufbauen adds only panels to PNL_Gruppen.
        /// Both buttons are enabled on any row click, whatever that row's connection state.
        /// </summary>
        private void FarbwechselPanel()
        {
            foreach (Panel Pnl in PNL_Gruppen.Controls)
            {
                Pnl.BackColor = Pnl.Name.Equals(NaviVerbinden) ? Konstante.FarbeListAktiv : Konstante.FarbeListInaktiv;
            }

            BTN_WLAN_Verbinden.Enabled = true;
            BTN_WLAN_Trennen.Enabled = true;
        }

        /// <summary>
        /// Each character becomes its code in lowercase hex without padding, then the whole string
        /// is upper-cased: "A1" gives "41" and "31", so "4131".
        /// </summary>
        private string convertAsciiTextToHex(string asciiText)
        {
            StringBuilder hex = new StringBuilder();

            for (int i = 0; i < asciiText.Length; i++)
            {
                hex.Append(Convert.ToInt32(asciiText[i]).ToString("x"));
            }

            return hex.ToString().ToUpper();
        }

        private void TimerUpdate_Tick(object sender, EventArgs e)
        {
            NetzwerkeSuchen();
        }

        /// <summary>
        /// Runs on the thread started by PIC_Hilfe_Click; ShowDialog blocks that thread until the
        /// help form closes.
        /// </summary>
        private void ShowHilfe()
        {
            FRM_Hilfe_PDF Hilfe = new FRM_Hilfe_PDF();
            Hilfe.ShowDialog();
        }

        #endregion

        #region Für dLL

        /// <summary>
        /// Über diesen Aufruf wird eine Verbindung aufgebaut
        /// </summary>
        /// <param name="WelchesNavi">WLAN-Name des Navis der Angesprochen werd3en soll.>Beispiel: "A1-001"</param>
        /// <param name="WarteAufVerbindung">Soll in dieser Routinbe auf aufbau gewartet werden</param>
        public static bool Verbinden( string WelchesNavi, bool WarteAufVerbindung)
        {
            // Accepts the bare suffix or the full SSID; "A1-001" becomes "OBMENO-Navi A1-001",
            // matching the keys the scan builds.
            if (!WelchesNavi.Contains("OBMENO-Navi"))
            {
                WelchesNavi = "OBMENO-Navi " + WelchesNavi;
            }

            // The instance is never shown, so Load does not run; the constructor still creates the
            // folder and sets the language.
            FRM_Main ax = new FRM_Main();
            ax.NaviVerbinden = WelchesNavi;
            ax.NetzwerkeSuchen();

            if (!ax.GefundeneReceiver.ContainsKey(WelchesNavi))
            {
                return false;
            }

            // Needed because Load, which normally fills the box, never runs for this hidden
            // instance.
            ax.TXT_PWD.Text = ax.Passwort;
            ax.VerbindungAufbauen();

            // Es wird höchstens 20 Sekunden auf die Verbindung gewartet
            int Versuche = 0;
            // Polls once a second up to 20 times and stops early once the entry is marked active.
            // With WarteAufVerbindung false the loop is skipped and the result comes from the scan
            // at the end of VerbindungAufbauen.
            while( WarteAufVerbindung & !ax.GefundeneReceiver[WelchesNavi].AktiveVerbindung & Versuche < 20)
            {
                System.Threading.Thread.Sleep(1000);
                ax.VerbundenesWlan();
                Versuche++;
            }

            return ax.GefundeneReceiver[WelchesNavi].AktiveVerbindung;
        }

        /// <summary>
        /// Diese Funktion trennt ein bestehendes WLAN
        /// </summary>
        public static bool Trennen()
        {
            // Always true; the netsh exit code is never read.
            bool returnValue=true;
            FRM_Main ax = new FRM_Main();
            ax.VerbindungTrennen();
            return returnValue;
        }

        /// <summary>
        /// Über diesen Aufruf werden alle verfügbaren Netzwerke ermittelt
        /// </summary>
        public static Dictionary<string, Receiver> Scannen()
        {
            FRM_Main ax = new FRM_Main();
            ax.NetzwerkeSuchen();
            // Returns the hidden instance's dictionary, keyed by full SSID; it is empty when no
            // matching network was seen.
            return ax.GefundeneReceiver;
        }
        #endregion

        /// <summary>
        /// Toggles the language drop-down; each opening rebuilds it from the available languages.
        /// </summary>
        private void PIC_Sprache_Click(object sender, EventArgs e)
        {
            if (PNL_Sprache.Visible)
            {
                PNL_Sprache.Visible = false;
            }

            else
            {
                PNL_Sprache.Controls.Clear();

                Dictionary<string, Sprache> Sprachen = Uebersetzung.verfuegbareSprachen();
                int p = 0;
                PictureBox PIC;

                foreach (KeyValuePair<string, Sprache> keyval in Sprachen)
                {
                    // The current language is left out, so the list holds only switch targets;
                    // with a single language the panel ends up 0 pixels high.
                    if (keyval.Value.Code != Uebersetzung.aktuellesLand.Code)
                    {
                        PIC = new PictureBox();
                        PIC.Width = 35;
                        PIC.Height = 32;
                        // Flags are 32 pixels high and placed 35 apart; the Name carries the
                        // language code read back in PIC_Flagge_Click.
                        PIC.Location = new Point(0, p);
                        PIC.Image = keyval.Value.Bild_32;
                        PIC.Name = keyval.Value.Code;
                        PIC.Click += new System.EventHandler(this.PIC_Flagge_Click);
                        PNL_Sprache.Controls.Add(PIC);
                        p += 35;
                    }
                }

                PNL_Sprache.Height = p;
                PNL_Sprache.BringToFront();
                PNL_Sprache.Visible = true;
            }
        }

        private void PIC_Flagge_Click(object sender, EventArgs e)
        {
            PictureBox PIC = (PictureBox)sender;
            // The flag's Name is the language code, handed to Uebersetzung before the labels are
            // translated again.
            Uebersetzung.Code = PIC.Name;
            PNL_Sprache.Visible = false;

            SpracheUmschalten();
        }

        /// <summary>
        /// Only the header and password labels are translated; the icon shows the current
        /// language's 32-pixel image.
        /// </summary>
        private void SpracheUmschalten()
        {
            PIC_Sprache.Image = Uebersetzung.aktuellesLand.Bild_32;
            Uebersetzung.UebersetzeObjekt(LBL_Kopf);
            Uebersetzung.UebersetzeObjekt(LBL_PWD);

        }

        private void PIC_Log_Click(object sender, EventArgs e)
        {
            // Logging stops, but the log file stays on disk.
            Loggen = false;
            PIC_Log.Visible = false;
        }

        private void LBL_Kopf_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Loggen = true;
            PIC_Log.Visible= true;
            // Each switch-on starts with an empty log; File.Delete does nothing when the file does
            // not exist.
            File.Delete(Path.Combine(Verzeichnis, logDatei));
        }
    }
} 
