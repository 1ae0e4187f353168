using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Context help: the help-ID map of a help file and the wiring of controls to its topics.
    /// </summary>
    public static class THelpSystem
    {
        /// <summary>
        /// Reads a help map ("#define TOPIC_NAME 1234" a line, as the help compiler writes it) into
        /// a table of Topic (upper-cased) and HelpId.
        /// </summary>
        public static DataTable ConvertConstToDataTable(object aMap)
        {
            DataTable table = new DataTable("HelpConst");
            table.Columns.Add("Topic", typeof(string));
            table.Columns.Add("HelpId", typeof(string));
            using (StringReader reader = new StringReader(Convert.ToString(aMap)))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 3 && parts[0] == "#define")
                        table.Rows.Add(parts[1].ToUpperInvariant(), parts[2]);
                }
            }
            return table;
        }

        /// <summary>
        /// F1 on aControl opens the topic aHelpId of the provider's help file.
        /// </summary>
        public static void linkHelpProvider(HelpProvider aProvider, Control aControl, string aHelpId)
        {
            aProvider.SetHelpKeyword(aControl, aHelpId);
            aProvider.SetHelpNavigator(aControl, HelpNavigator.TopicId);
            aProvider.SetShowHelp(aControl, true);
        }
    }
}
