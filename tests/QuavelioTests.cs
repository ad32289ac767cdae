/*
 * Drives the receiver list window end to end against a netsh command that Netze puts first on PATH
 * from the repository's stubs folder. Netze writes the networks in range to a file that this
 * command reads, so every scan, connect and disconnect the window performs follows that file. Each
 * test runs in a process of its own, shows FRM_Main or invokes its entry point, and then clicks,
 * taps or sends mouse events through UI before checking rows, buttons and written files. Rows are
 * the child panels of PNL_Gruppen, named after their network, and their controls are addressed by
 * position: 0 is the connect icon, 2 the signal text, 3 the status label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DortaRio;
using QUAVELIO;
using Xunit;

public class QuavelioTests
{
    /// <summary>
    /// Highlight colour of the selected row.
    /// </summary>
    private static readonly Color Aktiv = Color.FromArgb(255, 204, 0);

    /// <summary>The networks in range for the netsh stand-in, which is put on PATH.</summary>
    private static void Netze(params string[] zeilen)
    {
        // Each line is name,signal,key, and the file is overwritten on every call, so a later call
        // replaces the networks in range; the refresh test relies on that.
        File.WriteAllLines(Path.GetFullPath("netze"), zeilen);
        Environment.SetEnvironmentVariable("NETSH_NETWORKS", Path.GetFullPath("netze"));
        Environment.SetEnvironmentVariable("NETSH_STATE", Path.GetFullPath("netsh"));
        // The stubs folder is put ahead of the existing PATH with a colon, the Unix separator, so
        // its netsh is found first.
        Environment.SetEnvironmentVariable("PATH", Path.Combine(Driver.Root(), "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
    }

    private static void Netze()
    {
        // Four networks, of which only the three whose names share the receiver prefix become
        // rows; Heimnetz is left out.
        Netze("OBMENO-Navi A1-001,80,<WLAN_KEY>", "OBMENO-Navi A1-002,55,geheim", "Heimnetz,90,x", "OBMENO-Navi B2-007,31,<WLAN_KEY>");
    }

    private static List<Panel> Zeilen(Form fenster)
    {
        return UI.Get<Panel>(fenster, "PNL_Gruppen").Controls.OfType<Panel>().ToList();
    }

    private static Panel Zeile(Form fenster, string name)
    {
        return Zeilen(fenster).Single(z => z.Name == name);
    }

    /// <summary>The receivers shown as connected: connect icon and status label visible.</summary>
    private static string[] Verbunden(Form fenster)
    {
        // A row counts as connected only when both its connect icon and its status label are
        // visible; each one is reported as name: status.
        return Zeilen(fenster).Where(z => z.Controls[0].Visible && z.Controls[3].Visible).Select(z => z.Name + ": " + z.Controls[3].Text).ToArray();
    }

    private static void Knopf(Form fenster, string name)
    {
        UI.Click(UI.Get<Control>(fenster, name));
    }

    [Fact]
    public void Start_ListsTheReceiversInRange()
    {
        if (Driver.Elsewhere(this)) return;
        Netze();
        // Verbinden is static and takes the short suffix B2-007; connecting before the window
        // starts means the first scan already shows that row as Verbunden.
        Assert.True(FRM_Main.Verbinden("B2-007", true));
        UI.WhenShown("FRM_Main", fenster =>
        {
            // Rows keep the order of the networks file, and the signal is shown with a percent
            // sign.
            Assert.Equal(new[] { "OBMENO-Navi A1-001", "OBMENO-Navi A1-002", "OBMENO-Navi B2-007" }, Zeilen(fenster).Select(z => z.Name));
            Assert.Equal(new[] { "80%", "55%", "31%" }, Zeilen(fenster).Select(z => z.Controls[2].Text));
            Assert.Equal(new[] { "OBMENO-Navi B2-007: Verbunden" }, Verbunden(fenster));
            // Closing with BTN_Ende lets the blocking entry point return.
            Knopf(fenster, "BTN_Ende");
        });
        typeof(FRM_Main).Assembly.EntryPoint.Invoke(null, null);
    }

    [Fact]
    public void Row_ClickMakesItTheActiveOne()
    {
        if (Driver.Elsewhere(this)) return;
        Netze();
        FRM_Main fenster = UI.Show(new FRM_Main());
        // With no row selected, connect stays disabled.
        Assert.False(UI.Get<Button>(fenster, "BTN_WLAN_Verbinden").Enabled);
        UI.Click(Zeile(fenster, "OBMENO-Navi A1-002"));
        // A click on a row panel or on one of its children selects that row. Only the last one
        // stays highlighted, the others get the inactive list colour, and connect and disconnect
        // become enabled.
        UI.Click(Zeile(fenster, "OBMENO-Navi B2-007").Controls[2]);
        Assert.Equal(new[] { Konstante.FarbeListInaktiv, Konstante.FarbeListInaktiv, Aktiv }, Zeilen(fenster).Select(z => z.BackColor));
        Assert.True(UI.Get<Button>(fenster, "BTN_WLAN_Verbinden").Enabled);
        Assert.True(UI.Get<Button>(fenster, "BTN_WLAN_Trennen").Enabled);
    }

    [Fact]
    public void Connect_WritesTheProfileAndNeedsTheKey()
    {
        if (Driver.Elsewhere(this)) return;
        Netze();
        FRM_Main fenster = UI.Show(new FRM_Main());
        UI.Click(Zeile(fenster, "OBMENO-Navi A1-002").Controls[1]);
        // The first attempt, without the right key, does not connect.
        Knopf(fenster, "BTN_WLAN_Verbinden");
        Assert.Empty(Verbunden(fenster));

        // A wrong key containing a < character still writes the profile, with the name in a name
        // element and in a hex element and the key escaped as a&lt;b, yet no connection results.
        UI.Get<TextBox>(fenster, "TXT_PWD").Text = "a<b";
        Knopf(fenster, "BTN_WLAN_Verbinden");
        string profil = File.ReadAllText(Path.Combine(@"C:\obmeno-pilot-data\OBMENO-WLAN", "WLANConnect.xml"));
        Assert.Contains("<name>OBMENO-Navi A1-002</name>", profil);
        Assert.Contains("<hex>4F424D454E4F2D4E6176692041312D303032</hex>", profil);
        Assert.Contains("<keyMaterial>a&lt;b</keyMaterial>", profil);
        Assert.Empty(Verbunden(fenster));

        // A1-002's key from the networks file, geheim, connects once the row is selected again.
        UI.Get<TextBox>(fenster, "TXT_PWD").Text = "geheim";
        UI.Click(Zeile(fenster, "OBMENO-Navi A1-002"));
        Knopf(fenster, "BTN_WLAN_Verbinden");
        Assert.Equal(new[] { "OBMENO-Navi A1-002: Verbunden" }, Verbunden(fenster));
    }

    [Fact]
    public void Disconnect_EndsTheConnection()
    {
        if (Driver.Elsewhere(this)) return;
        Netze();
        FRM_Main fenster = UI.Show(new FRM_Main());
        UI.Click(Zeile(fenster, "OBMENO-Navi A1-001"));
        Knopf(fenster, "BTN_WLAN_Verbinden");
        Assert.Single(Verbunden(fenster));
        UI.Click(Zeile(fenster, "OBMENO-Navi A1-001"));
        // After disconnecting, no row shows as connected and the disconnect button is disabled
        // again.
        Knopf(fenster, "BTN_WLAN_Trennen");
        Assert.Empty(Verbunden(fenster));
        Assert.False(UI.Get<Button>(fenster, "BTN_WLAN_Trennen").Enabled);
    }

    [Fact]
    public void Refresh_TogglesTheRescan()
    {
        if (Driver.Elsewhere(this)) return;
        Netze();
        FRM_Main fenster = UI.Show(new FRM_Main());
        // The first press starts the periodic rescan, shown by the scan icon and the active button
        // colour. The list then follows the networks file, so replacing the file with a single
        // network leaves one row within three seconds.
        Knopf(fenster, "BTN_Refresh");
        Assert.True(UI.Get<PictureBox>(fenster, "PIC_SCAN").Visible);
        Assert.Equal(Konstante.FarbeButtonAktiv, UI.Get<Button>(fenster, "BTN_Refresh").BackColor);
        Netze("OBMENO-Navi C3-003,70,x");
        UI.Wait(() => Zeilen(fenster).Count == 1, 3000);
        Assert.Equal("OBMENO-Navi C3-003", Zeilen(fenster).Single().Name);

        // A second press stops the rescan: the icon is hidden, the button goes back to the
        // inactive colour and TimerUpdate is disabled.
        Knopf(fenster, "BTN_Refresh");
        Assert.False(UI.Get<PictureBox>(fenster, "PIC_SCAN").Visible);
        Assert.Equal(Konstante.FarbeButtonInaktiv, UI.Get<Button>(fenster, "BTN_Refresh").BackColor);
        Assert.False(UI.Get<Timer>(fenster, "TimerUpdate").Enabled);
    }

    [Fact]
    public void Password_TypedOnTheKeyboardOrCancelled()
    {
        if (Driver.Elsewhere(this)) return;
        Netze();
        FRM_Main fenster = UI.Show(new FRM_Main());
        TextBox passwort = UI.Get<TextBox>(fenster, "TXT_PWD");
        Knopf(fenster, "BTN_PWD");
        Assert.True(UI.Get<Panel>(fenster, "PNL_PWD").Visible);
        Assert.Equal("<WLAN_KEY>", passwort.Text);

        // Worked trace: starting from <WLAN_KEY>, <- removes the >, Shift g gives G, and the
        // second Shift turns capitals off. Then e h e i m 1 follow, Leer and x add a space and an
        // x, and the two <- remove them again, giving <WLAN_KEYGeheim1.
        UI.WhenShown("TastaturKomplett", tastatur =>
        {
            Assert.Equal("<WLAN_KEY>", tastatur.Controls.OfType<TextBox>().Single().Text);
            foreach (string taste in new[] { "<-", "Shift", "g", "Shift", "e", "h", "e", "i", "m", "1", "Leer", "x", "<-", "<-", "OK" })
                UI.Click(tastatur.Controls[taste]);
        });
        UI.Click(passwort);
        Assert.Equal("<WLAN_KEYGeheim1", passwort.Text);
        // Typing x and then pressing Abbruch leaves the field as it was.
        UI.WhenShown("TastaturKomplett", tastatur =>
        {
            UI.Click(tastatur.Controls["x"]);
            UI.Click(tastatur.Controls["Abbruch"]);
        });
        UI.Click(passwort);
        Assert.Equal("<WLAN_KEYGeheim1", passwort.Text);
        // BTN_PWD_OK hides the panel and keeps the typed text.
        Knopf(fenster, "BTN_PWD_OK");
        Assert.False(UI.Get<Panel>(fenster, "PNL_PWD").Visible);
        Assert.Equal("<WLAN_KEYGeheim1", passwort.Text);

        Knopf(fenster, "BTN_PWD");
        passwort.Text = "falsch";
        // Cancel does not bring back the text confirmed before: after falsch the field holds
        // <WLAN_KEY>.
        Knopf(fenster, "BTN_PWD_Cancel");
        Assert.Equal("<WLAN_KEY>", passwort.Text);
    }

    [Fact]
    public void Language_FlagSwitchesTheTexts()
    {
        if (Driver.Elsewhere(this)) return;
        Netze();
        FRM_Main fenster = UI.Show(new FRM_Main());
        // Uebersetzung is the window's own FRM_Sprache, whose current country is checked after
        // each switch.
        FRM_Sprache sprache = UI.Get<FRM_Sprache>(fenster, "Uebersetzung");
        Panel flaggen = UI.Get<Panel>(fenster, "PNL_Sprache");
        // Tapped through the X display, so the click reaches whichever control lies on top; the
        // flag panel then offers four countries, without de-DE.
        UI.Tap(UI.Get<Control>(fenster, "PIC_Sprache"));
        Assert.Equal(new[] { "de-AT", "de-CH", "en-GB", "en-US" }, flaggen.Controls.Cast<Control>().Select(c => c.Name));

        // Choosing en-GB hides the flag panel, translates the labels and records en-GB, and
        // PIC_Sprache then shows that country's 32-pixel flag as the very same Image object.
        UI.Tap(flaggen.Controls["en-GB"]);
        Assert.False(flaggen.Visible);
        Assert.Equal("OBMENO WLAN networks", UI.Get<Label>(fenster, "LBL_Kopf").Text);
        Assert.Equal("Password for connection", UI.Get<Label>(fenster, "LBL_PWD").Text);
        Assert.Equal("en-GB", sprache.aktuellesLand.Code);
        Assert.Same(sprache.aktuellesLand.Bild_32, UI.Get<PictureBox>(fenster, "PIC_Sprache").Image);

        UI.Tap(UI.Get<Control>(fenster, "PIC_Sprache"));
        UI.Tap(flaggen.Controls["de-AT"]);
        Assert.Equal("OBMENO WLAN Netzwerke", UI.Get<Label>(fenster, "LBL_Kopf").Text);
    }

    [Fact]
    public void Icons_OpenVersionsAndHelp()
    {
        if (Driver.Elsewhere(this)) return;
        Netze();
        FRM_Main fenster = UI.Show(new FRM_Main());
        string[] versionen = null;
        UI.WhenShown("FRM_ChangeLog", log =>
        {
            versionen = log.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
            // The version window is closed directly from the callback so the tap can finish.
            log.Close();
        });
        UI.Tap(UI.Get<Control>(fenster, "PIC_Version"));
        Assert.Contains(versionen, v => v.StartsWith("QUAVELIO "));

        string hilfe = null;
        // The help window is closed through BeginInvoke, and its title is waited for below.
        UI.WhenShown("FRM_Hilfe_PDF", form => { hilfe = form.Text; form.BeginInvoke(new Action(form.Close)); });
        UI.Tap(UI.Get<Control>(fenster, "PIC_Hilfe"));
        UI.Wait(() => hilfe != null, 5000);
        Assert.Equal("Hilfe - Tests.pdf", hilfe);
    }

    [Fact]
    public void Log_DoubleClickOnTheHeaderLogsTheScans()
    {
        if (Driver.Elsewhere(this)) return;
        Netze();
        FRM_Main fenster = UI.Show(new FRM_Main());
        string protokoll = Path.Combine(@"C:\obmeno-pilot-data\OBMENO-WLAN", "WLANConnect.log");
        // A double click on the header turns logging on, shown by PIC_Log. Each later scan or
        // disconnect then appends lines to WLANConnect.log, for example a scan line ending in
        // A1-001's 80% and a disconnect line containing Getrennt.
        UI.Mouse(UI.Get<Label>(fenster, "LBL_Kopf"), "OnMouseDoubleClick", 5, 5, 2);
        Assert.True(UI.Get<PictureBox>(fenster, "PIC_Log").Visible);
        UI.Click(Zeile(fenster, "OBMENO-Navi A1-001"));
        Knopf(fenster, "BTN_WLAN_Trennen");
        string[] zeilen = File.ReadAllLines(protokoll);
        Assert.Contains(zeilen, z => z.StartsWith("Netzwerke suchen : ") && z.EndsWith("Signal             : 80%"));
        Assert.Contains(zeilen, z => z.StartsWith("Verbundenes WLAN : ") && z.Contains("Getrennt"));

        // Clicking PIC_Log turns logging off, so a further disconnect adds no lines and the count
        // stays the same.
        Knopf(fenster, "PIC_Log");
        Assert.False(UI.Get<PictureBox>(fenster, "PIC_Log").Visible);
        UI.Click(Zeile(fenster, "OBMENO-Navi A1-001"));
        Knopf(fenster, "BTN_WLAN_Trennen");
        Assert.Equal(zeilen.Length, File.ReadAllLines(protokoll).Length);
    }

    [Fact]
    public void Window_HeaderDragsAndLogoCloses()
    {
        if (Driver.Elsewhere(this)) return;
        Netze();
        FRM_Main fenster = UI.Show(new FRM_Main());
        Label kopf = UI.Get<Label>(fenster, "LBL_Kopf");
        // Mouse down at (10,5) records the grab offset. A move with the cursor at (300,200) then
        // puts the window at (290,195), cursor minus offset, and after mouse up the cursor no
        // longer drags the window.
        UI.Mouse(kopf, "OnMouseDown", 10, 5);
        Cursor.Position = new Point(300, 200);
        UI.Mouse(kopf, "OnMouseMove", 0, 0);
        Assert.Equal(new Point(290, 195), fenster.Location);
        UI.Mouse(kopf, "OnMouseUp", 0, 0);
        Cursor.Position = new Point(400, 300);
        UI.Mouse(kopf, "OnMouseMove", 0, 0);
        Assert.Equal(new Point(290, 195), fenster.Location);

        // Clicking the logo closes and disposes the window.
        Knopf(fenster, "PIC_OBMENO_Logo");
        Assert.True(fenster.IsDisposed);
    }

    [Fact]
    public void List_ScrollsToTheLastReceiver()
    {
        if (Driver.Elsewhere(this)) return;
        // Twelve rows are more than the visible panel PNL_Gruppen1 can hold, so the last row's
        // bottom lies below it.
        Netze(Enumerable.Range(1, 12).Select(i => "OBMENO-Navi X" + i + ",50,k").ToArray());
        FRM_Main fenster = UI.Show(new FRM_Main());
        Panel liste = UI.Get<Panel>(fenster, "PNL_Gruppen");
        Panel sichtbar = UI.Get<Panel>(fenster, "PNL_Gruppen1");
        VScrollBar leiste = UI.Get<VScrollBar>(fenster, "SCB_Gruppen");
        Panel letzte = Zeile(fenster, "OBMENO-Navi X12");
        Assert.True(letzte.Bottom > sichtbar.ClientSize.Height);

        // Maximum - LargeChange + 1 is the highest value a user can scroll to. It moves
        // PNL_Gruppen up by a negative Top so the last row ends inside the view and within 35
        // pixels of its bottom, and value 0 puts the list back at Top 0.
        leiste.Value = leiste.Maximum - leiste.LargeChange + 1;
        Assert.True(liste.Top + letzte.Bottom <= sichtbar.ClientSize.Height);
        Assert.True(liste.Top + letzte.Bottom > sichtbar.ClientSize.Height - 35);
        leiste.Value = 0;
        Assert.Equal(0, liste.Top);
    }

    [Fact]
    public void Calls_ScanConnectAndDisconnect()
    {
        if (Driver.Elsewhere(this)) return;
        Netze();
        // Scannen keys the receivers by full network name, leaves other networks out and keeps
        // signals in file order; none is connected yet.
        Dictionary<string, Receiver> gefunden = FRM_Main.Scannen();
        Assert.Equal(new[] { 80, 55, 31 }, gefunden.Values.Select(r => r.SignalStaerke));
        Assert.DoesNotContain(gefunden.Values, r => r.AktiveVerbindung);

        // The short suffix connects A1-001, and a suffix not in range fails. A1-002, whose key in
        // the file differs from the other two, fails both as a suffix and as a full name with
        // false.
        Assert.True(FRM_Main.Verbinden("A1-001", true));
        Assert.Equal("Verbunden", FRM_Main.Scannen()["OBMENO-Navi A1-001"].VerbindungsStatus);
        Assert.False(FRM_Main.Verbinden("Z9-999", true));
        Assert.False(FRM_Main.Verbinden("A1-002", true));
        Assert.False(FRM_Main.Verbinden("OBMENO-Navi A1-002", false));

        // Trennen reports success, and the next scan shows no receiver connected.
        Assert.True(FRM_Main.Trennen());
        Assert.DoesNotContain(FRM_Main.Scannen().Values, r => r.AktiveVerbindung);
    }
}
