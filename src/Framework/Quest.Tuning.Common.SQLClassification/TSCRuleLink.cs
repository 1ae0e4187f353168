using System;

namespace Quest.Tuning.Common.SQLClassification
{
    /// <summary>
    /// The links of a classification rule's description page. A link's address is a prefix ending
    /// in the only underscore before the action name, e.g. "SCRule_SelectOperCount"; a browser may
    /// hand it over resolved against the page ("about:blankSCRule_SelectOperCount") or inside a
    /// path ("file:///C:/x/SCRule_SelectOperCount").
    /// </summary>
    public static class TSCRuleLink
    {
        /// <summary>
        /// The action name of a link address: the text after the first underscore of its last
        /// part (after the last '/', '\' or ':'). Empty when that part has no underscore, or for
        /// a null address.
        /// </summary>
        public static string ActionName(string aAddress)
        {
            if (string.IsNullOrEmpty(aAddress))
            {
                return string.Empty;
            }

            string last = aAddress.Substring(aAddress.LastIndexOfAny(new char[] { '/', '\\', ':' }) + 1);
            int underscore = last.IndexOf('_');
            return underscore < 0 ? string.Empty : last.Substring(underscore + 1);
        }

        /// <summary>
        /// The action name of a link address as a browser's navigation reports it; the address is
        /// taken as it was given, relative or not.
        /// </summary>
        public static string ActionName(Uri aUrl)
        {
            return aUrl == null ? string.Empty : ActionName(aUrl.OriginalString);
        }
    }
}
