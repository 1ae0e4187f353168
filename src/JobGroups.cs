/*
 * Models a tree of groups, jobs and job SQL entries that is read from and written to XML.
 * JobGroups holds JobGroup objects in a list. Each JobGroup holds group fields plus a Jobs
 * collection, each Job holds a JobSQLs collection, and each JobSQLs holds JobSQL entries. Loading
 * flows downward: each collection's LoadFromXML finds its container element, cuts out each child
 * element as a string, keeps that string in a parallel XML list or dictionary and builds the child
 * object from it. Saving flows back up: each ToXML writes its own element and inserts its
 * children's ToXML output as raw text. Job and JobSQL do little in their virtual LoadFromXML and
 * ToXML, so most of what they carry comes from overriding types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// JobGroups contains a list of JobGroup, saved to and loaded from XML.
    /// </summary>
    public class JobGroups : IGroups
    {
        /// <summary>
        /// Root element that LoadFromXML looks for and ToXML writes; each child element named by
        /// cTagGroup becomes one JobGroup.
        /// </summary>
        private const string cTagGroups = "Groups";
        private const string cTagGroup = "Group";


        private bool disposed;

        /// <summary>
        /// Chains to the parameterless constructor first so both lists exist before LoadFromXML
        /// appends to them.
        /// </summary>
        public JobGroups(string aXML)
            : this()
        {
            LoadFromXML(aXML);
        }

        public JobGroups()
        {
            FOrgXML = "";
            FGroupXMLs = new List<string>();
            FGroupCollection = new List<JobGroup>();
        }
        /// <summary>
        /// Holds the XML text each group was loaded or added with, in the same order as
        /// FGroupCollection when groups arrive through LoadFromXML or AddGroup.
        /// </summary>
        List<string> FGroupXMLs;
        public List<string> GroupXMLs
        {
            get { return FGroupXMLs; }
        }
        public List<JobGroup> FGroupCollection;

        public JobGroup this[int Index]
        {
            get
            {
                // Checks the range itself so an out-of-range index raises the application's
                // OutOfBound message instead of the list's own exception; valid indexes run from 0
                // to Count - 1.
                if (Index < 0 || Index >= FGroupCollection.Count) throw new Exception(rcMessageDialog.OutOfBound);
                return FGroupCollection[Index];
            }
        }
        /// <summary>
        /// Exact text passed to the last LoadFromXML call, or empty after construction or Clear;
        /// ToXML does not use it.
        /// </summary>
        string FOrgXML;
        public int Count
        {
            get
            {
                return FGroupCollection.Count;
            }
        }
        public string OrgXML
        {
            get { return FOrgXML; }
        }

        /// <summary>
        /// Builds a Groups element whose body is each group's ToXML output joined together, written
        /// raw so the writer does not escape that markup.
        /// </summary>
        public string ToXML()
        {
            var builder = new StringBuilder();
            // The builder only holds the full output once the writer is disposed and flushed, so
            // the return stays after the using block.
            using (XmlWriter writer = XmlWriter.Create(builder, Quest.Tuning.Common.TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(cTagGroups);

                var subBuilder = new StringBuilder();
                foreach (JobGroup group in FGroupCollection)
                {
                    subBuilder.Append(group.ToXML());
                }
                writer.WriteRaw(subBuilder.ToString());

                // WriteEndDocument also closes the Groups element that is still open.
                writer.WriteEndDocument();
            }

            return builder.ToString();
        }


        /// <summary>
        /// Resets all three pieces of state; LoadFromXML on its own appends, so call this first to
        /// reload.
        /// </summary>
        public void Clear()
        {
            FOrgXML = "";
            FGroupXMLs.Clear();
            FGroupCollection.Clear();
        }

        /// <summary>
        /// Appends rather than replaces: existing groups stay, and loading the same text twice
        /// gives each group twice, while OrgXML keeps only the latest text.
        /// </summary>
        public void LoadFromXML(string aXML)
        {
            FOrgXML = aXML;
            string NODExml;
            using (StringReader stringReader = new StringReader(aXML))
            using (XmlReader vReader = XmlReader.Create(stringReader))
            {
                // If no Groups element is found, nothing is added, though OrgXML already holds the
                // new text.
                if (Quest.Tuning.Common.TXMLOperator.gotoNode(vReader, cTagGroups))
                    while (!vReader.EOF || vReader.NodeType == XmlNodeType.EndElement && vReader.Name == cTagGroup)
                    {
                        // MoveToContent skips whitespace, comments and processing instructions so
                        // the element test sees the next real node; any other node is stepped over
                        // by the Read in the else branch.
                        vReader.MoveToContent();
                        if (vReader.NodeType == XmlNodeType.Element && vReader.Name == cTagGroup)
                        {
                            // The same text is stored and handed to the JobGroup constructor, so
                            // GroupXMLs[i] is the text that built this[i].
                            NODExml = Quest.Tuning.Common.TXMLOperator.readNodeTreeString(vReader);
                            FGroupXMLs.Add(NODExml);
                            FGroupCollection.Add(new JobGroup(NODExml));
                        }
                        else
                        {
                            vReader.Read();
                        }
                    }
            }
        }

        #region IGroups member

        /// <summary>
        /// Only a JobGroup is accepted; any other IGroup, or null, gives false and leaves both
        /// lists as they are. The stored XML is the group's ToXML at the moment of adding, so later
        /// edits to the group do not show in GroupXMLs.
        /// </summary>
        public bool AddGroup(IGroup aGroup)
        {
            if (aGroup is JobGroup)
            {
                FGroupCollection.Add(aGroup as JobGroup);
                FGroupXMLs.Add((aGroup as JobGroup).ToXML());
                return true;
            }
            else

                return false;
        }

        public IGroup GetNewGroup()
        {
            return new JobGroup() as IGroup;
        }

        /// <summary>
        /// Unlike the indexer, this returns null instead of throwing when Index is Count or more;
        /// with 2 groups, GetGroup(2) gives null.
        /// </summary>
        public IGroup GetGroup(int Index)
        {
            IGroup vGroup = null;
            if (Index < FGroupCollection.Count)
                vGroup = FGroupCollection[Index] as IGroup;
            return vGroup;
        }

        /// <summary>
        /// The result only says whether aGroup is a JobGroup, not whether List.Remove found it, so
        /// a JobGroup that is not in the list still gives true.
        /// </summary>
        public bool RemoveGroup(IGroup aGroup)
        {
            bool result;
            if (result = (aGroup is JobGroup))
                FGroupCollection.Remove(aGroup as JobGroup);
            return result;
        }

        public IGroup GetaCloneGroupWithoutJobs(int Index)
        {
            JobGroup vJobGroup = null;
            // Count < Index + 1 means Index >= Count; with 3 groups, Index 3 returns null and
            // Index 2 clones the last group.
            if (FGroupCollection.Count == 0 || FGroupCollection.Count < Index + 1) return vJobGroup;
            vJobGroup = (JobGroup)FGroupCollection[Index].CloneWithoutJobs();
            return vJobGroup;

        }
        #endregion
    }

    /// <summary>
    /// One group's fields plus its Jobs, loaded from and saved to a Group element; CommandTime and
    /// WorkflowDestination are neither read nor written by its XML methods.
    /// </summary>
    public class JobGroup : IGroup
    {
        #region constant definitions for XML


        /// <summary>
        /// Element names that LoadFromXML matches against each element it meets to choose the field
        /// to fill.
        /// </summary>
        private const string cTagGroupType = "GroupType";
        private const string cTagGroup = "Group";
        private const string cTagID = "ID";
        private const string cTagName = "Name";
        private const string cTagDesc = "Desc";
        private const string cTagModified = "LastModified";
        private const string cTagConProfile = "ConnectionProfile";
        private const string cTagContainer = "Container";
        private const string cTagSchemaForWorkflow = "SchemaForWorkflow";
        private const string cTagJobs = "Jobs";
        #endregion

        private bool disposed;

        /// <summary>
        /// Fields left null or NotAssigned here are skipped by ToXML, and an empty Jobs writes no
        /// Jobs element, so a fresh group serializes as an empty Group element.
        /// </summary>
        public JobGroup()
        {
            FGroupType = TGroupType.NotAssigned;
            FGroupID = null;
            FGroupName = null;
            FDescription = null;
            FOrgXML = null;
            FModifyDT = default(DateTime);
            FConProfile = null;
            FJobs = new Jobs();
            FCommandTime = -1;
        }

        /// <summary>
        /// Runs the parameterless constructor first so FJobs exists before a Jobs element is loaded
        /// into it.
        /// </summary>
        public JobGroup(string aXML)
            : this()
        {
            LoadFromXML(aXML);
        }
        TGroupType FGroupType;

        public TGroupType GroupType
        {
            get { return FGroupType; }
            set { FGroupType = value; }
        }
        string FGroupName;

        public string GroupName
        {
            get { return FGroupName; }
            set { FGroupName = value; }
        }
        string FGroupID;

        public string GroupID
        {
            get { return FGroupID; }
            set { FGroupID = value; }
        }
        string FDescription;

        public string Description
        {
            get { return FDescription; }
            set { FDescription = value; }
        }
        DateTime FModifyDT;

        public DateTime ModifyDT
        {
            get { return FModifyDT; }
            set { FModifyDT = value; }
        }
        string FOrgXML;

        public string OrgXML
        {
            get { return FOrgXML; }
        }
        string FConProfile;

        public string ConProfile
        {
            get
            {
                return FConProfile;
            }
            set
            {
                FConProfile = value;
            }
        }
        public Quest.Tuning.Common.Business.TMessageLocation WorkflowDestination;

        /// <summary>
        /// Same value as ConProfile.
        /// </summary>
        public string ConnectionProfile
        {
            get
            {
                return FConProfile;
            }
            set
            {
                FConProfile = value;
            }
        }

        public string SchemaForWorkflow { get; set; }

        string FContainer;
        public string Container
        {
            get
            {
                return FContainer;
            }

            set
            {
                FContainer = value;
            }
        }
        Jobs FJobs;
        public Jobs Jobs
        {
            get { return FJobs; }
            set { FJobs = value; }
        }

        /// <summary>
        /// Set to -1 by the constructor and by Clear; no XML method here reads or writes it.
        /// </summary>
        long FCommandTime;



        public long CommandTime
        {
            get
            {
                return FCommandTime;
            }
            set
            {
                FCommandTime = value;
            }
        }

        /// <summary>
        /// Keeps the same Jobs instance and empties it, so code holding an earlier reference to
        /// Jobs sees the now empty collection.
        /// </summary>
        public void Clear()
        {
            FGroupType = TGroupType.NotAssigned;
            FGroupID = null;
            FGroupName = null;
            FDescription = null;
            FOrgXML = null;
            FModifyDT = default(DateTime);
            FConProfile = null;
            FContainer = null;
            FJobs.Clear();
            FCommandTime = -1;
        }


        /// <summary>
        /// Loads the group parameters and the job list from XML.
        /// </summary>
        /// <param name="aXML"></param>
        public void LoadFromXML(string aXML)
        {
            // Fields are not reset first: any field whose element is absent keeps its current
            // value, and a Jobs element is loaded into the existing FJobs.
            using (StringReader stringReader = new StringReader(aXML))
            using (XmlReader vReader = XmlReader.Create(stringReader))
            {
                FOrgXML = aXML;
                string vNodeName;
                // Without a Group element, the method returns with only OrgXML changed.
                if (!TXMLOperator.gotoNode(vReader, cTagGroup)) return;
                do
                {
                    vReader.MoveToContent();
                    if (vReader.NodeType == XmlNodeType.Element)
                    {
                        vNodeName = vReader.Name;
                        switch (vNodeName)
                        {
                            // Parsed without regard to case, so text that differs from a member
                            // name only in case still matches; text that names no member makes
                            // Enum.Parse throw.
                            case cTagGroupType:
                                // enum type
                                FGroupType = (TGroupType)Enum.Parse(typeof(TGroupType), TXMLOperator.readNodeValue(vReader), true);
                                break;
                            case cTagID:
                                FGroupID = TXMLOperator.readNodeValue(vReader);
                                break;
                            case cTagName:
                                FGroupName = TXMLOperator.readNodeValue(vReader);
                                break;
                            case cTagDesc:
                                FDescription = TXMLOperator.readNodeValue(vReader);
                                break;
                            case cTagModified:
                                FModifyDT = TXMLOperator.readNodeValueToDateTime(vReader);
                                break;
                            case cTagConProfile:
                                FConProfile = TXMLOperator.readNodeValue(vReader);
                                break;
                            case cTagContainer:
                                FContainer = TXMLOperator.readNodeValue(vReader);
                                break;
                            case cTagSchemaForWorkflow:
                                SchemaForWorkflow = TXMLOperator.readNodeValue(vReader);
                                break;
                            // ReadOuterXml hands the whole Jobs subtree to FJobs and moves the
                            // reader past it, so elements inside jobs, such as an ID or Name
                            // there, are not matched against the group tags above.
                            case cTagJobs:
                                FJobs.LoadFromXML(vReader.ReadOuterXml());
                                break;

                            // Unknown elements, and the Group element itself, fall through here
                            // and are skipped.
                            default:
                                break;
                        }
                    }

                }
                while (vReader.Read());
            }
        }

        public string ToXML()
        {
            var builder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(builder, Quest.Tuning.Common.TXMLOperator.InterWriteSettings))
            {

                writer.WriteStartDocument();
                writer.WriteStartElement(cTagGroup);

                // NotAssigned is left out, and LoadFromXML then keeps the constructor's
                // NotAssigned when no GroupType element is present.
                if (FGroupType != TGroupType.NotAssigned)
                {
                    Quest.Tuning.Common.TXMLOperator.WriteNode(writer, cTagGroupType, FGroupType.ToString(), false);
                }

                if (FGroupID != null)
                {
                    Quest.Tuning.Common.TXMLOperator.WriteNode(writer, cTagID, FGroupID, true);
                }

                if (FGroupName != null)
                {
                    Quest.Tuning.Common.TXMLOperator.WriteNode(writer, cTagName, FGroupName, true);
                }

                if (FDescription != null)
                {
                    Quest.Tuning.Common.TXMLOperator.WriteNode(writer, cTagDesc, FDescription, true);
                }

                if (FConProfile != null)
                {
                    Quest.Tuning.Common.TXMLOperator.WriteNode(writer, cTagConProfile, FConProfile, true);
                }

                if (FContainer != null)
                {
                    Quest.Tuning.Common.TXMLOperator.WriteNode(writer, cTagContainer, FContainer, true);
                }

                if (SchemaForWorkflow != null)
                {
                    Quest.Tuning.Common.TXMLOperator.WriteNode(writer, cTagSchemaForWorkflow, SchemaForWorkflow, true);
                }


                // A null or empty Jobs writes no Jobs element; on load the group then keeps the
                // empty Jobs made by its constructor.
                if (FJobs != null && FJobs.Count > 0)
                {
                    writer.WriteStartElement(cTagJobs);

                    // Keys come from the same dictionary the indexer searches, so the lookup
                    // cannot miss; each job's text is written raw in the dictionary's enumeration
                    // order.
                    foreach (Int32 jobKey in FJobs.JobCollection.Keys)
                    {
                        writer.WriteRaw(FJobs[jobKey].ToXML());
                    }

                    writer.WriteEndElement();
                }

                writer.WriteEndDocument();
            }

            return builder.ToString();
        }


        /// <summary>
        /// The clone gets a new empty Jobs and CommandTime -1 from its constructor,
        /// SchemaForWorkflow and WorkflowDestination are not copied, and ModifyDT is set to the
        /// current local time. OrgXML is copied unchanged, so it still holds the source group's
        /// text, including any Jobs element.
        /// </summary>
        public IGroup CloneWithoutJobs()
        {
            var vJobGroup = new JobGroup();
            vJobGroup.FGroupType = FGroupType;
            vJobGroup.FModifyDT = DateTime.Now;
            vJobGroup.FGroupID = FGroupID;
            vJobGroup.FGroupName = FGroupName;
            vJobGroup.FConProfile = FConProfile;
            vJobGroup.FContainer = FContainer;
            vJobGroup.FDescription = FDescription;
            vJobGroup.FOrgXML = FOrgXML;
            return vJobGroup;
        }
    }

    /// <summary>
    /// Jobs keyed by int: LoadFromXML keys them by position, while AddJob and LoadInspJobsFromXML
    /// key them by the numeric JobID. With both in use, a key can come from either scheme: after
    /// loading three jobs (keys 0, 1, 2), AddJob with JobID "1" replaces the job loaded at position
    /// 1.
    /// </summary>
    public class Jobs
    {

        #region constant definitions for XML

        private const string cTagJobs = "Jobs";
        private const string cTagJob = "Job";
        /// <summary>
        /// Holds the XML text for each key in FJobCollection; every method that adds, replaces or
        /// clears jobs updates both dictionaries under the same key.
        /// </summary>
        private Dictionary<int, string> FJobXMLs;
        private Dictionary<int, Job> FJobCollection;
        #endregion

        public Jobs(string aXML)
            : this()
        {
            LoadFromXML(aXML);
        }

        public Jobs()
        {
            FOrgXML = "";
            FJobXMLs = new Dictionary<int, string>();
            FJobCollection = new Dictionary<int, Job>();
        }


        public Dictionary<int, string> JobXMLs
        {
            get { return FJobXMLs; }
        }
        public Dictionary<int, Job> JobCollection
        {
            get { return FJobCollection; }
        }

        public int Count
        {
            get
            {
                return FJobCollection.Count;
            }
        }

        /// <summary>
        /// Takes a dictionary key, not a position; a missing key raises the NoSuchKey message.
        /// </summary>
        public Job this[int key]
        {
            get
            {
                if (!FJobCollection.ContainsKey(key)) throw new Exception(rcMessageDialog.NoSuchKey);
                return FJobCollection[key];
            }
        }

        string FOrgXML;
        public string OrgXML
        {
            get { return FOrgXML; }
        }
        /// <summary>
        /// Same shape as JobGroups.ToXML: a Jobs element with each job's ToXML joined as raw text,
        /// in the dictionary's enumeration order.
        /// </summary>
        public string ToXML()
        {
            var builder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(builder, Quest.Tuning.Common.TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(cTagJobs);

                var subBuilder = new StringBuilder();
                foreach (Int32 jobKey in FJobCollection.Keys)
                {
                    subBuilder.Append(FJobCollection[jobKey].ToXML());
                }
                writer.WriteRaw(subBuilder.ToString());

                writer.WriteEndDocument();
            }
            return builder.ToString();
        }

        public void Clear()
        {
            FOrgXML = "";
            FJobXMLs.Clear();
            FJobCollection.Clear();
        }

        /// <summary>
        /// Keys restart at 0 on every call and go through Dictionary.Add, so loading into a
        /// collection that already holds key 0 throws ArgumentException; call Clear first when
        /// reloading.
        /// </summary>
        public void LoadFromXML(string aXML)
        {
            FOrgXML = aXML;
            string vNODExml;
            int vIndex = 0;
            using (StringReader stringReader = new StringReader(aXML))
            using (XmlReader vReader = XmlReader.Create(stringReader))
            {
                if (Quest.Tuning.Common.TXMLOperator.gotoNode(vReader, cTagJobs))
                    while (!vReader.EOF || vReader.NodeType == XmlNodeType.EndElement && vReader.Name == cTagJob)
                    {
                        vReader.MoveToContent();
                        if (vReader.NodeType == XmlNodeType.Element && vReader.Name == cTagJob)
                        {
                            vNODExml = Quest.Tuning.Common.TXMLOperator.readNodeTreeString(vReader);
                            FJobXMLs.Add(vIndex, vNODExml);
                            // Each Job element becomes a base Job keyed by its position, whatever
                            // its JobID says.
                            FJobCollection.Add(vIndex, new Job(vNODExml));
                            vIndex++;
                        }
                        else
                        {
                            vReader.Read();
                        }
                    }
            }
        }

        /// <summary>
        /// Handles update/insert, i.e. does not add the same inspection job twice.
        /// </summary>
        public void LoadInspJobsFromXML(string aJobsXML)
        {
            // Unlike LoadFromXML, this leaves OrgXML unchanged and keys each job by its JobID.
            string vNODExml;
            int jobId;
            using (StringReader stringReader = new StringReader(aJobsXML))
            using (XmlReader vReader = XmlReader.Create(stringReader))
            {
                if (Quest.Tuning.Common.TXMLOperator.gotoNode(vReader, cTagJobs))
                    while (!vReader.EOF || vReader.NodeType == XmlNodeType.EndElement && vReader.Name == cTagJobs)
                    {
                        vReader.MoveToContent();
                        if (vReader.NodeType == XmlNodeType.Element && vReader.Name == cTagJob)
                        {
                            vNODExml = Quest.Tuning.Common.TXMLOperator.readNodeTreeString(vReader);
                            InspJob vJob = new InspJob(vNODExml);
                            // Int32.Parse throws on a missing or non-numeric JobID, which stops
                            // the load partway, with the earlier jobs already stored.
                            jobId = Int32.Parse(vJob.JobID);

                            // one inspection job per job id
                            if (FJobCollection.ContainsKey(jobId))
                            {
                                // If JobID "42" is already present, both the stored XML and the
                                // object under key 42 are replaced, so Count does not grow.
                                FJobXMLs[jobId] = vNODExml;
                                FJobCollection[jobId] = vJob;
                            }
                            else
                            {
                                FJobXMLs.Add(jobId, vNODExml);
                                FJobCollection.Add(jobId, vJob);
                            }
                        }
                        else
                        {
                            vReader.Read();
                        }
                    }
            }
        }

        /// <summary>
        /// One job per job id.
        /// </summary>
        /// <param name="aJob"></param>
        public void AddJob(Job aJob)
        {
            // A null or non-numeric JobID makes Int32.Parse throw before anything is stored. The
            // stored XML is aJob.ToXML(), which is an empty string for a base Job built without
            // XML.
            int vJobID = Int32.Parse(aJob.JobID);
            if (FJobCollection.ContainsKey(vJobID))
            {
                FJobXMLs[vJobID] = aJob.ToXML();
                FJobCollection[vJobID] = aJob;
            }
            else
            {
                FJobXMLs.Add(vJobID, aJob.ToXML());
                FJobCollection.Add(vJobID, aJob);
            }
        }
    }

    /// <summary>
    /// Base for concrete job types. The default LoadFromXML keeps the job's XML and reads its
    /// JobID, and the default ToXML gives that XML back, so a loaded group saves its jobs again; a
    /// job not read from XML gives an empty string.
    /// </summary>
    public class Job
    {
        protected const string cTagJob = "Job";
        protected const string cTagJobID = "JobID";
        protected const string cTagJobSQLs = "SQLs";

        /// <summary>
        /// Only this constructor creates SQLs; Job(string) does not chain to it.
        /// </summary>
        public Job()
        {
            FJobID = null;
            FSQLs = new JobSQLs();
        }

        /// <summary>
        /// Calls the virtual LoadFromXML, so an override runs before the deriving type's own
        /// constructor body; FSQLs stays null here unless an override sets it.
        /// </summary>
        public Job(string aXML)
        {
            LoadFromXML(aXML);
        }
        protected string FJobID;

        public string JobID
        {
            get { return FJobID; }
            set { FJobID = value; }
        }
        protected JobSQLs FSQLs;

        public JobSQLs SQLs
        {
            get { return FSQLs; }
            set { FSQLs = value; }
        }

        string FXML;

        /// <summary>
        /// Keeps the whole text for ToXML and reads only the first JobID element that gotoNode
        /// finds; if there is none, JobID keeps its value, which is null for a new job.
        /// </summary>
        public virtual void LoadFromXML(string aXML)
        {
            FXML = aXML;
            using (StringReader stringReader = new StringReader(aXML))
            using (XmlReader vReader = XmlReader.Create(stringReader))
            {
                if (TXMLOperator.gotoNode(vReader, cTagJobID))
                    FJobID = TXMLOperator.readNodeValue(vReader);
            }
        }

        public virtual string ToXML(){
            return FXML ?? "";
        }
    }

    /// <summary>
    /// Same pattern as Jobs, one level down: SQL elements are keyed by position on load and by
    /// numeric SQLID in AddJobSQL, and JobSQLXMLs is kept in step with JobSQLCollection.
    /// </summary>
    public class JobSQLs
    {
        #region constant definitions for XML

        private const string cTagJobSQLs = "SQLs";
        private const string cTagJobSQL = "SQL";
        private Dictionary<int, string> FJobSQLXMLs;

        private Dictionary<int, JobSQL> FJobSQLCollection;

        #endregion

        public JobSQLs(string aXML)
            : this()
        {
            LoadFromXML(aXML);
        }

        public JobSQLs()
        {
            FOrgXML = "";
            FJobSQLXMLs = new Dictionary<int, string>();
            FJobSQLCollection = new Dictionary<int, JobSQL>();
        }


        public Dictionary<int, string> JobSQLXMLs
        {
            get { return FJobSQLXMLs; }
        }

        public Dictionary<int, JobSQL> JobSQLCollection
        {
            get { return FJobSQLCollection; }
        }

        public int Count
        {
            get
            {
                return FJobSQLCollection.Count;
            }
        }

        public JobSQL this[int Key]
        {
            get
            {
                // A missing key raises the KeyDoesNotExist message.
                if (FJobSQLCollection.ContainsKey(Key))
                    return FJobSQLCollection[Key];
                else
                    throw new Exception(rcMessageDialog.KeyDoesNotExist);
            }
        }

        string FOrgXML;
        public string OrgXML
        {
            get { return FOrgXML; }
        }
        public string ToXML()
        {
            var builder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(builder, Quest.Tuning.Common.TXMLOperator.InterWriteSettings))
            {

                writer.WriteStartDocument();
                writer.WriteStartElement(cTagJobSQLs);

                var subBuilder = new StringBuilder();
                foreach (Int32 sqlKey in FJobSQLCollection.Keys)
                {
                    subBuilder.Append(FJobSQLCollection[sqlKey].ToXML());
                }
                writer.WriteRaw(subBuilder.ToString());

                writer.WriteEndDocument();
            }
            return builder.ToString();
        }
        public void Clear()
        {
            FOrgXML = "";
            FJobSQLXMLs.Clear();
            FJobSQLCollection.Clear();
        }

        /// <summary>
        /// Builds base JobSQL objects, whose LoadFromXML does nothing, so their SQLID stays null
        /// while the element text is kept in JobSQLXMLs. Keys restart at 0, so reloading without
        /// Clear throws on the duplicate key.
        /// </summary>
        public void LoadFromXML(string aXML)
        {
            FOrgXML = aXML;
            string vNODExml;
            int vIndex = 0;
            using (StringReader stringReader = new StringReader(aXML))
            using (XmlReader vReader = XmlReader.Create(stringReader))
            {

                if (Quest.Tuning.Common.TXMLOperator.gotoNode(vReader, cTagJobSQLs))
                    while (!vReader.EOF || vReader.NodeType == XmlNodeType.EndElement && vReader.Name == cTagJobSQL)
                    {
                        vReader.MoveToContent();
                        if (vReader.NodeType == XmlNodeType.Element && vReader.Name == cTagJobSQL)
                        {
                            vNODExml = Quest.Tuning.Common.TXMLOperator.readNodeTreeString(vReader);
                            FJobSQLXMLs.Add(vIndex, vNODExml);
                            FJobSQLCollection.Add(vIndex, new JobSQL(vNODExml));
                            vIndex++;
                        }
                        else
                        {
                            vReader.Read();
                        }
                    }
            }
        }

        /// <summary>
        /// One jobsql per sqlid.
        /// </summary>
        /// <param name="aJobSQL"></param>
        public void AddJobSQL(JobSQL aJobSQL)
        {
            // For a base JobSQL built from XML, SQLID is null and Int32.Parse throws
            // ArgumentNullException; a numeric SQLID such as "7" replaces any entry already at key
            // 7.
            int vJobSQLID = Int32.Parse(aJobSQL.SQLID);
            if (FJobSQLCollection.ContainsKey(vJobSQLID))
            {
                FJobSQLXMLs[vJobSQLID] = aJobSQL.ToXML();
                FJobSQLCollection[vJobSQLID] = aJobSQL;
            }
            else
            {
                FJobSQLXMLs.Add(vJobSQLID, aJobSQL.ToXML());
                FJobSQLCollection.Add(vJobSQLID, aJobSQL);
            }
        }
    }

    /// <summary>
    /// Holds only SQLID: its LoadFromXML ignores the text and its ToXML returns an empty string, so
    /// a collection of base JobSQL objects saves as an empty SQLs element.
    /// </summary>
    public class JobSQL
    {
        protected const string cTagSQLID = "SQLID";

        public JobSQL()
        {
            FSQLID = null;
        }

        /// <summary>
        /// Does not chain to JobSQL(); the virtual LoadFromXML call runs any override before the
        /// deriving type's constructor body.
        /// </summary>
        public JobSQL(string aXML)
        {
            LoadFromXML(aXML);
        }
        protected string FSQLID;

        public string SQLID
        {
            get { return FSQLID; }
            set { FSQLID = value; }
        }

        public virtual void LoadFromXML(string aXML)
        {
        }

        public virtual string ToXML()
        {
            return "";
        }
    }
}
