/*
 * Holds one process-wide state object that connects the editor UI to the business layer: the
 * current parent object, the view mode, the filter and the flags derived from them. Setting
 * CurrentParent works in a fixed order: it first sets the parent type fields and the lock flag,
 * then computes the lowest creatable level in UpdateLeastParentType, then sets the download and
 * upload permissions from that lock flag. View-mode changes and object selection reach subscribers
 * through two events raised by the On methods. NeedLock asks LockCondition at each node it visits,
 * walking up the tree for most objects and down for an account.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.SEMObjectManagement;
using VeldaBex.Shared.ConfigManage;
using VeldaBex.OptionConfig;
using VeldaBex.Shared;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// Control的UI与业务逻辑之间通信的桥梁。
    /// </summary>
    public sealed partial class QuickEditorSourceObject
    {
            private SEMObjectBase currentParent;
            private SEMObjectStates lockedReason;
            /// <summary>
            /// Created lazily by Instance on first access and then reused for the whole process.
            /// </summary>
            private static QuickEditorSourceObject sourceObject = null;
            private SEMViewMode currentViewMode;
            /// <summary>
            /// Guards only the first creation in Instance; NeedLock locks on the instance itself
            /// instead.
            /// </summary>
            private static object syncObj = new object();
            /// <summary>
            /// Backing delegates for the custom event accessors; the On methods read them directly
            /// and raise nothing when no handler is attached.
            /// </summary>
            private EventHandler<ViewModeArgs> viewModeSwitched;
            private EventHandler<SelectObjectEventArgs> objectSelected;

            /// <summary>
            /// 状态切换事件
            /// </summary>
            public event EventHandler<ViewModeArgs> ViewModeSwitched
            {
                add { this.viewModeSwitched += value; }
                remove { this.viewModeSwitched -= value; }
            }

            /// <summary>
            /// RadioButton被选中事件。
            /// </summary>
            public event EventHandler<SelectObjectEventArgs> ObjectSelected
            {
                add { this.objectSelected += value; }
                remove { this.objectSelected -= value; }
            }

            /// <summary>
            /// CurrentViewMode calls this only on a real change, but other callers can raise it
            /// directly with any pair of modes.
            /// </summary>
            public void OnViewModeSwitched(SEMViewMode fromMode, SEMViewMode toMode)
            {
                if (this.viewModeSwitched != null)
                {
                    this.viewModeSwitched(this, new ViewModeArgs(fromMode, toMode));
                }
            }

            /// <summary>
            /// Sends the selected object and its target page to every ObjectSelected handler; with
            /// no handler attached the call does nothing.
            /// </summary>
            public void OnObjectSelected(SEMObjectBase selectObject, SEMObjectType targetPage)
            {
                if(this.objectSelected != null)
                {
                    this.objectSelected(this, new SelectObjectEventArgs(selectObject, targetPage));
                }
            }

            /// <summary>
            /// 当前视图类型。（With API）（Non API）
            /// </summary>
            public SEMViewMode CurrentViewMode
            {
                get { return currentViewMode; }
                set 
                {
                    // Assigning the current mode again raises no event, so subscribers see only
                    // real transitions. The old value is saved first so that a switch from A to B
                    // raises (A, B). Changing the mode does not recompute
                    // LeastCreateSEMObjectType, although that value depends on the mode.
                    if (value != this.currentViewMode)
                    {
                        SEMViewMode temp = this.currentViewMode;
                        this.currentViewMode = value;
                        this.OnViewModeSwitched(temp, value);
                    }
                }
            }

            /// <summary>
            /// 全局的唯一实例。
            /// </summary>
            public static QuickEditorSourceObject Instance
            {
                get
                {
                    // Double-checked locking: the outer test skips the lock once the instance
                    // exists, and the inner test stops two threads that both passed the outer test
                    // from each creating an instance.
                    if (sourceObject == null)
                    {
                        lock (syncObj)
                        {
                            if (sourceObject == null)
                            {
                                sourceObject = new QuickEditorSourceObject();
                            }
                        }
                    }
                    return sourceObject;
                }
            }

            /// <summary>
            /// Private, so Instance is the only way to obtain the object.
            /// </summary>
            private QuickEditorSourceObject() { }

            public bool PerformanceIsComplete { get; set; }
            /// <summary>
            /// 当前当中的父节点
            /// </summary>
            public SEMObjectBase CurrentParent
            {
                get { return this.currentParent; }
                set
                {
                    // A non-null parent unlocks the editor and copies its type, detail type and
                    // search engine. A null parent leaves those three properties at the values of
                    // the last non-null parent.
                    if (value != null)
                    {
                        this.currentParent = value;

                        //类型
                        this.CurrentParentType = this.currentParent.ObjectType;
                        this.CurrentParentDetailType = this.currentParent.ObjectDetailType;
                        this.CurrentParentSearchEngType = this.currentParent.SearchEngineID;

                        //锁定
                        this.LockedParent = false;

                        // Runs after the type fields are set. Its result also depends on the
                        // current view mode and on the user's show-deleted setting.
                        this.UpdateLeastParentType(this.currentParent);
                    }
                    else
                    {//查询模式下可以设置一个null
                        // With no parent, the editor is marked locked and the lowest creatable
                        // level is reset without looking at any tree.
                        this.currentParent = value;
                        this.LockedParent = true;
                        this.LeastCreateSEMObjectType = SEMObjectType.E_INCLUDEACCOUNT;
                    }

                    // Runs after both branches, so the permissions always match the new parent;
                    // for a null parent both are set to false.
                    this.UpdateDownloadUploadStatus(this.currentParent, this.LockedParent, this.LockedReason);
                }
            }
            /// <summary>
            /// 当前父节点的类型
            /// </summary>
            public SEMObjectType CurrentParentType { get; private set; }
            /// <summary>
            /// 当前父节点的类型
            /// </summary>
            public SEMObjectDetailType CurrentParentDetailType { get; private set; }
            /// <summary>
            /// 当前父节点所属的搜索引擎类型
            /// </summary>
            public SearchEngineType CurrentParentSearchEngType { get; private set; }
            /// <summary>
            /// 搜索条件
            /// </summary>
            public FilterExpression Filter { get; set; }
            /// <summary>
            /// 是否显示重复词（名）的问题
            /// </summary>
            public bool IsShowDuplicateKeyword { get; set; }
            /// <summary>
            /// 本当前的父节点是否被锁定
            /// </summary>
            public bool LockedParent { get; private set; }
            /// <summary>
            /// 最低层可添加的层级
            /// </summary>
            public SEMObjectType LeastCreateSEMObjectType { get; private set; }

            /// <summary>
            /// 锁定原因。可能被锁 SEMObjectStates 定义
            /// </summary>
            public SEMObjectStates LockedReason 
            {
                get { return lockedReason; }
            }
            /// <summary>
            /// 是否允许下载
            /// </summary>
            public bool AllowDownload { get; private set; }
            /// <summary>
            /// 是否允许提交
            /// </summary>
            public bool AllowUpload { get; private set; }
            
            /// <summary>
            /// 拆除最低添加节点，让其父节点作为新的最低添加节点
            /// </summary>
            public void LeastParentTypeLevelup()
            {
                // Both paths end at E_INCLUDEACCOUNT, the same value UpdateLeastParentType starts
                // from before it looks at the tree.
                if (this.LeastCreateSEMObjectType == SEMObjectType.E_INCLUDEACCOUNT)
                {
                    return;
                }
                this.LeastCreateSEMObjectType = SEMObjectType.E_INCLUDEACCOUNT;
            }

            /// <summary>
            /// 更新最低添加节点
            /// </summary>
            public void UpdateLeastParentType()
            {
                // Recomputes from the stored parent, so it picks up changes to the view mode, the
                // config or the tree made since the parent was assigned.
                this.UpdateLeastParentType(currentParent);
            }

            /// <summary>
            /// 根据选中节点，判断是否需要锁定QuickEditor
            /// </summary>
            /// <param name="semObj">选中的的对象</param>
            /// <param name="lockReason">锁定的原因。可锁定的情形参考SEMObjectState的定义</param>
            public bool NeedLock(SEMObjectBase semObj, out SEMObjectStates lockReason)
            {
                // Locks on the instance so that concurrent NeedLock calls walk the tree one at a
                // time; the property setters do not take this lock.
                lock (this)
                {
                    return this.FindLockItemPortal(semObj, out lockReason);
                }
            }

            #region PrivateMethod
            /// <summary>
            /// Checks the object itself first. If it is not locked, an account is then checked
            /// against its direct children, and any other object against its ancestors. lockReason
            /// always comes from the last LockCondition call made.
            /// </summary>
            private bool FindLockItemPortal(SEMObjectBase semObj, out SEMObjectStates lockReason)
            {
                bool isLock = LockCondition(semObj, out lockReason);
                if (!isLock)
                {
                    if (semObj.ObjectType == SEMObjectType.E_ACCOUNT)
                    {
                        isLock = FindLockItemDown(semObj, out lockReason);
                    }
                    else
                    {
                        isLock = FindLockItemUp(semObj, out lockReason);
                    }
                }
                return isLock;
            }

            /// <summary>
            /// Checks the object again, then follows parent links while the parent's type ranks at
            /// or above E_ACCOUNT, stopping at the first locked node. Ancestors ranking below
            /// E_ACCOUNT are never checked.
            /// </summary>
            private bool FindLockItemUp(SEMObjectBase semObj, out SEMObjectStates lockReason)
            {
                bool isLock = LockCondition(semObj, out lockReason);
                if (!isLock && semObj.Parent != null && semObj.Parent.ObjectType >= SEMObjectType.E_ACCOUNT)
                    return FindLockItemUp(semObj.Parent, out lockReason);
                return isLock;
            }

            /// <summary>
            /// Looks only one level down: an unlocked account counts as locked if any direct child
            /// is, and grandchildren are not visited. The loop stops at the first locked child, so
            /// lockReason belongs to that child, or to the last child checked when none is locked.
            /// </summary>
            private bool FindLockItemDown(SEMObjectBase semObj, out SEMObjectStates lockReason)
            {
                bool isLock = LockCondition(semObj, out lockReason);
                if (!isLock && semObj != null && semObj.ObjectType == SEMObjectType.E_ACCOUNT)
                {
                    foreach (SEMObjectBase child in semObj.Children)
                    {
                        isLock = LockCondition(child, out lockReason);
                        if (isLock)
                        {
                            break;
                        }
                    }
                }
                return isLock;
            }

            /// <summary>
            /// 查找最低添加节点
            /// </summary>
            private void UpdateLeastParentType(SEMObjectBase semObj)
            {
                // This reset value is kept for objects that rank at or above E_ACCOUNT but are
                // neither accounts nor campaigns.
                this.LeastCreateSEMObjectType = SEMObjectType.E_INCLUDEACCOUNT;

                ShowDataSection showDataSection = DefaultConfigService.GetConfigService().GetUserConfig<ShowDataSection>();
                // A missing ShowDataSection counts as showing deleted items, so server-deleted
                // campaigns and ad groups are included in the search below.
                bool showDeleted = showDataSection == null || showDataSection.IsShowDeleted;

                // A null object, or one ranking below E_ACCOUNT, goes to the else branch, which
                // sets E_CAMPAIGN.
                if (semObj != null && semObj.ObjectType >= SEMObjectType.E_ACCOUNT)
                {
                    if (semObj is SEMAccountBase)
                    {
                        #region 查找账户下的广告系列与广告组发现无广告组可允许在账户下创建广告组否则允许在广告组下创建关键词

                        // In monitor mode only the account's folders matter, not its campaigns. If
                        // no folder is free of both local and server deletion, the result stays
                        // E_API_CAMPAIGN; otherwise it goes back to E_INCLUDEACCOUNT.
                        if (this.currentViewMode == SEMViewMode.MODE_MONITOR)
                        {
                            this.LeastCreateSEMObjectType = SEMObjectType.E_API_CAMPAIGN;

                            SEMAccountBase account = semObj as SEMAccountBase;

                            if (account == null || account.Folders.Where(x => (x.LocalStatus != SEMObjectStatus.E_LOCAL_DELETED
                                && x.ServerStatus != SEMObjectServerStatus.E_SERVER_DELETED)).Count() <= 0)
                                return;

                            this.LeastCreateSEMObjectType = SEMObjectType.E_INCLUDEACCOUNT;
                            return;
                        }

                        // Outside monitor mode, an account with no visible campaign gives
                        // E_CAMPAIGN, and campaigns with no visible ad groups give E_ADGROUP. The
                        // first visible ad group found ends the search with E_INCLUDEACCOUNT. For
                        // example, with two campaigns where only the second holds an ad group, the
                        // value goes from E_CAMPAIGN to E_ADGROUP after the first campaign, then
                        // to E_INCLUDEACCOUNT.
                        this.LeastCreateSEMObjectType = SEMObjectType.E_CAMPAIGN;

                        IEnumerable<SEMObjectBase> children = semObj.Children;
                        // Server-deleted children are filtered out only when the user hides
                        // deleted items. Children that are not campaigns are skipped and do not
                        // change the result.
                        foreach (SEMObjectBase childTemp in showDeleted ? children : children.Where(child => !child.IsServerDeleted))
                        {
                            SEMCampaignBase campaign = childTemp as SEMCampaignBase;

                            if (campaign != null)
                            {
                                if (campaign.AdGroups != null)
                                {
                                    IEnumerable<SEMObjectBase> adGroups = campaign.AdGroups;
                                    foreach (SEMObjectBase childOfCampaign in showDeleted ? adGroups : adGroups.Where(ag => !ag.IsServerDeleted))
                                    {

                                        if (childOfCampaign is SEMAdGroupBase)
                                        {

                                            this.LeastCreateSEMObjectType = SEMObjectType.E_INCLUDEACCOUNT;
                                            return;
                                        }
                                    }
                                }

                                // Reached only when this campaign has no visible ad group; a later
                                // campaign that has one still overrides this value.
                                this.LeastCreateSEMObjectType = SEMObjectType.E_ADGROUP;
                            }
                        }

                        #endregion
                    }
                    else  if (semObj is SEMCampaignBase)
                    {
                        //广告系列
                        #region 遍历查找广告系列下的广告组发现无广告组可允许在广告系列下创建广告组否则允许在广告组下创建关键词
                        SEMCampaignBase campaign = semObj as SEMCampaignBase;
                        IEnumerable<SEMObjectBase> adGroups = campaign.AdGroups;
                        // The same rule applies when a campaign is the parent: any visible ad
                        // group gives E_INCLUDEACCOUNT, and none gives E_ADGROUP.
                        foreach (SEMObjectBase childOfCampaign in showDeleted ? adGroups : adGroups.Where(ag => !ag.IsServerDeleted))
                        {
                            SEMAdGroupBase subAdgroup = childOfCampaign as SEMAdGroupBase;
                            if (subAdgroup != null)
                            {
                                this.LeastCreateSEMObjectType = SEMObjectType.E_INCLUDEACCOUNT;
                                return;
                            }
                        }

                        this.LeastCreateSEMObjectType = SEMObjectType.E_ADGROUP;
                        #endregion
                    }
                }
                else 
                {
                    this.LeastCreateSEMObjectType = SEMObjectType.E_CAMPAIGN;
                 }
            }

            /// <summary>
            /// Returns whether AdGroups holds any item, deleted ones included; returns false for a
            /// null campaign.
            /// </summary>
            private bool ContainAdGroup(SEMCampaignBase campaign)
            {
                if (campaign == null)
                    return false;
                return campaign.AdGroups.Count == 0 ? false : true;
            }

            /// <summary>
            /// Applies the same non-empty test to the account's Campaigns collection.
            /// </summary>
            private bool ContinaCampaign(SEMAccountBase account)
            {
                if (account == null)
                    return false;
                return account.Campaigns.Count == 0 ? false : true;
            }

            /// <summary>
            /// Only objects ranking below E_ADGROUP get permissions; anything else, or null, gets
            /// neither. The lockedReason argument is not read.
            /// </summary>
            private void UpdateDownloadUploadStatus(SEMObjectBase semObj, bool needLock, SEMObjectStates lockedReason)
            {
                if (semObj != null && semObj.ObjectType < SEMObjectType.E_ADGROUP)
                {
                    // A locked parent can always download but never upload. An unlocked parent can
                    // upload, and can also download unless it is locally new. For example, an
                    // unlocked parent whose LocalStatus is E_LOCAL_NEW gets download false and
                    // upload true.
                    this.AllowDownload = needLock ||
                        (!needLock && semObj.LocalStatus != SEMObjectStatus.E_LOCAL_NEW);
                    this.AllowUpload = !needLock;
                }
                else
                {
                    this.AllowDownload = this.AllowUpload = false;
                }
            }
            #endregion
    }
}
