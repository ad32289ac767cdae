/*
 * Holds one country code, empty by default, which XmlSerializer can create through the
 * parameterless constructor.
 */
namespace DortaRio
{
    public class LandXML
    {
        public string Code
        {
            get { return m_Code; }
            set { m_Code = value; }
        }
        private string m_Code = "";

        public LandXML()
        {

        }
    }
}
