using System.Text;

namespace MiteTro.HYSSOP.CoreImpl.HSDBA
{
    /// <summary>
    /// Record IDs made of parts (for example data kind and element ID) joined by '_', used as
    /// folder names of the file data bases.
    /// </summary>
    public class HySFileRecordIDUtility
    {
        /// <summary>separator of the parts</summary>
        public const string SEPARATOR = "_";

        /// <summary>The ID of the parts.</summary>
        public static string CreateID(string[] sParts)
        {
            return string.Join(SEPARATOR, sParts);
        }

        /// <summary>A file name pattern matching the IDs of the parts; an empty part matches anything.</summary>
        public static string CreateIDWildCardPattern(string[] sParts)
        {
            StringBuilder csPattern = new StringBuilder();
            for (int iCnt = 0; iCnt < sParts.Length; iCnt++)
            {
                if (iCnt > 0)
                {
                    csPattern.Append(SEPARATOR);
                }
                csPattern.Append(string.IsNullOrEmpty(sParts[iCnt]) ? "*" : sParts[iCnt]);
            }
            return csPattern.ToString();
        }
    }
}
