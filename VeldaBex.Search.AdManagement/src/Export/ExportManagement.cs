using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.PhoenixManagementObjects.Design;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects;
using VeldaBex.Shared;
using com.phoenix.v1;

namespace VeldaBex.Search.AdManagement.Export
{
    /// <summary>
    /// Turns selected campaign, ad group, keyword and ad objects into delimited text, writing one
    /// header line and then one line per object. Every line has the same column groups in the order
    /// campaign, ad group, keyword, ad, and blank templates fill the groups an object lacks.
    /// </summary>
    public static class ExportManagement
    {
        /// <summary>
        /// Passed to SEMObjectVirtualCollection as its chunk size when children are fetched under a
        /// parent.
        /// </summary>
        private const int Chunk_Size = 1000;
        private const string ItemSplit = "|";
        /// <summary>
        /// This is the only separator longer than two characters, so every check of split.Length
        /// &gt; 2 below means CSV mode. Its first character, the double quote, is also used to open
        /// and close each CSV line.
        /// </summary>
        private const string CsvSplit = "\",\"";
        private const string TabsSplit = "\t";

        /// <summary>
        /// Writes the CSV form: fields are separated by quote-comma-quote, and FormatCsvItem adds
        /// the outer quotes of each line.
        /// </summary>
        public static void ExportToCsv(StreamWriter sw, bool exportAll, IEnumerable<SEMObjectCheckTypePair<SEMObjectBase, CheckType>> contens)
        {
            BuilderExportData(CsvSplit, sw, exportAll, contens);
        }

        /// <summary>
        /// Writes the tab-separated form, which has no outer quotes and no quote escaping.
        /// </summary>
        public static void ExportToTxt(StreamWriter sw, bool exportAll, IEnumerable<SEMObjectCheckTypePair<SEMObjectBase, CheckType>> contens)
        {
            BuilderExportData(TabsSplit, sw, exportAll, contens);
        }

        /// <summary>
        /// Writes the header first, then expands the input into a flat list of objects, then writes
        /// each object as a row. Writing the header before expansion means it is already in the
        /// stream while children are being fetched.
        /// </summary>
        private static void BuilderExportData(string split, StreamWriter sw, bool exportAll, IEnumerable<SEMObjectCheckTypePair<SEMObjectBase, CheckType>> contens)
        {
            sw.WriteLine(GetExportTitle(split, exportAll));
            TaskRunner.TaskRunnerInstance.ReportProgress(null, 120);
            var content = new List<SEMObjectBase>();
            foreach (var item in contens)
            {
                // A cascading item is replaced by the item plus all of its descendants; any other
                // check type exports only the item itself.
                if (item.CheckType == CheckType.Cascading)
                {
                    // A cascading item of any other detail type, such as a keyword or ad, matches
                    // no case and adds nothing to the list.
                    switch (item.SEMObject.ObjectDetailType)
                    {
                        case SEMObjectDetailType.PhoenixAccount:
                            content.AddRange(GetAccountChildren(item.SEMObject));
                            break;
                        case SEMObjectDetailType.PhoenixCampaign:
                            content.AddRange(GetCampaignChildren(item.SEMObject));
                            break;
                        case SEMObjectDetailType.PhoenixAdGroup:
                            content.AddRange(GetAdGroupChildren(item.SEMObject));
                            break;
                    }
                }
                else
                {
                    content.Add(item.SEMObject);
                }
            }
            ExportObject(sw, split, exportAll, content);
        }

        /// <summary>
        /// Lists an account's subtree in hierarchy order. Campaigns come sorted by name, and each
        /// is followed by its ad groups sorted by name. Each ad group is followed by its keywords
        /// and then its ads. The account itself is not included.
        /// </summary>
        private static List<SEMObjectBase> GetAccountChildren(SEMObjectBase parent)
        {
            var result = new List<SEMObjectBase>();

            var campaigns = GetChildren(parent, SEMObjectDetailType.PhoenixCampaign);
            var adGroups = GetChildren(parent, SEMObjectDetailType.PhoenixAdGroup);
            var keywords = GetChildren(parent, SEMObjectDetailType.PhoenixOrderItem);
            var ads = GetChildren(parent, SEMObjectDetailType.PhoenixAd);

            var campaignsCount = campaigns.Count();

            foreach (var campaign in campaigns.OrderBy(campaign => campaign.Name))
            {
                result.Add(campaign);
                // Ad groups are matched to the campaign by ParentID. An ad group whose parent is
                // not among the fetched campaigns is left out.
                foreach (var adGroup in adGroups.Where(Item => Item.ParentID == campaign.ID).OrderBy(adGroup => adGroup.Name))
                {
                    result.Add(adGroup);
                    // The keyword and ad collections are filtered again for every ad group, so the
                    // virtual collections are enumerated once per ad group.
                    result.AddRange(keywords.Where(Item => Item.ParentID == adGroup.ID));
                    result.AddRange(ads.Where(Item => Item.ParentID == adGroup.ID));
                }
            }

            return result;
        }

        /// <summary>
        /// Lists the campaign, then each ad group followed by its keywords and ads. Unlike the
        /// account case, ad groups keep the collection's order and are not sorted by name.
        /// </summary>
        private static List<SEMObjectBase> GetCampaignChildren(SEMObjectBase parent)
        {
            var result = new List<SEMObjectBase>();

            var adGroups = GetChildren(parent, SEMObjectDetailType.PhoenixAdGroup);
            var keywords = GetChildren(parent, SEMObjectDetailType.PhoenixOrderItem);
            var ads = GetChildren(parent, SEMObjectDetailType.PhoenixAd);

            var campaignsCount = adGroups.Count();

            result.Add(parent);
            foreach (var adGroup in adGroups)
            {
                result.Add(adGroup);
                result.AddRange(keywords.Where(Item => Item.ParentID == adGroup.ID));
                result.AddRange(ads.Where(Item => Item.ParentID == adGroup.ID));
            }

            return result;
        }

        /// <summary>
        /// An ad group's list is the group itself followed by all its keywords and then all its
        /// ads, with no sorting.
        /// </summary>
        private static List<SEMObjectBase> GetAdGroupChildren(SEMObjectBase parent)
        {
            var result = new List<SEMObjectBase>();

            result.Add(parent);
            result.AddRange(GetChildren(parent, SEMObjectDetailType.PhoenixOrderItem));
            result.AddRange(GetChildren(parent, SEMObjectDetailType.PhoenixAd));

            return result;
        }

        /// <summary>
        /// The filter has an empty text and only restricts by detail type. The collection is read
        /// lazily in chunks of Chunk_Size.
        /// </summary>
        private static IEnumerable<SEMObjectBase> GetChildren(SEMObjectBase parent, SEMObjectDetailType type)
        {
            var filter = new SEMObjectFilter("", type);
            return new SEMObjectVirtualCollection<SEMObjectBase>(parent, filter, Chunk_Size);
        }

        /// <summary>
        /// Picks the full or short header template and fills in the separator. In CSV mode the
        /// result is wrapped in quotes so the header follows the same layout as the data rows.
        /// </summary>
        private static string GetExportTitle(string split, bool exportAll)
        {
            var titleBuilder = new StringBuilder(1024);

            string content = string.Empty;
            if (exportAll)
            {
                content = SR.ExportTitle_All;
            }
            else
            {
                content = SR.ExportTitle;
            }

            if (split.Length > 2)
            {
                titleBuilder.Append(FormatCsvItem(split, FormatItem(content, split)));
            }
            else
            {
                titleBuilder.Append(FormatItem(content, split));
            }

            return titleBuilder.ToString();
        }

        /// <summary>
        /// Reports progress for each row before writing it. For example, with 200 objects the 101st
        /// reports (int)(100 * 50.0 / 200) + 50 = 75, so values run from 50 up to just under 100.
        /// An empty list never enters the loop, so the division by zero count is never reached.
        /// </summary>
        private static void ExportObject(StreamWriter sw, string split, bool exportAll, IEnumerable<SEMObjectBase> contents)
        {

            int i = 0;
            int count = contents.Count();
            foreach (var obj in contents)
            {
                TaskRunner.TaskRunnerInstance.ReportProgress(null, (int)((i++ * 50.0 / count)) + 50, 100);
                ExportObject(sw, split, exportAll, obj);
            }
        }
        /// <summary>
        /// A campaign row is followed by the blank ad group, keyword and ad templates, so the
        /// column count matches the other row types.
        /// </summary>
        private static void ExportObject(StreamWriter sw, string split, bool exportAll, PhoenixCampaign campaign)
        {
            var dataBuilder = new StringBuilder(1024);

            string campaignContent = Converter(split, exportAll, campaign);
            if (split.Length > 2)
            {
                dataBuilder.Append(FormatCsvItem(split, string.Format("{0}{1}", campaignContent, FormatEmptyItem(split, SR.ExportAdGroupEmptyTemplate, SR.ExportKeywordEmptyTemplate, SR.ExportAdEmptyTemplate))));
            }
            else
            {
                dataBuilder.Append(string.Format("{0}{1}", campaignContent, FormatEmptyItem(split, SR.ExportAdGroupEmptyTemplate, SR.ExportKeywordEmptyTemplate, SR.ExportAdEmptyTemplate)));
            }
            sw.WriteLine(dataBuilder.ToString());
        }
        /// <summary>
        /// An ad group row repeats its parent campaign's columns so each line stands on its own. It
        /// then leaves the keyword and ad groups blank.
        /// </summary>
        private static void ExportObject(StreamWriter sw, string split, bool exportAll, PhoenixAdGroup adGroup)
        {
            var dataBuilder = new StringBuilder(1024);

            string campaignContent = Converter(split, exportAll, adGroup.ParentCampaign);
            string adGroupContent = Converter(split, exportAll, adGroup);
            if (split.Length > 2)
            {
                dataBuilder.Append(FormatCsvItem(split, string.Format("{0}{1}{2}", campaignContent, adGroupContent, FormatEmptyItem(split, SR.ExportKeywordEmptyTemplate, SR.ExportAdEmptyTemplate))));
            }
            else
            {
                dataBuilder.Append(string.Format("{0}{1}{2}", campaignContent, adGroupContent, FormatEmptyItem(split, SR.ExportKeywordEmptyTemplate, SR.ExportAdEmptyTemplate)));
            }
            sw.WriteLine(dataBuilder.ToString());
        }
        /// <summary>
        /// An ad row carries the columns of its campaign and ad group, a blank keyword group, and
        /// then the ad's own fields. The ad group and campaign are reached through
        /// ParentAdGroup.ParentCampaign.
        /// </summary>
        private static void ExportObject(StreamWriter sw, string split, bool exportAll, PhoenixAd ad)
        {
            var dataBuilder = new StringBuilder(1024);

            string campaignContent = Converter(split, exportAll, ad.ParentAdGroup.ParentCampaign);
            string adGroupContent = Converter(split, exportAll, ad.ParentAdGroup);
            string template;
            if (exportAll)
            {
                template = SR.ExportAdTemplate_All;
            }
            else
            {
                template = SR.ExportAdTemplate;
            }
            // The separator is passed as argument 0, so every template receives the separator at
            // {0} and the values from {1} on. Text fields go through Format for the formula guard
            // and quote escaping. The paused flag is converted by PhoenixObjectUtils.GetPaused.
            string adContent = FormatItem(template, split, Format(ad.Title, split),
                                          Format(ad.Description1, split), Format(ad.Description2, split),
                                          PhoenixObjectUtils.GetPaused(ad.Pause),
                                          Format(ad.ShowUrl, split), Format(ad.LinkUrl, split));
            if (split.Length > 2)
            {
                // The ad group comes before the keyword group, so the keyword placeholder goes
                // between the ad group and the ad content.
                dataBuilder.Append(FormatCsvItem(split, string.Format("{0}{1}{2}{3}", campaignContent, adGroupContent, FormatEmptyItem(split, SR.ExportKeywordEmptyTemplate), adContent)));
            }
            else
            {
                dataBuilder.Append(string.Format("{0}{1}{2}{3}", campaignContent, adGroupContent, FormatEmptyItem(split, SR.ExportKeywordEmptyTemplate), adContent));
            }
            sw.WriteLine(dataBuilder.ToString());
        }
        /// <summary>
        /// A keyword row has the campaign, ad group and keyword columns, then a blank ad group. A
        /// null LinkUrl becomes an empty string before Format is called on it.
        /// </summary>
        private static void ExportObject(StreamWriter sw, string split, bool exportAll, PhoenixOrderItem keyword)
        {
            var dataBuilder = new StringBuilder(1024);
            string campaignContent = Converter(split, exportAll, keyword.ParentAdGroup.ParentCampaign);
            string adGroupContent = Converter(split, exportAll, keyword.ParentAdGroup);
            string template;
            if (exportAll)
            {
                template = SR.ExportKeywordTemplate_All;
            }
            else
            {
                template = SR.ExportKeywordTemplate;
            }
            string keywordContent = FormatItem(template, split, Format(keyword.Keyword, split),
                                               keyword.Status, PhoenixObjectUtils.GetPaused(keyword.Pause),
                                               PhoenixObjectUtils.GetKeywordType(keyword.MatchType),
                                               PhoenixObjectUtils.GetKeywordPrice(keyword),
                                               Format(keyword.LinkUrl ?? string.Empty, split));
            if (split.Length > 2)
            {
                dataBuilder.Append(FormatCsvItem(split, string.Format("{0}{1}{2}{3}", campaignContent, adGroupContent, keywordContent, FormatEmptyItem(split, SR.ExportAdEmptyTemplate))));
            }
            else
            {
                dataBuilder.Append(string.Format("{0}{1}{2}{3}", campaignContent, adGroupContent, keywordContent, FormatEmptyItem(split, SR.ExportAdEmptyTemplate)));
            }
            sw.WriteLine(dataBuilder.ToString());
        }
        /// <summary>
        /// Dispatches on ObjectDetailType to the typed overload. An account, or any other type not
        /// listed here, produces no row.
        /// </summary>
        private static void ExportObject(StreamWriter sw, string split, bool exportAll, SEMObjectBase obj)
        {
            switch (obj.ObjectDetailType)
            {
                case SEMObjectDetailType.PhoenixCampaign:
                    ExportObject(sw, split, exportAll, obj as PhoenixCampaign);
                    break;
                case SEMObjectDetailType.PhoenixAdGroup:
                    ExportObject(sw, split, exportAll, obj as PhoenixAdGroup);
                    break;
                case SEMObjectDetailType.PhoenixAd:
                    ExportObject(sw, split, exportAll, obj as PhoenixAd);
                    break;
                case SEMObjectDetailType.PhoenixOrderItem:
                    ExportObject(sw, split, exportAll, obj as PhoenixOrderItem);
                    break;
            }
        }

        /// <summary>
        /// The full template adds region target, schedule, exclude words and exclude IPs after
        /// name, status, paused, budget and show probability. Multiple values in these columns are
        /// joined with the pipe character.
        /// </summary>
        private static string Converter(string split, bool exportAll, PhoenixCampaign campaign)
        {
            if (exportAll)
            {
                // A null or empty RegionTarget is passed to GetRegionTarget to get its text;
                // otherwise the targets are joined with the pipe. A null or empty schedule becomes
                // an empty column.
                return FormatItem(SR.ExportCampaignTemplate_All, split, Format(campaign.Name, split), campaign.Status, PhoenixObjectUtils.GetPaused(campaign.Pause),
                                   PhoenixObjectUtils.GetCampaignPrice(campaign.Budget),
                                   campaign.RegionTarget == null || campaign.RegionTarget.Length == 0 ? PhoenixObjectUtils.GetRegionTarget(campaign.RegionTarget) : string.Join(ItemSplit, campaign.RegionTarget),
                                   campaign.Schedule == null || campaign.Schedule.Length == 0 ? string.Empty : Converter(campaign.Schedule),
                                   PhoenixObjectUtils.GetShowProb(campaign.ShowProb),
                                   campaign.ExcludeWord == null ? string.Empty : string.Join(ItemSplit, campaign.ExcludeWord),
                                   campaign.ExcludeIp == null ? string.Empty : string.Join(ItemSplit, campaign.ExcludeIp));
            }
            return FormatItem(SR.ExportCampaignTemplate, split, Format(campaign.Name, split), campaign.Status, PhoenixObjectUtils.GetPaused(campaign.Pause),
                               PhoenixObjectUtils.GetCampaignPrice(campaign.Budget), PhoenixObjectUtils.GetShowProb(campaign.ShowProb));
        }
        /// <summary>
        /// Both ad group templates get the same three values: name, max price and paused flag.
        /// </summary>
        private static string Converter(string split, bool exportAll, PhoenixAdGroup adGroup)
        {
            string template;
            if (exportAll)
            {
                template = SR.ExportAdGroupTemplate_All;
            }
            else
            {
                template = SR.ExportAdGroupTemplate;
            }
            return FormatItem(template, split, Format(adGroup.Name, split),
                               PhoenixObjectUtils.GetAdGroupPrice(adGroup.MaxPrice),
                               PhoenixObjectUtils.GetPaused(adGroup.Pause));
        }

        /// <summary>
        /// Maps a schedule weekday to its fixed display label, which ends in a space so the time
        /// range follows it. Any value outside the seven days throws ArgumentOutOfRangeException.
        /// </summary>
        private static string Converter(ScheduleTypeScheduleWeekDay weekDay)
        {
            switch (weekDay)
            {
                case ScheduleTypeScheduleWeekDay.Sunday:
                    return "星期日 ";
                case ScheduleTypeScheduleWeekDay.Monday:
                    return "星期一 ";
                case ScheduleTypeScheduleWeekDay.Tuesday:
                    return "星期二 ";
                case ScheduleTypeScheduleWeekDay.Wednesday:
                    return "星期三 ";
                case ScheduleTypeScheduleWeekDay.Thursday:
                    return "星期四 ";
                case ScheduleTypeScheduleWeekDay.Friday:
                    return "星期五 ";
                case ScheduleTypeScheduleWeekDay.Saturday:
                    return "星期六 ";
                default:
                    throw new ArgumentOutOfRangeException("weekDay", "Value not supported!");
            }
        }

        /// <summary>
        /// Builds one schedule column grouped by weekday. The label of a day is written once, and
        /// then each of its ranges is written as start-end followed by a semicolon. A pipe comes
        /// before each new day. For example, Monday 8-12, Monday 14-18 and Tuesday 9-17 give the
        /// Monday label, then 8-12;14-18;|, then the Tuesday label and 9-17;.
        /// </summary>
        private static string Converter(ScheduleTypeSchedule[] values)
        {
            var builder = new StringBuilder();
            if (values != null && values.Length > 0)
            {
                // Sorting by the weekday enum brings each day's entries together. OrderBy is
                // stable, so ranges on the same day keep their input order.
                var enums = values.OrderBy(schedule => schedule.weekDay);
                var current = enums.First().weekDay;
                builder.Append(Converter(current));
                // The first element matches current, so its range goes right after the label
                // written above and is not written twice.
                foreach (var time in enums)
                {
                    if (time.weekDay == current)
                    {
                        builder.Append(time.startTime).Append("-").Append(time.endTime).Append(";");
                    }
                    else
                    {
                        current = time.weekDay;
                        builder.Append(ItemSplit).Append(Converter(current)).Append(time.startTime).Append("-").Append(
                            time.endTime).Append(";");
                    }
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Joins the blank templates into one format string and fills in only the separator. This
        /// works only if the blank templates use {0} and no higher index.
        /// </summary>
        private static string FormatEmptyItem(string split, params string[] formats)
        {
            return FormatItem(string.Join(string.Empty, formats), split);
        }

        /// <summary>
        /// Surrounds the whole line with the first character of the separator. For CSV this is a
        /// double quote, which turns the inner quote-comma-quote separators into complete quoted
        /// fields.
        /// </summary>
        private static string FormatCsvItem(string split, string content)
        {
            return string.Format("{0}{1}{0}", split.ToCharArray()[0], content);
        }

        /// <summary>
        /// This overload is picked over the params version when the single argument is a string,
        /// such as the separator alone.
        /// </summary>
        private static string FormatItem(string format, string arg)
        {
            return string.Format(format, arg);
        }

        private static string FormatItem(string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// Prepares one text value for the output. The value must not be null, because Length is
        /// read first.
        /// </summary>
        private static string Format(string value, string split)
        {
            if (value.Length > 1)
            {
                // A value longer than one character that starts with '=' or '-' gets a leading
                // apostrophe so a spreadsheet shows it as text rather than a formula. A lone "="
                // or "-" is left unchanged.
                if (value.Substring(0, 1) == @"=" || value.Substring(0, 1) == @"-")
                {
                    value = @"'" + value;
                }
            }
            // In CSV mode embedded double quotes are doubled, so a quote inside a value does not
            // end its quoted field.
            if (split.Length > 2)
            {
                return value.Replace("\"", "\"\"");
            }
            return value;
        }
    }
}
