using System.Xml;

namespace Quest.Tuning.Common.Foundation
{
    /// <summary>
    /// An XmlDocument that resolves no external entities or DTDs while it loads.
    /// </summary>
    public class SecurityXmlDocument : XmlDocument
    {
        public SecurityXmlDocument()
        {
            XmlResolver = null;
        }
    }
}
