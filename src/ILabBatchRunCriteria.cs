/*
 * Contract for batch-run criteria that serialize to and from XML, validate input, and load
 * settings with an error message.
 */
namespace Quest.Tuning.Oracle.Common
{
	using System.Xml;

	using Quest.Tuning.Preferences;

	public interface ILabBatchRunCriteria
	{	
		string XMLNodeName 
		{
			get; 
		}

		void ToCriteriaXML(XmlWriter writer);

		void FromCriteriaXML(XmlReader reader);

		ValidateResult ValidateInput(out string stringMsg);

		bool LoadSetting(out string aErrMsg);
	}
}
