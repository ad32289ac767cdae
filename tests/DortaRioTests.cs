/*
 * Drives the country picker window and its translator end to end. Each test runs in a process of
 * its own through Driver.Elsewhere, then either invokes the program's entry point or shows
 * FRM_Sprache directly, and acts on it through UI. When the entry point is used, UI.WhenShown has
 * to be registered first, because the invoke returns only after the window is closed, so the timer
 * callback is what does the clicking. The chosen flag panel is recognised by its back colour, and
 * what the program stored is read back from Land.xml with the same XML deserializer the program
 * uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using aldenor.Language;
using aldenor.Resources;
using DortaRio;
using Xunit;

public class DortaRioTests
{
    /// <summary>
    /// Highlight colour of the chosen flag panel; Markiert compares each panel's BackColor with it
    /// exactly, so any other shade counts as not marked.
    /// </summary>
    private static readonly Color Aktiv = Color.FromArgb(255, 204, 0);

    /// <summary>
    /// Reads the stored country code back from Land.xml in the given folder, the file the picker
    /// writes when OK is pressed.
    /// </summary>
    private static string Gespeichert(string ordner)
    {
        return Cl_XmlSerDeser<LandXML>.DeserializeXMLFile(Path.Combine(ordner, "Land.xml")).Code;
    }

    /// <summary>
    /// Names of the PNL_Daten child panels painted in the highlight colour, in Controls order; an
    /// empty array means no country is marked.
    /// </summary>
    private static string[] Markiert(Form fenster)
    {
        return UI.Get<Panel>(fenster, "PNL_Daten").Controls.Cast<Control>().Where(p => p.BackColor == Aktiv).Select(p => p.Name).ToArray();
    }

    [Fact]
    public void Start_PicksAndStoresTheCountry()
    {
        // In the test runner this starts the separate process and returns true; only inside that
        // process does the body below run.
        if (Driver.Elsewhere(this)) return;
        // Under Mono the fixed folder is a relative name, and FRM_Sprache joins it with itself.
        string ordner = Path.Combine(Konstante.PilotVerzeichniss, Konstante.PilotVerzeichniss);
        // Created up front so the picker has a folder to write Land.xml into and Gespeichert can
        // read it back.
        Directory.CreateDirectory(ordner);
        // Registered before Main is invoked, since that call blocks until the window closes.
        UI.WhenShown("FRM_Sprache", fenster =>
        {
            Assert.Equal("Länderauswahl", UI.Get<Label>(fenster, "LBL_Kopf").Text);
            Panel daten = UI.Get<Panel>(fenster, "PNL_Daten");
            Assert.Equal(new[] { "de-AT", "de-CH", "de-DE", "en-GB", "en-US" }, daten.Controls.Cast<Control>().Select(p => p.Name));
            // With no Land.xml yet, de-DE is the country marked at start.
            Assert.Equal(new[] { "de-DE" }, Markiert(fenster));
            // Clicking the flag picture, the caption label or the panel itself all move the mark
            // to that panel, and only one panel stays marked each time.
            UI.Click(daten.Controls["en-US"].Controls.OfType<PictureBox>().Single());
            Assert.Equal(new[] { "en-US" }, Markiert(fenster));
            UI.Click(daten.Controls["de-AT"].Controls.OfType<Label>().Single());
            Assert.Equal(new[] { "de-AT" }, Markiert(fenster));
            UI.Click(daten.Controls["en-GB"]);
            Assert.Equal(new[] { "en-GB" }, Markiert(fenster));
            UI.Click(UI.Get<Button>(fenster, "BTN_OK"));
        });
        // Main returns once OK has closed the window, and only then is the pick checked in the
        // file.
        typeof(FRM_Sprache).Assembly.EntryPoint.Invoke(null, null);
        Assert.Equal("en-GB", Gespeichert(ordner));

        // Neither the cancel button nor the logo stores a pick: de-CH is clicked in each round,
        // yet the file keeps en-GB and the next start marks en-GB again.
        foreach (string knopf in new[] { "BTN_Abbruch", "PIC_OBMENO_Logo" })
        {
            UI.WhenShown("FRM_Sprache", fenster =>
            {
                Assert.Equal(new[] { "en-GB" }, Markiert(fenster));
                UI.Click(UI.Get<Panel>(fenster, "PNL_Daten").Controls["de-CH"]);
                UI.Click(UI.Get<Control>(fenster, knopf));
            });
            typeof(FRM_Sprache).Assembly.EntryPoint.Invoke(null, null);
            Assert.Equal("en-GB", Gespeichert(ordner));
        }

        // A stored country that the picker does not offer is marked nowhere, and a click picks another.
        File.WriteAllText(Path.Combine(ordner, "Land.xml"), "<LandXML><Code>fr-CH</Code></LandXML>");
        UI.WhenShown("FRM_Sprache", fenster =>
        {
            Assert.Empty(Markiert(fenster));
            UI.Click(UI.Get<Panel>(fenster, "PNL_Daten").Controls["en-US"]);
            Assert.Equal(new[] { "en-US" }, Markiert(fenster));
            UI.Click(UI.Get<Button>(fenster, "BTN_OK"));
        });
        typeof(FRM_Sprache).Assembly.EntryPoint.Invoke(null, null);
        Assert.Equal("en-US", Gespeichert(ordner));
    }

    [Fact]
    public void Icons_OpenHelpAndVersions()
    {
        if (Driver.Elsewhere(this)) return;
        // Shown directly rather than through Main, so the test keeps hold of the window and clicks
        // its icons itself.
        FRM_Sprache fenster = UI.Show(new FRM_Sprache());

        string[] versionen = null;
        UI.WhenShown("FRM_ChangeLog", log =>
        {
            Assert.Equal("Tests", log.Text);
            versionen = log.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
            UI.Click(log.Controls.OfType<Button>().Single());
        });
        UI.Click(UI.Get<PictureBox>(fenster, "PIC_Version"));
        // The first entry is the running assembly, Tests, followed by the program's own
        // assemblies; framework assemblies such as mscorlib are left out.
        Assert.StartsWith("Tests ", versionen[0]);
        Assert.Contains(versionen, v => v.StartsWith("DortaRio "));
        Assert.Contains(versionen, v => v.StartsWith("aldenor "));
        Assert.DoesNotContain(versionen, v => v.StartsWith("mscorlib "));

        string seite = null;
        UI.WhenShown("FRM_Hilfe_PDF", hilfe =>
        {
            seite = hilfe.Text;
            hilfe.BeginInvoke(new Action(hilfe.Close));
        });
        UI.Click(UI.Get<PictureBox>(fenster, "PIC_Hilfe"));
        // Waits up to five seconds for the callback to record the help window's title, which names
        // the PDF after the entry assembly.
        UI.Wait(() => seite != null, 5000);
        Assert.Equal("Hilfe - Tests.pdf", seite);
    }

    [Fact]
    public void Translator_ReadsTheCountryAndTranslates()
    {
        if (Driver.Elsewhere(this)) return;
        // A fresh folder with no Land.xml: assigning ParameterVerzeichnis makes the form create
        // the file with de-DE.
        string anlage = Path.GetFullPath("Anlage");
        Directory.CreateDirectory(anlage);
        FRM_Sprache sprache = new FRM_Sprache();
        sprache.ParameterVerzeichnis = anlage;
        Assert.Equal("de-DE", Gespeichert(anlage));
        Label kopf = new Label { Name = "LBL_Kopf", Text = "Kopf" };
        // The lookup goes by the control's Name, not its text, and returns true when a translation
        // was found.
        Assert.True(sprache.UebersetzeObjekt(kopf));
        Assert.Equal("OBMENO WLAN Netzwerke", kopf.Text);

        // An unknown code such as xx-XX is replaced by de-DE and written back; each assignment of
        // ParameterVerzeichnis makes the form read the file again.
        File.WriteAllText(Path.Combine(anlage, "Land.xml"), "<LandXML><Code>xx-XX</Code></LandXML>");
        sprache.ParameterVerzeichnis = anlage;
        Assert.Equal("de-DE", Gespeichert(anlage));
        File.WriteAllText(Path.Combine(anlage, "Land.xml"), "<LandXML><Code>en-GB</Code></LandXML>");
        sprache.ParameterVerzeichnis = anlage;
        Sprache land = sprache.aktuellesLand;
        // en-GB splits into language en and country GB and maps to the EN language; the flag comes
        // in 64, 48 and 32 pixel sizes.
        Assert.Equal(new object[] { "en-GB", "en", "GB", eAldenorLanguage.EN }, new object[] { sprache.Code, land.SprachCode, land.Land, land.AldenorSprache });
        Assert.Equal(new[] { 64, 48, 32 }, new[] { land.Bild_64.Width, land.Bild_48.Height, land.Bild_32.Width });
        Assert.Equal(new[] { "de-AT", "de-CH", "de-DE", "en-GB", "en-US" }, sprache.verfuegbareSprachen().Keys);

        sprache.UebersetzeObjekt(kopf);
        Assert.Equal("OBMENO WLAN networks", kopf.Text);
        Label passwort = new Label { Name = "LBL_PWD", Text = "Passwort" };
        // The extra argument is appended to the translation, here a colon.
        sprache.UebersetzeObjekt(passwort, ":");
        Assert.Equal("Password for connection:", passwort.Text);
        // For a key with no translation, the last argument is the fallback and the suffix is still
        // appended; with Entwicklung on, the result starts with **ERR instead.
        Assert.Equal("Vorgabe:", sprache.UebersetzeText("Fehlt", ":", "Vorgabe"));
        sprache.Entwicklung = true;
        Assert.StartsWith("**ERR", sprache.UebersetzeText("Fehlt", "Vorgabe"));
        sprache.Entwicklung = false;

        // A resource file whose name ends in _Test, matching the DLLName set below, is written
        // next to the program.
        string eigene = Path.Combine(Application.StartupPath, "aldenorOBMENO_Resources_Test.gxres");
        CL_aldenorMLResources texte = new CL_aldenorMLResources();
        texte.Add("Zeilen", eML_Language.DE, "Eins|Zwei");
        texte.Add("Zeilen", eML_Language.EN, "One|Two");
        texte.SerializeXML(eigene);
        try
        {
            sprache.DLLName = "Test";
            // A | in the stored text becomes a CRLF line break: One|Two with suffix ! gives One,
            // CRLF, Two!. A key missing from this file, such as LBL_Kopf, falls back to the given
            // default.
            Assert.Equal("One\r\nTwo!", sprache.UebersetzeText("Zeilen", "!", "x"));
            Assert.Equal("Kopf", sprache.UebersetzeText("LBL_Kopf", "Kopf"));
        }
        finally
        {
            File.Delete(eigene);
        }
        // With a DLLName whose file does not exist, the lookup here returns the default and
        // UebersetzeObjekt reports false.
        sprache.DLLName = "Fehlt";
        Assert.Equal("Vorgabe", sprache.UebersetzeText("Zeilen", "!", "Vorgabe"));
        Assert.False(sprache.UebersetzeObjekt(kopf));
    }

    [Fact]
    public void XmlFile_RoundTripMissingAndBroken()
    {
        if (Driver.Elsewhere(this)) return;
        string datei = Path.GetFullPath("Land.xml");
        // The log file name is appended directly to the pilot folder constant.
        string protokoll = Konstante.PilotVerzeichniss + "CAD_LogFile.txt";
        LandXML land = new LandXML { Code = "de-AT" };
        Assert.True(Cl_XmlSerDeser<LandXML>.SerializeXmlFile(datei, ref land));
        Assert.Equal("de-AT", Cl_XmlSerDeser<LandXML>.DeserializeXMLFile(datei).Code);
        // A missing file yields an object with an empty Code and writes no log entry.
        Assert.Equal("", Cl_XmlSerDeser<LandXML>.DeserializeXMLFile(Path.GetFullPath("fehlt.xml")).Code);
        Assert.False(File.Exists(protokoll));

        // A truncated document also yields an empty Code, and this time the failure is logged with
        // the word Deserialisierung.
        File.WriteAllText(datei, "<LandXML><Code>");
        Assert.Equal("", Cl_XmlSerDeser<LandXML>.DeserializeXMLFile(datei).Code);
        Assert.Contains("Deserialisierung", File.ReadAllText(protokoll));
    }
}
