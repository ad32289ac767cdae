/*
 * xUnit tests for the aldenor library. They cover the text container CL_aldenorMLResources
 * (generated IDs, cloning, .gxres files), the translation lookups of CL_aldenorLanguageSettings,
 * the language pickers of CL_aldenorLanguages, and the FRM_EditResources editor. Texte() gives a
 * fixture in which Abbrechen has no FR text, and TempFile gives each file its own folder. Editor
 * tests show the dialog, edit DGV_Text cells or press its buttons and keys through the UI helpers,
 * then check dialog.TextContainer. They return at once when Driver.Elsewhere(this) holds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using aldenor.Language;
using aldenor.Resources;
using Xunit;

public class AldenorTests
{
    private static string TempFile(string name)
    {
        // A fresh folder per call lets several tests reuse the name Texte.gxres without touching
        // each other's files.
        string folder = Path.Combine(Path.GetTempPath(), "aldenor-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return Path.Combine(folder, name);
    }

    /// <summary>Abbrechen: DE, EN; Speichern: DE, EN, FR.</summary>
    private static CL_aldenorMLResources Texte()
    {
        CL_aldenorMLResources texte = new CL_aldenorMLResources();
        texte.Add("Speichern", eML_Language.DE, "Speichern");
        texte.Add("Speichern", eML_Language.EN, "Save");
        texte.Add("Speichern", eML_Language.FR, "Enregistrer");
        texte.Add("Abbrechen", eML_Language.DE, "Abbrechen");
        texte.Add("Abbrechen", eML_Language.EN, "Cancel");
        return texte;
    }

    [Fact]
    public void Container_AddModifyRenameDelete()
    {
        CL_aldenorMLResources texte = new CL_aldenorMLResources();
        // Passing null as the ID makes Add generate one. The first is String_1, and Add returns
        // it.
        string id = texte.Add(null, eML_Language.EN, "Hello");
        Assert.Equal("String_1", id);
        // A language without a text yields another language's text: here EN for DE, and below DE
        // for FR.
        Assert.Equal("Hello", texte.Text(id, eML_Language.DE));
        texte.Add("Gruss", eML_Language.DE, "Hallo");
        // Modify returns the entry's ID.
        Assert.Equal("Gruss", texte.Modify("Gruss", eML_Language.EN, "Hi"));
        texte.Modify("Gruss", eML_Language.DE, "Servus");
        Assert.Equal("Hi", texte.Text("Gruss", eML_Language.EN));
        Assert.Equal("Servus", texte.Text("Gruss", eML_Language.FR));
        // AktLanguage chooses the language for the one-argument Text. An unknown ID gives null.
        texte.AktLanguage = eML_Language.EN;
        Assert.Equal("Hi", texte.Text("Gruss"));
        Assert.Null(texte.Text("Fehlt"));

        // Renaming fails with null when the new ID is already taken or the old one does not exist.
        // A successful rename keeps the texts under the new ID.
        Assert.Null(texte.ChangeName("Gruss", id));
        Assert.Null(texte.ChangeName("Fehlt", "Neu"));
        Assert.NotNull(texte.ChangeName("Gruss", "Begruessung"));
        Assert.False(texte.Exist("Gruss"));
        Assert.Equal("Hi", texte.Text("Begruessung", eML_Language.EN));

        // Deleting one language removes only that text, and the entry survives while DE remains.
        // Delete with only an ID removes the whole entry.
        texte.Delete("Begruessung", eML_Language.EN);
        texte.Delete("Begruessung", eML_Language.DE);
        Assert.False(texte.Exist("Begruessung", eML_Language.EN));
        Assert.True(texte.Exist("Begruessung", eML_Language.DE));
        texte.Delete(id);
        Assert.False(texte.Exist(id));
    }

    [Fact]
    public void Container_CloneAndFileRoundTrip()
    {
        CL_aldenorMLResources texte = Texte();
        CL_aldenorMLResources kopie = texte.Clone();
        // The clone is independent: changing it leaves the original's EN text as Cancel.
        kopie.Modify("Abbrechen", eML_Language.EN, "Abort");
        Assert.Equal("Cancel", texte.Text("Abbrechen", eML_Language.EN));
        Assert.Equal("Enregistrer", kopie.Text("Speichern", eML_Language.FR));

        string datei = TempFile("Texte.gxres");
        Assert.True(texte.SerializeXML(datei));
        CL_aldenorMLResources geladen = new CL_aldenorMLResources();
        Assert.True(geladen.DeserializeXML(datei));
        // Loading records the path in FileName.
        Assert.Equal(datei, geladen.FileName);
        // The keys come back as Abbrechen, Speichern, although Speichern was added first.
        Assert.Equal(new[] { "Abbrechen", "Speichern" }, geladen.TextResources.Keys);
        Assert.Equal("Enregistrer", geladen.Text("Speichern", eML_Language.FR));
        Assert.False(geladen.Exist("Abbrechen", eML_Language.FR));

        // The counter goes on from the file's, and a copy's from its original's.
        CL_aldenorMLResources erzeugt = new CL_aldenorMLResources();
        erzeugt.Add(null, eML_Language.DE, "a");
        // String_1 stays and String_2 is deleted, so the file holds one entry with counter 2. The
        // loaded container therefore hands out String_3, and its clone hands out String_4 after
        // that.
        erzeugt.Delete(erzeugt.Add(null, eML_Language.DE, "b"));
        erzeugt.SerializeXML(datei);
        Assert.True(geladen.DeserializeXML(datei));
        Assert.Equal("String_3", geladen.Add(null, eML_Language.DE, "c"));
        Assert.Equal("String_4", geladen.Clone().Add(null, eML_Language.DE, "d"));
    }

    [Fact]
    public void Settings_TranslateAfterLoadingEnglish()
    {
        string datei = TempFile("Texte.gxres");
        Texte().SerializeXML(datei);
        CL_aldenorLanguageSettings settings = new CL_aldenorLanguageSettings();
        // Loading with EN makes EN the language for calls that name none.
        Assert.True(settings.LoadStringsFromFile(datei, eAldenorLanguage.EN));

        Assert.Equal("Save", settings.GetTranslation("Speichern"));
        Assert.Equal("Enregistrer", settings.GetTranslation("Speichern", eAldenorLanguage.FR));
        Assert.Equal("Save", settings.GetResourceTranslation("Speichern", "x"));
        // An unknown ID without a default gives "**ERR: " plus the ID. With a default, the default
        // is returned.
        Assert.Equal("**ERR: Fehlt", settings.GetTranslation("Fehlt"));
        Assert.Equal("Vorgabe", settings.GetTranslation("Fehlt", "Vorgabe"));
        Assert.Equal("Vorgabe", settings.Translate("Fehlt", "Vorgabe"));
        Assert.Equal("Save", settings.Translate("Speichern"));
        string text;
        settings.Translate("Speichern", "x", out text);
        Assert.Equal("Save", text);
        // TranslateAdd puts the given text in front of the translation.
        settings.TranslateAdd("Speichern", "1: ", out text);
        Assert.Equal("1: Save", text);

        Label label = new Label { Text = "alt" };
        // An unknown ID leaves a control's text as it was.
        settings.Translate("Fehlt", label);
        Assert.Equal("alt", label.Text);
        settings.Translate("Speichern", label);
        Assert.Equal("Save", label.Text);
        label.Text = "A";
        // With true, AddRight starts a new line before the translation. AddLeft with false joins
        // the two with no break.
        settings.TranslateAddRight("Abbrechen", label, true);
        Assert.Equal("A\r\nCancel", label.Text);
        label.Text = "A";
        settings.TranslateAddLeft("Abbrechen", label, false);
        Assert.Equal("CancelA", label.Text);

        ToolStripMenuItem menu = new ToolStripMenuItem("m");
        ToolStripButton knopf = new ToolStripButton("k");
        settings.Translate("Speichern", menu);
        // A ToolStripButton keeps its own text and gets the translation as its tooltip. A menu
        // item gets it as its text.
        settings.Translate("Speichern", knopf);
        Assert.Equal("Save", menu.Text);
        Assert.Equal("k", knopf.Text);
        Assert.Equal("Save", knopf.ToolTipText);
        ColumnHeader kopf = new ColumnHeader();
        settings.Translate("Speichern", kopf);
        Assert.Equal("Save", kopf.Text);

        DataGridView grid = new DataGridView();
        grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "c1", HeaderText = "c1" });
        DataGridViewTextBoxColumn spalte = new DataGridViewTextBoxColumn { Name = "c2", HeaderText = "c2" };
        settings.Translate("Abbrechen", spalte);
        Assert.Equal("Cancel", spalte.HeaderText);
        settings.Translate("Abbrechen", grid.Columns[0]);
        Assert.Equal("Cancel", grid.Columns[0].HeaderText);
        // The column is found by its Name. An unknown name changes nothing and does not throw.
        settings.TranslateDataSetColumn("Speichern", "c1", grid);
        settings.TranslateDataSetColumn("Speichern", "fehlt", grid);
        Assert.Equal("Save", grid.Columns[0].HeaderText);
    }

    [Fact]
    public void Settings_FailedLoadGivesDefaults()
    {
        string datei = TempFile("Texte.gxres");
        Texte().SerializeXML(datei);
        CL_aldenorLanguageSettings settings = new CL_aldenorLanguageSettings();
        settings.LoadStringsFromFile(datei, eAldenorLanguage.EN);
        // Loading an empty path fails and returns false.
        Assert.False(settings.LoadStringsFromFile("", eAldenorLanguage.EN));

        // After the failed load, calls that take a default return it, and the label is not
        // changed. The one-argument lookup still finds the earlier text.
        Assert.Equal("Vorgabe", settings.GetTranslation("Speichern", "Vorgabe"));
        Assert.Equal("Vorgabe", settings.Translate("Speichern", "Vorgabe"));
        Label label = new Label { Text = "alt" };
        settings.Translate("Speichern", label);
        Assert.Equal("alt", label.Text);
        Assert.Equal("Save", settings.GetTranslation("Speichern"));
    }

    [Fact]
    public void Languages_PickersAndColumns()
    {
        Assert.Equal(eML_Language.EN, CL_aldenorLanguages.LanguageFromShortID("EN"));
        // "Default" maps to eML_Language.Default, and an unknown short ID maps to NONE.
        Assert.Equal(eML_Language.Default, CL_aldenorLanguages.LanguageFromShortID("Default"));
        Assert.Equal(eML_Language.NONE, CL_aldenorLanguages.LanguageFromShortID("XX"));

        // Two constructions in a row must not throw.
        new CL_aldenorLanguages();
        new CL_aldenorLanguages();
        ComboBox auswahl = new ComboBox();
        CL_aldenorLanguages.Fill_CB_Language(auswahl, eML_Language.FR);
        Assert.Equal(8, auswahl.Items.Count);
        Assert.Equal("FR Francaise", auswahl.Text);
        Assert.Equal(eML_Language.FR, CL_aldenorLanguages.Get_CB_Language(auswahl));
        // Text that matches no item is read as DE.
        auswahl.Text = "frei";
        Assert.Equal(eML_Language.DE, CL_aldenorLanguages.Get_CB_Language(auswahl));

        CheckedListBox liste = new CheckedListBox();
        CL_aldenorLanguages.Fill_ChkLB_Language(liste);
        // The check list starts with EN and has all seven items checked. The combo box has eight
        // items.
        Assert.Equal(7, liste.Items.Count);
        Assert.Equal("EN English", liste.Items[0]);
        Assert.Equal(7, liste.CheckedItems.Count);

        DataGridView grid = new DataGridView();
        grid.Columns.Add("ID", "ID");
        CL_aldenorLanguages.Add_DGV_Columns_Language(grid);
        // One column per language follows the ID column, and each column's Tag holds its
        // eML_Language: 1 is DE, 2 is EN, 8 is RU.
        Assert.Equal(9, grid.Columns.Count);
        Assert.Equal(eML_Language.DE, grid.Columns[1].Tag);
        Assert.Equal(eML_Language.RU, grid.Columns[8].Tag);
        Assert.Equal("EN English", grid.Columns[2].HeaderText);
    }

    private static FRM_EditResources Dialog(CL_aldenorMLResources texte, out DataGridView grid)
    {
        FRM_EditResources dialog = UI.Show(new FRM_EditResources(texte, true));
        grid = UI.Get<DataGridView>(dialog, "DGV_Text");
        return dialog;
    }

    /// <summary>
    /// Making the cell current, selecting it and ending any edit ensures the dialog's commands act
    /// on exactly this cell.
    /// </summary>
    private static void Select(DataGridView grid, int row, int column)
    {
        grid.ClearSelection();
        grid.CurrentCell = grid.Rows[row].Cells[column];
        grid.Rows[row].Cells[column].Selected = true;
        grid.EndEdit();
    }

    private static int[] Selected(DataGridView grid)
    {
        // Returns row and column of the first selected cell, in that order.
        return new[] { grid.SelectedCells[0].RowIndex, grid.SelectedCells[0].ColumnIndex };
    }

    [Fact]
    public void Editor_GridEditsTheCopy()
    {
        if (Driver.Elsewhere(this)) return;
        CL_aldenorMLResources texte = Texte();
        DataGridView grid;
        FRM_EditResources dialog = Dialog(texte, out grid);

        // The editor's grid has the same layout: ID in column 0, then DE, EN, FR and so on.
        Assert.Equal(9, grid.ColumnCount);
        Assert.Equal("Abbrechen", grid.Rows[0].Cells[0].Value);
        Assert.Equal("Cancel", grid.Rows[0].Cells[2].Value.ToString());
        // A cell for a language without a text is red. Abbrechen has no FR text, and Speichern has
        // one.
        Assert.Equal(Color.Red, grid.Rows[0].Cells[3].Style.ForeColor);
        Assert.NotEqual(Color.Red, grid.Rows[1].Cells[3].Style.ForeColor);
        Assert.False(dialog.DataModified);

        // A cell edit goes straight into the dialog's container, turns the cell blue and sets
        // DataModified.
        grid.Rows[0].Cells[3].Value = "Annuler";
        Assert.Equal("Annuler", dialog.TextContainer.Text("Abbrechen", eML_Language.FR));
        Assert.Equal(Color.Blue, grid.Rows[0].Cells[3].Style.ForeColor);
        Assert.True(dialog.DataModified);
        // Setting a cell to null removes that language's text.
        grid.Rows[1].Cells[2].Value = null;
        Assert.False(dialog.TextContainer.Exist("Speichern", eML_Language.EN));

        // Editing the ID cell renames the entry. A blank ID or an ID already in use is refused,
        // and the cell returns to the old ID.
        grid.Rows[0].Cells[0].Value = "Abbruch";
        Assert.True(dialog.TextContainer.Exist("Abbruch"));
        Assert.False(dialog.TextContainer.Exist("Abbrechen"));
        grid.Rows[0].Cells[0].Value = " ";
        Assert.Equal("Abbruch", grid.Rows[0].Cells[0].Value);
        grid.Rows[0].Cells[0].Value = "Speichern";
        Assert.Equal("Abbruch", grid.Rows[0].Cells[0].Value);

        // On .NET the grid commits the typed row, appends a new one and reports that one.
        grid.Rows.Add();
        UI.Call(dialog, "DGV_Text_UserAddedRow", grid, new DataGridViewRowEventArgs(grid.Rows[grid.NewRowIndex]));
        string id = (string)grid.Rows[2].Cells[0].Value;
        Assert.StartsWith("String_", id);
        grid.Rows[2].Cells[1].Value = "Neu";
        // The generated row is usable at once: its DE cell writes into the container under the new
        // ID.
        Assert.Equal("Neu", dialog.TextContainer.Text(id, eML_Language.DE));

        // The container passed in stays unchanged, because the editor works on a copy.
        Assert.False(texte.Exist("Abbruch"));
        Assert.True(texte.Exist("Speichern", eML_Language.EN));
        dialog.Close();
    }

    [Fact]
    public void Editor_ContextMenuDeletesRowAndEntry()
    {
        if (Driver.Elsewhere(this)) return;
        CL_aldenorMLResources texte = Texte();
        texte.Add("Schliessen", eML_Language.DE, "Schliessen");
        DataGridView grid;
        FRM_EditResources dialog = Dialog(texte, out grid);
        // A click leaves the clicked cell in edit mode (EditOnEnter); an ID cell's commit changes nothing.
        Select(grid, 0, 0);
        grid.BeginEdit(false);
        // DeleteRow removes the entry of the current row from the container.
        UI.Get<ToolStripMenuItem>(dialog, "m_Menu_DeleteRow").PerformClick();
        Assert.True(dialog.DataModified);
        Assert.False(dialog.TextContainer.Exist("Abbrechen"));

        // Rows follow ID order, so row 1 is now Speichern. Deleting its FR text leaves the cell
        // showing the DE text in red, as for an absent translation.
        Select(grid, 1, 3);
        grid.BeginEdit(false);
        UI.Get<ToolStripMenuItem>(dialog, "m_Menu_DeleteLanguageItem").PerformClick();
        Assert.Equal("Speichern", grid.Rows[1].Cells[3].Value.ToString());
        Assert.Equal(Color.Red, grid.Rows[1].Cells[3].Style.ForeColor);

        Select(grid, 0, 1);
        grid.BeginEdit(false);
        UI.Get<ToolStripMenuItem>(dialog, "m_Menu_DeleteRow").PerformClick();
        Assert.Equal("Speichern", grid.Rows[0].Cells[0].Value);
        // Moving the current cell ends the edit begun above. The asserts check that both deletions
        // survive it.
        grid.CurrentCell = grid.Rows[0].Cells[2];
        Assert.False(dialog.TextContainer.Exist("Schliessen"));
        Assert.False(dialog.TextContainer.Exist("Speichern", eML_Language.FR));
        dialog.Close();
    }

    [Fact]
    public void Editor_CopyPasteFindAndReplace()
    {
        if (Driver.Elsewhere(this)) return;
        CL_aldenorMLResources texte = new CL_aldenorMLResources();
        texte.Add("A", eML_Language.EN, "Save");
        texte.Add("B", eML_Language.EN, "save all");
        texte.Add("C", eML_Language.EN, "Saved");
        DataGridView grid;
        FRM_EditResources dialog = Dialog(texte, out grid);
        TextBox suche = UI.Get<TextBox>(dialog, "EDT_Search");
        TextBox ersatz = UI.Get<TextBox>(dialog, "EDT_Copy");

        Select(grid, 0, 2);
        // Copy puts the selected cell's text into EDT_Copy, and Paste writes it into the selected
        // cell. The next line restores C's text.
        UI.Click(UI.Get<Button>(dialog, "BUT_Copy"));
        Assert.Equal("Save", ersatz.Text);
        Select(grid, 2, 2);
        UI.Click(UI.Get<Button>(dialog, "BUT_Paste"));
        Assert.Equal("Save", dialog.TextContainer.Text("C", eML_Language.EN));
        grid.Rows[2].Cells[2].Value = "Saved";

        suche.Text = "save";
        Select(grid, 0, 0);
        UI.Click(UI.Get<Button>(dialog, "BUT_Find"));
        // The first hit is A's DE cell, which shows the EN text "Save" because A has no DE text.
        Assert.Equal(new[] { 0, 1 }, Selected(grid));
        UI.Key(dialog, Keys.F3);
        Assert.Equal(new[] { 0, 2 }, Selected(grid));
        UI.Get<CheckBox>(dialog, "ChkB_MatchCase").Checked = true;
        UI.Key(dialog, Keys.F3);
        // With match case, "Save" is passed over, and the next hit is B's DE cell showing "save
        // all".
        Assert.Equal(new[] { 1, 1 }, Selected(grid));
        UI.Get<CheckBox>(dialog, "ChkB_MatchCase").Checked = false;
        UI.Get<CheckBox>(dialog, "ChkB_MatchFullCell").Checked = true;
        UI.Key(dialog, Keys.F3);
        // From B no later cell equals "save" as a whole, so the search comes round to A's DE cell.
        Assert.Equal(new[] { 0, 1 }, Selected(grid));

        UI.Get<CheckBox>(dialog, "ChkB_MatchFullCell").Checked = false;
        suche.Text = "Save";
        ersatz.Text = "Store";
        Select(grid, 1, 2);
        // Match case is off again, so "save" in "save all" is replaced. The selection then moves
        // to the next hit, C's DE cell showing "Saved".
        UI.Click(UI.Get<Button>(dialog, "BUT_SearchPaste"));
        Assert.Equal("Store all", dialog.TextContainer.Text("B", eML_Language.EN));
        Assert.Equal(new[] { 2, 1 }, Selected(grid));

        // An empty cell among the selected ones is passed over.
        grid.Rows[0].Cells[3].Value = null;
        grid.ClearSelection();
        grid.Rows[0].Cells[3].Selected = true;
        grid.Rows[1].Cells[2].Selected = true;
        suche.Text = "Store";
        ersatz.Text = "Keep";
        UI.Click(UI.Get<Button>(dialog, "BUT_Paste"));
        // With "Store" in the search box, Paste replaces that text inside each selected cell and
        // does not overwrite the whole cell.
        Assert.Equal("Keep all", dialog.TextContainer.Text("B", eML_Language.EN));
        dialog.Close();

        // Without a new row, the last row is searched too, and a search from it ends.
        dialog = UI.Show(new FRM_EditResources(texte, false));
        grid = UI.Get<DataGridView>(dialog, "DGV_Text");
        UI.Get<TextBox>(dialog, "EDT_Search").Text = "Saved";
        Select(grid, 0, 0);
        UI.Key(dialog, Keys.F3);
        Assert.Equal(new[] { 2, 1 }, Selected(grid));
        UI.Get<TextBox>(dialog, "EDT_Search").Text = "fehlt";
        UI.Key(dialog, Keys.F3);
        Assert.Equal(new[] { 2, 1 }, Selected(grid));
        dialog.Close();
    }

    [Fact]
    public void Editor_LanguageColumnsSaveAndClose()
    {
        if (Driver.Elsewhere(this)) return;
        string datei = TempFile("Texte.gxres");
        Texte().SerializeXML(datei);
        CL_aldenorMLResources texte = new CL_aldenorMLResources();
        texte.DeserializeXML(datei);
        DataGridView grid;
        FRM_EditResources dialog = Dialog(texte, out grid);

        CheckedListBox sprachen = UI.Get<CheckedListBox>(dialog, "ChkLB_Language");
        // List item i controls grid column i + 2, so unchecking FR hides column 3 and leaves EN in
        // column 2 visible.
        sprachen.SetItemChecked(1, false);
        Assert.False(grid.Columns[3].Visible);
        Assert.True(grid.Columns[2].Visible);
        sprachen.SetItemChecked(1, true);
        Assert.True(grid.Columns[3].Visible);

        grid.Rows[0].Cells[3].Value = "Annuler";
        // Save writes to the file the container was loaded from. Save As writes to the path
        // UI.ChooseFile hands to the file dialog.
        UI.Click(UI.Get<Button>(dialog, "BUT_Save"));
        CL_aldenorMLResources gespeichert = new CL_aldenorMLResources();
        gespeichert.DeserializeXML(datei);
        Assert.Equal("Annuler", gespeichert.Text("Abbrechen", eML_Language.FR));
        string kopie = TempFile("Kopie.gxres");
        UI.ChooseFile(kopie);
        UI.Click(UI.Get<Button>(dialog, "BUT_SaveAs"));
        Assert.True(gespeichert.DeserializeXML(kopie));
        Assert.Equal("Annuler", gespeichert.Text("Abbrechen", eML_Language.FR));
        dialog.Close();

        foreach (string knopf in new[] { "BUT_Ok", "BUT_Cancel" })
        {
            dialog = new FRM_EditResources(texte, true);
            UI.WhenShown("FRM_EditResources", form =>
            {
                UI.Get<DataGridView>(form, "DGV_Text").Rows[0].Cells[2].Value = "Abort";
                UI.Click(UI.Get<Button>(form, knopf));
            });
            Assert.Equal(knopf == "BUT_Ok" ? DialogResult.OK : DialogResult.Cancel, dialog.ShowDialog());
            // Both OK and Cancel leave the original container unchanged. The edit is kept only in
            // dialog.TextContainer, for the caller to take.
            Assert.Equal("Abort", dialog.TextContainer.Text("Abbrechen", eML_Language.EN));
            Assert.Equal("Cancel", texte.Text("Abbrechen", eML_Language.EN));
        }
    }

    [Fact]
    public void Editor_ExportThenImportIntoAnotherContainer()
    {
        if (Driver.Elsewhere(this)) return;
        DataGridView grid;
        FRM_EditResources quelle = Dialog(Texte(), out grid);
        // Clearing this EN text before the export leaves its spreadsheet cell empty.
        grid.Rows[0].Cells[2].Value = null;
        string tabelle = TempFile("Texte.xls");
        UI.ChooseFile(tabelle);
        UI.Click(UI.Get<Button>(quelle, "BUT_Export"));
        Assert.True(File.Exists(tabelle));

        CL_aldenorMLResources ziel = new CL_aldenorMLResources();
        ziel.Add("Abbrechen", eML_Language.EN, "Quit");
        ziel.Add("Speichern", eML_Language.DE, "Speichern");
        ziel.Add("Speichern", eML_Language.EN, "Store");
        FRM_EditResources dialog = Dialog(ziel, out grid);
        UI.ChooseFile(tabelle);
        UI.Click(UI.Get<Button>(dialog, "BUT_Import"));

        // The import overwrites texts that exist (Store becomes Save) and adds new ones (FR, DE).
        // An empty cell keeps the target's text (Quit), and a language without text in the sheet
        // stays absent.
        CL_aldenorMLResources texte = dialog.TextContainer;
        Assert.Equal("Save", texte.Text("Speichern", eML_Language.EN));
        Assert.Equal("Enregistrer", texte.Text("Speichern", eML_Language.FR));
        Assert.Equal("Abbrechen", texte.Text("Abbrechen", eML_Language.DE));
        Assert.Equal("Quit", texte.Text("Abbrechen", eML_Language.EN));
        Assert.False(texte.Exist("Speichern", eML_Language.IT));
        Assert.True(dialog.DataModified);
    }
}
