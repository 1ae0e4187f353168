using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using Quest.Tuning.Preferences;
using Quest.Tuning.Common;



//
// PURPOSE            : Read recursively through Registry to provide back up information on 
//                      Registry.
// COMPLEXITY TYPE    : Approximately 'O(n)'
//
namespace Quest.Tuning.Oracle.Common
{
    public class TReadRegistry 
    {
        /// <summary>
        /// This flattens every value under the key, at any depth, into the list. Each name is made
        /// relative to the key's own path. Nothing happens if either argument is null.
        /// </summary>
        public static void ReadRegistryTree(RegistryKey aRegistryKey, ref List<TMigrateRegistry.ListOfRegValue> ListOfRegistryValues)
        {
            if (aRegistryKey == null || ListOfRegistryValues == null)
                return;


            string aRootRegistryPath = aRegistryKey.ToString();
            // The trailing separator is added so that stripping this prefix leaves relative paths
            // like "Sub\Key\" with no leading slash. Registry paths are separated by backslashes
            // on every platform.
            if (aRootRegistryPath[aRootRegistryPath.Length - 1] != '\\')
                aRootRegistryPath += '\\';

            ReadKeys(aRegistryKey, ref ListOfRegistryValues, aRootRegistryPath);

        }

        static void ReadKeys(RegistryKey rkey, ref List<TMigrateRegistry.ListOfRegValue> aListOfRegistryValues, string aRootRegistryPath)
        {
            string[] RegKeys = rkey.GetValueNames();
            string[] RegSubKeys = rkey.GetSubKeyNames();

            foreach (string keys in RegKeys)
            {
                //may use GetValue(), OpenSubKey(), SetValue() for access then no need to move into childeren containers
                StoreKeyValue(rkey, keys, ref aListOfRegistryValues, aRootRegistryPath);
            }
         
            // Recursiver functioncall as childrends visit
            foreach (string items in RegSubKeys)
            {
                // This recursion goes one level per subkey depth. The opened subkeys are not
                // disposed here.
                ReadKeys(rkey.OpenSubKey(items), ref aListOfRegistryValues, aRootRegistryPath);
            }
        }

        //Method to Store Key value pair
        static void StoreKeyValue(RegistryKey aRegKey, string aKeyName, ref List<TMigrateRegistry.ListOfRegValue> aListOfRegistryValues, string aRootRegistryPath)
        {
            // Values that read back as null are left out of the backup.
            if (aRegKey.GetValue(aKeyName) == null) 
                return;

            TMigrateRegistry.ListOfRegValue tempListOfRegValue = new TMigrateRegistry.ListOfRegValue();
            tempListOfRegValue.aRegistryKey = new String[2];
            String tempString = aRegKey.Name;

            // A trailing backslash is added so the root key itself becomes an empty relative path
            // once the prefix is removed.
            if (tempString.ToString()[tempString.Length - 1] != '\\')
                tempString = tempString + "\\";

            // Replace strips every occurrence of the root path in the name, not only the leading
            // one.
            tempListOfRegValue.aRegistryKey[0] = tempString.Replace(aRootRegistryPath, "");
            tempListOfRegValue.aRegistryKey[1] = aKeyName;
            // ToString flattens multi-string and binary values to their type name, so only
            // string-like values keep their data.
            tempListOfRegValue.aRegistryValue = aRegKey.GetValue(aKeyName).ToString();
            aListOfRegistryValues.Add(tempListOfRegValue);
        }
    }
}
