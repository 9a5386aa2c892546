/*
 * Reads and updates auto-position keyword data held in two kinds of SQLite database: a per-task
 * database with tblKeyword, and a per-account database of campaigns, ad groups and keywords.
 * GetKeywords reads the task rows first and then fills the same objects from the account tables,
 * matched by keyword id. The GetAfsKeywords overloads all end in the scope-based overload, which
 * checks account permissions through SecurityService and builds a filtered three-table join; the
 * text-based overloads can then narrow by best quality score and exact match.
 * CheckImportedKeywords resolves names to ids with one reused command, and the
 * UpdateKeywordsCurrentPosition overloads write crawled positions back to tblKeyword per device.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite; 
using System.Linq;
using System.Text;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.CrawlEngine.Parser;

using VeldaBex.Concert.SQLiteManager;
namespace VeldaBex.Concert.AutoPosition.Database { 
	public sealed partial class FenvitorAutoPositionDal { 		
		/// <summary>
		/// Returns only keywords found in both databases, in the order the account query reads
		/// them. For example, if the task holds ids 1, 2 and 3 and the account holds 1 and 3, two
		/// objects come back. If there is no task connection string, the result is an empty list
		/// rather than an exception.
		/// </summary>
		public IEnumerable<AutoPositionKeyword> GetKeywords(long accountId, int taskId, IEnumerable<long> keywordIds) {
			string optimizedConn; 

			if (!CommonDbHelper.TryGetTaskConnectionString(
							taskId, out optimizedConn)) {
				return new List<AutoPositionKeyword>();
			}
			/*
			 为什么要分成两段查询： 
			 因为KeywordName需要查询QihuKeyword表，而这表QihuAutoPosition的物理地址不同，无法联表查出（需要修改数据库参数）
			 
			 */ 
			//1
			StringBuilder script = new StringBuilder("select TaskId,KeywordId,KeywordName,AccountId,AccountName" + 
			",CampaignId,CampaignName,CampaignStatus,AdGroupId,AdGroupName,AdGroupStatus,Pause,KeywordStatus,QualityScore,MatchType,Area,Epsilon,Status,PriceProtection,ReachedPositionHandleType,CurrentBid,OriginalBid,LastBid,NewBid,CurrentPosition,PositionType,MinBid,PromotionMaxBid,TopMaxBid,RightMaxBid,DisplayOriginalBid,IsSearchInvalid,OriginalPosition,PcOriginalPositionType,PcPositionType,PcCurrentPosition,PcOriginalPosition,MCurrentPosition,MPositionType from tblKeyword where taskId=?");

			// A null or empty keywordIds means every keyword of the task is read.
			if (keywordIds != null && keywordIds.Any()) {
				script.Append(string.Format(" AND KeywordId IN ({0})", keywordIds.Concat()));
			}

			string connStr = ConnectionStringsCache.Get_Fenvitor(accountId);
			// The single '?' is bound to taskId. Each row becomes a new object here; the second
			// pass below hands these same objects back to LoadKeyword together with the
			// account-side reader.
			var keywordList = SQLiteHelper.ReadValues(
								optimizedConn,
								script.ToString(),
								p => LoadKeyword(p, null),
								taskId);
            

			//把关键字加载为字典；
			Dictionary<long, AutoPositionKeyword> keywordDict = keywordList.ToDictionary(p => p.KeywordId);

			 var adGroupIds = keywordList.Select(p => p.AdGroupId).Distinct().Concat();

			// The CASE uses the keyword's own Price and falls back to the ad group's MaxPrice when
			// Price is null, returning it as CurrentBid. Column 0 must stay t1.Id, because the
			// reader loop takes the id by ordinal.
			var rawKeywordsSql = @"select t1.Id as Id,(CASE WHEN Price IS NULL THEN [MaxPrice] ELSE Price END) AS CurrentBid,t3.Name AS CampaignName,t3.status as CampaignStatus,t2.name AS AdgroupName,t2.status as AdGroupStatus,Keyword as KeywordName,Quality,MatchType,t1.status as KeywordStatus from tblFenvitorKeyword t1 inner join tblFenvitorAdGroup t2 on t1.parentid=t2.id inner join tblFenvitorCampaign t3 on t2.parentid=t3.id where 1=1";
			StringBuilder rawKeywordsStringBuilder = new StringBuilder(rawKeywordsSql);	

			// keywordDict comes from ToDictionary, which throws ArgumentException if the task
			// query returned the same KeywordId twice. When the task returned no rows, the id
			// filter is skipped and every account keyword is read, but none match, so the result
			// stays empty.
			if (keywordDict!=null && keywordDict.Keys!=null && keywordDict.Keys.Count>0) {
			    rawKeywordsStringBuilder.Append(string.Format(" and t1.id in ({0})",keywordDict.Keys.Concat()));
			} 

			List<AutoPositionKeyword> returnVal = new List<AutoPositionKeyword>(100);

			using (var connection = SQLiteConnectionManager.GetConnection(connStr))
			using (var command = connection.CreateCommand())
			{
				command.CommandText = rawKeywordsStringBuilder.ToString();
				rawKeywordsStringBuilder.Length = 0;
				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						// Rows with a null id are skipped. Ids that are not in the task dictionary
						// are ignored, which keeps the result inside the task's keyword set.
						if (!reader.IsDBNull(0))
						{
							long keywordId = reader.GetInt64(0);
							AutoPositionKeyword tempKeyword;
							if (keywordDict.TryGetValue(keywordId, out tempKeyword))
							{
								tempKeyword = LoadKeyword(reader, tempKeyword);
								returnVal.Add(tempKeyword);
							}
						}
					}
				}
			}

			// The competitor domain lookup runs only when at least one keyword was matched.
			if (returnVal.Count > 0)
			{
				bool specifiedDomainsOnly = false;
				GetDomainsText(accountId, ref specifiedDomainsOnly);//获取竞争域名列表
			}
			return returnVal;
		} 


		/// <summary>
		/// Merges the two domain lists. If GetDomains sets specifiedDomainsOnly through the ref,
		/// only the specified domains count. Otherwise, when both lists are non-empty they are
		/// combined by GetDBString with the main domains first; when only one is non-empty, that
		/// one is used. When both are empty, the empty string goes to GetStringArray.
		/// </summary>
		private string[] GetDomainsText(long accountId, ref bool specifiedDomainsOnly)
		{
			var specifiedDomains = GetDomains(accountId, ref specifiedDomainsOnly);
			var mainDomains = GetMainDomains(accountId);
			var mergeDomains = string.Empty;
			if (specifiedDomainsOnly)
			{
				if (!string.IsNullOrEmpty(specifiedDomains))
				{
					mergeDomains = specifiedDomains;
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(specifiedDomains) &&
					!string.IsNullOrEmpty(mainDomains))
				{
					mergeDomains = XmlEncodingUtility.GetDBString(
						new string[] { mainDomains, specifiedDomains }, false);
				}
				else if (!string.IsNullOrEmpty(specifiedDomains) &&
					string.IsNullOrEmpty(mainDomains))
				{
					mergeDomains = specifiedDomains;
				}
				else if (string.IsNullOrEmpty(specifiedDomains) &&
					!string.IsNullOrEmpty(mainDomains))
				{
					mergeDomains = mainDomains;
				}
			}
			return XmlEncodingUtility.GetStringArray(mergeDomains);
		}

		#region GetAfsKeywords

		/// <summary>
		/// Each key is an account id mapped to its keyword ids. Every account is queried on its own
		/// at keyword scope, and the results are appended in dictionary enumeration order. A null
		/// or empty dictionary gives an empty list.
		/// </summary>
		public IEnumerable<AutoPositionKeyword> GetAfsKeywords(
			IDictionary<long, IList<long>> keywordIds, bool isValidStatus = false)
		{
			if (keywordIds == null ||
				!keywordIds.Any())
			{
				return new List<AutoPositionKeyword>();
			}
			List<AutoPositionKeyword> keywords = new List<AutoPositionKeyword>(1000);

			foreach (var keyPair in keywordIds)
			{
				var accountId = keyPair.Key;
				var keywordList = GetAfsKeywords(accountId, keyPair.Value,
					SEMObjectDetailType.FenvitorKeyword, null);
				keywords.AddRange(keywordList);
			}
			return keywords;
		}
		/// <summary>
		/// Searches the whole account by keyword text. Null or empty texts return an empty array
		/// before any permission check or query runs.
		/// </summary>
		public IEnumerable<AutoPositionKeyword> GetAfsKeywords(
			long accountId, IEnumerable<string> keywordTexts,
			bool optimalQualityFirst, bool optimalExactFirst)
		{
			if (keywordTexts == null || !keywordTexts.Any())
			{
				return new AutoPositionKeyword[0];
			}

			// At account scope the object ids are not used in the filter, so passing the account
			// id here only satisfies the parameter.
			var keywordList = GetAfsKeywords(accountId, new long[] { accountId },
					SEMObjectDetailType.FenvitorAccount, keywordTexts);

			var filteredKeywordList = keywordList;

			//识别出指定关键字质量度最大值的关键字（同质量度、精确与泛匹配的二次识别）
			if (optimalQualityFirst)
			{
				// Keeps, for each keyword name, only the rows whose quality digit equals the
				// highest digit in that name's group. The digit is the first character of
				// QualityScore.ToString() parsed as an int, so a first character that is not a
				// digit makes int.Parse throw. Example: "flowers" with scores 3, 5 and 5 keeps
				// both rows scored 5. The join is deferred and runs when the result is enumerated.
				filteredKeywordList = from keyword in keywordList
									   join qf in
										   (from k in keywordList
												.GroupBy(k => k.KeywordName)
											select new
											{
												Name = k.Key,
												Value = k.Max(p => int.Parse(p.QualityScore.ToString()
													.Substring(0, 1)))
											})
										   on new
										   {
											   Value = int.Parse(keyword.QualityScore.ToString()
													.Substring(0, 1)),
											   Name = keyword.KeywordName
										   } equals new
										   {
											   qf.Value,
											   qf.Name
										   }
									   select keyword;
			}

			if (optimalExactFirst)
			{
				// If the quality filter left nothing, that empty sequence is returned unchanged.
				// Otherwise the exact-match step runs on the filtered rows, or on the full list
				// when the quality filter is off.
				filteredKeywordList = optimalQualityFirst 
					? filteredKeywordList != null && filteredKeywordList.Any()
						? GetKeywordsWithExactMatchType(filteredKeywordList)
						: filteredKeywordList
					: GetKeywordsWithExactMatchType(keywordList);
			}
			return filteredKeywordList;
		}

		/// <summary>
		/// Same flow as the account-wide overload, but the search is limited to the given campaign
		/// ids.
		/// </summary>
		public IEnumerable<AutoPositionKeyword> GetAfsKeywords(
			long accountId, IEnumerable<long> campaignIds, IEnumerable<string> keywordTexts,
			bool optimalQualityFirst, bool optimalExactFirst)
		{
			if (keywordTexts == null || !keywordTexts.Any())
			{
				return new AutoPositionKeyword[0];
			}

			var keywordList = GetAfsKeywords(accountId, campaignIds,
					SEMObjectDetailType.FenvitorCampaign, keywordTexts);

			var filteredKeywordList = keywordList;

			//识别出指定关键字质量度最大值的关键字（同质量度、精确与泛匹配的二次识别）
			if (optimalQualityFirst)
			{
				filteredKeywordList = from keyword in keywordList
									   join qf in
										   (from k in keywordList
												.GroupBy(k => k.KeywordName)
											select new
											{
												Name = k.Key,
												Value = k.Max(p => int.Parse(p.QualityScore.ToString()
													.Substring(0, 1)))
											})
										   on new
										   {
											   Value = int.Parse(keyword.QualityScore.ToString()
													.Substring(0, 1)),
											   Name = keyword.KeywordName
										   } equals new
										   {
											   qf.Value,
											   qf.Name
										   }
									   select keyword;
			}

			if (optimalExactFirst)
			{
				filteredKeywordList = optimalQualityFirst
					? filteredKeywordList != null && filteredKeywordList.Any()
						? GetKeywordsWithExactMatchType(filteredKeywordList)
						: filteredKeywordList
					: GetKeywordsWithExactMatchType(keywordList);
			}
			return filteredKeywordList;
		}
		
		/// <summary>
		/// Returns an empty list for account id 0 or -1, for a caller without full control who has
		/// no permitted campaigns, and for any detail type other than account, campaign, ad group,
		/// keyword or task keyword id.
		/// </summary>
		public IEnumerable<AutoPositionKeyword> GetAfsKeywords(
			long accountId, IEnumerable<long> objectIds,
			SEMObjectDetailType objectDetailType, IEnumerable<string> keywordTexts)
		{
			if (accountId == -1L || accountId == 0L)
			{
				return new List<AutoPositionKeyword>();
			}

			var campaignIds = VeldaBex.Concert.Security.SecurityService.Default.GetAccountCampaignIds(
					ObjectTypes.Account, accountId);
			var fullController = VeldaBex.Concert.Security.SecurityService.Default.IsFullControl(
					ObjectTypes.Account, accountId);
			if (!fullController && campaignIds.Count() <= 0)//没有权限
			{
				return new List<AutoPositionKeyword>();
			}


			//本地服务器数据
			var connStr = ConnectionStringsCache.Get_Fenvitor(accountId);

			StringBuilder script = new StringBuilder(); 
           
			// The requested ids are joined by the Concat extension and written directly into the
			// IN clauses for campaign, ad group and keyword scope.
			var jointId = objectIds.Concat();
			string filterWordClause = string.Empty;
			
			if (objectDetailType == SEMObjectDetailType.FenvitorAccount)
			{
				if (fullController)
				{
					filterWordClause = "";
				}
				else
				{ 
					// Account scope is limited to permitted campaigns here; campaign, ad group and
					// keyword scopes get the same limit after their id filter.
					filterWordClause = " AND t3.Id IN (" + campaignIds.Concat() + ")";
				}
			}
			else if (objectDetailType == SEMObjectDetailType.FenvitorCampaign)
			{
				filterWordClause = " AND t3.Id IN (" + jointId + ")";
			}
			else if (objectDetailType == SEMObjectDetailType.FenvitorAdGroup)
			{
				filterWordClause = " AND t2.Id IN (" + jointId + ")";
			}
			else if (objectDetailType == SEMObjectDetailType.FenvitorKeyword || objectDetailType == SEMObjectDetailType.Fenvitor_TaskKwId)
			{
				filterWordClause = " AND t1.Id IN (" + jointId + ")";
			}
			else
			{
				return new List<AutoPositionKeyword>();
			}

			List<object> campaignParameters = new List<object>();
			// For a restricted caller outside account scope, a second IN list with one '?' per
			// permitted campaign is added. Campaigns 11 and 12 give " AND t3.Id IN (?,?)". Their
			// values go first in the parameter array because this clause comes before the keyword
			// filter in the SQL.
			if (!fullController && objectDetailType != SEMObjectDetailType.FenvitorAccount)
			{
				campaignParameters.AddRange(campaignIds.Cast<object>());
				filterWordClause += " AND t3.Id IN (" + string.Join(",", campaignIds.Select(p => "?")) + ")";
			}

			String filterKw = String.Empty;
			List<string> likeKwList = new List<string>();
			List<string> likeFilterKwList = new List<string>();
			List<object> likeParameters = new List<object>();

			// A text wrapped in brackets becomes a case-insensitive LIKE '%text%'; any other text
			// is an exact case-insensitive IN match. ["shoes", "[red]"] gives " AND (keyword
			// collate nocase in (?) OR keyword collate nocase like ?)" bound to "shoes" and
			// "%red%". TrimStart and TrimEnd strip every bracket at each end, so "[]" becomes
			// empty and is dropped.
			if (keywordTexts != null && keywordTexts.Any())
			{
				string filterKwFormatter = " keyword collate nocase like ? ";
				string likeClauseBuilder = string.Empty;

				foreach (var keywordText in keywordTexts)
				{
					if (keywordText.StartsWith("[") && keywordText.EndsWith("]"))
					{
                        var keyWordTmp = keywordText.TrimStart(new char[] { '[' });
						var keyWord = keyWordTmp.TrimEnd(new char[] { ']' });
						if (!string.IsNullOrEmpty(keyWord))
						{
							likeFilterKwList.Add(keyWord);
							likeParameters.Add("%" + keyWord + "%");
							likeClauseBuilder += " OR " + filterKwFormatter;
						}
					}
					else
					{
						likeKwList.Add(keywordText);
					}
				}
				// If every text was bracketed, the IN list is empty. SQLite treats "in ()" as
				// false, so only the LIKE terms can match.
				filterKw = string.Format("keyword collate nocase in ({0}) ", string.Join(",", likeKwList.Select(p => "?")));
				filterKw = string.Format(" AND ({0} {1})", filterKw, likeClauseBuilder);
			}
			// The order is campaign ids, then exact texts, then LIKE patterns. It must follow the
			// order of the '?' marks in the SQL, because the parameters are positional.
			var queryParameters = campaignParameters.Concat(likeKwList.Cast<object>()).Concat(likeParameters).ToArray();


            script.Append(
					@"SELECT t3.Id as FenvitorCampaignId,t3.name as FenvitorCampaignName,t2.Id as FenvitorAdGroupId,t2.Name as FenvitorAdGroupName,t1.id as FenvitorKeywordId,keyword, t1.price as price,t2.maxprice,Quality,MatchType,t1.Status as Status,t1.Pause as Pause FROM tblFenvitorKeyword t1 inner join tblFenvitorAdGroup t2 on t1.parentid=t2.id inner join tblFenvitorCampaign t3 on t2.parentid=t3.id WHERE t1.LocalStatus!=1 and t2.LocalStatus!=1 and t3.LocalStatus!=1 ");
			
			script.Append(filterWordClause);
			script.Append(filterKw);
			
			// Each row becomes a keyword tagged with accountId through LoadKeywordFromSEMObject.
			var result = SQLiteHelper.ReadValues(connStr, script.ToString(), p => LoadKeywordFromSEMObject(p, accountId), queryParameters);
			if (result != null)
			{
				var fff = result.Any();
			}
			return result;
		}
		 
		/// <summary>
		/// The input maps campaign name to ad group name to keyword texts. Names are matched
		/// case-insensitively. A campaign or ad group that is not found, or a campaign the caller
		/// may not access, is skipped without error. A single connection and command serve every
		/// lookup; the four fixed parameters are added once and only their values change.
		/// </summary>
		public IEnumerable<AutoPositionKeyword> CheckImportedKeywords(long accountId, IDictionary<string, IDictionary<string, IList<string>>> keywords)
		{
			if (keywords == null || !keywords.Any())
			{
				return new AutoPositionKeyword[0];
			}
			var campaignIds = VeldaBex.Concert.Security.SecurityService.Default.GetAccountCampaignIds(
					ObjectTypes.Account, accountId);
			var fullController = VeldaBex.Concert.Security.SecurityService.Default.IsFullControl(
					ObjectTypes.Account, accountId);
			var connStr = ConnectionStringsCache.Get_Fenvitor(accountId);

			var result = new List<AutoPositionKeyword>(5000);

			using (var connection = SQLiteConnectionManager.GetConnection(connStr))
			using (var command = connection.CreateCommand())
			{
				var paramAdGroup = SQLiteHelper.MakeParam("@AdGroup");
				var paramAdGroupId = SQLiteHelper.MakeParam("@AdGroupId");
				var paramCampaign = SQLiteHelper.MakeParam("@Campaign");
				var paramCampaignId = SQLiteHelper.MakeParam("@CampaignId");

				command.Parameters.Add(paramAdGroup);
				command.Parameters.Add(paramAdGroupId);
				command.Parameters.Add(paramCampaign);
				command.Parameters.Add(paramCampaignId);
				
				foreach (string campaign in keywords.Keys)
				{
					// CommandText is set again on each pass because the inner loop replaces it
					// with the ad group and keyword queries.
					command.CommandText = "select id from tblFenvitorCampaign where Name=@Campaign collate nocase and localstatus!=1";
					paramCampaign.Value = campaign;
					var campaignId = command.ExecuteScalar();
					// ExecuteScalar gives null when no campaign row matches the name.
					if (campaignId != null)
					{
						long cmpId = Convert.ToInt64(campaignId);
						if (fullController || campaignIds.Contains(cmpId))
						{
							foreach (string adGroup in keywords[campaign].Keys)
							{
								command.CommandText = "select id from tblFenvitorAdGroup where parentid=@CampaignId and Name=@AdGroup collate nocase and localstatus!=1";
								paramCampaignId.Value = cmpId;
								paramAdGroup.Value = adGroup;
								var adGroupId = command.ExecuteScalar();
								if (adGroupId != null)
								{
									long agId = Convert.ToInt64(adGroupId);
									var keywordAry = keywords[campaign][adGroup];
									var keywordParamNames = new List<string>(keywordAry.Count);
									for (int i = 0; i < keywordAry.Count; i++)
									{
										var keywordParamName = "@Keyword" + i;
										var paramKeyword = SQLiteHelper.MakeParam(keywordParamName);
										paramKeyword.Value = keywordAry[i];
										command.Parameters.Add(paramKeyword);
										keywordParamNames.Add(keywordParamName);
									}
									var keywordText = string.Join(",", keywordParamNames); 
									// Both @AdGroupId and @CampaignId are bound. @CampaignId was
									// set above, so the keyword row must belong to both the ad
									// group and the campaign.
									command.CommandText =
										string.Format(@"SELECT t3.Id as CampaignId,t3.Name as CampaignName,t2.id as AdGroupId,t2.Name as AdGroupName,t1.Id as KeywordId,t1.Keyword as keyword,t1.price as price,t2.maxPrice,Quality,MatchType,t1.Status as Status,t1.Pause as Pause  FROM tblFenvitorKeyword t1 inner join tblFenvitorAdGroup t2 on t1.parentid=t2.id inner join tblFenvitorCampaign t3 on t2.parentid=t3.id WHERE t1.parentId=@AdGroupId AND t1.campaignId=@CampaignId AND t1.LocalStatus!=1 AND t2.LocalStatus!=1 and t3.LocalStatus!=1 AND keyword collate nocase in ({0})", keywordText);
									paramAdGroupId.Value = agId;
									using (var reader = command.ExecuteReader())
									{
										while (reader.Read())
										{
											var ckeyword = LoadKeywordFromSEMObject(reader, accountId);
											result.Add(ckeyword);
										}
									}
									// The per-keyword parameters are removed by name so the next
									// ad group can add @Keyword0, @Keyword1 and so on again
									// without duplicate parameter names.
									foreach (var keywordParamName in keywordParamNames)
									{
										command.Parameters.RemoveAt(keywordParamName);
									}
								}
							}
						}
					}
				}
			}
			return result;
		}
		#endregion


		#region Migrate From LegacyPlugin

		public void UpdateKeywordsDesiredPosition(int taskId, IEnumerable<AutoPositionKeyword> positionKeywords) {
		} 
		#endregion

		#region Migrate From CrawlEngine.SearchPositionParser
		/// <summary>
		/// All and PC write the same position and type to both the desktop and mobile (M-prefixed)
		/// columns. Computer writes only the desktop columns and Phone only the mobile ones. Any
		/// other device value writes nothing. RunCommand receives the task id, and the values bind
		/// to the '?' marks in order.
		/// </summary>
		public void UpdateKeywordsCurrentPosition(int taskId, 
			IEnumerable<long> keywordIds, int currentPosition, int positionType, BidDevice deviceType) 
		{
			if (keywordIds == null || !keywordIds.Any() )
			{
				return;
			}

			var idClause = keywordIds.Concat();
			string scipt = string.Empty;
			if (deviceType == BidDevice.All || deviceType == BidDevice.PC) {
				scipt = string.Format(@"update tblKeyword set CurrentPosition=?,PositionType=?,MCurrentPosition=?,MPositionType=? where keywordId in ({0})",
															idClause); 
				RunCommand(taskId, scipt,
					currentPosition, positionType, currentPosition, positionType);
			}else if( deviceType == BidDevice.Computer){
				scipt = string.Format(@"update tblKeyword set CurrentPosition=?,PositionType=? where keywordId in ({0})",
																idClause); 
				RunCommand(taskId, scipt,
													currentPosition, positionType);
			}else if( deviceType == BidDevice.Phone){
				scipt = string.Format(@"update tblKeyword set MCurrentPosition=?,MPositionType=? where keywordId in ({0})",
																idClause); 
				RunCommand(taskId, scipt,
													currentPosition, positionType);
			}
		}

		/// <summary>
		/// Applies one update per keyword inside a single transaction, reusing one command whose
		/// parameter values change per row. Only Computer and Phone run updates; any other device
		/// commits an empty transaction. A missing task connection string or an empty input returns
		/// without writing.
		/// </summary>
		public void UpdateKeywordsCurrentPosition(int taskId, IEnumerable<CurrentPositionLite> positions, BidDevice deviceType) {

			if (positions == null || !positions.Any()) {
				return;
			}
			string optimizedConn;

			if (!CommonDbHelper.TryGetTaskConnectionString(
							taskId, out optimizedConn)) {
								return;
			}
			using (var connection = SQLiteConnectionManager.GetConnection(optimizedConn)) {
				using (var command = connection.CreateCommand(DbOperationMode.Write)) {
					using (var transaction = connection.BeginTransaction()) {
					command.Transaction = transaction;
					if (deviceType == BidDevice.Computer) {
						command.CommandText = @"update tblKeyword set CurrentPosition=?,PositionType=?,CompetitorDomain=?,AdvertisementDistribution=? where KeywordId=?";
						 
						var param1 = VeldaBex.Concert.SQLiteManager.SQLiteHelper.MakeParam();
						var param2 = VeldaBex.Concert.SQLiteManager.SQLiteHelper.MakeParam();
						var param3 = VeldaBex.Concert.SQLiteManager.SQLiteHelper.MakeParam();
						var param4 = VeldaBex.Concert.SQLiteManager.SQLiteHelper.MakeParam();
						var param5 = VeldaBex.Concert.SQLiteManager.SQLiteHelper.MakeParam();					
						command.Parameters.Add(param1);
						command.Parameters.Add(param2);
						command.Parameters.Add(param3);
						command.Parameters.Add(param4);
						command.Parameters.Add(param5);
						foreach (var positionCmd in positions) {
							 
							param1.Value = positionCmd.CurrentPosition;
							param2.Value = positionCmd.PositionType;
							// The competitor domains are serialized by SerializerHelper into one
							// column value.
							param3.Value = SerializerHelper.Serialize(positionCmd.CompetitorDomain);
							param4.Value = positionCmd.AdvertisementDistribution;
							param5.Value = positionCmd.KeywordId;  
							command.ExecuteNonQuery();
						}
					} else if (deviceType == BidDevice.Phone) { 
							command.CommandText = @"update tblKeyword set MCurrentPosition=?,MPositionType=?,AdvertisementDistribution=? where KeywordId=?";
					 
							var param1 = VeldaBex.Concert.SQLiteManager.SQLiteHelper.MakeParam();
							var param2 = VeldaBex.Concert.SQLiteManager.SQLiteHelper.MakeParam();
							var param3 = VeldaBex.Concert.SQLiteManager.SQLiteHelper.MakeParam();
							var param4 = VeldaBex.Concert.SQLiteManager.SQLiteHelper.MakeParam();
							 
							command.Parameters.Add(param1);
							command.Parameters.Add(param2);
							command.Parameters.Add(param3);
							command.Parameters.Add(param4);
							 
							
							foreach (var positionCmd in positions)
							{							
								param1.Value = positionCmd.CurrentPosition;
								param2.Value = positionCmd.PositionType;
								// The mobile distribution is always stored as zero or negative: 3
								// becomes -3, -2 stays -2, and 0 stays 0.
								param3.Value = positionCmd.AdvertisementDistribution<0?positionCmd.AdvertisementDistribution:-positionCmd.AdvertisementDistribution ;
								param4.Value = positionCmd.KeywordId;									
								command.ExecuteNonQuery();
							} 
					}
			
					// The commit comes after every row. If an update throws, Commit is skipped and
					// disposing the transaction discards the rows already written.
					transaction.Commit(); 
					}
				}	
			}

		} 
		
		#endregion	 
	}
	

}
