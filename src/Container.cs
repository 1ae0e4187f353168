/*
 * Pairs a settable ID string with a Name string; both start null.
 */
namespace Quest.Tuning.Oracle.Common
{
    internal class Container
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
