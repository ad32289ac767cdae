/*
 * Keeps named text groups in a list sorted by name, each holding one text per language, with DE as
 * the default language that every group created here starts with and that cannot be deleted.
 * Lookups go by group name and then by language, and the overloads without a language use the
 * current language. Add and Modify create missing groups on demand, taking an ID from a counter
 * and making up a name when none is given. Saving and loading use XmlSerializer, with texts
 * travelling through XML_ContainerListe. Loading fills a temporary instance and copies its texts,
 * counter and file name into this one.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;


namespace aldenor.Resources
{
    public class CL_aldenorMLResources
    {
               
        // Inhalt des Resourcencontainers
        // id / ressourcendata
        internal SortedList<string, CL_aldenorML_TextGroup> m_clResContainer;
        /// <summary>
        /// Language used by every overload that takes no language argument; the constructor sets it
        /// to DE.
        /// </summary>
        internal eML_Language m_eAktLanguage;
    
        /// <summary>
        /// Highest group ID handed out so far, so the next ID is this plus one.
        /// </summary>
        internal Int32 m_nMaxUsedID;
        /// <summary>
        /// Path of the last successful save or load; empty until then.
        /// </summary>
        internal string m_csFilename;

        // CTOR
        public CL_aldenorMLResources()
        {
            // XmlSerializer builds instances through this parameterless constructor before it runs
            // the property setters.
            m_clResContainer = new SortedList<string,CL_aldenorML_TextGroup>();
            m_eAktLanguage  = eML_Language.DE;
            m_nMaxUsedID    = 0;
            m_csFilename    = string.Empty;
        }
        
        // Clone
        public CL_aldenorMLResources Clone()
        {
            // The copy is rebuilt through Add, so every group gets a new ID counted from 1 in name
            // order instead of keeping its old ID. The counter then goes on from the original's, so
            // a new generated name cannot meet an existing one. The copy's language is reset to DE
            // rather than taken over.
            CL_aldenorMLResources clRet = new CL_aldenorMLResources();
            clRet.m_clResContainer = new SortedList<string,CL_aldenorML_TextGroup>();
            clRet.m_eAktLanguage    = eML_Language.DE;
            clRet.m_nMaxUsedID      = 0;
            clRet.m_csFilename      = this.m_csFilename;

            foreach(CL_aldenorML_TextGroup textGroup in m_clResContainer.Values)
                foreach(CL_aldenorML_TextItem item in textGroup.m_clItems.Values)
                    clRet.Add(textGroup.m_csName, item.m_eLanguage, item.m_csText);
            clRet.m_nMaxUsedID = Math.Max(clRet.m_nMaxUsedID, this.m_nMaxUsedID);
            return clRet;
        }
        
        /// <summary>
        /// Public get and set, so XmlSerializer writes it to the file, but DeserializeXML does not
        /// copy it into the loading instance.
        /// </summary>
        public eML_Language AktLanguage
        {
            get { return m_eAktLanguage; }
            set 
            { 
                m_eAktLanguage = value;
            }
        }
        
        /// <summary>
        /// Written to and read from the file, so IDs keep counting from the saved value after a
        /// load.
        /// </summary>
        public Int32 MaxUsedID
        {
            set {m_nMaxUsedID = value; }
            get {return m_nMaxUsedID; }
        }
        
        /// <summary>
        /// Each read raises the counter and returns the new value: with the counter at 4 it returns
        /// 5 and leaves 5 behind, so any extra read uses up an ID. Having no setter keeps it out of
        /// the XML.
        /// </summary>
        public Int32 NewID
        {
            get {
                    m_nMaxUsedID++;
                    return m_nMaxUsedID;
                }
        }
        /// <summary>
        /// Left out of the XML; it is set only by SerializeXML, DeserializeXML or a caller.
        /// </summary>
        [XmlIgnore()]
        public string FileName
        {
            set {m_csFilename = value; }
            get {return m_csFilename; }
            
        }
        
        /// <summary>
        /// Gives out the live list, not a copy. The setter swaps the list and leaves the ID counter
        /// and file name as they are. XmlIgnore keeps this list out of the file, since it goes
        /// through XML_ContainerListe.
        /// </summary>
        [XmlIgnore()]
        public SortedList<string,CL_aldenorML_TextGroup> TextResources
        {
            get { return m_clResContainer; }
            set { m_clResContainer = value; }
        }
        
        public CL_aldenorMLResources_XML XML_ContainerListe
        {
            get 
            { 
                // Each read builds a new wrapper holding every group's XML form in name order, so
                // changing the result does not change this container.
                CL_aldenorMLResources_XML Ret = new CL_aldenorMLResources_XML();
                // Container zählen
                foreach(CL_aldenorML_TextGroup aldenorRes in m_clResContainer.Values)
                    Ret.m_clItems.Add(aldenorRes.XML_GroupListe);
                // Return
                return Ret; 
            }
            set 
            {
                
                // Container aufbauen etc.
                m_clResContainer.Clear();
                // Clears the container before rebuilding it. SortedList.Add throws on a repeated
                // name, so a file with two groups of one name fails to load.
                foreach(CL_aldenorML_TextGroup_XML cl in value.m_clItems)
                    this.m_clResContainer.Add(cl.m_csName, new CL_aldenorML_TextGroup(cl)); 
            }
        }
        
             
        public CL_aldenorML_TextItem Item(string csName, eML_Language eAktLanguage)
        {
          
            CL_aldenorML_TextItem clRet = null;    
            // Null or empty names return null at once, before the container is touched.
            if(string.IsNullOrEmpty(csName))
                return clRet;
            try
            {
                if(! m_clResContainer.ContainsKey(csName))
                    return null;
                CL_aldenorML_TextGroup clTmp = m_clResContainer[csName];    
                if(clTmp != null)
                    clRet = clTmp.Item(eAktLanguage);                
            }
            catch
            {
                // Any failure inside the lookup gives null, the same result as a missing name.
                clRet = null;
            }
            return clRet;
        }
        
        public CL_aldenorML_TextItem  Item(string csName)
        {
            // Uses the current language; this overload has no DE fallback of its own.
            return Item(csName,m_eAktLanguage);
        }
               
        public string Text(string csName)
        {
            // Unlike the two-argument overload, this one does not retry with DE, so a missing
            // translation gives null.
            CL_aldenorML_TextItem clITm = Item(csName, m_eAktLanguage);
            if(clITm == null)
                return null;
			else
				return clITm.m_csText; 
        }
        
        public string Text(string csName, eML_Language eAktLanguage)
        {
            CL_aldenorML_TextItem clITm = Item(csName, eAktLanguage);
            if(clITm == null)
            {
                //wenn sprache nicht existiert = neutral
                clITm = Item(csName, eML_Language.DE);
                if(clITm == null)
                    return null;
            }
			return clITm.m_csText; 
        }
        
        public CL_aldenorML_TextGroup TextGroup(string csName)
        {
            // The null check comes first because SortedList.ContainsKey throws on a null key.
            if(csName == null || !(m_clResContainer.ContainsKey(csName)))
                return null;
                
            return m_clResContainer[csName];
        }
        
        public bool Exist(string csName, eML_Language eAktLanguage)
        {
            bool bRet = false;
            
            if(string.IsNullOrEmpty(csName))
                return bRet;

            try
            { 
                if(! m_clResContainer.ContainsKey(csName))
                    return bRet;
                CL_aldenorML_TextGroup clTmp = m_clResContainer[csName];
                if(clTmp != null)
                    bRet = clTmp.Exist(eAktLanguage);                    
            }
            catch
            { }
            
            return bRet;
        }

        public bool Exist(string csName)
        {
            bool bRet = false;
            
            if(string.IsNullOrEmpty(csName))
                return bRet;

            try
            { 
                // Only checks that a group with this name exists, whatever languages it holds.
                if(m_clResContainer.ContainsKey(csName))
                    return true;
            }
            catch
            { }
            
            return bRet;
        }

        public CL_aldenorML_TextGroup ChangeName(string csOldName, string csNewName)
        {
            CL_aldenorML_TextGroup clRet;
            if(string.IsNullOrEmpty(csOldName) || string.IsNullOrEmpty(csNewName))
                return null;
            try
            { 
                // neuer Name im Container bereits vorhanden
                if(m_clResContainer.ContainsKey(csNewName))
                    return null;
                
                if(!m_clResContainer.ContainsKey(csOldName))
                    return null;
                
                CL_aldenorML_TextGroup clTmp = m_clResContainer[csOldName];
                if(clTmp == null)
                    return null;

                // A SortedList key cannot be changed, so the group is taken out and put back under
                // the new name. Its own m_csName is updated too so that key and name stay the
                // same; its ID is kept.
                m_clResContainer.Remove(csOldName);
                clTmp.m_csName = csNewName;
                m_clResContainer.Add(csNewName, clTmp);
                clRet = clTmp;
            }
            catch
            {
                clRet = null;
            }
            return clRet;
            
        }
       
        
        // das Item hinzufügen bzw. bei Vorhandensein den Text modifizieren
        public string Add(string csName, eML_Language eAktLanguage, string csText)
        {
            
            CL_aldenorML_TextItem clITm = null; 
            // Finds the group by name. A null name finds nothing, so a new group is built whose
            // name comes from its ID.
            CL_aldenorML_TextGroup clTGrp = TextGroup(csName);
            if(clTGrp == null)
            {                
                // Defaultwert setzen
                clTGrp = new CL_aldenorML_TextGroup();
                
                clTGrp.m_nID = this.NewID;
                // Example: called with null, EN and "Hello" while the counter is 4, the group gets
                // ID 5 and the name "String_5". It receives a DE item "Hello" here and an EN item
                // "Hello" below, and "String_5" is returned.
                clTGrp.m_csName = (string.IsNullOrEmpty(csName)) ? string.Format("String_{0}",clTGrp.m_nID) : csName;
                
                m_clResContainer.Add(clTGrp.m_csName ,clTGrp);

                // Deutsch
                clITm = new CL_aldenorML_TextItem(eML_Language.DE, csText);
                // A new group always gets its DE item first, so the DE fallback of Text(name,
                // language) finds the same text.
                clTGrp.m_clItems.Add(eML_Language.DE, clITm);
            }
            
            // neutral vorhanden
            clITm = clTGrp.Item(eAktLanguage);
            // An item of another language coming back counts as absent, and a new item is added
            // for the asked language. Otherwise the text is overwritten, so for DE on a new group
            // the same text is set again.
            if(clITm == null || clITm.m_eLanguage != eAktLanguage)
            {
                clITm = new CL_aldenorML_TextItem(eAktLanguage, csText);
                clTGrp.m_clItems.Add(eAktLanguage, clITm);
            }
            else
                clITm.m_csText = csText;
            
            // The caller gets the key actually used, which differs from the argument when a name
            // was generated.
            return clTGrp.m_csName;
        }
        
        // in aktueller Sprache
        public string Add(string csName, string csText)
        {
            return Add(csName, m_eAktLanguage, csText);
        }
        // ganze Textgruppen
        public string Add(string csName, CL_aldenorML_TextGroup clTxtGroup)
        {          
            CL_aldenorML_TextItem clITm = null; 
            CL_aldenorML_TextGroup clTGrp = TextGroup(csName);
            if(clTGrp == null)
            {                
                // Defaultwert setzen
                clTGrp = new CL_aldenorML_TextGroup();
                
                clTGrp.m_nID = this.NewID;
                // Names the new group the same way as the three-argument Add, using the ID from
                // the counter.
                clTGrp.m_csName = (string.IsNullOrEmpty(csName)) ? string.Format("String_{0}",clTGrp.m_nID) : csName;
                
                m_clResContainer.Add(clTGrp.m_csName ,clTGrp);

                // Deutsch übernehmen
                clITm = clTxtGroup.Item(eML_Language.DE);
                // The new group's DE item is a fresh object holding the source's DE text, so the
                // two groups share no item.
                clITm = new CL_aldenorML_TextItem(eML_Language.DE, clITm.Text);
                clTGrp.m_clItems.Add(eML_Language.DE, clITm);
            }
            // Alle Elemente der Liste kopieren
            foreach(CL_aldenorML_TextItem clT in clTxtGroup.Items.Values)
                this.Modify(clTGrp.m_csName, clT.m_eLanguage, clT.m_csText);
            
            return clTGrp.m_csName;
        }
        
        // ein Element einer Container ändern bzw. eins hinzufügen
        public string Modify(string csName, eML_Language eAktLanguage, string csText)
        {            
            CL_aldenorML_TextGroup clTGrp = TextGroup(csName);
            // A missing group is created through Add, whose return value may be a generated name
            // when csName is null.
            if(clTGrp == null)
                return Add(csName, eAktLanguage, csText);
            
            CL_aldenorML_TextItem clITm = clTGrp.Item(eAktLanguage);
            // The same test as in Add: an item of another language counts as missing, so a new
            // item is added for the asked language.
            if(clITm == null  || clITm.m_eLanguage != eAktLanguage)
            {
                clITm = new CL_aldenorML_TextItem(eAktLanguage, csText);
                clTGrp.m_clItems.Add(eAktLanguage, clITm);      
                // Here the group exists, so the name passed in is the key and is returned as it
                // is.
                return csName;
            }
            else
            {
                clITm.m_csText = csText;
                return csName;
            }
            
        }
        
        public string Modify(string csName, string csText)
        {
            return Modify(csName, m_eAktLanguage, csText);
        }
        
        /// <summary>
        /// SortedList.Remove does nothing when the name is unknown.
        /// </summary>
        public void Delete(string csName)
        {
            // Text-Gruppe löschen
            m_clResContainer.Remove(csName);
        }
        
        public void Delete(string csName, eML_Language eAktLanguage)
        {
            // Sprache Default nicht löschbar
            if(eAktLanguage == eML_Language.DE )
                return ;

            CL_aldenorML_TextGroup clTGrp = TextGroup(csName);
            if(clTGrp == null)
                return;
           
            // löschen
            clTGrp.m_clItems.Remove(eAktLanguage);
        }       
         
        // Ressource-Tabelle speichern
        public bool SerializeXML(String csFileName)
        {
            bool bRet = false;
            // A null or empty path returns false without writing anything.
            if(string.IsNullOrEmpty(csFileName))
                return bRet;
                
            TextWriter textWriter = null;
            try
            {
                // StreamWriter creates the file or overwrites an existing one.
                textWriter = new StreamWriter(csFileName);

                // Writes the public read/write properties that XmlIgnore does not exclude:
                // AktLanguage, MaxUsedID and XML_ContainerListe.
                XmlSerializer serializer = new XmlSerializer(typeof(CL_aldenorMLResources));
                serializer.Serialize(textWriter, this);
                // The file name is recorded only after Serialize returned without an exception.
                this.m_csFilename = csFileName;   
                
                bRet = true;  
            }
            catch(Exception e)
            {
                string csMessage = e.Message ;
                string csIMessage = (e.InnerException != null) ? e.InnerException.Message : null;
            }
            finally
            {
                // The writer is closed on success and on failure, so the file is not left open.
                if(textWriter != null)
                    textWriter.Close();
            }
            
            return bRet;
        }
        
        // Ressource-Tabelle laden
        public bool DeserializeXML(string csFileName)
        {
            bool bRet = false;
            if(string.IsNullOrEmpty(csFileName))
                return bRet;
                
            try
            {
                CL_aldenorMLResources clTmp = null;
                XmlSerializer serializer = new XmlSerializer(typeof(CL_aldenorMLResources));

                // If the file cannot be opened, the outer catch below shows the message and false
                // is returned.
                FileStream fs = new FileStream(csFileName, FileMode.Open, FileAccess.Read);
                try
                {
                    // Reading into a separate instance means this instance changes only if the
                    // whole file could be read.
                    clTmp = (CL_aldenorMLResources)serializer.Deserialize(fs);

                    // The texts, the ID counter and the file name are taken from the file. The
                    // current language of this instance stays as it was.
                    this.m_clResContainer = clTmp.m_clResContainer;
                    this.m_nMaxUsedID = clTmp.m_nMaxUsedID;
                    this.m_csFilename = csFileName;
                    bRet = true;
                }
                catch(Exception e)
                {
                    string csMessage = e.Message ;
                    if(e.InnerException != null)
                        csMessage = csMessage + "\n" + e.InnerException.Message ;
                    // The inner catch shows the message and does not rethrow, so the outer catch
                    // is not reached and the message appears only once.
                    MessageBox.Show(csMessage);
                }
                finally
                {
                    // The file stream is closed before control leaves the method, whether reading
                    // worked or not.
                    if( fs != null) fs.Close();
                }
            }
            catch(Exception e)
            {
                string csMessage = e.Message ;
                if(e.InnerException != null)
                    csMessage = csMessage + "\n" + e.InnerException.Message ;
                MessageBox.Show(csMessage);
            }
            return bRet;
        }
        
        // Ressource-Tabelle laden
        public bool DeserializeXML(string csFileName, bool bDoMessage)
        {
            bool bRet = false;
            if(string.IsNullOrEmpty(csFileName))
                return bRet;
                
            try
            {
                CL_aldenorMLResources clTmp = null;
                XmlSerializer serializer = new XmlSerializer(typeof(CL_aldenorMLResources));

                FileStream fs = new FileStream(csFileName, FileMode.Open, FileAccess.Read);
                try
                {
                    // Same sequence as the one-argument overload, but bDoMessage chooses between a
                    // message box and passing the exception on.
                    clTmp = (CL_aldenorMLResources)serializer.Deserialize(fs);

                    this.m_clResContainer = clTmp.m_clResContainer;
                    this.m_nMaxUsedID = clTmp.m_nMaxUsedID;
                    this.m_csFilename = csFileName;
                    bRet = true;
                }
                catch(Exception e)
                {
                    if(bDoMessage)
                    {
                        string csMessage = e.Message ;
                        if(e.InnerException != null)
                            csMessage = csMessage + "\n" + e.InnerException.Message ;
                        MessageBox.Show(csMessage);
                    }
                    else
                        throw;
                }
                finally
                {
                    if( fs != null) fs.Close();
                }
            }
            catch(Exception e)
            {
                if(bDoMessage)
                {
                    string csMessage = e.Message ;
                    if(e.InnerException != null)
                        csMessage = csMessage + "\n" + e.InnerException.Message ;
                    MessageBox.Show(csMessage);
                }
                else
                    throw;
            }
            return bRet;
        }
    }

}
