/*
 * Saves and loads an instance of T as an XML file with XmlSerializer, taking file and directory
 * names from appSettings keys. SerializeXML builds the target path from a directory key, an
 * optional subdirectory and a file key, creates the directory if needed and then calls
 * SerializeXmlFile. DeserializeXML reads its directory from the DataDir setting and then calls
 * DeserializeXMLFile. The file-level methods catch serializer and I/O exceptions, report them
 * through Logger, and return false or a fallback T instead of throwing.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Configuration;



namespace DortaRio
{
    /// <summary>
    /// Serailisierung/Deserialsierung
    /// </summary>
    /// <typeparam name="T">Typ der Instanz</typeparam>
    public static class Cl_XmlSerDeser<T> where T : new()
    {
        /// <summary>
        /// Serialisierung
        /// </summary>
        /// <param name="dirKey">Keyname des Verzeichnisses in App.Config</param>
        /// <param name="subdir">Keyname des Untervereichnisses in App.Config</param>
        /// <param name="fileKey">Keyname der Datei in App.Config</param>
        /// <param name="instanceRef">Referenz auf Instanz mit zu serialisierenden Daten</param>
        /// <returns>wahr wenn Serialisierung gelungen</returns>
        public static bool SerializeXML(String dirKey, String subdir, String fileKey, ref T instanceRef)
        {
            String csFileName = System.Configuration.ConfigurationManager.AppSettings[fileKey];
            String csFileDir = System.Configuration.ConfigurationManager.AppSettings[dirKey];
            // An empty subdir keeps the file directly in the configured directory: directory
            // Daten, subdir Kunde and file Land.xml give Daten\Kunde\Land.xml, while an empty
            // subdir gives Daten\Land.xml.
            if (subdir != string.Empty)
            {
                csFileDir = Path.Combine(csFileDir, subdir);
            }

            csFileName = Path.Combine(csFileDir, csFileName);

            // Verzeichnis anlegen wenn nicht vorhanden
            if (!Directory.Exists(csFileDir))
            {
                try
                {
                    Directory.CreateDirectory(csFileDir);

                    // prüfen ob das Verzeichnis wirklich angelegt wurde
                    if (Directory.Exists(csFileDir) == false)
                    {
                        return false;
                    }
                }
                catch (Exception exception)
                {
                    Logger("Directory kann nicht erzeugt werden \r\n" + exception.Message);
                    // Walks the whole InnerException chain, so each nested cause gets its own log
                    // line.
                    for (Exception innerException = exception.InnerException; innerException != null; innerException = innerException.InnerException)
                        Logger(innerException.Message);
                    return false;
                }
            }

            // Also reached when the directory already existed.
            return SerializeXmlFile(csFileName, ref instanceRef);

        }

        /// <summary>
        ///  Seiralisierung
        /// </summary>
        /// <param name="csFileName">Serialisierungs-Dateiname inkl. Pfad</param>
        /// <param name="instanceRef">Referenz auf Instanz mit zu serialisierenden Daten</param>
        /// <returns>wahr wenn Serialisierung gelungen</returns>
        public static bool SerializeXmlFile(String csFileName, ref T instanceRef)
        {
            Boolean blnSuccess = false;

            // A null or empty name returns false without touching the disk or the log.
            if (string.IsNullOrEmpty(csFileName))
                return blnSuccess;

            TextWriter xmlTextWriter = null;
            try
            {
                // The serializer is built before StreamWriter truncates an existing file; a failure
                // during serialization still leaves the file incomplete.
                XmlSerializer xmlSer = new XmlSerializer(typeof(T));
                xmlTextWriter = new StreamWriter(csFileName);
                xmlSer.Serialize(xmlTextWriter, instanceRef);
                blnSuccess = true;
            }
            catch (Exception e)
            {
                System.String csCause = e.Message;
                // Only the first inner exception is added here, unlike the full chain logged by
                // the other methods.
                if (e.InnerException != null)
                {
                    csCause = csCause + "\n" + e.InnerException.Message;
                }
                Logger("Exception in Container.SerializeXML : " + csCause);
            }
            finally
            {
                // The writer is null when the StreamWriter constructor itself threw; otherwise
                // Close runs on both success and failure and flushes the buffered XML.
                if (xmlTextWriter != null)
                    xmlTextWriter.Close();
            }
            return blnSuccess;
        }
        /// <summary>
        /// Deserialisierung .
        /// </summary>
        /// <param name="fileKey">Keyname der Datei in App.Config</param>
        /// <returns>Referenz auf deserialisierten Inhalt</returns>
        public static T DeserializeXML(String fileKey)
        {
            // Only the file name comes from fileKey; the directory always comes from the DataDir
            // setting, not from a caller-chosen key as in SerializeXML.
            string csDataFilename = System.Configuration.ConfigurationManager.AppSettings[fileKey];
            string csDataPath = System.Configuration.ConfigurationManager.AppSettings["DataDir"];

            csDataFilename = Path.Combine(csDataPath, csDataFilename);

            return DeserializeXMLFile(csDataFilename);
        }

        /// <summary>
        /// Deserialisierung
        /// </summary>
        /// <param name="csFileName">Serialisierungs-File inkl. Pfad</param>
        /// <returns>Referenz auf deserialisierten Inhalt</returns>
        public static T DeserializeXMLFile(String csFileName)
        {
            // When T is a reference type this stays null, so every fallback below builds a new T
            // through its parameterless constructor; when T is a value type, the boxed value is
            // never null and the fallback is default(T).
            T objData = default(T);

            // A null or whitespace-only name returns the fallback without logging.
            if (csFileName == null || csFileName.Trim().Length == 0)
                return objData == null ? Activator.CreateInstance<T>() : default(T);

            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                // FileMode.Open throws when the file does not exist; the outer catch turns that
                // into the fallback without any log entry.
                FileStream xmlFileStream = new FileStream(csFileName, FileMode.Open);

                try
                {
                    objData = (T)xmlSerializer.Deserialize(xmlFileStream);
                    xmlFileStream.Close();
                    return objData;
                }
                catch (Exception exception)
                {
                    // A malformed or mismatched document lands here: the chain is logged, the
                    // stream is closed and the fallback is returned.
                    Logger("Inner Exception in _Container-Deserialisierung \r\n" + exception.Message);
                    for (Exception innerException = exception.InnerException; innerException != null; innerException = innerException.InnerException)
                        Logger(innerException.Message);
                    if (xmlFileStream != null)
                        xmlFileStream.Close();
                    return objData == null ? Activator.CreateInstance<T>() : default(T);
                }
            }
            catch (Exception)
            {
                return objData == null ? Activator.CreateInstance<T>() : default(T);
            }
        }

        public static void Logger(String Fehlermeldung)
        {
            // The log file name is appended by plain string concatenation, so the directory
            // constant must end with a separator, which it does; AppendAllText creates the file on
            // first use.
            if (!Directory.Exists(Konstante.PilotVerzeichniss))
            {
                Directory.CreateDirectory(Konstante.PilotVerzeichniss);
            }
            File.AppendAllText(Konstante.PilotVerzeichniss+"CAD_LogFile.txt", Fehlermeldung + "\r\n");
        }

    }
}
