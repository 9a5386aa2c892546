/*
 * Rewrites a tab-separated ad download as a UTF-16 tab-separated file at the input path plus
 * ".tsv", and returns that path. The header row is copied first, with a TrackingId column inserted
 * after the seventh header. Each record is then written field by field, with some fields passed
 * through ConverNullValue and "-1" placed in the new column. After ten records whose field count
 * is not 13, the method throws SEMObjectOnlineServiceException.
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
    public class PhoenixAdFormatterFile : SEMObjectFormatterFile
    {
        /// <summary>
        /// Because it is declared with new, this method hides the base method instead of overriding
        /// it, so it runs only when called through PhoenixAdFormatterFile.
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
                // Each record's list is filled up to this header width, so the 13-field check in
                // the loop really tests the header. With any other width, every record counts as
                // bad.
                int fieldCount = reader.FieldCount;                
                //原有的格式，本地创意格式规范采用import表格的格式，增加URL和PC_DESTINATION_URL字段
                int adFieldCount = 13;
                string[] headers = reader.GetFieldHeaders();
                for (int i = 0; i < headers.Length - 1; i++)
                {
                    writer.Write(headers[i]);
                    writer.Write('\t');
                    // TrackingId follows header index 6, and each record gets "-1" after field 6,
                    // so headers and data both end up with 14 columns for 13 input fields.
                    if (i == 6)
                    {
                        //额外写入TrackingId
                        writer.Write("TrackingId");
                        writer.Write('\t');
                    }
                }
                writer.WriteLine(headers[headers.Length - 1]);
                while (reader.ReadNextRecord())
                {
                    List<string> lineColumns = new List<string>();
                    for (int i = 0; i < fieldCount; i++)
                    {
                        lineColumns.Add(reader[i]);
                    }
                    if (lineColumns.Count != adFieldCount)
                    {
                        //若解析出来的属性数量不对，判断为错误
                        errorlinecount++;

                        // The counter never resets, so the tenth bad record anywhere in the file
                        // throws, not only ten in a row.
                        if (errorlinecount >= 10)
                        {
                            try
                            {
                                // File.Copy without overwrite fails when the target already
                                // exists. Any failure here is swallowed, so the exception below is
                                // still thrown.
                                File.Copy(zipFile, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), "BadPhoenixAdPerf.txt"));
                            }
                            catch//本地没权限时不做任何事
                            { }
                            throw new SEMObjectOnlineServiceException("格式化下载对象文件异常");
                        }
                    }
                    writer.Write(lineColumns[0]);//AdId
					writer.Write('\t');
					writer.Write(lineColumns[1]);//AdgroupId
					writer.Write('\t');
					writer.Write(lineColumns[2]);//Title
					writer.Write('\t');
					writer.Write(lineColumns[3]);//Description1
					writer.Write('\t');
					writer.Write(lineColumns[4]);//Description2
					writer.Write('\t');
					writer.Write(ConverNullValue(lineColumns[5]));//ShowUrl
					writer.Write('\t');
					writer.Write(ConverNullValue(lineColumns[6]));//ClickUrl
					writer.Write('\t');
					writer.Write("-1");//TrackingId
					writer.Write('\t');
					writer.Write(ConverNullValue(lineColumns[7]));//Type
                    writer.Write('\t');
                    writer.Write(ConverNullValue(lineColumns[8]));//MatchCode
					writer.Write('\t');
					writer.Write(ConverNullValue(lineColumns[9]));//Mobile1DestinationUrl
					writer.Write('\t');
					writer.Write(lineColumns[10]);//Pause
					writer.Write('\t');
					writer.Write(ConverNullValue(lineColumns[11]));//ExpressCode
					writer.Write('\t');
					writer.WriteLine(lineColumns[12]);//Status
				}
            }

            return tsvFile;
        }
    }
}
