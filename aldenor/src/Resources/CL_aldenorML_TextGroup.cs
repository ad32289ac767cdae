/*
 * Defines the supported languages and the text containers that the resource set serializes.
 * CL_aldenorLanguages keeps one static, ordered list of eight language entries and maps between
 * the enum, a display name and an international label that begins with the short code. It also
 * fills combo boxes, checked list boxes and grid columns from that list. A text group holds one
 * text item per language in a SortedList, and XML_GroupListe converts it to and from a list-based
 * form for XML. Lookups fall back to German when the requested language has no item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Imaging;

namespace aldenor.Resources
  {
  //==============================================================================
  //
  // CL_LanguageTyp
  //
  //==============================================================================
  internal class CL_LanguageTyp
    {
    /// <summary>
    /// Holds the enum value, a display name (returned by ToString) and an international label whose
    /// leading characters are the short code matched by LanguageFromShortID.
    /// </summary>
    internal eML_Language  m_eLanguage;
    internal string        m_csBezeichnung;
    internal string        m_csInternational;
    internal CL_LanguageTyp() { }
    internal CL_LanguageTyp(eML_Language eLanguage, string csBezeichnung, string csInternational)
      {
      m_eLanguage        = eLanguage;
      m_csBezeichnung    = csBezeichnung;
      m_csInternational  = csInternational;
      }
    public override string ToString()
      {
      return m_csBezeichnung;
      }
    public string InternationalText()
      {
      return m_csInternational;
      }
    }
  //==============================================================================
  //
  // CL_aldenorLanguages
  //
  //==============================================================================
  public class CL_aldenorLanguages
    {
    /// <summary>
    /// This list is static and shared by every instance. Init fills it anew on each call, so it
    /// holds the eight entries once however many instances are created.
    /// </summary>
    internal static List<CL_LanguageTyp> m_Languages = new List<CL_LanguageTyp>();
    public CL_aldenorLanguages()
      {
      Init();
      }
    public static void Init()
      {
      m_Languages.Clear();
      // Order matters: DE is at index 0, which Fill_ChkLB_Language skips and
      // Add_DGV_Columns_Language relies on, and LanguageFromShortID returns the first prefix
      // match.
      m_Languages.Add(new CL_LanguageTyp(eML_Language.DE, "Deutsch",    "DE Deutsch"));
      m_Languages.Add(new CL_LanguageTyp(eML_Language.EN, "Englisch",   "EN English"));
      m_Languages.Add(new CL_LanguageTyp(eML_Language.FR, "Französisch","FR Francaise"));
      m_Languages.Add(new CL_LanguageTyp(eML_Language.ES, "Spanisch",   "ES Español"));
      m_Languages.Add(new CL_LanguageTyp(eML_Language.IT, "Italienisch","IT Italian"));

      m_Languages.Add(new CL_LanguageTyp(eML_Language.PL, "Polnisch",   "PL Polnisch"));
      m_Languages.Add(new CL_LanguageTyp(eML_Language.CZ, "Tschechisch", "CZ Tschechisch"));
      m_Languages.Add(new CL_LanguageTyp(eML_Language.RU, "Russisch",   "RU Russisch"));
      }
    public static string Language(eML_Language eLanguage)
      {
      if (m_Languages.Count == 0)
        Init();
      // Default has no list entry, so it is answered before the search.
      if (eLanguage == eML_Language.Default)
        return "Default";
      for (int i = 0; i < CL_aldenorLanguages.m_Languages.Count; i++)
        {
        if (CL_aldenorLanguages.m_Languages[i].m_eLanguage == eLanguage)
          return CL_aldenorLanguages.m_Languages[i].m_csBezeichnung;
        }
      // Reached for any value without an entry, such as NONE.
      return "Unknown";
      }
    public static string LanguageInt(eML_Language eLanguage)
      {
      if (m_Languages.Count == 0)
        Init();
      if (eLanguage == eML_Language.Default)
        return "Default";
      for (int i = 0; i < CL_aldenorLanguages.m_Languages.Count; i++)
        {
        if (CL_aldenorLanguages.m_Languages[i].m_eLanguage == eLanguage)
          return CL_aldenorLanguages.m_Languages[i].m_csInternational;
        }
      // Falls back to the enum member's name instead of "Unknown".
      return eLanguage.ToString();
      }

    public static eML_Language LanguageFromShortID(string csLanguageID)
      {
      if (m_Languages.Count == 0)
        Init();
      // The comparison is case-sensitive; a null ID throws here.
      if (csLanguageID.Equals("Default"))
        return eML_Language.Default;
      for (int i = 0; i < CL_aldenorLanguages.m_Languages.Count; i++)
        {
        // This is a prefix test, not equality: "EN" matches "EN English", and the first entry that
        // matches in list order wins. An ID matching no label yields NONE.
        if (CL_aldenorLanguages.m_Languages[i].m_csInternational.StartsWith(csLanguageID))
          return CL_aldenorLanguages.m_Languages[i].m_eLanguage;
        }
      return eML_Language.NONE;
      }
    //---------------------------------------------------------------------------
    // Fill_CB_Language
    //---------------------------------------------------------------------------
    public static void Fill_CB_Language(ComboBox CB_Language, eML_Language eAktLanguage)
      {
      if (m_Languages.Count == 0)
        Init();
      // Items is not cleared, so a second call adds all eight labels again.
      for (int i = 0; i < CL_aldenorLanguages.m_Languages.Count; i++)
        {
        CB_Language.Items.Add(CL_aldenorLanguages.m_Languages[i].m_csInternational);
        }
      // For Default this sets the text to "Default", which is not one of the added items.
      CB_Language.Text = LanguageInt(eAktLanguage);
      }
    //---------------------------------------------------------------------------
    // Fill_ChkLB_Language
    //---------------------------------------------------------------------------
    public static void Fill_ChkLB_Language(CheckedListBox ChkLB_Language)
      {
      if (m_Languages.Count == 0)
        Init();
      // The loop starts at 1, so DE is not added; every added entry starts checked.
      for (int i = 1; i < CL_aldenorLanguages.m_Languages.Count; i++)
        {
        ChkLB_Language.Items.Add(CL_aldenorLanguages.m_Languages[i].m_csInternational, true);
        }
      }
    //---------------------------------------------------------------------------
    // Add_DGV_Columns_Language
    //---------------------------------------------------------------------------
    public static void Add_DGV_Columns_Language(DataGridView DGV_Language)
      {
      if (m_Languages.Count == 0)
        Init();
      for (int i = 0; i < CL_aldenorLanguages.m_Languages.Count; i++)
        {
        // The column name is the enum name (e.g. "FR"), and the header is the international label.
        DGV_Language.Columns.Add(CL_aldenorLanguages.m_Languages[i].m_eLanguage.ToString(), CL_aldenorLanguages.m_Languages[i].m_csInternational);
        // Index i + 1 equals the new column only if the grid held exactly one column before the
        // call, so that language i lands at position i + 1.
        DGV_Language.Columns[i + 1].Tag = CL_aldenorLanguages.m_Languages[i].m_eLanguage;
        }
      // From index 2 on, so the pre-existing first column and the DE column keep their sort mode.
      for (int i = 2; i < DGV_Language.Columns.Count; i++)
        DGV_Language.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
      }
    public static eML_Language Get_CB_Language(ComboBox CB_Language)
      {
      if (m_Languages.Count == 0)
        Init();
      string csLanguage = CB_Language.Text;
      for (int i = 0; i < CL_aldenorLanguages.m_Languages.Count; i++)
        {
        // The text must equal a label exactly, e.g. "FR Francaise" gives FR. Anything else,
        // including "Default" or free text, falls through to DE.
        if (csLanguage.Equals(CL_aldenorLanguages.m_Languages[i].m_csInternational))
          return CL_aldenorLanguages.m_Languages[i].m_eLanguage;
        }
      return eML_Language.DE;
      }

    public static string Cb_Representation(eML_Language eLanguage)
      {
      return LanguageInt(eLanguage);
      }
    }
  //==============================================================================
  //
  // CL_aldenorML_TextItem
  //
  //==============================================================================
  public class CL_aldenorML_TextItem
    {
    internal eML_Language m_eLanguage;
    internal string m_csText;
    public CL_aldenorML_TextItem()
      {
      // "*NN*" is the same placeholder GetText returns when no item is found.
      m_eLanguage = eML_Language.DE;
      m_csText = "*NN*";
      }
    public CL_aldenorML_TextItem(string csText)
      {
      m_eLanguage = eML_Language.DE;
      m_csText = csText;
      }
    public CL_aldenorML_TextItem(eML_Language eLanguage, string csText)
      {
      m_eLanguage = eLanguage;
      m_csText = csText;
      }
    public eML_Language Language
      {
      get { return m_eLanguage; }
      set { m_eLanguage = value; }
      }
    public string Text
      {
      get { return m_csText; }
      set { m_csText = value; }
      }
    public override string ToString()
      {
      return m_csText;
      }
    }
  //==============================================================================
  //
  // CL_aldenorML_TextGroup_XML
  //
  //==============================================================================
  public class CL_aldenorML_TextGroup_XML
    {
    /// <summary>
    /// Serializable form of a text group that uses a plain List instead of a SortedList; ID is -1
    /// until set.
    /// </summary>
    internal int m_nID;
    internal string m_csName;
    internal List<CL_aldenorML_TextItem> m_clItems;
    public CL_aldenorML_TextGroup_XML()
      {
      m_nID = -1;
      m_csName = string.Empty;
      m_clItems = new List<CL_aldenorML_TextItem>();
      }
    public int ID
      {
      get { return m_nID; }
      set { m_nID = value; }
      }
    public string Name
      {
      get { return m_csName; }
      set { m_csName = value; }
      }
    public List<CL_aldenorML_TextItem> Items
      {
      get { return m_clItems; }
      set { m_clItems = value; }
      }
    }
  //==============================================================================
  //
  // CL_aldenorMLResources_XML
  //
  //==============================================================================
  public class CL_aldenorMLResources_XML
    {
    internal List<CL_aldenorML_TextGroup_XML> m_clItems;
    public CL_aldenorMLResources_XML()
      {
      m_clItems = new List<CL_aldenorML_TextGroup_XML>();
      }
    public List<CL_aldenorML_TextGroup_XML> Items
      {
      get { return m_clItems; }
      set { m_clItems = value; }
      }
    /// <summary>
    /// A linear search that returns the first group with that ID, or null when none has it.
    /// </summary>
    internal CL_aldenorML_TextGroup_XML GetGroup(int nId)
      {
      for (int i = 0; i < m_clItems.Count; i++)
        {
        if (m_clItems[i].m_nID == nId)
          return m_clItems[i];
        }
      return null;
      }
    }
  //==============================================================================
  //
  // CL_aldenorML_TextGroup
  //
  //==============================================================================
  public class CL_aldenorML_TextGroup
    {
    internal int m_nID;
    internal string m_csName;
    /// <summary>
    /// Keyed by language, so a group holds at most one item per language, kept in enum order.
    /// </summary>
    internal SortedList<eML_Language, CL_aldenorML_TextItem> m_clItems;
    public CL_aldenorML_TextGroup()
      {
      m_nID     = -1;
      m_csName  = string.Empty;
      m_clItems = new SortedList<eML_Language, CL_aldenorML_TextItem>();
      }
    /// <summary>
    /// Items are shared by reference, not copied. A second item for the same language makes Add
    /// throw ArgumentException.
    /// </summary>
    public CL_aldenorML_TextGroup(CL_aldenorML_TextGroup_XML clXML_Group)
      {
      m_nID     = clXML_Group.m_nID;
      m_csName  = clXML_Group.m_csName;
      m_clItems = new SortedList<eML_Language, CL_aldenorML_TextItem>();
      for (int i = 0; i < clXML_Group.m_clItems.Count; i++)
        m_clItems.Add(clXML_Group.m_clItems[i].m_eLanguage, clXML_Group.m_clItems[i]);
      }

    public int ID
      {
      get { return m_nID; }
      set { m_nID = value; }
      }
    public string Name
      {
      get { return m_csName; }
      set { m_csName = value; }
      }
    /// <summary>
    /// XmlSerializer cannot serialize types that implement IDictionary, which SortedList does, so
    /// this is excluded and XML_GroupListe carries the items instead.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public SortedList<eML_Language, CL_aldenorML_TextItem> Items
      {
      get { return m_clItems; }
      set { m_clItems = value; }
      }

    public CL_aldenorML_TextGroup_XML XML_GroupListe
      {
      get 
        {
        // Each read builds a new list-based group in language order, holding the same item
        // objects.
        CL_aldenorML_TextGroup_XML clGroup = new CL_aldenorML_TextGroup_XML();

        foreach (CL_aldenorML_TextItem clML_Item in m_clItems.Values)
          clGroup.m_clItems.Add(clML_Item);

        clGroup.m_nID = m_nID;
        clGroup.m_csName = m_csName;

        return clGroup; }
      set 
        {
        // Clears first, so the assignment replaces the contents; a duplicate language in value
        // throws ArgumentException.
        m_clItems.Clear();
        m_nID     = value.m_nID;
        m_csName  = value.m_csName;
        
        foreach (CL_aldenorML_TextItem clML_Item in value.m_clItems)
          Items.Add(clML_Item.m_eLanguage, clML_Item);
        }
      }
    public CL_aldenorML_TextItem Item(eML_Language eAktLanguage)
      {
      CL_aldenorML_TextItem clItem = null;
      // Falls back to DE when the requested language is absent, and returns null when DE is also
      // missing.
      if (!m_clItems.ContainsKey(eAktLanguage))
        {
        if (m_clItems.ContainsKey(eML_Language.DE))
          clItem = m_clItems[eML_Language.DE];
        }
      else
        clItem = m_clItems[eAktLanguage];

      return clItem;
      }
    public bool Exist(eML_Language eAktLanguage)
      {
      // An exact check with no German fallback, unlike Item and GetText.
      return m_clItems.ContainsKey(eAktLanguage);
      }
    public string GetText(eML_Language eAktLanguage)
      {
      // With items for DE and EN, a request for FR returns the DE text. With only EN present, the
      // same request returns "*NN*".
      string csText = "*NN*";
      CL_aldenorML_TextItem clItem = Item(eAktLanguage);
      if (clItem != null)
        csText = clItem.m_csText;
      return csText;
      }
    }
  }
