/*
 * Static regex checks report whether a string is an alphanumeric extension, plain alphanumeric
 * text, a whole number, a decimal or a drive-rooted Windows path. A null argument makes
 * Regex.IsMatch throw.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace SydeVel.Interface
{
    [ComVisible(false)]
    public class Validation 
    {
        public Validation()
        {
        }

        /// <summary>
        /// True for text ending in a dot plus letters or digits, or for text made only of letters
        /// and digits: "a.txt" and "txt" pass, while "a." fails.
        /// </summary>
        public static bool ValidateExtention(string strValue)
        {
            if (Regex.IsMatch(strValue, @"\.[0-9a-zA-Z]+$", RegexOptions.Singleline) || Regex.IsMatch(strValue, @"^[0-9a-zA-Z]+$", RegexOptions.Singleline))
            { return true;}
            else
            { return false; }
        }

        /// <summary>
        /// Uses the same two patterns as ValidateExtention, so the two methods always agree.
        /// </summary>
        public static bool EndsWithExtention(string strValue)
        {
           if( Regex.IsMatch(strValue, @"\.[0-9a-zA-Z]+$", RegexOptions.Singleline) ||   Regex.IsMatch(strValue, @"^[0-9a-zA-Z]+$", RegexOptions.Singleline))
            { return true; }
            else
            { return false; }
        }

        public static bool ValidateString(string strValue)
        {
            if (Regex.IsMatch(strValue, @"^[0-9a-zA-Z]+$", RegexOptions.Singleline))
            { return true; }
            else
            {  return false;}
        }

        public static bool ValidateInt(string strValue)
        {
            if (Regex.IsMatch(strValue, @"^[0-9]+$", RegexOptions.Singleline))
            { return true; }
            else
            { return false; }
        }

        public static bool ValidateNumeric(string strValue)
        {
            // Accepts digits, with at most one dot between two digit runs: "3" and "3.5" pass,
            // while ".5", "3." and "-3" fail.
            if (ValidateInt(strValue) || Regex.IsMatch(strValue, @"^[0-9]+\.[0-9]+$", RegexOptions.Singleline))
            { return true; }
            else
            { return false; }
        }

        public static bool ValidateDirectoryPath(string strValue)
        {
            // Needs a drive letter, a colon and a backslash, then backslash-ended folders and an
            // optional last name; "C:\" and "C:\a\b" pass, while "C:/a" fails.
            if (Regex.IsMatch(strValue, @"^[a-zA-Z]:\\(?:[^\\/:*?""<>|\r\n]+\\)*[^\\/:*?""<>|\r\n]*$", RegexOptions.Singleline))
            { 
                return true; 
            }
            else
            {
                return false;
            }
        }
    }
}
