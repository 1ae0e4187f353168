/*
 * Names the kind of request payload, and None is zero, so it is the default.
 */
namespace Quest.Tuning.Oracle.Common
{
    public enum QAITRequestDataType
    {
        None,
        SQLText,
        CIA_XML
    }
}
