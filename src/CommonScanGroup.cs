/*
 * Holds one scan group's settings and its list of scan jobs, and converts the whole group to and
 * from an XML string whose root is Group. FillFromXML walks the reader element by element and
 * stores each known child in a field. It hands the Jobs element to loadScanJobs, which builds a
 * CommonScanJob from each Job subtree. toXML writes the same tags back, skipping null fields, and
 * embeds each job's own toXML output under Jobs. The input string is kept in OrgXML, and
 * CloneWithoutJobs copies the group's settings and OrgXML but not its jobs.
 */
namespace Quest.Tuning.Oracle.Common
{
	using System;
	using System.Xml;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
    using System.Text;

	using Quest.Tuning.Common;

	// ir6.2 - File.db File Explorer
    // IR7: inherit from IGroup
    public class CommonScanGroup : IGroup
    {
        #region Fields

        /// <summary>
        /// Defaults to NotAssigned; toXML writes it as the Source attribute of Group in every case.
        /// </summary>
        private TGroupSource FGroupSource;

        private string FGroupID;
		private string FGroupPath;
		// ir9.0 - OpsCenter  - Start
		private string FJobDefFileExt;
		private string FSpoolFileExt;
		// ir9.0 - OpsCenter  - End

		private System.Collections.Generic.List<CommonScanJob> FCommonScanJobs;
        #endregion

		private bool disposed = false;

        private const string cTagGroup = "Group";
		private const string cTagSource = "Source";
		private const string cTagID = "ID";
		private const string cTagConnectionProfile = "ConnectionProfile";
		private const string cTagGroupName = "Name";
		private const string cTagModifyMT = "ModifiedDT";
		private const string cTagDescription = "Desc";
		private const string cTagPath = "Path";
		private const string cTagJobDefFileExt = "JobDefFileExt";
		private const string cTagSpoolFileExt = "SpoolFileExt";
		private const string cTagJobs = "Jobs";
        // ir6.2 - File.db File Explorer - Start
        private const string C_Source_Queue = "Queue";
        private const string C_Source_Scanner = "Scanner";
        private const string C_Source_NOTAssigned = "NOTAssigned";
        // ir6.2 - File.db File Explorer - End

        // IR7 New propties
        private string FConnectionProfile;
        private string FGroupName;
        private DateTime FModifyDT;
        private string FDescription;

        /// <summary>
        /// The exact string last passed to FillFromXML. No setter updates it, so after properties
        /// change it can differ from what toXML produces.
        /// </summary>
        private string FOrgXML;
        public CommonScanGroup()
        {
            FGroupSource = TGroupSource.NotAssigned;

            FGroupID = null;
            FGroupPath = null;
			FJobDefFileExt = null;
			FSpoolFileExt = null;
			FCommonScanJobs = new List<CommonScanJob>();

			FOrgXML = null;

            // IR7: New properties
            FConnectionProfile = null;
            FGroupName = null;
            FModifyDT = default(DateTime);
            FDescription = null;
        }

        /// <summary>
        /// Starts from the parameterless defaults and then parses aXML; malformed XML makes the
        /// XmlReader throw, and that exception leaves the constructor.
        /// </summary>
        public CommonScanGroup(string aXML):
            this()
        {
            FillFromXML(aXML);
        }

        #region TGroupSource2String
        // ir6.2 - File.db File Explorer

        private string CommonGroupSourcetoString(TGroupSource aGroupSource)
        {
            // Maps the enum to the fixed text toXML writes; a value outside the three cases keeps
            // this NOTAssigned text.
            string t = C_Source_NOTAssigned;

            switch (aGroupSource)
            {
                case TGroupSource.Queue:
                    t = C_Source_Queue;
                    break;

                case TGroupSource.Scanner:
                    t = C_Source_Scanner;
                    break;

                case TGroupSource.NotAssigned:
                    t = C_Source_NOTAssigned;
                    break;
            }

            return t;
        }

        #endregion
        #region properties
        public string GroupID
        {
            get { return FGroupID; }
			set { FGroupID = value; }
        }
		public TGroupSource GroupSource
        {
            get { return FGroupSource; }
            set { FGroupSource = value; }
        }
		public string GroupPath
        {
            get { return FGroupPath; }
            set { FGroupPath = value; }
        }
        // ir9.0 OpsCenter - start
		public string JobDefFileExt
		{
			get { return FJobDefFileExt; }
			set { FJobDefFileExt = value; }
		}
		public string SpoolFileExt
		{
			get { return FSpoolFileExt; }
			set { FSpoolFileExt = value; }
		}
		// ir9.0 OpsCenter - end

		public List<CommonScanJob> CommonScanJobs
        {
            // The setter replaces the list object itself. toXML tolerates a null list, but Clear
            // and loadScanJobs use it directly, so it must not be null before either runs.
            get { return FCommonScanJobs; }
            set { FCommonScanJobs = value; }
        }

        // IR7 new properties
        public string GroupName
        {
            get { return FGroupName; }
            set { FGroupName = value; }
        }
        public DateTime ModifyDT
        {
            get { return FModifyDT; }
            set { FModifyDT = value; }
        }

        public string ConnectionProfile
        {
            get { return FConnectionProfile; }
            set { FConnectionProfile = value; }
        }

        public string Description
        {
            get { return FDescription; }
            set { FDescription = value; }
        }
        #endregion
        public string OrgXML
        {
            get { return FOrgXML; }
        }

        /// <summary>
        /// Resets source, ID, path, both extensions, the jobs and OrgXML; connection profile, name,
        /// description and ModifyDT keep their values.
        /// </summary>
        public void Clear()
        {
            FGroupSource = TGroupSource.NotAssigned;
            FGroupID = null;
            FGroupPath = null;
			FJobDefFileExt = null;
			FSpoolFileExt = null;
			FCommonScanJobs.Clear();
			FOrgXML = null;
        }

        public void FillFromXML(string aXML)
        {
            string temp;

			using (StringReader strReader = new StringReader(aXML))
			using (System.Xml.XmlReader aReader = XmlReader.Create(strReader))
			{
				// OrgXML is set before parsing, so it holds aXML even when gotoNode finds no Group
				// element and no other field changes.
				FOrgXML = aXML;
				if (TXMLOperator.gotoNode(aReader, cTagGroup))
				{
					do
					{
						// MoveToContent skips whitespace, comments and similar nodes so the checks
						// below land on elements. Tags are matched by name at any depth, and when
						// a tag repeats, the last one read wins.
						aReader.MoveToContent();
						if (aReader.NodeType == XmlNodeType.Element)
						{
							switch (aReader.Name)
							{
								case cTagGroup:
									// Source text that names no TGroupSource member under a
									// case-sensitive parse falls back to NotAssigned instead of
									// throwing.
									if ((temp = aReader.GetAttribute(cTagSource)) != null)
									{
										try
										{
											FGroupSource = (TGroupSource)Enum.Parse(typeof(TGroupSource), temp);
										}
										catch (Exception)
										{
											FGroupSource = TGroupSource.NotAssigned;
										}
									}
									break;
								case cTagID:
									FGroupID = TXMLOperator.readNodeValue(aReader);
									break;
								case cTagConnectionProfile:
									FConnectionProfile = TXMLOperator.readNodeValue(aReader);
									break;
								case cTagDescription:
									FDescription = TXMLOperator.readNodeValue(aReader);
									break;
								case cTagGroupName:
									FGroupName = TXMLOperator.readNodeValue(aReader);
									break;
								case cTagModifyMT:
									FModifyDT = TXMLOperator.readNodeValueToDateTime(aReader);
									break;
								case cTagPath:
									FGroupPath = TXMLOperator.readNodeValue(aReader);
									break;
								// ir9.0 - OpsCenter - Start
								case cTagJobDefFileExt:
									FJobDefFileExt = TXMLOperator.readNodeValue(aReader);
									break;
								case cTagSpoolFileExt:
									FSpoolFileExt = TXMLOperator.readNodeValue(aReader);
									break;
								// ir9.0 - OpsCenter - End
								case cTagJobs:
									// loadScanJobs consumes each Job subtree itself, so the ID and
									// Name elements inside jobs never reach this switch and cannot
									// overwrite the group's own ID and Name. It also reads on to
									// the end of input, so a group element placed after Jobs is
									// not read; toXML writes Jobs last.
									loadScanJobs(aReader);
									break;
							}
						}
						else if (aReader.NodeType == XmlNodeType.Attribute)
						{
							switch (aReader.Name)
							{
								case cTagSource:
									temp = aReader.GetAttribute(cTagSource);
									FGroupSource = (TGroupSource)Enum.Parse(typeof(TGroupSource), temp, true);
									break;
							}
						}
					}
					while (aReader.Read());
				}
			}
		}

        // ir8.0 - File.db many-to-many relationship
        private void loadScanJobs(XmlReader aReader)
        {
            CommonScanJob aScanJob;
            string t;
            bool aComplete = false;

            // The loop continues while the reader is not at EOF, so it does not stop at the
            // closing Jobs tag. Non-Job nodes are stepped over with Read; the Job branch relies on
            // readNodeTreeString moving the reader past that Job, or the loop would stay on it.
            while (!aReader.EOF || 
                        (aReader.NodeType == XmlNodeType.EndElement && aReader.Name == cTagJobs))
            {
                aReader.MoveToContent();
                if (aReader.NodeType == XmlNodeType.Element && aReader.Name == "Job")
                {
                    // The Job subtree as a string, so each CommonScanJob parses its own copy.
                    t = TXMLOperator.readNodeTreeString(aReader);

                    // Constructing the job draws a fresh negative ID from CommonScanJob.getCurrID;
                    // FillfromXML then replaces it when the Job has an ID element.
                    aScanJob = new CommonScanJob(t);

                    // Jobs are kept unique by JobID: if the list already holds a job with the same
                    // ID, the existing entry stays and the new one is not added. FillFromXML never
                    // clears the list, so a second call merges. For example, existing IDs 1 and 2
                    // plus incoming 2 and 3 leave 1, 2 and 3.
                    foreach (CommonScanJob obj in FCommonScanJobs)
                    {
                        aComplete = false;
                        if (obj.JobID == aScanJob.JobID)
                        {
                            aComplete = true;
                            aScanJob.FillfromXML(t);
                            break;
                        }
                    }
                    if (!aComplete)
                    {
                        FCommonScanJobs.Add(aScanJob);
                    }
                }
                else
                {
                    aReader.Read();
                }
            }

        }


        /// <summary>
        /// Writes only fields that are not null, so a null field reads back as null; ModifyDT only
        /// once it is set.
        /// </summary>
        public string toXML() 
        {
            System.Text.StringBuilder aSB = new System.Text.StringBuilder();

            // Settings come from TXMLOperator.InterWriteSettings. Disposing the writer at the end
            // of this block flushes the last output into aSB, which is why the builder is read
            // only afterwards.
            using (XmlWriter aWriter = XmlWriter.Create(aSB, TXMLOperator.InterWriteSettings))
            {
                aWriter.WriteStartDocument();
                aWriter.WriteStartElement(cTagGroup);
                // Source is written even for NotAssigned, so every group carries the attribute.
                aWriter.WriteAttributeString(cTagSource, CommonGroupSourcetoString(FGroupSource));
                if (FGroupID != null)
                {
                    TXMLOperator.WriteNode(aWriter, cTagID, FGroupID, true);
                }
                if (FGroupPath != null)
                {
                    TXMLOperator.WriteNode(aWriter, cTagPath, FGroupPath, true);
                }
				// ir9.0 - OpsCenter - Start
				if(FJobDefFileExt != null)
				{
					TXMLOperator.WriteNode(aWriter, cTagJobDefFileExt, FJobDefFileExt, true);
				}
				if (FSpoolFileExt != null)
				{
					TXMLOperator.WriteNode(aWriter, cTagSpoolFileExt, FSpoolFileExt, true);
				}
				// ir9.0 - OpsCenter - End
				// IR7: New properties
				if (FConnectionProfile != null)
                {
                    TXMLOperator.WriteNode(aWriter, cTagConnectionProfile, FConnectionProfile, true);
                }
                if (FDescription != null)
                {
                    TXMLOperator.WriteNode(aWriter, cTagDescription, FDescription, true);
                }
                if (FGroupName != null)
                {
                    TXMLOperator.WriteNode(aWriter, cTagGroupName, FGroupName, true);
                }
                if (FModifyDT != default(DateTime))
                {
                    TXMLOperator.WriteNode(aWriter, cTagModifyMT, TCommon.DateTimeToStrWithConversion(FModifyDT), true);
                }
                // Jobs is written only when at least one job exists. Each job's toXML string is
                // inserted with WriteRaw, so this writer neither escapes nor checks it.
                if (FCommonScanJobs != null && FCommonScanJobs.Count > 0)
                {
                    aWriter.WriteStartElement(cTagJobs);

                    foreach (CommonScanJob entry in FCommonScanJobs)
                    {
                        aWriter.WriteRaw(entry.toXML());
                    }
                    aWriter.WriteEndElement();
                }
                aWriter.WriteEndDocument();
            }

            return aSB.ToString();
        }

        // ir7.0 Merge Sqi - IGroup.CloneWithoutJobs()
        public IGroup CloneWithoutJobs()
        {
            // The new instance's list starts empty from the constructor. OrgXML is copied
            // unchanged, so it can still contain the original Jobs element.
            CommonScanGroup aClone = new CommonScanGroup();
            aClone.FGroupSource = this.FGroupSource;
            aClone.FGroupID = this.FGroupID;
            aClone.FGroupName = this.FGroupName;
            aClone.FConnectionProfile = this.FConnectionProfile;
            aClone.FDescription = this.FDescription;
            aClone.FModifyDT = this.FModifyDT;
            aClone.FGroupPath = this.FGroupPath;
			// ir9.0 - OpsCenter - Start
			aClone.FJobDefFileExt = this.FJobDefFileExt;
			aClone.FSpoolFileExt = this.FSpoolFileExt;
			// ir9.0 - OpsCenter - End
			aClone.FCommonScanJobs.Clear();
            aClone.FOrgXML = this.FOrgXML;
            return aClone;
        }
    }
}
