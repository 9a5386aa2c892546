/*
 * Builds grid-bound editing helpers for each SEMObjectType from one shared factory instance.
 * Callers read Instance, then reach one of three explicitly implemented interfaces through
 * AdapterFactory, FilterFactory or WrapperFactory and call its Factory method with an object type
 * and, for adapters and wrappers, the GridView to bind. Each Factory method switches on the type
 * and returns a new object on every call, and a type without a case throws NotSupportedException.
 * The three switches accept different sets of types, so a type one factory accepts may still be
 * rejected by another.
 */
using System;

using DevExpress.XtraGrid.Views.Grid;

using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing.Filter;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp
{
    /// <summary>
    /// 根据传入参数派生相应的 adapter(filter, wrapper) 类并且返回实例
    /// type 为 SEMObjectType，GridView为 DevExperess.XtraGrid控件中的成员
    /// </summary>
    public class EditingFactory : IAdapterFactory, IFilterFactory, IWrapperFactory
    {
        /// <summary>
        /// Holds the single instance and stays null until Instance is first read.
        /// </summary>
        private static EditingFactory obj;
        public static EditingFactory Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the instance exists,
                // and the inner check stops a thread that waited on the lock from creating a
                // second instance. The lock is taken on the Type object of this class.
                if (obj == null)
                    lock (typeof(EditingFactory))
                    {
                        if (obj == null)
                            obj = new EditingFactory();
                    }
                return obj;
            }
        }

        #region Singleton
        /// <summary>
        /// Private, so Instance is the only way to obtain the factory.
        /// </summary>
        private EditingFactory()
        {
        }
        #endregion

        #region IAdapterFactory Members
        /// <summary>
        /// Adapters exist only for account, campaign, ad and ad group, and each is built over the
        /// given grid with Condition as its type argument.
        /// </summary>
        Adapter<GridView> IAdapterFactory.Factory(SEMObjectType type, GridView grid)
        {
            switch (type)
            {
                case SEMObjectType.FenvitorAccount:
                    return new Fenvitor.SEMObjectEditingApp.TriggerAndAdapter.FenvitorAccountGridViewTriggerAndResultAdapter<VeldaBex.Concert.Handlers.Condition>(grid);
                case SEMObjectType.FenvitorCampaign:
                    return new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter.FenvitorCampaignGridViewTriggerAndResultAdapter<VeldaBex.Concert.Handlers.Condition>(grid);
                case SEMObjectType.FenvitorAd:
                    return new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter.FenvitorAdGridViewTriggerAndResultAdapter<VeldaBex.Concert.Handlers.Condition>(grid);
                case SEMObjectType.FenvitorAdgroup:
                    return new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter.FenvitorAdGroupGridViewTriggerAndResultAdapter<VeldaBex.Concert.Handlers.Condition>(grid);
                

                default:
                    throw new NotSupportedException();
            }
        }
        #endregion

        #region IFilterFactory Members
        /// <summary>
        /// Filter collections exist for account, campaign, ad group, ad and sublink ad, and none of
        /// them needs a grid.
        /// </summary>
        FilterCollection IFilterFactory.Factory(SEMObjectType type)
        {
            switch (type)
            {
                case SEMObjectType.FenvitorAccount:
                    return new Fenvitor.SEMObjectEditingApp.Filter.FenvitorAccountFilterCollection();
                case SEMObjectType.FenvitorCampaign:
                    return new Fenvitor.SEMObjectEditingApp.Filter.FenvitorCampaignFilterCollection();
                case SEMObjectType.FenvitorAdgroup:
                    return new Fenvitor.SEMObjectEditingApp.Filter.FenvitorAdGroupFilterCollection();
                case SEMObjectType.FenvitorAd:
                    return new Fenvitor.SEMObjectEditingApp.Filter.FenvitorAdFilterCollection();
				case SEMObjectType.FenvitorSublinkAd:
					return new Fenvitor.SEMObjectEditingApp.Filter.FenvitorSublinkAdFilterCollection();
                default:
                    throw new NotSupportedException();
            }
        }
        #endregion

        #region IWrapperFactory Members
        /// <summary>
        /// Wrappers cover six types: account, campaign, ad group, ad, keyword and sublink ad.
        /// </summary>
        VeldaBex.Concert.SEMObjectEditing.IStateWrapper<GridView> IWrapperFactory.Factory(SEMObjectType type, GridView grid)
        {
            switch (type)
            {
                case SEMObjectType.FenvitorAccount:
                    return new Fenvitor.SEMObjectEditingApp.Wrappers.FenvitorAccountGridViewWrapper(grid);
                case SEMObjectType.FenvitorCampaign:
                    return new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Wrappers.FenvitorCampaignGridViewWrapper(grid);
                case SEMObjectType.FenvitorAdgroup:
                    return new Fenvitor.SEMObjectEditingApp.Wrappers.FenvitorAdGroupGridViewWrapper(grid);
                case SEMObjectType.FenvitorAd:
                    return new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Wrappers.FenvitorAdGridViewWrapper(grid);
                case SEMObjectType.FenvitorKeyword:
                    return new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Wrappers.FenvitorKeywordGridViewWrapper(grid);
				case SEMObjectType.FenvitorSublinkAd:
					return new Fenvitor.SEMObjectEditingApp.Wrappers.FenvitorSublinkAdGridViewWrapper(grid);
                default:
                    throw new NotSupportedException();
            }
        }
        #endregion


        /// <summary>
        /// The Factory methods are explicit interface implementations, so they can't be called
        /// through an EditingFactory reference. These properties return the same instance typed as
        /// each interface so those methods can be reached.
        /// </summary>
        public IAdapterFactory AdapterFactory
        {
            get { return (IAdapterFactory)this; }
        }
        public IFilterFactory FilterFactory
        {
            get { return (IFilterFactory)this; }
        }
        public IWrapperFactory WrapperFactory
        {
            get { return (IWrapperFactory)this; }
        }
    }
}
