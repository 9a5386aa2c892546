/*
 * Rewrites a tab-separated file that has a header row into a new UTF-16 file at the input path
 * plus ".tsv". The headers are copied unchanged, and each record is written as 14 tab-joined
 * columns. Some columns are written as they are, some go through ConverNullValue, and others are
 * turned into encoded array or schedule strings by the SEMPhoenixFormatterFile helpers and
 * ConvertScheduleType. Once ten records have a column count other than 14, the input is copied to
 * the internet cache folder and a SEMObjectOnlineServiceException is thrown. The method returns
 * the path of the written file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Text;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using LumenWorks.Framework.IO.Csv;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixCampaignFormatterFile : SEMPhoenixFormatterFile
    {
        public static string FormatterObjectFiles(string zipFile)
        {
            // Example: an input "a.zip" is written to "a.zip.tsv". The StreamWriter below is
            // opened with append set to false, so an existing file at that path is overwritten.
            string normalFile = zipFile + ".tsv";
            var japanCulture = new System.Globalization.CultureInfo("zh-CN");


            using (var oldFile = new StreamReader(zipFile, System.Text.Encoding.GetEncoding(54936)))
            {
                // The true argument makes the first line the header row, and the delimiter is a
                // tab.
                using (CsvReader csv = new CsvReader(oldFile, true, '\t'))
                {
                    using (StreamWriter newFile = new StreamWriter(normalFile, false, Encoding.Unicode))
                    {
                        int badFieldCount = 0;
                        int fieldCount = csv.FieldCount;
                        int normalFieldCount = 14;

                        // Write out the headers
                        string[] headers = csv.GetFieldHeaders();
                        // Every header except the last is followed by a tab, and the last one ends
                        // the line. This needs at least one header.
                        for (int i = 0; i < headers.Length - 1; i++)
                        {
                            newFile.Write(headers[i]);
                            newFile.Write('\t');
                        }
                        newFile.WriteLine(headers[headers.Length - 1]);

                        while (csv.ReadNextRecord())
                        {
                            List<string> fields = new List<string>();
                            // The list is filled from the header-derived fieldCount, so its size
                            // is fieldCount for every record.
                            for (int i = 0; i < fieldCount; i++)
                            {
                                fields.Add(csv[i]);
                            }
                            // Mismatches are counted across the whole file, not in a row. The
                            // tenth one stops processing, and everything written before that stays
                            // in the output file.
                            if (fields.Count != normalFieldCount)
                            {
                                //记录，如果错误的字段大于某个数字，COPY到cache文件夹下
                                badFieldCount++;
                                if (badFieldCount >= 10)
                                {
                                    try
                                    {
                                        // File.Copy is called without overwrite. If the cache file
                                        // already exists the copy fails, the empty catch swallows
                                        // that, and the exception below is still thrown.
                                        File.Copy(zipFile, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), "BadPhoenixAdPerf.txt"));
                                    }
                                    catch { }
                                    throw new SEMObjectOnlineServiceException("格式化下载对象文件异常");
                                }
                            }
                            // Column mapping: 0, 1, 10 and 11 are written as they are. Columns 2,
                            // 8, 9, 12 and 13 go through ConverNullValue. Column 3 becomes an int
                            // array split on '|'. Columns 4 to 6 become string arrays split on
                            // '|'. Column 7 becomes a schedule.
                            newFile.Write(fields[0]);
                            newFile.Write('\t');
                            newFile.Write(fields[1]);
                            newFile.Write('\t');
                            newFile.Write(ConverNullValue(fields[2]));
                            newFile.Write('\t');
                            newFile.Write(SEMPhoenixFormatterFile.ConvertInt32ArrayXML(fields[3], new[] { '|' }));
                            newFile.Write('\t');
                            // After encoding, every "||" in the result is replaced with ",".
                            newFile.Write(SEMPhoenixFormatterFile.ConvertStringXML(fields[4], new[] { '|' }).Replace("||", ","));
                            newFile.Write('\t');
                            newFile.Write(SEMPhoenixFormatterFile.ConvertStringXML(fields[5], new[] { '|' }).Replace("||", ","));
                            newFile.Write('\t');
                            newFile.Write(SEMPhoenixFormatterFile.ConvertStringXML(fields[6], new[] { '|' }).Replace("||", ","));
                            newFile.Write('\t');
                            newFile.Write(ConvertScheduleType(fields[7]));
                            newFile.Write('\t');
                            newFile.Write(ConverNullValue(fields[8]));
                            newFile.Write('\t');
                            newFile.Write(ConverNullValue(fields[9]));
                            newFile.Write('\t');
                            newFile.Write(fields[10]);
                            newFile.Write('\t');
                            newFile.Write(fields[11]);
                            newFile.Write('\t');
                            newFile.Write(ConverNullValue(fields[12]));
                            newFile.Write('\t');
                            newFile.WriteLine(ConverNullValue(fields[13]));
                        }
                    }
                }
            }


            return normalFile;
        }

        /// <summary>
        /// Turns a flat schedule string into the DB string of a ScheduleType array. A lone "-"
        /// gives an empty string. Otherwise each '|'-separated entry is split on '*' and its first
        /// three parts are parsed with long.Parse as weekDay, startHour and endHour.
        /// </summary>
        private static string ConvertScheduleType(string flatString)
        {
            List<com.phoenix.vLatest.ScheduleType> scheduleTypeList = new List<com.phoenix.vLatest.ScheduleType>();
            if (flatString == "-")
            {
                return string.Empty;
            }

            string[] arrOuter = SEMPhoenixFormatterFile.ConvertStringArray(flatString, new[] { '|' });
            if (arrOuter == null)
            {
                // When the helper returns null, the whole string is treated as a single entry.
                arrOuter = new string[] { flatString };
            }
            foreach (string outer in arrOuter)
            {
                string[] arrInner = SEMPhoenixFormatterFile.ConvertStringArray(outer, new[] { '*' });
                com.phoenix.vLatest.ScheduleType scheduleType = new com.phoenix.vLatest.ScheduleType();
                // An entry with fewer than three parts throws IndexOutOfRangeException. A part
                // that is not numeric throws FormatException. Any parts beyond the third are
                // ignored.
                scheduleType.weekDay = long.Parse(arrInner[0]);
                scheduleType.startHour = long.Parse(arrInner[1]);
                scheduleType.endHour = long.Parse(arrInner[2]);

                scheduleTypeList.Add(scheduleType);
            }

            var scheduleTypeArray = scheduleTypeList.ToArray();
            return scheduleTypeArray.GetDBString();
        }
    }
}
