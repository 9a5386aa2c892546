/*
 * Rewrites a tab-separated ad-group download as a UTF-16 tab-separated file at the input path plus
 * ".tsv", and returns that path. Headers are copied unchanged, and each record is written as eight
 * columns. Some fields pass through ConverNullValue, and the two negative-word lists pass through
 * ConvertStringXML. After ten records whose field count is not 8, the method throws
 * SEMObjectOnlineServiceException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VeldaBex.Concert.SEMObjects;
using LumenWorks.Framework.IO.Csv;
using System.IO;
using System.Globalization;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixAdGroupFormatterFile : SEMPhoenixFormatterFile
    {
        /// <summary>
        /// Because it is declared with new, this method hides the base static method and runs only
        /// when called through PhoenixAdGroupFormatterFile.
        /// </summary>
        public static new string FormatterObjectFiles(string zipFile)
        {
            string tsvFile = zipFile + ".tsv";
            CultureInfo ci = new CultureInfo("zh-CN");
            using (StreamReader file = new StreamReader(zipFile, Encoding.GetEncoding(54936)))
            using (CsvReader reader = new CsvReader(file, true, '\t'))
            using (StreamWriter writer = new StreamWriter(tsvFile, false, Encoding.Unicode))
            {
                int errorlinecount = 0;
                // Each record is read up to this header width, so the 8-field check in the loop
                // really tests the header. With any other width, every record counts as bad and
                // the tenth one throws.
                int fieldCount = reader.FieldCount;
                int adgroupFieldCount = 8;
                string[] headers = reader.GetFieldHeaders();
                for (int i = 0; i < headers.Length - 1; i++)
                {
                    writer.Write(headers[i]);
                    writer.Write('\t');
                }
                writer.WriteLine(headers[headers.Length - 1]);
                while (reader.ReadNextRecord())
                {
                    List<string> lineColumns = new List<string>();
                    for (int i = 0; i < fieldCount; i++)
                    {
                        lineColumns.Add(reader[i]);
                    }
                    if (lineColumns.Count != adgroupFieldCount)
                    {
                        //若解析出来的属性数量不对，判断为错误
                        errorlinecount++;

                        if (errorlinecount >= 10)
                        {
                            try
                            {
                                // The input is copied aside before failing. The empty catch keeps
                                // a failed copy, such as one with a missing permission or an
                                // existing target, from replacing the exception below.
                                File.Copy(zipFile, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), "BadPhoenixAdPerf.txt"));
                            }
                            catch//本地没权限时不做任何事
                            { }
                            throw new SEMObjectOnlineServiceException("格式化下载对象文件异常");
                        }
                    }

                    writer.Write(lineColumns[0]);//ACCOUNT_ID
                    writer.Write('\t');
                    writer.Write(lineColumns[1]);//ID
                    writer.Write('\t');
                    writer.Write(ConverNullValue(lineColumns[2]));//GROUP_STATUS
                    writer.Write('\t');
                    writer.Write(ConverNullValue(lineColumns[3]));//GROUP_PAUSE
                    writer.Write('\t');
                    // ConvertStringXML is given '|' as its separator, and any "||" left in its
                    // result becomes a comma. For example, "a||b" would come out as "a,b".
                    writer.Write(ConvertStringXML(lineColumns[4],new[] { '|' }).Replace("||",","));//EXCLUDEWORD 
                    writer.Write('\t');
                    writer.Write(ConvertStringXML(lineColumns[5],new[] { '|' }).Replace("||", ","));//EXACTNEGATIVEWORD
                    writer.Write('\t');
                    writer.Write(lineColumns[6]);//MATERIAL_STATUS
                    writer.Write('\t');
                    writer.WriteLine(ConverNullValue(lineColumns[7]));//MAX_PRICE
                }
            }
            return tsvFile;
        }
    }
}
