/*
 * Keeps one in-memory ReportFilterCollection loaded from an XML file and writes the whole
 * collection back after every public change. The single lazily created instance first makes sure
 * the file exists, then loads it. Each save, update or delete changes the collection and then
 * calls Commit, which checks the file again and serializes the full collection over it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Shared;

namespace VeldaBex.Concert.SEMObjectManagement.FilterManager
{
    public class ReportFilterManager
    {
        private static ReportFilterManager _instance;
        private ReportFilterCollection filters;
        /// <summary>
        /// Built once per instance from the application base and the "ReportFilterFile" setting;
        /// loading and every save use this same path.
        /// </summary>
        private string reportFilterFilePath = Path.Combine(Application.ApplicationBase,
            ServiceSettings.Get("ReportFilterFile"));

        private ReportFilterManager()
        {
            ValidateConfigFile();
            filters = XmlSerializeUtil<ReportFilterCollection>.Load(reportFilterFilePath);
        }

        /// <summary>
        /// 得到ReportFilterManager单件实例
        /// </summary>
        public static ReportFilterManager Defaullt
        {
            // The outer null test skips the lock once the instance exists, and the inner test
            // stops two threads that both passed the outer test from building two managers.
            // syncObj is static, so it is initialized before this getter first runs.
            get
            {
                if (_instance == null)
                {
                    lock (syncObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new ReportFilterManager();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Removes every stored filter whose SemObjType and TargetType match the first list item,
        /// then adds the whole list and commits once. The list must not be empty, because First
        /// throws on an empty sequence. Old entries are removed only for the first item's type
        /// pair.
        /// </summary>
        public void SaveReportFilterList(IList<ReportFilter> filterList)
        {
            var temp = filterList.First();
            DeleteReportFilter(temp.SemObjType, temp.TargetType);
            foreach (var filter in filterList)
            {
                filters.AddFilter(filter);
            }

            Commit();
        }

        /// <summary>
        /// 保存修改好的ReportFilter
        /// </summary>
        /// <param name="filter">修改好的ReportFilter</param>
        public void SaveReportFilter(ReportFilter filter)
        {
            filters.AddFilter(filter);
            Commit();
        }

        public void UpdateReportFilter(ReportFilter filter)
        {
            filters.UpdateReportFilter(filter);
            Commit();
        }

        public void DeleteReportFilter(ReportFilter filter)
        {
            filters.DeleteReportFilter(filter.Key);
            Commit();
        }

        private void DeleteReportFilter(SEMObjectDetailType detailType, TargetType targetType)
        {
            // Matches are collected first and removed in a second loop, so the collection is not
            // changed while it is being enumerated. This overload does not commit; its caller
            // does.
            List<ReportFilter> arrayTemp = new List<ReportFilter>();
            foreach (var filter in filters.Filters)
            {
                if (filter.SemObjType == detailType && filter.TargetType == targetType)
                {
                    arrayTemp.Add(filter);
                }
            }

            foreach (var filter in arrayTemp)
            {
                filters.DeleteReportFilter(filter);
            }
        }

        /// <summary>
        /// 计算报表过滤条件中要过滤出的Item
        /// </summary>
        /// <param name="filter">报表过滤条件</param>
        /// <returns>符合报表过滤条件的要过滤出的Item字符串，用逗号分隔</returns>
        public string Calculate(ReportFilter filter)
        {
            return filter.ToString();
        }

        /// <summary>
        /// 提交更改
        /// </summary>
        private void Commit()
        {
            // Checked again because the file may have been deleted since loading; Save then
            // overwrites it with the whole collection.
            ValidateConfigFile();
            XmlSerializeUtil<ReportFilterCollection>.Save(filters, reportFilterFilePath);
        }

        public IList<ReportFilter> GetFiltersByEngineAndTarget(TargetType targetType, SEMObjectDetailType objType)
        {
            List<ReportFilter> result = new List<ReportFilter>();
            foreach (ReportFilter filter in filters.Filters)
            {
                if (filter.TargetType == targetType && filter.SemObjType == objType)
                {
                    result.Add(filter);
                }
            }

            return result;
        }

        /// <summary>
        /// 保证配置文件存在
        /// </summary>
        private void ValidateConfigFile()
        {
            // Writes a minimal UTF-8 document with an empty FilterRoot element, so that loading
            // gives an empty collection.
            if (!File.Exists(reportFilterFilePath))
            {
                FileStream writer = File.Create(reportFilterFilePath);
                StringBuilder xmlBuilder = new StringBuilder();
                xmlBuilder.Append(@"<?xml version=""1.0"" encoding=""utf-8""?>");
                xmlBuilder.Append(
                    @"<FilterRoot xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">");
                xmlBuilder.Append(@"</FilterRoot>");
                byte[] info = Encoding.UTF8.GetBytes(xmlBuilder.ToString());
                writer.Write(info, 0, info.Length);
                writer.Close();
            }
        }

        private static object syncObj = new object();
    }
}
