/*
 * Converts tab-separated Phoenix download files, read in code page 54936, into UTF-16
 * tab-separated copies. Each copy is written next to the input, at the input path with ".tsv"
 * appended. FormatterObjectFiles rewrites thirteen-column keyword rows and splits each of the two
 * URL columns into a URL and a tracking id through Foo, which wraps
 * ObjectExtensionUtils.ExtractDestinationURL. FormatterKeywrodQualityAndStatusFiles keeps six
 * selected columns per row and throws after ten rows of the wrong width. It also deletes its input
 * file whether it succeeds or fails, while FormatterObjectFiles leaves its input in place.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using VeldaBex.Concert.SEMObjects;
using LumenWorks.Framework.IO.Csv;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixKeywordFormatterFile : SEMObjectFormatterFile
    {
        /// <summary>
        /// Returns the path of the written file. Each record needs at least 13 fields, because
        /// indices 0 to 12 are read and a shorter record makes the List indexer throw; fields past
        /// 12 are read but never written.
        /// </summary>
        public static string FormatterObjectFiles(long accountId, string zipFile)
        {
            var csvFile = zipFile + ".tsv";
            var cultureInfo = new CultureInfo("zh-CN");

            using (var reader = new StreamReader(zipFile, Encoding.GetEncoding(54936)))
            using (var csv = new CsvReader(reader, true, '\t'))
            using (var streamWriter = new StreamWriter(csvFile, false, Encoding.Unicode))
            {
                var columnCount0 = csv.FieldCount;

                var headers = csv.GetFieldHeaders();
                // Every header except the last is copied with a trailing tab. TrackingId is
                // inserted after header 5 and mTrackingId after header 6, so the header matches
                // the rows, where each URL column is followed by its extracted id. For the 13
                // names listed below this gives 15 header columns. The inserts happen only when
                // there are at least 7 and at least 8 headers respectively, because the last
                // header is written outside the loop.
                for (int i = 0; i < headers.Length - 1; i++)
                {
                    streamWriter.Write(headers[i]);
                    streamWriter.Write('\t');

                    if (i == 5)
                    {
                        streamWriter.Write("TrackingId");
                        streamWriter.Write('\t');
                    }

                    if (i == 6)
                    {
                        streamWriter.Write("mTrackingId");
                        streamWriter.Write('\t');
                    }
                }

                streamWriter.WriteLine(headers[headers.Length - 1]);

                while ((csv.ReadNextRecord()))
                {
                    // Id	AdGroupId	CampaignId	Name	Status	DestinationUrl	MobileDestinationUrl	Param1	Param2	State	Author	ModifiedTime	Language
                    var strList = new List<string>();

                    // The width comes from FieldCount, read once before the loop, so every record
                    // is copied to that same width.
                    for (int i = 0; i < columnCount0; i++)
                    {
                        strList.Add(csv[i]);
                    }

                    streamWriter.Write(strList[0]);
                    streamWriter.Write('\t');
                    streamWriter.Write(strList[1]);
                    streamWriter.Write('\t');
                    streamWriter.Write(strList[2]);
                    streamWriter.Write('\t');
                    streamWriter.Write(strList[3]);
                    streamWriter.Write('\t');
                    streamWriter.Write(ConverNullValue(strList[4]));
                    streamWriter.Write('\t');

                    // 捆绑URL拆散成DestinationUrl、TrackingId
                    string trackingId4;
                    // Foo returns the URL to write and sets trackingId4. When no id is found, the
                    // original value is written in place of the URL and the tracking column gets
                    // the empty id that came back.
                    string clstr = Foo(accountId, strList[5], out trackingId4);
                    streamWriter.Write(clstr);
                    streamWriter.Write('\t');
                    streamWriter.Write(trackingId4);
                    streamWriter.Write('\t');
                    // 捆绑URL拆散成MobileDestinationUrl、mTrackingId
                    string mTrackingId6;
                    string bystr = Foo(accountId, strList[6], out mTrackingId6);
                    streamWriter.Write(bystr);
                    streamWriter.Write('\t');
                    streamWriter.Write(mTrackingId6);
                    streamWriter.Write('\t');
                    streamWriter.Write(ConverNullValue(strList[7]));
                    streamWriter.Write('\t');
                    streamWriter.Write(strList[8]);
                    streamWriter.Write('\t');
                    streamWriter.Write(ConverNullValue(strList[9]));
                    streamWriter.Write('\t');
                    ConverNullValue(strList[9]);
                    streamWriter.Write(ConverNullValue(strList[10]));
                    streamWriter.Write('\t');
                    streamWriter.Write(ConverNullValue(strList[11]));
                    streamWriter.Write('\t');
                    // The last column ends the line, so the row has no trailing tab.
                    streamWriter.WriteLine(strList[12]);
                }
            }

            return csvFile;
        }

        //Qualityscore	Status
        public static string FormatterKeywrodQualityAndStatusFiles(string zipFile)
        {
            var csvFile = zipFile + ".tsv";

            // The finally block deletes zipFile whether reading succeeds or fails, including after
            // the bad-line exception below. The partly written output file is not removed.
            try
            {
                using (var reader = new StreamReader(zipFile, Encoding.GetEncoding(54936)))
                using (var csv = new CsvReader(reader, true, '\t'))
                using (var streamWriter = new StreamWriter(csvFile, false, Encoding.Unicode))
                {
                    int badLines = 0;
                    var columnCount0 = csv.FieldCount;
                    const int columnCount = 14;
                    var headers = csv.GetFieldHeaders();

                    // Only TrackingId is inserted here, after header 5, so the header layout
                    // follows the keyword file and not the six columns written per row.
                    for (int i = 0; i < headers.Length - 1; i++)
                    {
                        streamWriter.Write(headers[i]);
                        streamWriter.Write('\t');

                        if (i == 5)
                        {
                            streamWriter.Write("TrackingId");
                            streamWriter.Write('\t');
                        }
                    }
                    streamWriter.WriteLine(headers[headers.Length - 1]);

                    while ((csv.ReadNextRecord()))
                    {
                        var value = new List<string>();

                        for (int i = 0; i < columnCount0; i++)
                        {
                            value.Add(csv[i]);
                        }

                        // The && short-circuits, so badLines only grows on records whose width is
                        // not 14. Every record is read to the same FieldCount width, so a 12- or
                        // 13-column file writes records 1 to 9 and throws on record 10.
                        if (value.Count != columnCount && ++badLines >= 10)
                        {
                            try
                            {
                                // A copy of the input is saved to the InternetCache folder before
                                // the throw. Any copy failure, such as the target file already
                                // existing, is swallowed so that the service exception below is
                                // what propagates.
                                File.Copy(zipFile, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache), "BadPhoenixAdPerf.txt"));
                            }
                            catch
                            {
                            }

                            throw new SEMObjectOnlineServiceException("格式化下载对象文件异常");
                        }

                        // Only columns 0, 1, 2, 9, 10 and 11 are written, which gives each output
                        // row six values.
                        streamWriter.Write(value[0]);
                        streamWriter.Write('\t');
                        streamWriter.Write(value[1]);
                        streamWriter.Write('\t');
                        streamWriter.Write(value[2]);
                        streamWriter.Write('\t');
                        streamWriter.Write(ConverNullValue(value[9]));
                        streamWriter.Write('\t');
                        streamWriter.Write(value[10]);
                        streamWriter.Write('\t');
                        streamWriter.WriteLine(value[11]);
                    }
                }
            }
            finally
            {
                File.Delete(zipFile);
            }

            return csvFile;
        }

        /// <summary>
        /// Returns the URL to write for one bundled URL column and passes out the tracking id found
        /// by ExtractDestinationURL. The converted URL is used only when a non-empty id came back.
        /// Otherwise the input url goes through ConverNullValue and the converted result is
        /// discarded.
        /// </summary>
        private static string Foo(long accountId, string url, out string trackingId)
        {
            var convertUrl = ObjectExtensionUtils.ExtractDestinationURL(accountId, 40600, 4, url, out trackingId);

            return string.IsNullOrEmpty(trackingId)
                       ? ConverNullValue(url)
                       : convertUrl;
        }
    }
}
