/*
 * Keeps scan groups read from an XML text whose root Groups element holds one Group element per
 * group, and writes them back as XML. LoadFromXML stores three things: the whole text, each
 * group's text and the parsed group. AddGroup and RemoveGroup change only the parsed list, and
 * that list is all ToXML writes. So OrgXML and GroupXMLs stay as loaded until Clear or the next
 * load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Common
{
    public class CommonScanGroups : IGroups
    {
        private const string cTagGroups = "Groups";
        private const string cTagGroup = "Group";

        bool disposed = false;
        /// <summary>
        /// Each Group element's text as read, in document order; only LoadFromXML and Clear change
        /// it.
        /// </summary>
        private List<string> FGroupXMLs;
        /// <summary>
        /// The parsed groups in order; ToXML writes these, and the wizard searches them for a name
        /// already taken.
        /// </summary>
        public List<CommonScanGroup> FGroupCollection;
        /// <summary>
        /// The whole text last given to LoadFromXML.
        /// </summary>
        private string FOrgXML;

        #region constructor
        public CommonScanGroups(string aXML)
            : this()
        {
            LoadFromXML(aXML);
        }

        public CommonScanGroups()
        {
            FOrgXML = "";
            FGroupXMLs = new List<string>();
            FGroupCollection = new List<CommonScanGroup>();
        }
        #endregion
        #region public property
        public List<string> GroupXMLs
        {
            get
            {
                return FGroupXMLs;
            }
        }

        /// <summary>
        /// Unlike GetGroup, an index outside 0 to Count-1 throws here rather than giving null.
        /// </summary>
        public CommonScanGroup this[int Index]
        {
            get
            {
                if (Index >= 0 && Index < FGroupCollection.Count)
                {
                    return FGroupCollection[Index];
                }
                else
                {
                    throw new Exception(rcMessageDialog.OutOfBound);
                }
            }
        }
        public int Count
        {
            get
            {
                return FGroupCollection.Count;
            }
        }

        public string OrgXML
        {
            get
            {
                return FOrgXML;
            }
        }
        #endregion
        #region public method
        /// <summary>
        /// Writes the declaration and an open Groups element, then each group's own XML as raw text
        /// in list order; WriteEndDocument closes the Groups element.
        /// </summary>
        public string ToXML()
        {
            StringBuilder buf = new StringBuilder();
            using (XmlWriter aXmlWriter = System.Xml.XmlWriter.Create(buf, TXMLOperator.InterWriteSettings))
            {
                aXmlWriter.WriteStartDocument();
                aXmlWriter.WriteStartElement(cTagGroups);
                string xml_inner = "";
                StringBuilder xmlinner_stb = new StringBuilder();
                foreach (CommonScanGroup gi in FGroupCollection)
                {
                    xmlinner_stb.Append(gi.toXML());
                }
                xml_inner = xmlinner_stb.ToString();

                aXmlWriter.WriteRaw(xml_inner);
                aXmlWriter.WriteEndDocument();
            }
            return buf.ToString();
        }

        public void Clear()
        {
            FOrgXML = "";
            FGroupXMLs.Clear();
            FGroupCollection.Clear();
        }

        /// <summary>
        /// The groups read are added to those already held, while FOrgXML is replaced; a text
        /// without a Groups element adds nothing.
        /// </summary>
        public void LoadFromXML(string aXML)
        {
            FOrgXML = aXML;

            string groupXML;
            using (StringReader reader = new StringReader(aXML))
            {
                using (XmlReader xmlReader = System.Xml.XmlReader.Create(reader))
                {
                    if (TXMLOperator.gotoNode(xmlReader, cTagGroups))
                    {
                        while (!xmlReader.EOF || (xmlReader.NodeType == XmlNodeType.EndElement && xmlReader.Name == cTagGroup))
                        {
                            xmlReader.MoveToContent();
                            if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == cTagGroup)
                            {
                                groupXML = TXMLOperator.readNodeTreeString(xmlReader);
                                FGroupXMLs.Add(groupXML);
                                FGroupCollection.Add(new CommonScanGroup(groupXML));
                            }
                            else
                            {//avoid dead loop
                                // Any node other than a Group start element is stepped over, so
                                // the reader moves on each pass.
                                xmlReader.Read();
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Only CommonScanGroup instances are accepted.
        /// </summary>
        public bool AddGroup(IGroup aGroup)
        {
            // Any other kind of IGroup is refused with false; a scan group is appended without
            // checking for a name or ID already held.
            if (aGroup is CommonScanGroup)
            {
                FGroupCollection.Add(aGroup as CommonScanGroup);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The group is not added here; the caller fills it in and passes it to AddGroup, as the
        /// wizard's Finish does.
        /// </summary>
        public IGroup GetNewGroup()
        {
            CommonScanGroup aGroup = new CommonScanGroup();
            return aGroup;
        }

        public IGroup GetGroup(int Index)
        {
            IGroup retVal = null;
            // An index of Count or more gives null; a negative one reaches the list, which throws.
            if (Index < FGroupCollection.Count)
            {
                retVal = FGroupCollection[Index];
            }
            return retVal;
        }

        public bool RemoveGroup(IGroup aGroup)
        {
            // Returns true for any CommonScanGroup, whether or not the list held it.
            if (aGroup is CommonScanGroup)
            {
                FGroupCollection.Remove(aGroup as CommonScanGroup);
                return true;
            }
            else
            {
                return false;
            }
        }
        public IGroup GetaCloneGroupWithoutJobs(int Index)
        {
            IGroup retVal = null;
            // With 3 groups, Index 2 gives a copy of the last group without its jobs, and Index 3
            // gives null.
            if (FGroupCollection.Count != 0 && FGroupCollection.Count >= (Index + 1))
            {
                retVal = FGroupCollection[Index].CloneWithoutJobs();
            }
            return retVal;
        }
        #endregion 
    }
}
