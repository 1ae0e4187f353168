/*
 * Records how one index, identified by ID, is used in retrieved plans, with Used and Unused
 * holding plan types and zero meaning none. Instances come either from an IndexObj element's
 * idx_id, used and unused attributes or from TIndexObject.ToIndexReference. DecidePlanUsage turns
 * the two values into a usage class, the tooltip properties map that class to text, and
 * ConstructIndexCreationScript prints that text above a statement.
 */
using Quest.Tuning.Common;
using System.Xml;

namespace Quest.Tuning.Oracle.Common
{
    public class TIndexReference
    {
        public int ID;
        public string Tablespace;
        public TPlanType Used = 0;
        public TPlanType Unused = 0;

        /// <summary>
        /// Equality and the hash are both by ID.
        /// </summary>
        public override bool Equals(object obj)
        {
            TIndexReference another = obj as TIndexReference;
            if (another == null)
                return false;
            else
                return another.ID == this.ID;

        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public TIndexReference(int aID, string aTablespace)
        {
            ID = aID;
            Tablespace = aTablespace;
        }

        /// <summary>
        /// Tablespace is not read and stays null; attributes other than idx_id, used and unused are
        /// ignored, and a failed id parse leaves 0.
        /// </summary>
        public TIndexReference(XmlReader _Reader)
        {
            if (TXMLOperator.gotoNode(_Reader, "IndexObj"))
            {
                while (_Reader.MoveToNextAttribute())
                {
                    if (_Reader.Name.Equals("idx_id"))
                    {
                        int.TryParse(_Reader.Value, out int id);
                        ID = id;
                    }
                    else if (_Reader.Name.Equals("used"))
                    {
                        Used = TVirtualIndexXML.ParsePlanType(_Reader.Value);
                    }
                    else if (_Reader.Name.Equals("unused"))
                    {
                        Unused = TVirtualIndexXML.ParsePlanType(_Reader.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Copies all four fields into a new reference.
        /// </summary>
        public TIndexReference Clone()
        {
            TIndexReference tempObj = new TIndexReference(ID, Tablespace)
            {
                Used = Used,
                Unused = Unused
            };
            return tempObj;
        }

        /// <summary>
        /// Only idx_id is written, so Tablespace, Used and Unused are lost when the output is read
        /// back.
        /// </summary>
        public void ToXML(XmlWriter _Writer)
        {
            _Writer.WriteStartElement("IndexObj");
            _Writer.WriteAttributeString("idx_id", ID.ToString());
            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Both zero gives None, only Used nonzero gives AllUsed, only Unused nonzero gives
        /// AllUnused, and both nonzero gives Partial.
        /// </summary>
        public PlanUsage DecidePlanUsage()
        {
            PlanUsage planUsage;

            if (this.Used == 0 && this.Unused == 0)
            {
                planUsage = PlanUsage.None;
            }
            else if (this.Unused == 0)
            {
                planUsage = PlanUsage.AllUsed;
            }
            else if (this.Used == 0)
            {
                planUsage = PlanUsage.AllUnused;
            }
            else
            {
                planUsage = PlanUsage.Partial;
            }

            return planUsage;
        }

        #region Tooltip
        public string TooltipUsageTitle
        {
            get
            {
                PlanUsage planUsage = this.DecidePlanUsage();
                switch (planUsage)
                {
                    case PlanUsage.AllUsed:
                        return rcIndex.IndexStatusType_Used;
                    case PlanUsage.AllUnused:
                        return rcIndex.IndexStatusType_Unused;
                    case PlanUsage.Partial:
                        return rsOracleCommon.PartiallyUsed;
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// None maps to an empty string here, and ConstructIndexCreationScript treats that empty
        /// text as no usage comment.
        /// </summary>
        public string TooltipUsageContent
        {
            get
            {
                PlanUsage planUsage = this.DecidePlanUsage();
                switch (planUsage)
                {
                    case PlanUsage.AllUsed:
                        return rcIndex.IndexIsUsedInAllRetrievedPlans;
                    case PlanUsage.AllUnused:
                        return rcIndex.IndexIsNotUsedInAnyRetrievedPlans;
                    case PlanUsage.Partial:
                        return rcIndex.IndexIsUsedInOnlySomeRetrievedPlans;
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion
    }
}
