/*
 * Fills a character substitution table from one fixed string, and EncryptionURL reads s1 and n1 as
 * the start and length of the substituted span.
 */
using System.Collections.Generic;

namespace veldaBex.Search.RankHelper.UI.Comm
{
    public class EncryptionCode	//编码表
    {
        string code = "-0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_abcdefghijklmnopqrstuvwxyzVWXYZ_abcdefghijklmnopqrstuvwxyz-0123456789ABCDEFGHIJKLMNOPQRSTU";
        public int s1;
        public int n1 = 5;
        public List<char> table = new List<char> ();

        public char this[char ch]
        {
            get { return table[ch]; }
            set { table[ch] = value; }
        }

        public void parse()
        {
            string value = code;
            int len = value.Length;

            string maps = value.Substring(len / 2);
            value = value.Substring(0, len / 2);
            int j = 0;
            // Only an even-length string is mapped, so the two halves pair up one to one.
            if (len % 2 == 0 && len >= 0)
            {
                for (j = 0; j < len / 2; j++)
                {
                    // Each second-half character keys the first-half character at the same
                    // position.
                    table[maps[j]] = value[j];
                }
            }
        }

    }
}
