/*
 * Rewrites a downloaded tab-separated file into a new tab-separated file. The input is read with
 * code page 54936, and its first line is treated as the header. Each data row is expected to have
 * 12 columns. Most values pass through ConverNullValue, while columns 6 to 8 are turned into XML
 * by the SEMPhoenixFormatterFile helpers, split on '|'. The output is UTF-16 text, and its path is
 * returned for the caller to load. Once ten rows in the file have the wrong column count, the
 * input is copied to the internet cache folder and a SEMObjectOnlineServiceException is thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.IO;
using LumenWorks.Framework.IO.Csv;
using System.Globalization;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// 格式化对象下载的文件
    /// </summary>
    public class PhoenixAccountFormatterFile : SEMPhoenixFormatterFile
    {
        /// <summary>
        /// 将下载的文件进行格式化，返回一个格式化后的文件名
        /// </summary>
        public static string FormatterObjectFiles(string zipFile)
        {
            // The output path is the input path with ".tsv" appended, so "a.dat" becomes
            // "a.dat.tsv"; any existing file there is overwritten.
            string objectFileName = zipFile + ".tsv";

            CultureInfo ci = new CultureInfo("zh-CN");
            // The input is decoded with code page 54936, but the writer below uses
            // Encoding.Unicode, so anything reading the returned file must expect UTF-16.
            Encoding encoding = Encoding.GetEncoding(54936);
            using (StreamReader reader = new StreamReader(zipFile, encoding))
            {
                #region 读取tsv文件下载原始对象
                // The true argument makes the first line the header row, and '\t' is the field
                // delimiter.
                using (CsvReader rawObjectFileReader = new CsvReader(reader, true, '\t')) //读tsv文件
                {
                    using (StreamWriter writer = new StreamWriter(objectFileName, false, Encoding.Unicode)) //写tsv文件
                    {
                        int count = 0;
                        int fieldCount = rawObjectFileReader.FieldCount;
                        // This is the expected column count, matching the writer below, which
                        // reads indexes 0 through 11.
                        int fieldIndex = 12;
                        //Write tsv filed title
                        string[] filedHeader = rawObjectFileReader.GetFieldHeaders();
                        // The header names are copied unchanged and joined by tabs, with no
                        // trailing tab after the last one.
                        for (int i = 0; i < filedHeader.Length - 1; i++)
                        {
                            writer.Write(filedHeader[i]);
                            writer.Write('\t');
                        }
                        writer.WriteLine(filedHeader[filedHeader.Length - 1]);

                        while (rawObjectFileReader.ReadNextRecord())
                        {
                            List<string> values = new List<string> ();
                            // fieldCount comes from the header, so every row is read to that
                            // width.
                            for (int i = 0; i < fieldCount; i++)
                            {
                                values.Add(rawObjectFileReader[i]);
                            }

                            // count is never reset, so it counts mismatched rows across the whole
                            // file, and the tenth one ends the run.
                            if (values.Count != fieldIndex)
                            {
                                count++;
                                if (count >= 10)
                                {
                                   try
                                   {
                                       // File.Copy without overwrite fails if the copy already
                                       // exists, and any copy failure is swallowed so the
                                       // exception below is still thrown.
                                       File.Copy(zipFile, Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), "BadPhoenixAdPerf.txt"));
                                   }
                                   catch
                                   {
                                   }  
                                    
                                    throw new SEMObjectOnlineServiceException("格式化下载对象文件异常");
                                }
                            }

                            #region 写入格式化tsv文件对象
                            writer.Write(values[0]);
                            writer.Write('\t');
                            writer.Write(SEMObjectFormatterFile.ConverNullValue(values[1]));
                            writer.Write('\t');
                            writer.Write(SEMObjectFormatterFile.ConverNullValue(values[2]));
                            writer.Write('\t');
                            writer.Write(SEMObjectFormatterFile.ConverNullValue(values[3]));
                            writer.Write('\t');
                            writer.Write(SEMObjectFormatterFile.ConverNullValue(values[4]));
                            writer.Write('\t');
                            writer.Write(SEMObjectFormatterFile.ConverNullValue(values[5]));
                            writer.Write('\t');
                            // Column 6 becomes an int-array XML value split on '|', and columns 7
                            // and 8 become string XML, with column 7's "||" then turned into ",".
                            writer.Write(SEMPhoenixFormatterFile.ConvertInt32ArrayXML(values[6], new[] { '|' }));
                            writer.Write('\t');
                            writer.Write(SEMPhoenixFormatterFile.ConvertStringXML(values[7], new[] { '|' }).Replace("||", ","));
                            writer.Write('\t');
                            writer.Write(SEMPhoenixFormatterFile.ConvertStringXML(values[8], new[] { '|' }));
                            writer.Write('\t');
                            writer.Write(SEMObjectFormatterFile.ConverNullValue(values[9]));
                            writer.Write('\t');
                            writer.Write(SEMObjectFormatterFile.ConverNullValue(values[10]));
                            writer.Write('\t');
                            // The last column also has each "||" replaced with "," before the line
                            // ends.
                            writer.WriteLine(SEMObjectFormatterFile.ConverNullValue(values[11]).Replace("||", ","));
                            #endregion
                        }
                    }
                }
                #endregion
            }

            return objectFileName;
        }
    }
}
