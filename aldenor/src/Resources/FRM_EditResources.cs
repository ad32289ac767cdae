/*
 * Shows a clone of a multi-language text container in a grid, one row per text group and one
 * column per language after the ID column, and writes every cell edit straight back into that
 * clone through the CellValueChanged handler. The grid is built once in the constructor and
 * rebuilt after import and save, with that handler detached while cells are filled, so loading
 * never counts as an edit. Cell colours carry state: red marks a language the container lacks,
 * blue marks a cell edited in this session. Find, copy and replace, Excel export and import,
 * saving to XML and showing or hiding language columns all work on the grid and the same clone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace aldenor.Resources
{
  public class FRM_EditResources : Form
  {
    /// <summary>
    /// The working clone; the grid, import, save and delete actions all read and change this
    /// object, and callers get it back through TextContainer.
    /// </summary>
    private CL_aldenorMLResources              m_clTextContainer = null;
    /// <summary>
    /// When set, the ID column is editable and new rows can be added, so renames are only accepted
    /// in CellValueChanged while this is true.
    /// </summary>
    private bool                           m_bAllowUserToAddRows = false;
    /// <summary>
    /// Set by cell edits, added, deleted or cleared rows and entries, and imports; read by callers
    /// through DataModified.
    /// </summary>
    private bool                           m_bModified = false;
    /// <summary>
    /// Replacement text for Paste; it is taken again from EDT_Copy on each paste and cleared when
    /// ChkB_Copy is unchecked.
    /// </summary>
    private string                         m_csCopy = null;
    private string                         m_csFind = null;
    /// <summary>
    /// Cell where the current Find_Data pass began; the search stops when it comes back to this row
    /// and column.
    /// </summary>
    private int                            m_nSearchStart = -1;
    private int                            m_nSearchColumn = -1;
    /// <summary>
    /// Raised while code writes a cell itself, so DGV_Text_CellValueChanged returns and does not
    /// store that value as a user edit.
    /// </summary>
    private bool                           m_bCellValueChanged = false;
    /// <summary>
    /// Search options copied from the two check boxes; they apply to both Find_Data and Paste.
    /// </summary>
    private bool                           m_bMatchTotalCell = false;
    private bool                           m_bMatchCase = false;
    private IContainer components = null;
    private Button BUT_Help;
    private Button BUT_Ok;
    private DataGridView DGV_Text;
    private DataGridViewTextBoxColumn TextID;
    private Button BUT_Cancel;
    private Button BUT_Export;
    private Button BUT_Import;
    private Button BUT_Copy;
    private Button BUT_Paste;
    private ContextMenuStrip m_ContextMenu;
    private ToolStripMenuItem m_Menu_Copy;
    private ToolStripMenuItem m_Menu_Paste;
    private CheckBox ChkB_Copy;
    private Button BUT_SearchPaste;
    private TextBox EDT_Copy;
    private Button BUT_Save;
    private Button BUT_SaveAs;
    private ToolStripSeparator m_Menu_T1;
    private ToolStripMenuItem m_Menu_DeleteRow;
    private ToolStripMenuItem m_Menu_DeleteLanguageItem;
    private Label label1;
    private TextBox EDT_Search;
    private Button BUT_Find;
    private Label LBL_Find;
    private Label LBL_Copy;
    private CheckBox ChkB_MatchFullCell;
    private CheckBox ChkB_MatchCase;
    private CheckedListBox ChkLB_Language;


    #region Constructor --------------------------------------------------------------------------

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="clTextContainer">container that stores the text.</param>
    public FRM_EditResources(CL_aldenorMLResources clTextContainer, bool bAllowUserToAddRows)
    {
      // Controls must exist before the grid columns, language list and rows below are set up.
      InitializeComponent();

      // The dialog edits a clone, so Cancel leaves the caller's container untouched. The edited
      // copy is handed out through TextContainer.
      m_clTextContainer = clTextContainer.Clone();
      m_bAllowUserToAddRows = bAllowUserToAddRows;
      DGV_Text.AllowUserToAddRows = bAllowUserToAddRows;
      // An editable ID column is what lets the user rename a group; the rename rules are in
      // DGV_Text_CellValueChanged.
      if (bAllowUserToAddRows) DGV_Text.Columns[0].ReadOnly = false;
      CL_aldenorLanguages.Fill_ChkLB_Language(this.ChkLB_Language);

      // The grid is filled before the CellValueChanged handler is attached, so the initial values
      // are not treated as edits.
      this.Fill_DataGrid();

      this.DGV_Text.CellValueChanged   += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Text_CellValueChanged);

      // Paste stays disabled until StartCopy checks ChkB_Copy, whose CheckedChanged handler turns
      // these buttons on.
      BUT_Paste.Enabled = false;
      BUT_SearchPaste.Enabled = false;
      BUT_SearchPaste.Text = "Replace and\nFind Next";
    }
    #endregion Constructor -----------------------------------------------------------------------

    #region Public Methods -----------------------------------------------------------------------

    /// <summary>
    /// DataModified.
    /// </summary>
    /// <returns>true if data has been modified otherwise false.</returns>
    public bool DataModified { get { return m_bModified; } }

    /// <summary>
    /// Returns the clone, which holds all edits made in the dialog whether it closed with OK or
    /// Cancel.
    /// </summary>
    public CL_aldenorMLResources TextContainer { get { return m_clTextContainer; } }
    public int ColumnCount { get { return DGV_Text.ColumnCount; } }
    public int GetColumnWidth(int nIndex) { return this.DGV_Text.Columns[nIndex].Width; }
    public void SetColumnWidth(int nIndex, int nWidth) { this.DGV_Text.Columns[nIndex].Width = nWidth; }
    /// <summary>
    /// These accessors let a caller read and restore column widths and which languages are shown;
    /// an indeterminate check state reads as unchecked.
    /// </summary>
    public int GetLanguageItemsCount { get { return this.ChkLB_Language.Items.Count; } }
    public string GetLanguageKey(int nIndex) { return this.ChkLB_Language.Items[nIndex].ToString(); }
    public bool GetLanguageItemChecked(int nIndex) { return (this.ChkLB_Language.GetItemCheckState(nIndex) == CheckState.Checked); }
    public void SetLanguageItemChecked(int nIndex, bool bChecked) { this.ChkLB_Language.SetItemChecked(nIndex, bChecked); }

    #endregion Public Methods --------------------------------------------------------------------

    #region Private Methods ----------------------------------------------------------------------

    /// <summary>
    /// Puts the form 20 pixels from the bottom right of the primary monitor; a 1100 by 700 form on
    /// a 1920 by 1080 screen gets Top 360 and Left 800.
    /// </summary>
    private void FRM_EditResources_Load(object sender, EventArgs e)
    {
      this.Top = (SystemInformation.PrimaryMonitorSize.Height - this.Height) - 20;
      this.Left = (SystemInformation.PrimaryMonitorSize.Width - this.Width) - 20;
    }

    /// <summary>
    /// Adds one column per language, each tagged with its eML_Language, then one row per text
    /// group; cell 0 holds the name and, in its Tag, the group object itself.
    /// </summary>
    private void Fill_DataGrid()
    {
      CL_aldenorLanguages.Add_DGV_Columns_Language(this.DGV_Text);
      // All rows are created at once and filled by position; the sort afterwards reorders them,
      // which is why later code finds the group through the Tag and not through the row index.
      this.DGV_Text.Rows.Add(m_clTextContainer.TextResources.Count);
      int            nRow = -1;
      string         csText;
      int            nItem;
      eML_Language   eLanguage;
      foreach (CL_aldenorML_TextGroup clText in m_clTextContainer.TextResources.Values)
      {
        csText = clText.Name;
        nRow++;
        this.DGV_Text.Rows[nRow].Cells[0].Value = csText;
        this.DGV_Text.Rows[nRow].Cells[0].Tag = clText;
        for (nItem = 1; nItem < this.DGV_Text.ColumnCount; nItem++)
        {
          eLanguage = (eML_Language)this.DGV_Text.Columns[nItem].Tag;
          this.DGV_Text.Rows[nRow].Cells[nItem].Value = m_clTextContainer.Item(csText, eLanguage);
          // Red marks a language the container lacks for this ID; Find_Data skips red cells.
          if (!m_clTextContainer.Exist(csText, eLanguage)) this.DGV_Text.Rows[nRow].Cells[nItem].Style.ForeColor = Color.Red;
        }
      }
      
      this.DGV_Text.Sort(this.DGV_Text.Columns[0], ListSortDirection.Ascending);
    }

    /// <summary>
    /// Same fill as Fill_DataGrid but on existing columns, with the handler detached so that
    /// clearing and refilling rows is not written back as edits; afterwards blue edit marks are
    /// gone.
    /// </summary>
    private void Update_DataGrid()
    {
      this.DGV_Text.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Text_CellValueChanged);
      this.DGV_Text.Rows.Clear();
      this.DGV_Text.Rows.Add(m_clTextContainer.TextResources.Count);
      int            nRow = -1;
      string         csText;
      int            nItem;
      eML_Language eLanguage;
      foreach (CL_aldenorML_TextGroup clText in m_clTextContainer.TextResources.Values)
      {
        csText = clText.Name;
        nRow++;
        this.DGV_Text.Rows[nRow].Cells[0].Value = csText;
        this.DGV_Text.Rows[nRow].Cells[0].Tag = clText;
        for (nItem = 1; nItem < this.DGV_Text.ColumnCount; nItem++)
        {
          eLanguage = (eML_Language)this.DGV_Text.Columns[nItem].Tag;
          this.DGV_Text.Rows[nRow].Cells[nItem].Value = m_clTextContainer.Item(csText, eLanguage);
          if (!m_clTextContainer.Exist(csText, eLanguage)) this.DGV_Text.Rows[nRow].Cells[nItem].Style.ForeColor = Color.Red;
        }
      }
      
      this.DGV_Text.Sort(this.DGV_Text.Columns[0], ListSortDirection.Ascending);
      this.DGV_Text.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_Text_CellValueChanged);
    }

    /// <summary>Cancel button clicked.</summary>
    private void BUT_Cancel_Click(object sender, EventArgs e)
    {
      // Exit dialog
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>Ok button clicked.</summary>
    private void BUT_Ok_Click(object sender, EventArgs e)
    {
      // Exit dialog
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void BUT_Import_Click(object sender, EventArgs e)
    {
      this.ImportFrom();
      this.Update_DataGrid();
    }

    private void BUT_Export_Click(object sender, EventArgs e)
    {
      this.ExportAs();
    }

    /// <summary>
    /// Asks for a target file, defaulting to the container's own file name, writes the container as
    /// XML and rebuilds the grid; on Cancel nothing is written.
    /// </summary>
    private void SaveAs()
    {
      SaveFileDialog dlgSaveFile = new SaveFileDialog();
      dlgSaveFile.Title = "Save Resourcefile as...";
      dlgSaveFile.CheckPathExists = true;
      dlgSaveFile.AddExtension = true;
      dlgSaveFile.DefaultExt = "gxres";
      dlgSaveFile.Filter = "CyneTo Resourcefile (*.gxres)|*.gxres";
      dlgSaveFile.InitialDirectory = Application.StartupPath;
      dlgSaveFile.FileName = m_clTextContainer.FileName;

      // Show save file dialog.
      DialogResult drOpenFile = dlgSaveFile.ShowDialog();
      if (drOpenFile != DialogResult.OK) return;

      m_clTextContainer.SerializeXML(dlgSaveFile.FileName);

      this.Update_DataGrid();
    }

    private void BUT_Save_Click(object sender, EventArgs e)
    {
      // A container without a file name cannot be saved in place, so the user is asked for one.
      if (String.IsNullOrEmpty(m_clTextContainer.FileName))
      {
        this.SaveAs();
      }
      else
      {
        m_clTextContainer.SerializeXML(m_clTextContainer.FileName);
        this.Update_DataGrid();
      }
    }

    private void BUT_SaveAs_Click(object sender, EventArgs e)
    {
      this.SaveAs();
    }

    /// <summary>
    /// Writes a user edit back into the container. Column 0 renames the group; any other column
    /// sets or removes that language's text for the row's ID.
    /// </summary>
    private void DGV_Text_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      // Set only while m_Menu_DeleteLanguageItem_Click writes a cell itself.
      if (m_bCellValueChanged) return;

      int                  nRow = e.RowIndex;
      int                  nColumn = e.ColumnIndex;
      string               csOriginal = null;
      CL_aldenorML_TextGroup     clTextGroup;
      CL_aldenorML_TextGroup     clTextGroupNew;
      eML_Language eLanguage;

      if (nColumn < 1 && !m_bAllowUserToAddRows) return;

      // A rename is refused by writing the old name back; that write raises this event again, and
      // that pass sees the name equal to the group's and returns.
      if (nColumn == 0)
      {
        clTextGroup = (CL_aldenorML_TextGroup)this.DGV_Text.Rows[nRow].Cells[0].Tag;
        if (clTextGroup == null) return;

        if (DGV_Text.Rows[nRow].Cells[0].Value == null)
        {
          DGV_Text.Rows[nRow].Cells[0].Value = clTextGroup.Name;
          return;
        }

        // The new ID is trimmed, so "  Key " becomes "Key"; an ID that is only blanks is refused.
        csOriginal = this.DGV_Text.Rows[nRow].Cells[0].Value.ToString().Trim();
        if (String.IsNullOrEmpty(csOriginal))
        {
          DGV_Text.Rows[nRow].Cells[0].Value = clTextGroup.Name;
          return;
        }

        // identische ID
        if (csOriginal.Equals(clTextGroup.Name)) return;

        if (m_clTextContainer.Exist(csOriginal))
        {
          // ID existiert bereits
          DGV_Text.Rows[nRow].Cells[0].Value = clTextGroup.Name;
          return;
        }

        // ChangeName returns the renamed group, which replaces the one in the Tag so later renames
        // start from it; a null result means the rename failed and the old name is restored.
        clTextGroupNew = m_clTextContainer.ChangeName(clTextGroup.Name, csOriginal);
        if (clTextGroupNew != null)
          DGV_Text.Rows[nRow].Cells[0].Tag = clTextGroupNew;
        else
          DGV_Text.Rows[nRow].Cells[0].Value = clTextGroup.Name;
      }
      else
      {
        eLanguage = (eML_Language)this.DGV_Text.Columns[nColumn].Tag;
        csOriginal = DGV_Text.Rows[nRow].Cells[0].Value.ToString();
        // A cleared cell removes the entry for that language; any other value adds or overwrites
        // it.
        if (this.DGV_Text.Rows[nRow].Cells[nColumn].Value == null)
          m_clTextContainer.Delete(csOriginal, eLanguage);
        else
          m_clTextContainer.Add(csOriginal, eLanguage, DGV_Text.Rows[nRow].Cells[nColumn].Value.ToString());
        // Blue marks the cell as edited and replaces any red missing-language mark.
        DGV_Text.Rows[nRow].Cells[nColumn].Style.ForeColor = Color.Blue;
        m_bModified = true;
      }

    }

    /// <summary>
    /// Adding with a null name returns the ID the container gave the new empty group, which is
    /// shown in the ID cell.
    /// </summary>
    private void DGV_Text_UserAddedRow(object sender, DataGridViewRowEventArgs e)
    {
      string         csID = m_clTextContainer.Add(null, "");
      CL_aldenorML_TextGroup clTextGroup = m_clTextContainer.TextGroup(csID);
      // e.Row is the grid's new-record row, so the row the user has just begun is the one above
      // it.
      int            nIndex = e.Row.Index - 1;
      this.DGV_Text.Rows[nIndex].Cells[0].Value = csID;
      this.DGV_Text.Rows[nIndex].Cells[0].Tag = clTextGroup;
      DGV_Text.Rows[nIndex].Cells[0].Style.ForeColor = Color.Blue;
      m_bModified = true;
    }

    /// <summary>
    /// The group is removed by the ID shown in the deleted row's first cell.
    /// </summary>
    private void DGV_Text_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
    {
      DataGridViewRow dgvrRow = e.Row;
      string          csText = dgvrRow.Cells[0].Value.ToString();
      
      m_clTextContainer.Delete(csText);
      this.m_bModified = true;
    }

    /// <summary>
    /// Writes every grid column, hidden ones too, to the first sheet: row 0 holds the header texts
    /// and row n+1 holds grid row n, with empty grid cells left empty. The sheet is named after the
    /// file, with '/' replaced by '-'.
    /// </summary>
    private void ExportXls(string csFileName)
    {
      C1.C1Excel.C1XLBook XLBook = new C1.C1Excel.C1XLBook();
      C1.C1Excel.XLSheet XLSheet = null;

      XLBook.Clear();
      XLBook.Sheets.Clear();
      try
      {
        string csSheetName = Path.GetFileNameWithoutExtension(csFileName);
        csSheetName = csSheetName.Replace('/', '-');
        XLSheet = XLBook.Sheets.Add(csSheetName);

        int nRowCounter = 0;

        // -- Add Header 
        int nColumn = 0;
        while (nColumn < this.DGV_Text.Columns.Count)
        {
          XLSheet[0, nColumn].Value = this.DGV_Text.Columns[nColumn].HeaderText;
          nColumn++;
        }

        // -- write data
        object objValue;
        int nRow = 0;
        while (nRow < this.DGV_Text.Rows.Count)
        {
          nRowCounter++;
          nColumn = 0;
          while (nColumn < this.DGV_Text.Columns.Count)
          {
            objValue = this.DGV_Text.Rows[nRow].Cells[nColumn].Value;
            if (objValue == null) { nColumn++; continue; }
            XLSheet[nRowCounter, nColumn].Value = objValue.ToString();
            nColumn++;
          }
          nRow++;
        }//end while

        // A save failure gets its own message; anything failing earlier ends in the outer catch.
        try
        {
          XLBook.Sheets.SelectedIndex = 0;
          XLBook.Save(csFileName);
        }
        catch (COMException)
        {
          MessageBox.Show("Error saving the xls-File");
        }
      }
      catch
      {
        MessageBox.Show("Error exporting the language table");
      }
    }

    /// <summary>
    /// Reads the first sheet. Row 0 gives the languages from column 1 rightwards, row 1 onwards
    /// gives one ID in column 0 followed by one text per language, and each changed text is written
    /// into the container.
    /// </summary>
    private void ImportXls(string csFileName)
    {
      C1.C1Excel.C1XLBook XLBook = new C1.C1Excel.C1XLBook();
      C1.C1Excel.XLSheet XLSheet = null;
      List<eML_Language>    eLanguage = new List<eML_Language>();

      try
      {
        // load excel file
        XLBook.Load(csFileName);

        // open first Tabellenblatt
        XLSheet = XLBook.Sheets[0];

        // check for supported languages
        int    nRow = 0;
        int    nColumn = 1;
        string csID = string.Empty;
        string csText = string.Empty;
        string csOriginal = string.Empty;

        // The language list ends at the first empty header cell; the first two characters of each
        // header must parse as an eML_Language name, or the exception ends the import in the
        // catch.
        while (XLSheet[nRow, nColumn].Value != null)
        {
          string csLanguage = ((string)XLSheet[nRow, nColumn].Value).Substring(0, 2);
          eML_Language aldenorLanguage = (eML_Language)Enum.Parse(typeof(eML_Language), csLanguage);
          eLanguage.Add(aldenorLanguage);
          nColumn++;
        }

        nRow = 1;
        nColumn = 0;
        // Rows are read until the first empty ID cell, so a blank row ends the import.
        while (XLSheet[nRow, nColumn].Value != null)
        {
          csID = (string)XLSheet[nRow, nColumn].Value;

          int nL = 0;
          while (nL < eLanguage.Count)
          {
            // The column is advanced before reading, so language nL is read from column nL + 1:
            // with three languages a row uses columns 1, 2 and 3.
            nColumn++;
            if (XLSheet[nRow, nColumn].Value == null) { nL++; continue; }
            csText = (string)XLSheet[nRow, nColumn].Value;
            if (String.IsNullOrEmpty(csText)) { nL++; continue; }
            csOriginal = m_clTextContainer.Text(csID, eLanguage[nL]);
            // Empty cells and texts equal to the stored ones are skipped, so m_bModified is only
            // set by real changes.
            if (!String.IsNullOrEmpty(csOriginal) && csText.Equals(csOriginal)) { nL++; continue; }
            
            // Changes made before an exception stay in the container, since the catch only shows a
            // message.
            m_clTextContainer.Modify(csID, eLanguage[nL], csText);
            m_bModified = true;
            nL++;
          }

          nRow++;
          nColumn = 0;
        }//end while
      }
      catch { MessageBox.Show("Error importing the language table!"); }
    }

    /// <summary>
    /// Offers a fixed default file name in the application folder and passes the chosen path to
    /// ExportXls.
    /// </summary>
    private void ExportAs()
    {
      try
      {
        SaveFileDialog aldenorSaveFileDialog = new SaveFileDialog();
        string         csFileName = "aldenorResource_Translate.xls";

        aldenorSaveFileDialog.Title = "Save as...";
        aldenorSaveFileDialog.CheckPathExists = true;
        aldenorSaveFileDialog.AddExtension = true;
        aldenorSaveFileDialog.DefaultExt = "xls";
        aldenorSaveFileDialog.Filter = "XLS-file (*.xls)|*.xls";
        aldenorSaveFileDialog.FileName = csFileName;
        aldenorSaveFileDialog.InitialDirectory = Application.StartupPath;

        DialogResult aldenorOpenResult = aldenorSaveFileDialog.ShowDialog();
        if (aldenorOpenResult != DialogResult.OK) return;

        csFileName = aldenorSaveFileDialog.FileName;
        this.ExportXls(csFileName);
      }
      catch (Exception exc)
      {
        MessageBox.Show(exc.Message);
        Debug.Print("Error in FRM_TranslateText.ExportAs");
      }
    }

    /// <summary>
    /// Mirrors ExportAs for reading; the caller rebuilds the grid afterwards, also when the dialog
    /// was cancelled.
    /// </summary>
    private void ImportFrom()
    {
      try
      {
        OpenFileDialog dlgOpenFile = new OpenFileDialog();
        string         csFileName = "aldenorResource_Translate.xls";

        dlgOpenFile.Title = "Open Excel-file...";
        dlgOpenFile.CheckPathExists = true;
        dlgOpenFile.AddExtension = true;
        dlgOpenFile.DefaultExt = "xls";
        dlgOpenFile.Filter = "XLS-file (*.xls)|*.xls";
        dlgOpenFile.FileName = csFileName;
        dlgOpenFile.InitialDirectory = Application.StartupPath;

        DialogResult drOpen = dlgOpenFile.ShowDialog();
        if (drOpen != DialogResult.OK) return;

        csFileName = dlgOpenFile.FileName;
        this.ImportXls(csFileName);
      }
      catch (Exception exc)
      {
        MessageBox.Show(exc.Message);
        Debug.Print("Error in FRM_TranslateText.ImportFrom");
      }
    }
    #endregion Private Methods -------------------------------------------------------------------

    /// <summary>
    /// Takes the first selected cell's text as the replacement for Paste and shows it in EDT_Copy.
    /// Checking ChkB_Copy enables the paste buttons, and MultiSelect is turned on so several target
    /// cells can be selected.
    /// </summary>
    private void StartCopy()
    {
      m_csFind = this.EDT_Search.Text;
      this.EDT_Copy.Text = String.Empty;

      if (DGV_Text.SelectedCells.Count == 0)
      {
        m_csCopy = null;
        this.ChkB_Copy.Checked = false;
        this.EDT_Copy.Text = String.Empty;
        return;
      }
      int nRow = DGV_Text.SelectedCells[0].RowIndex;
      int nColumn = DGV_Text.SelectedCells[0].ColumnIndex;

      // ID cells and empty cells give nothing to copy, so copy mode is switched off.
      if (nColumn < 1 || DGV_Text.Rows[nRow].Cells[nColumn].Value == null) 
      { 
        m_csCopy = null; 
        this.ChkB_Copy.Checked = false;
        return; 
      }

      m_csCopy = DGV_Text.Rows[nRow].Cells[nColumn].Value.ToString();
      this.DGV_Text.MultiSelect = true;
      this.ChkB_Copy.Checked = true;
      this.EDT_Copy.Text = m_csCopy;
    }

    /// <summary>
    /// Applies the replacement text from EDT_Copy to every selected cell. With an empty search text
    /// each cell is overwritten; otherwise only cells containing the search text change. Each write
    /// raises CellValueChanged, which stores the new text in the container.
    /// </summary>
    private void Paste()
    {
      m_csCopy = this.EDT_Copy.Text;
      m_csFind = this.EDT_Search.Text;
      if(DGV_Text.SelectedCells.Count == 0 || m_csCopy == null) return;

      int nRow = 0; int nColumn = 0;
      int nSelectedCell = 0;
      while (nSelectedCell < DGV_Text.SelectedCells.Count)
      {
        nRow = DGV_Text.SelectedCells[nSelectedCell].RowIndex;
        nColumn = DGV_Text.SelectedCells[nSelectedCell].ColumnIndex;
        // Reaching an ID-column cell ends the whole paste; cells handled before it keep their new
        // value.
        if (nColumn < 1) return;

        // search for find expression
        if(String.IsNullOrEmpty(m_csFind))
        {
          DGV_Text.Rows[nRow].Cells[nColumn].Value = m_csCopy;
        }
        else
        {
          // An empty cell holds no text to search, so it is skipped.
          if (DGV_Text.Rows[nRow].Cells[nColumn].Value == null) { nSelectedCell++; continue; }
          string csCellValue = DGV_Text.Rows[nRow].Cells[nColumn].Value.ToString();
          if (m_bMatchTotalCell)
          {
            bool bIdentical = csCellValue.Equals(m_csFind, m_bMatchCase ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase);
            if(bIdentical) DGV_Text.Rows[nRow].Cells[nColumn].Value = m_csCopy;
          }
          else
          {
            // Only the first match is replaced: cell "abcabc" with search "b" and replacement "X"
            // becomes "aXcabc".
            int nIndex = csCellValue.IndexOf(m_csFind, m_bMatchCase ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase);
            if (nIndex >= 0)
            {
              csCellValue = csCellValue.Remove(nIndex, m_csFind.Length);
              csCellValue = csCellValue.Insert(nIndex, m_csCopy);
            }
            DGV_Text.Rows[nRow].Cells[nColumn].Value = csCellValue;
          }
        }
        nSelectedCell++;
      }
    }    

    private void BUT_Copy_Click(object sender, EventArgs e)
    {
      this.StartCopy();
    }

    private void BUT_Paste_Click(object sender, EventArgs e)
    {
      this.Paste();
    }

    private void m_Menu_Copy_Click(object sender, EventArgs e)
    {
      this.StartCopy();
    }

    private void m_Menu_Paste_Click(object sender, EventArgs e)
    {
      this.Paste();
    }

    private void m_Menu_DeleteRow_Click(object sender, EventArgs e)
    {
      // The clicked cell is committed first, so that its commit cannot add the group back.
      DGV_Text.EndEdit();
      if (DGV_Text.SelectedCells.Count == 0) return;
      int nRow = DGV_Text.SelectedCells[0].RowIndex;
      CL_aldenorML_TextGroup clTextGroup = (CL_aldenorML_TextGroup)this.DGV_Text.Rows[nRow].Cells[0].Tag;
      if (clTextGroup == null) return;
      // The group is removed from the container's inner store by name, and the grid row only goes
      // if that removal succeeded.
      if (m_clTextContainer.m_clResContainer.Remove(clTextGroup.m_csName)) { DGV_Text.Rows.RemoveAt(nRow); m_bModified = true; }
    }

    private void m_Menu_DeleteLanguageItem_Click(object sender, EventArgs e)
    {
      // The clicked cell is committed first, so that its commit cannot add the entry back.
      DGV_Text.EndEdit();
      // Works on exactly one selected language cell; the checks below return without change
      // otherwise.
      if (DGV_Text.SelectedCells.Count != 1) return;
      int nRow = DGV_Text.SelectedCells[0].RowIndex;
      int nColumn = DGV_Text.SelectedCells[0].ColumnIndex;
      if (nColumn <= 1) return;

      eML_Language eLanguage = (eML_Language)DGV_Text.Columns[nColumn].Tag;
      string csName = DGV_Text.Rows[nRow].Cells[0].Value.ToString();
      CL_aldenorML_TextGroup clTextGroup = m_clTextContainer.TextGroup(csName);
      if (clTextGroup == null) return;
      clTextGroup.m_clItems.Remove(eLanguage);
      m_bModified = true;

      // The flag keeps the handler from storing the refreshed value again, which would restore the
      // entry just removed.
      m_bCellValueChanged = true;
      // Shows what the container now returns for the removed language and marks the cell red when
      // no entry for it exists.
      DGV_Text.SelectedCells[0].Value = m_clTextContainer.Item(csName, eLanguage);
      if (!m_clTextContainer.Exist(csName, eLanguage)) DGV_Text.SelectedCells[0].Style.ForeColor = Color.Red;
      m_bCellValueChanged = false;
    }

    private void ChkB_MatchFullCell_CheckedChanged(object sender, EventArgs e)
    {
      m_bMatchTotalCell = ChkB_MatchFullCell.Checked;
    }

    private void ChkB_MatchCase_CheckedChanged(object sender, EventArgs e)
    {
      m_bMatchCase = ChkB_MatchCase.Checked;
    }

    private void ChkB_Copy_CheckedChanged(object sender, EventArgs e)
    {
      // Unchecking ends copy mode and clears the search and replacement texts kept in fields.
      BUT_Paste.Enabled = ChkB_Copy.Checked;
      BUT_SearchPaste.Enabled = ChkB_Copy.Checked;
      if (!ChkB_Copy.Checked) 
      {
        m_csFind = null;
        m_csCopy = null;
      }
    }

    /// <summary>
    /// Paste works on the current selection first; Find_Data then starts from the first selected
    /// cell and selects the next match.
    /// </summary>
    private void BUT_SearchPaste_Click(object sender, EventArgs e)
    {
      this.Paste();
      this.Find_Data();
    }

    private void ChkLB_Language_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      int nIndex = e.Index;
      bool bVisible = (e.NewValue == CheckState.Checked); 
      string csLanguage = this.ChkLB_Language.Items[nIndex].ToString();
      // List item n shows or hides grid column n + 2; items without such a column are ignored.
      int nTableColumn = nIndex + 2;
      if (nTableColumn >= this.DGV_Text.Columns.Count) return;
      this.DGV_Text.Columns[nTableColumn].Visible = bVisible;
    }

    /// <summary>
    /// Searches cell by cell, left to right and then down, starting after the first selected cell
    /// and wrapping from the last row to row 0. It selects and scrolls to the first match, or
    /// reselects the start cell when the search returns to it.
    /// </summary>
    private void Find_Data()
    {
      string              csOriginal = String.Empty;
      int                 nRow = 0;
      int                 nColumn = 0;
      m_csFind = this.EDT_Search.Text;
      bool                bSuccess;
      
      if (String.IsNullOrEmpty(m_csFind)) return;

      if (DGV_Text.SelectedCells.Count > 0)
      {
        nRow = DGV_Text.SelectedCells[0].RowIndex;
        nColumn = DGV_Text.SelectedCells[0].ColumnIndex;
      }
      m_nSearchStart = nRow;
      m_nSearchColumn = nColumn;

      // With 3 columns and column 2 selected in row 4, the search starts at row 5, column 0; if
      // row 5 does not exist it starts at row 0.
      nColumn++;
      if (nColumn >= DGV_Text.Columns.Count)
      {
        nRow++;
        nColumn = 0;
      }
      // Past the last row the search wraps to row 0.
      if (nRow >= DGV_Text.Rows.Count) nRow = 0;

      // The selection is cleared so that only the found cell, or the restored start cell, is
      // selected afterwards.
      DGV_Text.ClearSelection(); 
      while (nRow != m_nSearchStart || nColumn != m_nSearchColumn)
      {
        // Moving past the last column starts the next row, and past the last row the search goes
        // back to row 0.
        if (nColumn >= DGV_Text.Columns.Count)
        {
          nColumn = 0;
          nRow++;
          if (nRow >= DGV_Text.Rows.Count) nRow = 0;
          continue;
        }

        // no data here - skip to next cell
        if (DGV_Text.Rows[nRow].Cells[nColumn].Value == null) { nColumn++; continue; }

        // text not available
        if (DGV_Text.Rows[nRow].Cells[nColumn].Style.ForeColor == Color.Red) { nColumn++; continue; }

        bSuccess = false;
        csOriginal = DGV_Text.Rows[nRow].Cells[nColumn].Value.ToString();
        if (m_bMatchTotalCell)
          bSuccess = csOriginal.Equals(m_csFind, m_bMatchCase ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase);
        else
          bSuccess = csOriginal.IndexOf(m_csFind, m_bMatchCase ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase) >= 0;
        if (bSuccess)
        {
          DGV_Text.Rows[nRow].Cells[nColumn].Selected = true;
          DGV_Text.FirstDisplayedScrollingRowIndex = nRow;
          return;
        }

        // go to next cell
        nColumn++;
      }

      // restore initial selected cell
      DGV_Text.Rows[m_nSearchStart].Cells[m_nSearchColumn].Selected = true;
      DGV_Text.FirstDisplayedScrollingRowIndex = nRow;
    }

    private void BUT_Find_Click(object sender, EventArgs e)
    {
      this.Find_Data();
    }

    private void FRM_EditResources_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // F3 runs the search from the form's key events, which see keys first because KeyPreview is
      // set, and from the search box.
      if (e.KeyCode == Keys.F3) Find_Data();
    }

    private void FRM_EditResources_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F3) Find_Data();
    }

    private void EDT_Search_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F3) Find_Data();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Releases the designer components, such as the context menu, before the base form is
      // disposed.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_EditResources));
      this.BUT_Help = new System.Windows.Forms.Button();
      this.BUT_Ok = new System.Windows.Forms.Button();
      this.DGV_Text = new System.Windows.Forms.DataGridView();
      this.TextID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.m_ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.m_Menu_Copy = new System.Windows.Forms.ToolStripMenuItem();
      this.m_Menu_Paste = new System.Windows.Forms.ToolStripMenuItem();
      this.m_Menu_T1 = new System.Windows.Forms.ToolStripSeparator();
      this.m_Menu_DeleteRow = new System.Windows.Forms.ToolStripMenuItem();
      this.m_Menu_DeleteLanguageItem = new System.Windows.Forms.ToolStripMenuItem();
      this.BUT_Cancel = new System.Windows.Forms.Button();
      this.BUT_Export = new System.Windows.Forms.Button();
      this.BUT_Import = new System.Windows.Forms.Button();
      this.BUT_Copy = new System.Windows.Forms.Button();
      this.BUT_Paste = new System.Windows.Forms.Button();
      this.ChkB_Copy = new System.Windows.Forms.CheckBox();
      this.BUT_SearchPaste = new System.Windows.Forms.Button();
      this.EDT_Copy = new System.Windows.Forms.TextBox();
      this.BUT_Save = new System.Windows.Forms.Button();
      this.BUT_SaveAs = new System.Windows.Forms.Button();
      this.ChkLB_Language = new System.Windows.Forms.CheckedListBox();
      this.label1 = new System.Windows.Forms.Label();
      this.EDT_Search = new System.Windows.Forms.TextBox();
      this.BUT_Find = new System.Windows.Forms.Button();
      this.LBL_Find = new System.Windows.Forms.Label();
      this.LBL_Copy = new System.Windows.Forms.Label();
      this.ChkB_MatchFullCell = new System.Windows.Forms.CheckBox();
      this.ChkB_MatchCase = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.DGV_Text)).BeginInit();
      this.m_ContextMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // BUT_Help
      // 
      this.BUT_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.BUT_Help.Location = new System.Drawing.Point(989, 412);
      this.BUT_Help.Name = "BUT_Help";
      this.BUT_Help.Size = new System.Drawing.Size(105, 23);
      this.BUT_Help.TabIndex = 7;
      this.BUT_Help.Text = "Help";
      this.BUT_Help.UseVisualStyleBackColor = true;
      // 
      // BUT_Ok
      // 
      this.BUT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.BUT_Ok.Location = new System.Drawing.Point(989, 670);
      this.BUT_Ok.Name = "BUT_Ok";
      this.BUT_Ok.Size = new System.Drawing.Size(105, 23);
      this.BUT_Ok.TabIndex = 11;
      this.BUT_Ok.Text = "Accept";
      this.BUT_Ok.UseVisualStyleBackColor = true;
      this.BUT_Ok.Click += new System.EventHandler(this.BUT_Ok_Click);
      // 
      // DGV_Text
      // 
      this.DGV_Text.AllowUserToAddRows = false;
      this.DGV_Text.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.DGV_Text.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.DGV_Text.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TextID});
      this.DGV_Text.ContextMenuStrip = this.m_ContextMenu;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.DGV_Text.DefaultCellStyle = dataGridViewCellStyle1;
      this.DGV_Text.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.DGV_Text.Location = new System.Drawing.Point(12, -1);
      this.DGV_Text.MultiSelect = false;
      this.DGV_Text.Name = "DGV_Text";
      this.DGV_Text.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.DGV_Text.Size = new System.Drawing.Size(895, 694);
      this.DGV_Text.TabIndex = 0;
      this.DGV_Text.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.DGV_Text_UserAddedRow);
      this.DGV_Text.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.DGV_Text_UserDeletedRow);
      // 
      // TextID
      // 
      this.TextID.HeaderText = "ID";
      this.TextID.Name = "TextID";
      this.TextID.ReadOnly = true;
      // 
      // m_ContextMenu
      // 
      this.m_ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_Menu_Copy,
            this.m_Menu_Paste,
            this.m_Menu_T1,
            this.m_Menu_DeleteRow,
            this.m_Menu_DeleteLanguageItem});
      this.m_ContextMenu.Name = "m_ContextMenu";
      this.m_ContextMenu.Size = new System.Drawing.Size(192, 98);
      // 
      // m_Menu_Copy
      // 
      this.m_Menu_Copy.Name = "m_Menu_Copy";
      this.m_Menu_Copy.Size = new System.Drawing.Size(191, 22);
      this.m_Menu_Copy.Text = "Kopieren";
      this.m_Menu_Copy.Click += new System.EventHandler(this.m_Menu_Copy_Click);
      // 
      // m_Menu_Paste
      // 
      this.m_Menu_Paste.Name = "m_Menu_Paste";
      this.m_Menu_Paste.Size = new System.Drawing.Size(191, 22);
      this.m_Menu_Paste.Text = "Ersetzen";
      this.m_Menu_Paste.Click += new System.EventHandler(this.m_Menu_Paste_Click);
      // 
      // m_Menu_T1
      // 
      this.m_Menu_T1.Name = "m_Menu_T1";
      this.m_Menu_T1.Size = new System.Drawing.Size(188, 6);
      // 
      // m_Menu_DeleteRow
      // 
      this.m_Menu_DeleteRow.Name = "m_Menu_DeleteRow";
      this.m_Menu_DeleteRow.Size = new System.Drawing.Size(191, 22);
      this.m_Menu_DeleteRow.Text = "Zeile Löschen";
      this.m_Menu_DeleteRow.Click += new System.EventHandler(this.m_Menu_DeleteRow_Click);
      // 
      // m_Menu_DeleteLanguageItem
      // 
      this.m_Menu_DeleteLanguageItem.Name = "m_Menu_DeleteLanguageItem";
      this.m_Menu_DeleteLanguageItem.Size = new System.Drawing.Size(191, 22);
      this.m_Menu_DeleteLanguageItem.Text = "Spracheintrag löschen";
      this.m_Menu_DeleteLanguageItem.Click += new System.EventHandler(this.m_Menu_DeleteLanguageItem_Click);
      // 
      // BUT_Cancel
      // 
      this.BUT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.BUT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.BUT_Cancel.Location = new System.Drawing.Point(989, 641);
      this.BUT_Cancel.Name = "BUT_Cancel";
      this.BUT_Cancel.Size = new System.Drawing.Size(105, 23);
      this.BUT_Cancel.TabIndex = 10;
      this.BUT_Cancel.Text = "Cancel";
      this.BUT_Cancel.UseVisualStyleBackColor = true;
      this.BUT_Cancel.Click += new System.EventHandler(this.BUT_Cancel_Click);
      // 
      // BUT_Export
      // 
      this.BUT_Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.BUT_Export.Location = new System.Drawing.Point(989, 488);
      this.BUT_Export.Name = "BUT_Export";
      this.BUT_Export.Size = new System.Drawing.Size(105, 23);
      this.BUT_Export.TabIndex = 9;
      this.BUT_Export.Text = "Export";
      this.BUT_Export.UseVisualStyleBackColor = true;
      this.BUT_Export.Click += new System.EventHandler(this.BUT_Export_Click);
      // 
      // BUT_Import
      // 
      this.BUT_Import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.BUT_Import.Location = new System.Drawing.Point(989, 459);
      this.BUT_Import.Name = "BUT_Import";
      this.BUT_Import.Size = new System.Drawing.Size(105, 23);
      this.BUT_Import.TabIndex = 8;
      this.BUT_Import.Text = "Import";
      this.BUT_Import.UseVisualStyleBackColor = true;
      this.BUT_Import.Click += new System.EventHandler(this.BUT_Import_Click);
      // 
      // BUT_Copy
      // 
      this.BUT_Copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.BUT_Copy.Location = new System.Drawing.Point(989, 134);
      this.BUT_Copy.Name = "BUT_Copy";
      this.BUT_Copy.Size = new System.Drawing.Size(113, 23);
      this.BUT_Copy.TabIndex = 2;
      this.BUT_Copy.Text = "Copy";
      this.BUT_Copy.UseVisualStyleBackColor = true;
      this.BUT_Copy.Click += new System.EventHandler(this.BUT_Copy_Click);
      // 
      // BUT_Paste
      // 
      this.BUT_Paste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.BUT_Paste.Location = new System.Drawing.Point(989, 163);
      this.BUT_Paste.Name = "BUT_Paste";
      this.BUT_Paste.Size = new System.Drawing.Size(113, 23);
      this.BUT_Paste.TabIndex = 4;
      this.BUT_Paste.Text = "Paste";
      this.BUT_Paste.UseVisualStyleBackColor = true;
      this.BUT_Paste.Click += new System.EventHandler(this.BUT_Paste_Click);
      // 
      // ChkB_Copy
      // 
      this.ChkB_Copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ChkB_Copy.AutoSize = true;
      this.ChkB_Copy.Location = new System.Drawing.Point(968, 139);
      this.ChkB_Copy.Name = "ChkB_Copy";
      this.ChkB_Copy.Size = new System.Drawing.Size(15, 14);
      this.ChkB_Copy.TabIndex = 1;
      this.ChkB_Copy.UseVisualStyleBackColor = true;
      this.ChkB_Copy.CheckedChanged += new System.EventHandler(this.ChkB_Copy_CheckedChanged);
      // 
      // BUT_SearchPaste
      // 
      this.BUT_SearchPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.BUT_SearchPaste.Location = new System.Drawing.Point(989, 192);
      this.BUT_SearchPaste.Name = "BUT_SearchPaste";
      this.BUT_SearchPaste.Size = new System.Drawing.Size(113, 44);
      this.BUT_SearchPaste.TabIndex = 5;
      this.BUT_SearchPaste.Text = "Replace and Find Next";
      this.BUT_SearchPaste.UseVisualStyleBackColor = true;
      this.BUT_SearchPaste.Click += new System.EventHandler(this.BUT_SearchPaste_Click);
      // 
      // EDT_Copy
      // 
      this.EDT_Copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.EDT_Copy.Location = new System.Drawing.Point(989, 38);
      this.EDT_Copy.Name = "EDT_Copy";
      this.EDT_Copy.Size = new System.Drawing.Size(113, 20);
      this.EDT_Copy.TabIndex = 3;
      // 
      // BUT_Save
      // 
      this.BUT_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.BUT_Save.Location = new System.Drawing.Point(989, 550);
      this.BUT_Save.Name = "BUT_Save";
      this.BUT_Save.Size = new System.Drawing.Size(105, 23);
      this.BUT_Save.TabIndex = 12;
      this.BUT_Save.Text = "Save";
      this.BUT_Save.UseVisualStyleBackColor = true;
      this.BUT_Save.Click += new System.EventHandler(this.BUT_Save_Click);
      // 
      // BUT_SaveAs
      // 
      this.BUT_SaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.BUT_SaveAs.Location = new System.Drawing.Point(989, 579);
      this.BUT_SaveAs.Name = "BUT_SaveAs";
      this.BUT_SaveAs.Size = new System.Drawing.Size(105, 23);
      this.BUT_SaveAs.TabIndex = 13;
      this.BUT_SaveAs.Text = "Save as...";
      this.BUT_SaveAs.UseVisualStyleBackColor = true;
      this.BUT_SaveAs.Click += new System.EventHandler(this.BUT_SaveAs_Click);
      // 
      // ChkLB_Language
      // 
      this.ChkLB_Language.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ChkLB_Language.FormattingEnabled = true;
      this.ChkLB_Language.Location = new System.Drawing.Point(968, 270);
      this.ChkLB_Language.Name = "ChkLB_Language";
      this.ChkLB_Language.Size = new System.Drawing.Size(134, 124);
      this.ChkLB_Language.TabIndex = 14;
      this.ChkLB_Language.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ChkLB_Language_ItemCheck);
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(968, 254);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(83, 13);
      this.label1.TabIndex = 15;
      this.label1.Text = "Spaltenanzeige:";
      // 
      // EDT_Search
      // 
      this.EDT_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.EDT_Search.Location = new System.Drawing.Point(989, 12);
      this.EDT_Search.Name = "EDT_Search";
      this.EDT_Search.Size = new System.Drawing.Size(113, 20);
      this.EDT_Search.TabIndex = 16;
      this.EDT_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EDT_Search_KeyDown);
      // 
      // BUT_Find
      // 
      this.BUT_Find.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.BUT_Find.Location = new System.Drawing.Point(989, 105);
      this.BUT_Find.Name = "BUT_Find";
      this.BUT_Find.Size = new System.Drawing.Size(113, 23);
      this.BUT_Find.TabIndex = 17;
      this.BUT_Find.Text = "Find Next (F3)";
      this.BUT_Find.UseVisualStyleBackColor = true;
      this.BUT_Find.Click += new System.EventHandler(this.BUT_Find_Click);
      // 
      // LBL_Find
      // 
      this.LBL_Find.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.LBL_Find.AutoSize = true;
      this.LBL_Find.Location = new System.Drawing.Point(913, 15);
      this.LBL_Find.Name = "LBL_Find";
      this.LBL_Find.Size = new System.Drawing.Size(30, 13);
      this.LBL_Find.TabIndex = 18;
      this.LBL_Find.Text = "Find:";
      // 
      // LBL_Copy
      // 
      this.LBL_Copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.LBL_Copy.AutoSize = true;
      this.LBL_Copy.Location = new System.Drawing.Point(913, 41);
      this.LBL_Copy.Name = "LBL_Copy";
      this.LBL_Copy.Size = new System.Drawing.Size(72, 13);
      this.LBL_Copy.TabIndex = 19;
      this.LBL_Copy.Text = "Replace with:";
      // 
      // ChkB_MatchFullCell
      // 
      this.ChkB_MatchFullCell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ChkB_MatchFullCell.AutoSize = true;
      this.ChkB_MatchFullCell.Location = new System.Drawing.Point(916, 64);
      this.ChkB_MatchFullCell.Name = "ChkB_MatchFullCell";
      this.ChkB_MatchFullCell.Size = new System.Drawing.Size(98, 17);
      this.ChkB_MatchFullCell.TabIndex = 21;
      this.ChkB_MatchFullCell.Text = "Match total cell";
      this.ChkB_MatchFullCell.UseVisualStyleBackColor = true;
      this.ChkB_MatchFullCell.CheckedChanged += new System.EventHandler(this.ChkB_MatchFullCell_CheckedChanged);
      // 
      // ChkB_MatchCase
      // 
      this.ChkB_MatchCase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ChkB_MatchCase.AutoSize = true;
      this.ChkB_MatchCase.Location = new System.Drawing.Point(916, 82);
      this.ChkB_MatchCase.Name = "ChkB_MatchCase";
      this.ChkB_MatchCase.Size = new System.Drawing.Size(82, 17);
      this.ChkB_MatchCase.TabIndex = 22;
      this.ChkB_MatchCase.Text = "Match case";
      this.ChkB_MatchCase.UseVisualStyleBackColor = true;
      this.ChkB_MatchCase.CheckedChanged += new System.EventHandler(this.ChkB_MatchCase_CheckedChanged);
      // 
      // FRM_EditResources
      // 
      this.AcceptButton = this.BUT_Ok;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1106, 705);
      this.Controls.Add(this.ChkB_MatchCase);
      this.Controls.Add(this.ChkB_MatchFullCell);
      this.Controls.Add(this.LBL_Copy);
      this.Controls.Add(this.LBL_Find);
      this.Controls.Add(this.BUT_Find);
      this.Controls.Add(this.EDT_Search);
      this.Controls.Add(this.BUT_SaveAs);
      this.Controls.Add(this.BUT_Save);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.BUT_Import);
      this.Controls.Add(this.ChkLB_Language);
      this.Controls.Add(this.EDT_Copy);
      this.Controls.Add(this.BUT_SearchPaste);
      this.Controls.Add(this.ChkB_Copy);
      this.Controls.Add(this.BUT_Paste);
      this.Controls.Add(this.BUT_Copy);
      this.Controls.Add(this.BUT_Export);
      this.Controls.Add(this.BUT_Cancel);
      this.Controls.Add(this.DGV_Text);
      this.Controls.Add(this.BUT_Ok);
      this.Controls.Add(this.BUT_Help);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "FRM_EditResources";
      this.Text = "CyneTo - Resources - Edit Text";
      this.Load += new System.EventHandler(this.FRM_EditResources_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FRM_EditResources_KeyDown);
      this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FRM_EditResources_PreviewKeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.DGV_Text)).EndInit();
      this.m_ContextMenu.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
