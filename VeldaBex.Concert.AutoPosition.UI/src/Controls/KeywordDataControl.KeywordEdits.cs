/*
 * Handles three keyword grid toolbar actions: bulk bid changes, pause/enable changes, and editing
 * a replacement keyword. The bid and status handlers follow one pattern. They back up each
 * selected keyword's local value in a dictionary keyed by KeywordId, apply the new value, and
 * upload the batch through the account's keyword service under a TaskRunnerMask. They then judge
 * the response by affectedRecords and failKeywordIds. Failed keywords get their backed-up value
 * back and are listed in an error message, while succeeded ones are committed locally and written
 * through FenvitorAutoPositionDal. Each handler ends with grvKeywords.RefreshData so the grid
 * shows the reverted or committed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.AutoPosition.UI.Controls.PopupControls;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        /// <summary>
        /// Applies the bid adjustment strategy chosen in KeywordCurrentBidSettingForm to the
        /// selected keywords. NewBid is the working value and is changed first. CurrentBid is only
        /// overwritten for keywords the service confirms, so a failed upload leaves CurrentBid as
        /// it was.
        /// </summary>
        private void bbiModifyPrice_ItemClick(object sender, ItemClickEventArgs e)
        {
            var keywords = GetSelectedKeywords();

            var service = ServiceFactory.GetKeywordService( _task.AccountId );           

            // With an empty selection nothing happens and no form is shown.
            if (keywords.Any())
            {
                var datalist = keywords.Select(keyword => keyword.Keyword).ToArray();

                using (var form = new KeywordCurrentBidSettingForm(datalist))
                {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    decimal targetPrice = 0M;
                    var count = datalist.Count();
                    // Holds the original NewBid per KeywordId so it can be restored on failure;
                    // Add throws if two selected rows share a KeywordId.
                    var dataBackUp = new Dictionary<long, decimal>( count );
                    var dal = new FenvitorAutoPositionDal();
                    var adjustStratery = form.AdjustStrategy;
                    NativeKeywordUpdateResponse result = null;
                    var updatelist = new List<NativeKeyword>();
                    #region 网络访问                  
                    if ( !form.IsOneBid )
                    {
                        // Each keyword's new bid is derived from its own current NewBid; for
                        // example, a strategy that adds 0.5 turns 1.20 into 1.70. The price is
                        // sent to the service as a double.
                        foreach ( var keyword  in datalist )
                        {
                            var native = new NativeKeyword();
                            dataBackUp.Add( keyword.KeywordId,keyword.NewBid);
                            targetPrice = adjustStratery.GetNewBid( keyword.NewBid ) ;
                            keyword.NewBid = targetPrice;
                            native.price = Convert.ToDouble( targetPrice );
                            native.id = keyword.KeywordId ;
                            updatelist.Add( native );
                        }
                        TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在上传数据...";
                        // RunAction runs the upload while the mask shows the message. result is
                        // assigned inside the lambda, so it stays null if the call never sets it,
                        // and the check below treats that as total failure.
                        TaskRunnerMask.TaskRunnerInstance.RunAction(() => { result = service.UpdateKeywords(updatelist); });
                    }
                    else
                    {
                        // Builds the upload list per keyword in the same steps: back up NewBid,
                        // derive the new bid from the strategy, and add a NativeKeyword with id
                        // and price.
                        foreach (var keyword in datalist)
                        {
                            var native = new NativeKeyword();
                            dataBackUp.Add(keyword.KeywordId, keyword.NewBid);
                            targetPrice = adjustStratery.GetNewBid(keyword.NewBid);
                            keyword.NewBid = targetPrice;
                            native.price = Convert.ToDouble(targetPrice);
                            native.id = keyword.KeywordId;
                            updatelist.Add(native);
                        }
                        TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在上传数据...";
                        TaskRunnerMask.TaskRunnerInstance.RunAction(() => { result = service.UpdateKeywords(updatelist); });
                    }
                    #endregion
                    var tempList = new List<AutoPositionKeyword>(count);
                    var stb = new StringBuilder();                  
                    const string keywordLabel = "关键词：";
                    const string failedSuffix = ",出价修改上传失败!";
                    const string allFailedMessage = "关键词出价修改上传失败!";
                    // Total failure, meaning a null response or zero affected records, reverts
                    // every NewBid. With up to five keywords each name gets its own line, so three
                    // keywords give three lines; with six or more a single summary line is shown
                    // instead.
                    if (result == null || result.affectedRecords == 0)
                    {
                        //================================
                        //任务失败，恢复本地数据未修改前
                        foreach (var keyword in datalist)
                        {
                            keyword.NewBid = dataBackUp[keyword.KeywordId];
                        }
                        if (count <= 5)
                        {
                            foreach (var keyword in datalist)
                            {
                                stb.Append(keywordLabel + keyword.KeywordName + failedSuffix);
                                stb.AppendLine();                         
                            }
                        }
                        else
                        {
                            stb.Append(allFailedMessage);
                            stb.AppendLine();
                        }
                        AutoPositionUIHelper.ShowErrorMessage(this, stb.ToString());
                    }
                    else
                    {
                        // Full success is recognised only when affectedRecords equals the number
                        // of keywords sent. Any other nonzero count is treated as partial, and
                        // failKeywordIds decides which keywords failed.
                        if (result.affectedRecords == count)
                        {
                            //===========================
                            //所有多家修改成功，本地数据修改
                            datalist.ToList().ForEach(s => s.CurrentBid = s.NewBid);
                            tempList.AddRange(datalist);                                                     
                        }
                        else
                        {
                            //=================================
                            //部分成功，
                            var ids = result.failKeywordIds.ToList() ;
                            // Keywords whose id is in failKeywordIds get their old NewBid back and
                            // are named in the error, and the rest are committed. For example,
                            // sending ids 1, 2 and 3 with failKeywordIds [2] reverts 2 and stores
                            // 1 and 3.
                            var failkeywords = datalist.Where(key => ids.Contains(key.KeywordId)).ToList() ;
                            //=====================================
                            //修改 部分信息回退，本地数据备份
                            failkeywords.ForEach(s => s.NewBid = dataBackUp[s.KeywordId]);
                            stb.Append("以下关键词修改失败:");
                            stb.AppendLine();
                            foreach (var keyword in failkeywords)
                            {
                                stb.Append(keywordLabel + keyword.KeywordName + failedSuffix);
                                stb.AppendLine();
                            }
                            AutoPositionUIHelper.ShowErrorMessage(this, stb.ToString());
                            //====================================
                            //修改成功的本地数据修改，存储等待入库参数构建
                            var successkeywords = datalist.Where(s => !ids.Contains(s.KeywordId)).ToList();
                            successkeywords.ForEach(s => s.CurrentBid = s.NewBid);
                            tempList.AddRange(successkeywords);
                        }
                        try
                        {
                            // tempList holds only the committed keywords, and both the price
                            // update and the task keyword update receive it. Any exception from
                            // them is caught here so the grid refresh below still runs.
                            dal.UpdateKeywordPrice( tempList );

                            dal.UpdateKeywords(_task.ID, tempList);


                        }
                        catch (Exception)
                        { }
                    }
                    grvKeywords.RefreshData();           
                }
                }
            }
        }

        #region 修改置换词
        /// <summary>
        /// 单个 置换词 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbiModiyfReplaceKeyword_ItemClick(object sender, ItemClickEventArgs e)
        {
            // GetFocusedRow yields null when no row is focused or the row is not a
            // GridBindKeyword, and then the click does nothing.
            var focuskeywords = grvKeywords.GetFocusedRow() as GridBindKeyword;

            if ( focuskeywords != null )
            {
                using ( var form = new ReplaceKeywordSettingForm( focuskeywords.Keyword, 38 ) )
                {
                    var dr = form.ShowDialog( this );
                    if ( dr == System.Windows.Forms.DialogResult.OK )
                    {
                        // The single focused keyword is wrapped in a one-element array so the same
                        // routine serves one or many keywords.
                        ChangeReplaceKeyword( new[] { focuskeywords.Keyword }, form.ReplaceKeyword );
                    }
                }
            }
        }

        /// <summary>
        /// 修改置换词操作
        /// </summary>
        /// <param name="keywords"></param>
        /// <param name="replaceKeyword"></param>
        /// <returns></returns>
        private bool ChangeReplaceKeyword( IEnumerable<AutoPositionKeyword> keywords, string replaceKeyword )
        {
            // Maps each keyword id to the same replacement text. Any exception while building the
            // map, such as a repeated KeywordId making Add throw, makes the method return false.
            // The grid is refreshed whether or not it succeeded.
            var result = true; //默认无异常
            var dal = new AutoPositionBusiness();
            try
            {
                IDictionary<long, string> ReplaceInfo = new Dictionary<long, string>();

                foreach ( var keyword  in keywords )
                {
                    ReplaceInfo.Add( keyword.KeywordId, replaceKeyword );
                }
            }
            catch ( Exception )
            {
                result = false;
            }
            grvKeywords.RefreshData();
            return result;
        }

        #endregion

        /// <summary>
        /// Pauses or enables the selected keywords depending on which bar item raised the event.
        /// Only keywords whose status is Active or OnHold are passed on by
        /// GetSelectedEnableKeywords.
        /// </summary>
        private void barButtonKwdStatusChange_ItemClick( object sender, ItemClickEventArgs e )
        {
            var keywords = GetSelectedEnableKeywords();

            // null means the selection had no eligible keyword, or the user declined to skip the
            // ineligible ones.
            if (keywords == null) 
                return;

            if (keywords.Count() != 0)
            {

                // barButtonModifyStartKwd selects enable and barButtonModifyPauseKwd selects
                // pause; any other item falls through as enable.
                bool paused = false;
                if ( e.Item == barButtonModifyStartKwd )
                {
                    paused = false;
                }
                else if ( e.Item == barButtonModifyPauseKwd )
                {
                    paused = true;
                }

                // mode is the numeric status written to the local store after the upload: OnHold
                // for pause and Active for enable.
                int mode = paused ? (int)KeywordStatus.OnHold : (int)KeywordStatus.Active;
                var uploadList = new List<NativeKeyword>();

                var service = ServiceFactory.GetKeywordService(_task.AccountId);

                // datalist is a lazy query, so each later Count, foreach and Where enumerates it
                // again. The changes to Pause and KeywordStatus below are made on the Keyword
                // objects it yields.
                var datalist = keywords.Select(keyword => keyword.Keyword);
                var ids = datalist.Select(key => key.KeywordId);
                var dal = new FenvitorAutoPositionDal();

                int length = datalist.Count();

                // Holds Pause per KeywordId before the change, to be restored for keywords the
                // upload fails on.
                var dataBackUp = new Dictionary<long,bool>( length );
                foreach ( var keyword  in datalist )
                {
                    var native = new NativeKeyword();
                    dataBackUp.Add( keyword.KeywordId, keyword.Pause );
                    keyword.Pause = paused;
                    // The service takes the status as the text "pause" or "enable", while the
                    // local store gets the numeric mode.
                    native.status = paused ? "pause" : "enable";
                    native.id = keyword.KeywordId;
                    uploadList.Add( native );
                } 

                NativeKeywordUpdateResponse result = null;

                TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在上传数据...";
                TaskRunnerMask.TaskRunnerInstance.RunAction(() => { result = service.UpdateKeywords(uploadList); });
                var tempList = new List<long>(length);                
                var stb = new StringBuilder();
                const string keywordLabel = "关键词：";
                const string failedSuffix = ",启用/暂停修改上传失败!";
                const string allFailedMessage = "关键词启用/暂停修改上传失败!";

                // Uses the same failure rule as the bid change: a null response or zero affected
                // reverts all Pause flags. Up to five names are listed; otherwise one summary line
                // is shown.
                if ( result == null || result.affectedRecords == 0 )
                {
                    //===================
                    //修改失败，本地数据恢复备份参数
                    foreach (var keyword in datalist)
                    {
                        keyword.Pause = dataBackUp[keyword.KeywordId];
                    }
                    if (datalist.Count() <= 5)
                    {                        
                        //===========================
                        //全部失败
                        foreach (var keyword in datalist)
                        {
                            stb.Append( keywordLabel + keyword.KeywordName + failedSuffix );
                            stb.AppendLine();
                        }
                    }
                    else
                    {
                        stb.Append( allFailedMessage );
                        stb.AppendLine();
                    }
                    AutoPositionUIHelper.ShowErrorMessage( this, stb.ToString() );
                }
                else
                {
                    // On full success every keyword's KeywordStatus is set to match. On partial
                    // success only keywords absent from failKeywordIds are updated, and the failed
                    // ones get their Pause flag back.
                    if (result.affectedRecords == length )
                    {
                        //==========================
                        //成功
                        tempList.AddRange( datalist.Select( keyword => keyword.KeywordId ) );
                        datalist.ToList().ForEach(s => s.KeywordStatus = paused ? (int)KeywordStatus.OnHold : (int)KeywordStatus.Active);
                    }
                    else
                    {
                        var failIds = result.failKeywordIds.ToList() ;
                        //==================
                        //恢复操作成功前备份数据
                        var failkeywords = datalist.Where(key => failIds.Contains(key.KeywordId)).ToList();
                        failkeywords.ForEach(s => s.Pause = dataBackUp[s.KeywordId]);
                        //============================
                        //部分成功部分失败
                        stb.Append( "以下关键词修改失败:" );
                        stb.AppendLine();
                        foreach (var keyword in failkeywords)
                        {
                            stb.Append(keywordLabel + keyword.KeywordName + failedSuffix);
                            stb.AppendLine();
                        }
                        AutoPositionUIHelper.ShowErrorMessage(this, stb.ToString());
                        //=================================
                        //修改成功的部分
                        var successkeywords = datalist.Where(key => !failIds.Contains(key.KeywordId)).ToList();
                        tempList.AddRange(successkeywords.Select(keyword => keyword.KeywordId));
                        successkeywords.ForEach(s => s.KeywordStatus = paused ? (int)KeywordStatus.OnHold : (int)KeywordStatus.Active);
                    }
                    //====================
                    //数据库的读取过程
                    try
                    {
                        // Only the confirmed ids in tempList get their Status property set to mode
                        // in the local store. Exceptions are caught so the refresh still happens.
                        dal.UpdateSEMObjectSingleProperty(_task.AccountId, SEMObjects.SEMObjectDetailType.AutoPositionKeyword, tempList, "Status", mode);
                    }
                    catch ( Exception )
                    { }
                }

              
                grvKeywords.RefreshData();
            }
           

        }


        /// <summary>
        /// 获取多个关键词中，可用的关键词
        /// </summary>
        /// <returns></returns>
        private IEnumerable<GridBindKeyword> GetSelectedEnableKeywords()
        {
            // Splits the selected rows into those with status Active or OnHold, which can be
            // paused or enabled by hand, and all others.
            int[] ints = grvKeywords.GetSelectedRows();

            var enable = new List<GridBindKeyword>( );
            var disable = new List<GridBindKeyword>() ;
            GridBindKeyword temp;
            foreach (int i in ints)
            {
                temp = grvKeywords.GetRow(i) as GridBindKeyword;

                if (temp.KeywordStatus == (int)KeywordStatus.Active || temp.KeywordStatus == (int)KeywordStatus.OnHold)
                {
                    enable.Add( temp );
                }
                else
                {
                    disable.Add( temp );
                }

            }

            // When every selected row is ineligible, an info box is shown and null is returned.
            // This includes the case where no row is selected, since both counts are then zero.
            if (disable.Count() == grvKeywords.SelectedRowsCount )
            {
                SimpleMessageBox.Show( this, "所选关键词状态无效，不支持手动启用或暂停!",SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Information );
                return null;

            }
            else
            {
                // A mixed selection asks whether to skip the ineligible rows. For example, with
                // five rows of which two are ineligible, Yes returns the three eligible rows and
                // No returns null.
                if (disable.Count() != 0 )
                {
                    var result = SimpleMessageBox.Show( this, "所选关键词中存在状态无效的关键词，是否跳过继续其他有效的关键词!",SR.MessageBox_Infomation_Tip,MessageBoxButtons.YesNo,MessageBoxIcon.Information );
                    if ( result == DialogResult.Yes )
                    {
                        return enable;
                    }
                    return null;
                }
                return enable;
            }
        }
    }
}
