/*
 * String constants for the remote API's response names, one per account, campaign, group, creative
 * and keyword operation. Every field except result is set to its own name followed by "_response".
 * For example, campaign_add holds "campaign_add_response" and keyword_deleteByIdList holds
 * "keyword_deleteByIdList_response". All fields are private, and the class declares no methods or
 * properties. Any new operation added here should keep the same name-plus-suffix pattern.
 */
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;

namespace VeldaBex.Concert.Fenvitor.EvriTo
{
    public class APIResult
    {
    	private string result;

        private string	account_updateBudget = "account_updateBudget_response";
        private string	account_getCampaignIdList = "account_getCampaignIdList_response";
        
        private string	campaign_add = "campaign_add_response";
        private string	campaign_deleteById = "campaign_deleteById_response";
        private string	campaign_update = "campaign_update_response";
        private string	campaign_getInfoById = "campaign_getInfoById_response";
        private string	group_getIdListByCampaignId = "group_getIdListByCampaignId_response";
        
        private string	group_add = "group_add_response";
        private string	group_deleteById = "group_deleteById_response";
        private string	group_update = "group_update_response";
        private string	group_getInfoById = "group_getInfoById_response";
        
        private string	creative_getIdListByGroupId = "creative_getIdListByGroupId_response";
        private string	creative_add = "creative_add_response";
        private string	creative_deleteByIdList = "creative_deleteByIdList_response";
        private string	creative_update = "creative_update_response";
        private string	creative_updateByIdList = "creative_updateByIdList_response";
        private string	creative_getInfoById = "creative_getInfoById_response";
        private string	creative_getInfoByIdList = "creative_getInfoByIdList_response";
        
        private string	keyword_getIdListByGroupId = "keyword_getIdListByGroupId_response";
        private string	keyword_add = "keyword_add_response";
        private string	keyword_update = "keyword_update_response";
        private string	keyword_updateByIdList = "keyword_updateByIdList_response";
        private string	keyword_deleteByIdList = "keyword_deleteByIdList_response";
        private string	keyword_getInfoById = "keyword_getInfoById_response";
        private string	keyword_getInfoByIdList = "keyword_getInfoByIdList_response";
    }
}
