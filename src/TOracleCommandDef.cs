/*
 * Two static classes hand out fixed command-name strings through read-only properties: a small set
 * for scanner groups and jobs, and a larger set for inspector groups, jobs, aborted jobs and job
 * SQL. Each getter returns a string literal, so every read gives the same text. A property name
 * often differs from its string in wording or number, so anything that matches on these values has
 * to use the returned text, not the property name.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Scanner names all start with "Scan"; GetGroupJobs yields "ScanGetJobs", without the word
    /// Group.
    /// </summary>
    public static class TScannerCommand
    {
        public static string GetGroups 
        { 
            get 
            { 
                return "ScanGetGroups"; 
            } 
        }

        public static string GetGroupJobs 
        { 
            get 
            { 
                return "ScanGetJobs"; 
            } 
        }
    }

    /// <summary>
    /// Inspector names all start with "Insp", which keeps them apart from the scanner strings even
    /// where the property names are the same, as with GetGroups and GetGroupJobs.
    /// </summary>
    public static class TInspectorCommand
    {
        public static string GetGroups           
        {
            get 
            { 
                return "InspGetGroups";            
            } 
        }

        /// <summary>
        /// AddGroup yields "InspCreateGroup", so the verb in the string differs from the
        /// property's.
        /// </summary>
        public static string AddGroup            
        {
            get 
            { 
                return "InspCreateGroup";
            } 
        }

        public static string ModifyGroup         
        {
            get 
            { 
                return "InspModifyGroup";
            } 
        }

        public static string DeleteGroup         
        {
            get 
            { 
                return "InspDeleteGroup";
            } 
        }

        public static string GetGroupJobs        
        {
            get 
            { 
                return "InspGetJobs";
            } 
        }

        /// <summary>
        /// AddJob yields the plural "InspAddJobs", while ModifyJobs below yields the singular
        /// "InspModifyJob"; number in the property name does not follow the string.
        /// </summary>
        public static string AddJob              
        {
            get 
            { 
                return "InspAddJobs";
            } 
        }

        public static string ModifyJobs          
        {
            get 
            { 
                return "InspModifyJob";
            } 
        }

        public static string DeleteJobs          
        { 
            get 
            { 
                return "InspDeleteJobs"; 
            } 
        }

        public static string RunJob                 
        { 
            get 
            { 
                return "InspRunJob"; 
            } 
        }
        
        /// <summary>
        /// AbortJob ("InspAbortJobs"), AbortedJob ("InspAbortedJob") and UpdateAbortedJob
        /// ("InspUpdateAbortedJob") are three separate strings and can't be swapped for one
        /// another.
        /// </summary>
        public static string AbortJob                 
        { 
            get 
            { 
                return "InspAbortJobs"; 
            } 
        }

        public static string AbortedJob                 
        { 
            get 
            { 
                return "InspAbortedJob"; 
            } 
        }

        /// <summary>
        /// The string here ("InspBMFSaveJob") and the one for SendToUIAorAIM ("InspGISendJob")
        /// share no wording with their property names.
        /// </summary>
        public static string CreateBMFScript                 
        { 
            get 
            { 
                return "InspBMFSaveJob"; 
            } 
        }

        public static string SendToUIAorAIM          
        { 
            get 
            { 
                return "InspGISendJob"; 
            } 
        }

        public static string ChangeGroup                 
        { 
            get 
            { 
                return "InspChangeGroup"; 
            } 
        }
        
        public static string ChangeJob                 
        { 
            get 
            { 
                return "InspChangeJob"; 
            } 
        }
        public static string ChangeSQL                 
        { 
            get 
            { 
                return "InspChangeSQL"; 
            } 
        }

        public static string UpdateAbortedJob                 
        { 
            get 
            { 
                return "InspUpdateAbortedJob"; 
            } 
        }

        public static string GetJobSQLs           
        { 
            get 
            { 
                return "InspGetJobSQLs";            
            } 
        }
        
        public static string ModifyJobSQL           
        { 
            get 
            { 
                return "InspModifyJobSQL";            
            } 
        }
        
        /// <summary>
        /// GetSQLDetail yields the plural "InspGetSQLDetails".
        /// </summary>
        public static string GetSQLDetail           
        { 
            get 
            { 
                return "InspGetSQLDetails";            
            } 
        }

        public static string CheckSQLs           
        { 
            get 
            { 
                return "InspCheckSQLs";            
            } 
        }
    }
}
