/*
 * Holds one entry of a language list: a code, a language code, a country name, an aldenor language
 * value, and the same flag image in 64, 48 and 32 pixel sizes. Every property is a plain
 * pass-through to its backing field.
 */
using System.Drawing;
using Language = aldenor.Language;

namespace DortaRio
{
    /// <summary>
    /// Klasse für die Sprachenliste
    /// </summary>
    public class Sprache
    {
        public  string Code
        {
            get { return m_Code; }
            set { m_Code = value; }

        }
        public string SprachCode
        {
            get { return m_SprachCode; }
            set { m_SprachCode = value; }

        }
        public string Land
        {
            get { return m_Land; }
            set { m_Land = value; }
        }
        public Language.eAldenorLanguage AldenorSprache
        {
            get { return m_AldenorSprache; }
            set { m_AldenorSprache = value; }
        }
        /// <summary>
        /// Flaggenbild 64Pixel
        /// </summary>
        public Image Bild_64
        {
            get { return m_Bild_64; }
            set { m_Bild_64 = value; }

        }
        /// <summary>
        /// Flaggenbild 48Pixel
        /// </summary>
        public Image Bild_48
        {
            get { return m_Bild_48 ; }
            set { m_Bild_48 = value; }

        }
        /// <summary>
        /// Flaggenbild 32Pixel
        /// </summary>
        public Image Bild_32
        {
            get { return m_Bild_32; }
            set { m_Bild_32 = value; }

        }
        /// <summary>
        /// The backing fields are internal, so code in the same assembly can set them directly
        /// without going through the properties.
        /// </summary>
        internal string m_Code = string.Empty;
        internal string m_SprachCode=string.Empty;
        internal string m_Land = string.Empty;
        /// <summary>
        /// A new instance starts with the inv member of the enum until a real language is assigned.
        /// </summary>
        internal Language.eAldenorLanguage m_AldenorSprache = Language.eAldenorLanguage.inv;
        /// <summary>
        /// The images start as null, so readers must check for a missing flag before drawing one.
        /// </summary>
        internal Image m_Bild_64 = null;
        internal Image m_Bild_32 = null;
        internal Image m_Bild_48 = null;

        public Sprache()
        { }
    }
}
