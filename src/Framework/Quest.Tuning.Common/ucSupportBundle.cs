/*
 * Exports registry keys as a text file in regedit's export format for the support bundle.
 * WriteRegistry creates the file and writes the header line. WriteKey writes each key's bracketed
 * path and its values, then recurses into the subkeys depth-first. FormatValue renders each value
 * in regedit's textual forms using Quote and Hex. Access errors on a key or subkey are written as
 * ";" comment lines, so the export continues past them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The support bundle page; here only its export of registry keys into the bundle.
    /// </summary>
    public class ucSupportBundle : BaseXtraUserControl
    {
        /// <summary>
        /// Writes aKeys, with their values and all their subkeys, to aFolder\aFileName in the text
        /// form of a regedit export (UTF-16, as regedit writes it). A null key is skipped; the
        /// file is replaced, and aFolder made when missing.
        /// </summary>
        public static void WriteRegistry(string aFolder, string aFileName, RegistryKey[] aKeys)
        {
            // An existing folder is accepted as it is.
            Directory.CreateDirectory(aFolder);
            // false overwrites any existing file; Encoding.Unicode writes UTF-16 little-endian
            // with a byte order mark.
            using (StreamWriter writer = new StreamWriter(Path.Combine(aFolder, aFileName), false, Encoding.Unicode))
            {
                writer.WriteLine("Windows Registry Editor Version 5.00");
                // A null array leaves a file holding only the header.
                if (aKeys == null)
                    return;
                foreach (RegistryKey key in aKeys)
                {
                    if (key != null)
                        WriteKey(writer, key);
                }
            }
        }

        private static void WriteKey(TextWriter aWriter, RegistryKey aKey)
        {
            // A blank line separates each key from the previous one.
            aWriter.WriteLine();
            aWriter.WriteLine("[" + aKey.Name + "]");
            string[] subKeyNames;
            try
            {
                foreach (string name in aKey.GetValueNames())
                    aWriter.WriteLine((name.Length == 0 ? "@" : Quote(name)) + "=" + FormatValue(aKey, name));
                // Subkey names are read inside the same try, so a key whose values cannot be read
                // is abandoned entirely. Values already written stay in the file.
                subKeyNames = aKey.GetSubKeyNames();
            }
            catch (Exception ex) when (ex is System.Security.SecurityException || ex is UnauthorizedAccessException || ex is IOException)
            {
                aWriter.WriteLine("; " + ex.Message);
                return;
            }
            foreach (string subKeyName in subKeyNames)
            {
                try
                {
                    // Opened read-only and disposed after its subtree is written. A null result,
                    // when the subkey is gone, is skipped.
                    using (RegistryKey subKey = aKey.OpenSubKey(subKeyName, false))
                    {
                        if (subKey != null)
                            WriteKey(aWriter, subKey);
                    }
                }
                catch (Exception ex) when (ex is System.Security.SecurityException || ex is UnauthorizedAccessException || ex is IOException)
                {
                    aWriter.WriteLine();
                    // An unreadable subkey is reported with its full path, and its siblings are
                    // still exported.
                    aWriter.WriteLine("; " + aKey.Name + "\\" + subKeyName + ": " + ex.Message);
                }
            }
        }

        private static string FormatValue(RegistryKey aKey, string aName)
        {
            // DoNotExpandEnvironmentNames keeps %NAME% references, so expandable strings are
            // exported as stored.
            object value = aKey.GetValue(aName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
            RegistryValueKind kind;
            try
            {
                kind = aKey.GetValueKind(aName);
            }
            catch (Exception ex) when (ex is NotSupportedException || ex is IOException)
            {
                // An unknown kind falls to the default branch, which formats by the value's
                // runtime type.
                kind = RegistryValueKind.Unknown;
            }
            switch (kind)
            {
                case RegistryValueKind.DWord:
                    // The DWORD is read as a signed int and reinterpreted unsigned, so -1 prints
                    // as ffffffff and 255 as 000000ff.
                    return "dword:" + unchecked((uint)Convert.ToInt32(value, CultureInfo.InvariantCulture)).ToString("x8", CultureInfo.InvariantCulture);
                case RegistryValueKind.QWord:
                    // BitConverter uses machine byte order, which is little-endian on Windows, so
                    // 1 gives hex(b):01,00,00,00,00,00,00,00.
                    return Hex("hex(b):", BitConverter.GetBytes(Convert.ToInt64(value, CultureInfo.InvariantCulture)));
                case RegistryValueKind.Binary:
                    return Hex("hex:", value as byte[] ?? new byte[0]);
                case RegistryValueKind.ExpandString:
                    // UTF-16 with a terminating null, so "ab" gives hex(2):61,00,62,00,00,00.
                    return Hex("hex(2):", Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture) + "\0"));
                case RegistryValueKind.MultiString:
                    string[] lines = value as string[] ?? new string[0];
                    // The strings are null-separated and the list ends with a double null. { "a" }
                    // gives hex(7):61,00,00,00,00,00.
                    return Hex("hex(7):", Encoding.Unicode.GetBytes(string.Join("\0", lines) + "\0\0"));
                default:
                    if (value is byte[] bytes)
                        return Hex("hex:", bytes);
                    if (value is string[] multi)
                        return Quote(string.Join(Environment.NewLine, multi));
                    // A null value converts to an empty string and is written as "".
                    return Quote(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        private static string Quote(string aText)
        {
            // Backslashes are doubled before quotes are escaped, so the backslashes added for
            // quotes are not doubled again. C:\a"b becomes "C:\\a\"b".
            return "\"" + (aText ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        private static string Hex(string aPrefix, byte[] aBytes)
        {
            StringBuilder sb = new StringBuilder(aPrefix);
            // Writes two lowercase hex digits per byte, separated by commas, all on one line. An
            // empty array gives the prefix alone.
            for (int i = 0; i < aBytes.Length; i++)
            {
                if (i > 0)
                    sb.Append(',');
                sb.Append(aBytes[i].ToString("x2", CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }
    }
}
