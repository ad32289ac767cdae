/*
 * Looks up UI strings by ID in a multilingual resource set and writes them onto WinForms elements
 * such as column headers, tooltips, menu items, labels and forms. LoadStringsFromFile or
 * SetLanguage choose the current language, and the GetTranslation overloads read from
 * m_clResources in that language or in one given per call. Every Translate variant funnels through
 * GetTranslation and treats a result that begins with "**ERR: " as a missing entry. When the file
 * failed to load, m_bUseInternal makes the default-taking and control-taking overloads keep their
 * defaults without any lookup.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;

using aldenor.Resources;

namespace aldenor.Language
  {
  //=============================================================================
  //
  // CL_aldenorLanguageSettings
  //
  //=============================================================================
  public class CL_aldenorLanguageSettings
    {
    /// <summary>
    /// Set to true when LoadStringsFromFile fails. The overloads that take a default or a target
    /// element check it first and leave the default or the element as it is. GetTranslation(id),
    /// GetTranslation(id, language), Translate(id) and GetResourceTranslation(id) do not check it
    /// and still query m_clResources.
    /// </summary>
    public bool                     m_bUseInternal   = false;
    /// <summary>
    /// Created in the constructor and never replaced, so it is never null here. Its AktLanguage is
    /// the language used by every lookup that takes no language argument.
    /// </summary>
    public CL_aldenorMLResources        m_clResources    = null;

    //---------------------------------------------------------------------------
    // CL_aldenorLanguageSettings
    //---------------------------------------------------------------------------
    public CL_aldenorLanguageSettings()
      {
      m_bUseInternal = false;
      m_clResources  = new CL_aldenorMLResources();
      }
    //---------------------------------------------------------------------------
    // LoadStringsFromFile
    //---------------------------------------------------------------------------
    public bool LoadStringsFromFile(string p_csLanguageFile, eAldenorLanguage p_eLanguage)
      {
      // The flag reflects only whether DeserializeXML reported success.
      bool bOk = m_clResources.DeserializeXML(p_csLanguageFile);
      m_bUseInternal = !bOk;
      // The language is set even when loading failed. The conversion goes through the enum
      // member's name: a member named EN gives "EN", which prefix-matches "EN English" and yields
      // eML_Language.EN. A name that matches no label gives NONE.
      m_clResources.AktLanguage = CL_aldenorLanguages.LanguageFromShortID(p_eLanguage.ToString());
      return bOk;
      }
    //---------------------------------------------------------------------------
    // SetLanguage
    //---------------------------------------------------------------------------
    public void SetLanguage(eAldenorLanguage p_eLanguage)
      {
        m_clResources.AktLanguage = CL_aldenorLanguages.LanguageFromShortID(p_eLanguage.ToString());
      }
    //---------------------------------------------------------------------------
    // GetTranslation
    //---------------------------------------------------------------------------
    public string GetTranslation(string p_csID)
    {
      // Uses m_clResources' current AktLanguage. A null result becomes a marker string, so an
      // absent ID "BtnOk" returns "**ERR: BtnOk" rather than null.
      string csU = m_clResources.Text(p_csID);
      if (csU == null)
        return "**ERR: " + p_csID;
      return csU;
    }
    //---------------------------------------------------------------------------
    // GetTranslation
    //---------------------------------------------------------------------------
    public string GetTranslation(string p_csID, eAldenorLanguage eLanguage)
    {
      // The language applies to this call only; AktLanguage is not changed.
      string csU = m_clResources.Text(p_csID, CL_aldenorLanguages.LanguageFromShortID(eLanguage.ToString()));
      if (csU == null)
        return "**ERR: " + p_csID;
      return csU;
    }
    //---------------------------------------------------------------------------
    // GetTranslation
    //---------------------------------------------------------------------------
    public string GetTranslation(string p_csID, string p_csDefault)
      {
      // After a failed load the default is returned without touching m_clResources.
      if (m_bUseInternal)
        return p_csDefault;
      string csU = m_clResources.Text(p_csID);
      if (csU == null)
        return p_csDefault;
      return csU;
      }
    //---------------------------------------------------------------------------
    // GetTranslation
    //---------------------------------------------------------------------------
    public string GetTranslation(string p_csID, string p_csDefault, eAldenorLanguage eLanguage)
      {
      if (m_bUseInternal)
        return p_csDefault;
      string csU = m_clResources.Text(p_csID, CL_aldenorLanguages.LanguageFromShortID(eLanguage.ToString()));
      if (csU == null)
        return p_csDefault;
      return csU;
      }
    //---------------------------------------------------------------------------
    // GetResourceTranslation
    //---------------------------------------------------------------------------
    public string GetResourceTranslation(string p_csID)
      {
      // A plain pass-through, so a miss returns the "**ERR: " marker.
      return GetTranslation(p_csID);
      }
    //---------------------------------------------------------------------------
    // GetResourceTranslation
    //---------------------------------------------------------------------------
    public string GetResourceTranslation(string p_csID, string p_csDefault)
      {
      return GetTranslation(p_csID, p_csDefault);
      }
    //---------------------------------------------------------------------------
    // Translate
    //---------------------------------------------------------------------------
    public void Translate(string p_csID, string p_csDefault, out string p_csUebersetzung)
      {
      // The default is assigned first so the out parameter is set on every path, including the
      // early return.
      p_csUebersetzung = p_csDefault;
      if (m_bUseInternal)
        return;
      string csU = GetTranslation(p_csID);
      // The marker test decides: any text that begins with "**ERR: " counts as missing and leaves
      // the default in place.
      if (!csU.StartsWith("**ERR: "))
        p_csUebersetzung = csU;
      }
    //---------------------------------------------------------------------------
    // Translate
    //---------------------------------------------------------------------------
    public string Translate(string p_csID)
      {
      // Unlike the default-taking overload, this one returns the marker string on a miss and
      // ignores m_bUseInternal.
      return GetTranslation(p_csID);
      }
    //---------------------------------------------------------------------------
    // Translate
    //---------------------------------------------------------------------------
    public string Translate(string p_csID, string p_csDefault)
      {
      if (m_bUseInternal)
        return p_csDefault;
      // Starts from the default and replaces it only when the lookup did not produce the marker.
      string csUebersetzung = p_csDefault;
      string csU = GetTranslation(p_csID);
      if (!csU.StartsWith("**ERR: "))
        csUebersetzung = csU;
      return csUebersetzung;
      }
    //---------------------------------------------------------------------------
    // Translate Column Headers
    //---------------------------------------------------------------------------
    public void Translate(string p_csID, ColumnHeader p_clColumnHeader)
      {
      if (m_bUseInternal)
        return;
      // On a miss or after a failed load the header keeps whatever text it already had.
      string csUebersetzung = GetTranslation(p_csID);
      if (!csUebersetzung.StartsWith("**ERR: "))
        p_clColumnHeader.Text = csUebersetzung;
      }
    //---------------------------------------------------------------------------
    // Translate Tooltips
    //---------------------------------------------------------------------------
    public void Translate(string p_csID, ToolStripItem p_clItem)
      {
      if (m_bUseInternal)
        return;
      // Sets ToolTipText, not Text. The overload is picked from the argument's static type: a
      // variable typed as ToolStripMenuItem reaches the next overload, which sets Text, while the
      // same item passed as ToolStripItem gets a tooltip here.
      string csUebersetzung = GetTranslation(p_csID);
      if (!csUebersetzung.StartsWith("**ERR: "))
        p_clItem.ToolTipText = csUebersetzung;
      }
    //---------------------------------------------------------------------------
    // Translate Buttons
    //---------------------------------------------------------------------------
    public void Translate(string p_csID, ToolStripMenuItem p_clMenuItem)
      {
      if (m_bUseInternal)
        return;
      // Sets the visible Text of the menu item.
      string csUebersetzung = GetTranslation(p_csID);
      if (!csUebersetzung.StartsWith("**ERR: "))
        p_clMenuItem.Text = csUebersetzung;
      }
    //---------------------------------------------------------------------------
    // TranslateTooltip
    //---------------------------------------------------------------------------
    public void TranslateTooltip(string p_csID, ToolTip p_clTooltip, Control p_clButton)
      {
      if (m_bUseInternal)
        return;
      // Registers the text for this control on the given ToolTip component; on a miss any earlier
      // tooltip stays.
      string csUebersetzung = GetTranslation(p_csID);
      if (!csUebersetzung.StartsWith("**ERR: "))
        p_clTooltip.SetToolTip(p_clButton, csUebersetzung);
      }
    //---------------------------------------------------------------------------
    // Translate
    //---------------------------------------------------------------------------
    public void Translate(string p_csID, DataGridViewColumn p_clCol)
      {
      if (m_bUseInternal)
        return;
      string csUebersetzung = GetTranslation(p_csID);
      // Like the text box overload, this sets the visible HeaderText and keeps the Name, so later
      // lookups by the column's name still find it.
      if (!csUebersetzung.StartsWith("**ERR: "))
        p_clCol.HeaderText = csUebersetzung;
      }
    //---------------------------------------------------------------------------
    // Translate
    //---------------------------------------------------------------------------
    public void Translate(string p_csID, DataGridViewTextBoxColumn p_clCol)
      {
      if (m_bUseInternal)
        return;
      // Chosen when the argument's static type is the text box column; the behavior matches the
      // DataGridViewColumn overload.
      string csUebersetzung = GetTranslation(p_csID);
      if (!csUebersetzung.StartsWith("**ERR: "))
        p_clCol.HeaderText = csUebersetzung;
      }
    //---------------------------------------------------------------------------
    // TranslateAdd
    //---------------------------------------------------------------------------
    public void TranslateAdd(string p_csID, string p_csDefault, out string p_csUebersetzung)
      {
      p_csUebersetzung = p_csDefault;
      if (m_bUseInternal)
        return;
      string csU = GetTranslation(p_csID);
      // The translation is appended to the default, e.g. default "Total: " and translation "42
      // items" give "Total: 42 items". On a miss only the default is returned.
      if (!csU.StartsWith("**ERR: "))
        p_csUebersetzung = p_csUebersetzung + csU;
      }
    //---------------------------------------------------------------------------
    // TranslateAddRight
    //---------------------------------------------------------------------------
    public void TranslateAddRight(string p_csID, Label p_clLabel, bool p_bLineBreak)
      {
      if (m_bUseInternal)
        return;
      string csUebersetzung = GetTranslation(p_csID);
      if (!csUebersetzung.StartsWith("**ERR: "))
        {
        // With the line break, label text "Name" and translation "Vorname" become
        // "Name\r\nVorname"; without it, "NameVorname".
        if (p_bLineBreak)
          p_clLabel.Text = p_clLabel.Text + "\r\n";
        p_clLabel.Text = p_clLabel.Text + csUebersetzung;
        }
      }
    //---------------------------------------------------------------------------
    // TranslateAddLeft
    //---------------------------------------------------------------------------
    public void TranslateAddLeft(string p_csID, Label p_clLabel, bool p_bLineBreak)
      {
      if (m_bUseInternal)
        return;
      string csUebersetzung = GetTranslation(p_csID);
      if (!csUebersetzung.StartsWith("**ERR: "))
        {
        // The break goes before the old text first, so "Name" and "Vorname" become
        // "Vorname\r\nName".
        if (p_bLineBreak)
          p_clLabel.Text = "\r\n" + p_clLabel.Text;
        p_clLabel.Text = csUebersetzung + p_clLabel.Text;
        }
      }
    //---------------------------------------------------------------------------
    // TranslateDataSetColumn
    //---------------------------------------------------------------------------
    public void TranslateDataSetColumn(string p_csID, string p_csColName, DataGridView p_clGrid)
      {
      if (m_bUseInternal)
        return;
      // A grid without a column of that name is left alone, and no lookup is made.
      if (!p_clGrid.Columns.Contains(p_csColName))
        {
        return;
        }
      string csUebersetzung = GetTranslation(p_csID);
      if (!csUebersetzung.StartsWith("**ERR: "))
        {
        // Any exception while setting the header is swallowed; the header keeps its old text.
        try { p_clGrid.Columns[p_csColName].HeaderText = csUebersetzung; }
        catch { }
        }
      }
    //---------------------------------------------------------------------------
    // Translate
    //---------------------------------------------------------------------------
    public void Translate(string p_csID, Control p_clControl)
      {
      if (m_bUseInternal)
        return;
      string csUebersetzung = GetTranslation(p_csID);
      if (!csUebersetzung.StartsWith("**ERR: "))
        {
        // Types are compared exactly, so a class derived from Button, Label and so on matches no
        // branch and is left unchanged, as is any unlisted control type. Only Form also accepts a
        // direct subclass, such as a designer form class; a class two levels below Form is not
        // matched.
        if (p_clControl.GetType().Equals(typeof(GroupBox)))
          {
          (p_clControl as GroupBox).Text = csUebersetzung;
          }
        else if (p_clControl.GetType().Equals(typeof(TextBox)))
          {
          (p_clControl as TextBox).Text = csUebersetzung;
          }
        else if (p_clControl.GetType().Equals(typeof(Label)))
          {
          (p_clControl as Label).Text = csUebersetzung;
          }
        else if (p_clControl.GetType().Equals(typeof(Button)))
          {
          (p_clControl as Button).Text = csUebersetzung;
          }
        else if (p_clControl.GetType().Equals(typeof(RadioButton)))
          {
          (p_clControl as RadioButton).Text = csUebersetzung;
          }
        else if (p_clControl.GetType().Equals(typeof(CheckBox)))
          {
          (p_clControl as CheckBox).Text = csUebersetzung;
          }
        else if (p_clControl.GetType().Equals(typeof(TabPage)))
          {
          (p_clControl as TabPage).Text = csUebersetzung;
          }
        else if (p_clControl.GetType().Equals(typeof(Form)) || p_clControl.GetType().BaseType.Equals(typeof(Form)))
          {
          (p_clControl as Form).Text = csUebersetzung;
          }
        }
      }

    }
  }
