/*
 * Static helpers for the ad management UI: a per-engine table of object types that can be newly
 * created, and upload and download gating based on the online task queues. It also maps display
 * text back to object types, lists children with optional status filtering, and resets the Excel
 * reader's start cell for imports. The static constructor fills the engine table once, and the
 * other helpers only read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.PhoenixManagementObjects;
using System.Windows.Forms;
using System.Data;
using VeldaBex.Search.AdManagement.Import;
using VeldaBex.Search.AdManagement.Controls;
using VeldaBex.Search.AdManagement.Export;

namespace VeldaBex.Search.AdManagement
{
	public static class SEMobjectUtils
	{

		/// <summary>
		/// 这是一个字典集合，key: 搜索引擎的类型; value: 相应的搜索引擎支持的新建对象的类型的列表
		/// </summary>
		static Dictionary<SearchEngineType, List<SEMObjectType>> SearchEngineObjectType;

		static SEMobjectUtils()
		{
			BuildSearchEngineSupportObject();
		}

		/// <summary>
		/// 构建搜索引擎支持的对象类型的字典集合
		/// </summary>
		static void BuildSearchEngineSupportObject()
		{
			SearchEngineObjectType = new Dictionary<SearchEngineType, List<SEMObjectType>>();

			// Only Baidu has an entry, so any other engine supports no new objects.
			SearchEngineObjectType.Add(SearchEngineType.Baidu, new List<SEMObjectType>() { SEMObjectType.Campaign, SEMObjectType.AdGroup, SEMObjectType.Keyword, SEMObjectType.Idea });
		}

		/// <summary>
		/// 判断某一类型的搜索引擎是否支持新建对象
		/// </summary>
		/// <param name="engine"></param>
		/// <param name="objectType"></param>
		/// <returns></returns>
		public static bool SearchEngineSupportNew(SearchEngineType engine, SEMObjectType objectType)
		{
			// Example: (Baidu, Keyword) gives true, while a type missing from Baidu's list or an
			// engine without an entry gives false; the ContainsKey check keeps the indexer from
			// throwing.
			return (SearchEngineObjectType.ContainsKey(engine) && SearchEngineObjectType[engine].Contains(objectType));
		}

		public static int GetImageIndexByEngine(SearchEngineType engine)
		{
			var themeService = VeldaBex.Search.Presentation.PresentationServiceContainer.GetService<VeldaBex.Search.Presentation.ThemeService>();
			return themeService.Theme.GetPixel16ImageIndex("Baidu_Professional_16.png");
		}

		public static bool CanUpload(bool selected)
		{
			// Upload and download exclude each other. With a selection, an upload also needs
			// AllowUpload and both queues empty; without one, only the download queue must be
			// empty.
			if (selected)
			{
				//选择了选项逻辑
				return QuickEditorSourceObject.Instance.AllowUpload &&
					   OnlineTaskQueue.DownLoadQueue.PendingObjects.Count <= 0 &&
					   !(OnlineTaskQueue.UploadQueue.PendingObjects.Count > 0);
			}
			else
			{
				//没有选择逻辑
				return OnlineTaskQueue.DownLoadQueue.PendingObjects.Count <= 0;
			}
		}
		public static bool CanDownload(bool selected)
		{
			// Mirrors CanUpload. With a selection it needs AllowDownload and an empty upload
			// queue; without one, only an empty upload queue; pending downloads don't block.
			if (selected)
			{
				//选择了选项逻辑
				return QuickEditorSourceObject.Instance.AllowDownload
					   && !(OnlineTaskQueue.UploadQueue.PendingObjects.Count > 0);
			}
			else
			{
				//没有选择逻辑
				return OnlineTaskQueue.UploadQueue.PendingObjects.Count <= 0;
			}
		}

		public static SEMObjectType GetObjectType(string text)
		{
			if (text == SEMObjectUtils.GetObjectTypeText(SEMObjectType.Idea))
			{
				return SEMObjectType.Idea;
			}
			else if (text == SEMObjectUtils.GetObjectTypeText(SEMObjectType.Keyword))
			{
				return SEMObjectType.Keyword;
			}
			else if (text == SEMObjectUtils.GetObjectTypeText(SEMObjectType.AdGroup))
			{
				return SEMObjectType.AdGroup;
			}
			else if (text == SEMObjectUtils.GetObjectTypeText(SEMObjectType.Campaign))
			{
				return SEMObjectType.Campaign;
			}
			// Text matching none of the four display texts falls back to Idea.
			return SEMObjectType.Idea;
		}


		public static IList<SEMObjectBase> GetChildren(SEMObjectBase parent)
		{
			// When deleted objects are shown, the original collection is returned unfiltered.
			if (SEMObjectDesignUtils.ShowDeleted())
				return parent.Children;

			switch (parent.ObjectDetailType)
			{
				case SEMObjectDetailType.BaiduCampaign:
					// Children whose Status is "1" are dropped, and the result is a new list, so
					// changes to it don't reach parent.Children.
					return parent.Children.Where((semObject) =>
					{
						var campaign = (PhoenixCampaign)semObject;
						return campaign.Status != "1";
					}).ToList();
				case SEMObjectDetailType.BaiduAdGroup:
					return parent.Children.Where((semObject) =>
					{
						var adGroup = (PhoenixAdGroup)semObject;
						return adGroup.Status != "1";
					}).ToList();
				default:
					break;
			}

			return parent.Children;
		}

		/// <summary>
		/// 导入Destination对象。
		/// </summary>
		/// <param name="destinationType"></param>
		/// <param name="parent"></param>
		/// <returns></returns>
		public static bool WizardImport(DestinationType destinationType, SEMObjectBase parent, SEMObjectType? objectType, NegativeLevel negativeLevel,SheetParameter sheetParameter,bool isQE)
		{
			ReadExcelEngine.OperateType = destinationType;
			InitialDefaultPositionForImport();
			if (parent!=null)
            {
				var engine = parent.SearchEngineID;
            }
			return true;
		}

		/// <summary>
		/// 初始化单元格坐标
		/// </summary>
		public static void InitialDefaultPositionForImport()
		{
			ReadExcelEngine.IsBasicReport = true;
			// Both values are static on ReadExcelEngine, so resetting them here keeps an earlier
			// import's start cell from carrying over.
			ReadExcelEngine.RowStart = ReadExcelEngine.DEFAULT_ROWSTART;
			ReadExcelEngine.ColStart = ReadExcelEngine.DEFAULT_COLSTART;
		}
	}
}
