/*
 * Converts page-range strings between the user-facing form and the form stored in a print ticket.
 * Both methods split the input on commas, test each token against a regular expression, rewrite
 * matching tokens and join the results with commas. Tokens that match no pattern are dropped
 * without error. Toward the ticket, every entry becomes an explicit start-end pair, page 0 becomes
 * 1 and open ends become 1 or $; back toward the user, pairs are shortened again. For example,
 * "0-5,3,-7,4-" becomes "1-5,3-3,1-7,4-$", and "3-3,4-$" comes back as "3,4-".
 */
using System;
using System.Text.RegularExpressions;


namespace SolriRix.PrintTicket
{
    /// <summary>
    /// PageFormat変換
    /// </summary>
    internal static class PageFormatUtil
    {
        /// <summary>
        /// UserPageFormat→PrintTicketPageFormatへ変換
        /// </summary>
        /// <param name="strSource">UserPageFormat</param>
        /// <returns>PrintTicketPageFormat</returns>
        public static string ConvertPageFormatToPT(string strSource)
        {
            string strTemp = "";

            if (String.IsNullOrEmpty(strSource)) return "";

            string[] fromArray = strSource.Split(',');

            for (int i = 0; i < fromArray.Length; i++)
            {
                bool resultRange = false;
                bool resultNumber = false;

                try
                {

                    // Either side of the hyphen may be empty, digits or $, so "5-", "-7", "-$" and
                    // "$-7" all count as ranges; tokens containing spaces or other characters
                    // match neither pattern and are skipped.
                    resultRange = Regex.IsMatch(fromArray[i], @"^([0-9]*|\$)-([0-9]*|\$)$"); //範囲指定　数値-数値
                    resultNumber = Regex.IsMatch(fromArray[i], @"^[0-9]+$");                 //数値のみ入力指定
                }
                catch
                {
                    continue;
                }

                if (resultRange)
                {
                    // Both patterns allow exactly one hyphen, so this split always yields two
                    // parts.
                    string[] rangearray = fromArray[i].Split('-');
                    // A range with nothing usable on either side, "-" or "$-$", adds no entry.
                    if (String.IsNullOrEmpty(rangearray[0]) && String.IsNullOrEmpty(rangearray[1]) ||
                        rangearray[0] == "$" && rangearray[1] == "$")
                    {
                        continue;
                    }
                    // The separator is added only after a first entry exists, so skipped tokens
                    // never leave an empty slot such as ",," in the result.
                    if (!String.IsNullOrEmpty(strTemp)) strTemp += ",";

                    int numStart, numEnd;
                    string strStart = "";
                    string strEnd = "";
                    if (int.TryParse(rangearray[0], out numStart))
                    {
                        // Example: "0-5" has start 0, which is raised to 1, giving "1-5".
                        numStart = numStart == 0 ? 1 : numStart;        //数値のシフト
                        strStart = numStart.ToString();
                    }
                    else
                    {
                        // Reached for an empty side or for $; "$" is carried through unchanged.
                        strStart = rangearray[0];           //変換しない文字
                    }

                    if (int.TryParse(rangearray[1], out numEnd))
                    {
                        numEnd = numEnd == 0 ? 1 : numEnd;             //数値のシフト
                        strEnd = numEnd.ToString();
                    }
                    else
                    {
                        strEnd = rangearray[1];              //変換しない文字
                    }

                    //PrintTicketの変換ルールに従って
                    // 数値 - 数値 →数値 - 数値
                    // 数値 - →数値-$
                    // - 数値 → 1-数値
                    // 数値 - $ →数値 - $
                    // - $ →1-$
                    if (String.IsNullOrEmpty(strStart))
                    {
                        strTemp += "1" + "-" + strEnd;
                    }
                    else if (String.IsNullOrEmpty(strEnd))
                    {
                        strTemp += strStart + "-" + "$";
                    }
                    else
                    {
                        // Both sides present, including a $ start, so "$-7" passes through as
                        // "$-7".
                        strTemp += strStart + "-" + strEnd;
                    }
                }
                else if (resultNumber)
                {
                    if (!String.IsNullOrEmpty(strTemp)) strTemp += ",";

                    // As in a range, digits beyond int range fail TryParse and are kept as written.
                    int num;
                    string str = fromArray[i];                  //変換しない文字
                    if (int.TryParse(fromArray[i], out num))
                    {
                        num = num == 0 ? 1 : num;               //数値のシフト
                        str = num.ToString();
                    }

                    // A single page becomes a range from itself to itself: "3" gives "3-3" and "0"
                    // gives "1-1".
                    strTemp += str + "-" + str;
                }
            }
            return strTemp;
        }

        /// <summary>
        /// PrintTicketPageFormat→UserPageFormatへ変換
        /// </summary>
        /// <param name="strSource">PrintTicketPageFormat</param>
        /// <returns>UserPageFormat</returns>
        public static string ConvertPageFormatToUser(string strSource)
        {
            string strTemp = "";

            if (String.IsNullOrEmpty(strSource)) return "";

            string[] fromArray = strSource.Split(',');

            for (int i = 0; i < fromArray.Length; i++)
            {
                bool resultRange = false;

                try
                {

                    // Unlike the forward pattern, both sides must be non-empty here, so ticket
                    // tokens like "-7" or "5-" are dropped.
                    resultRange = Regex.IsMatch(fromArray[i], @"^(\$|[0-9]+)-(\$|[0-9]+)$"); //範囲指定　数値-数値
                }
                catch
                {
                    continue;
                }

                if (resultRange)
                {
                    string[] rangearray = fromArray[i].Split('-');
                    if (rangearray[0] == "$" && rangearray[1] == "$")
                    {
                        continue;
                    }
                    if (!String.IsNullOrEmpty(strTemp)) strTemp += ",";
                    if (rangearray[0] == "$")
                    {
                        strTemp += rangearray[1] + "-";
                    }
                    else if (rangearray[1] == "$")
                    {
                        strTemp += rangearray[0] + "-";
                    }
                    else if (rangearray[0] == rangearray[1])
                    {
                        strTemp += rangearray[0];
                    }
                    else
                    {
                        // The original token is copied rather than rebuilt, so its digits stay
                        // exactly as written.
                        strTemp += fromArray[i];
                    }

                    //PrintTicketの変換ルールに従って
                    // 数値 - 数値 →数値 - 数値
                    // 数値 - $   →数値-
                    // $ - 数値 → 数値-
                    // 数値 - 同じ数値 → 数値
                }
            }
            // The round trip is not exact: user "-7" becomes "1-7" in the ticket and comes back as
            // "1-7".
            return strTemp;
        }
    }
}
