/*
 * Decodes a link by extracting one segment with a regular expression and passing a fixed window of
 * its characters through the EncryptionCode table. Reset, filter and exchange must run in that
 * order, because each reads the field the previous one set.
 */
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;

namespace veldaBex.Search.RankHelper.UI.Comm
{
    class EncryptionURL
    {
        readonly Regex urlRegex = new Regex(@"/baidu.php?url=\S+.+(\S+).+\S+(\&|$)/i");
        private string url = string.Empty;
        string decodeUrl;
        string filterUrl;

        private void Reset(string link)
        {
            url = link;
            decodeUrl = filterUrl = string.Empty;
        }

        private void filter()
        {
            Match match = null;
            MatchCollection matchs = urlRegex.Matches(url);
            if (matchs != null)
            {
                match = matchs[1];
                // The segment is the match text up to its first dot.
                filterUrl = match.Value.Split('.')[0];
            }
        }

        private void exchange()
        {
            string value = filterUrl;
            int len = value.Length;
            EncryptionCode code = new EncryptionCode();
            int s1 = code.s1;
            int s2 = s1 + code.n1;
            int i = 0;

            List<char> temp = new List<char>();

            for (i = 0; i < len; i++)
            {
                // With s1 = 0 and n1 = 5, indexes 0 to 4 are substituted and the rest are copied
                // unchanged.
                char ch = (i >= s1 && i < s2) ? code.table[value[i]] : value[i];
                temp.Add(ch);
            }

            string result = temp.Select(p => p.ToString()).Aggregate((ch1, ch2) => ch1 + ch2);

            decodeUrl = url.Replace(value, result);
        }

    }
}
