/*
 * Supplies the per-object-type pieces the grid editor needs: a filter collection, a grid state
 * wrapper and a trigger-and-result adapter, each chosen by SEMObjectType. One lazily created
 * instance implements all three factory interfaces explicitly. Callers reach each Factory method
 * through Instance and then the AdapterFactory, FilterFactory or WrapperFactory property, and all
 * three return that same object. Each Factory call builds a new object, and any type without a
 * case throws NotSupportedException.
 */
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Filter;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.TriggerAndAdapter;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Wrappers;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Filter;
using VeldaBex.Concert.SEMObjects;
using DevExpress.XtraGrid.Views.Grid;


namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp
{
    public class EditingFactory : IAdapterFactory, IFilterFactory, IWrapperFactory
    {
        /// <summary>
        /// Private, so Instance is the only way to obtain the factory.
        /// </summary>
        private EditingFactory()
        { }

        /// <summary>
        /// Handles Account, Campaign, Ad and AdGroup only; any other type, Keyword included,
        /// throws.
        /// </summary>
        FilterCollection IFilterFactory.Factory(SEMObjectType type)
        {
            switch (type)
            {
                case SEMObjectType.Account:
                    return new PhoenixAccountFilterCollection();
                case SEMObjectType.Campaign:
                    return new PhoenixCampaignFilterCollection();
                case SEMObjectType.Ad:
                    return new PhoenixAdFilterCollection();
                case SEMObjectType.AdGroup:
                    return new PhoenixAdGroupFilterCollection();
                default:
                    throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Handles Keyword as well as the four types that the filter and adapter factories accept.
        /// </summary>
        IStateWrapper<GridView> IWrapperFactory.Factory(SEMObjectType type, GridView grid)
        {
            switch (type)
            {
                case SEMObjectType.Account:
                    return new PhoenixAccountGridViewWrapper(grid);
                case SEMObjectType.Campaign:
                    return new PhoenixCampaignGridViewWrapper(grid);
                case SEMObjectType.AdGroup:
                    return new PhoenixAdGroupGridViewWrapper(grid);
                case SEMObjectType.Ad:
                    return new PhoenixAdGridViewWrapper(grid);
                case SEMObjectType.Keyword:
                    return new PhoenixKeywordGridViewWrapper(grid);
                default:
                    throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Every adapter is closed over Condition and takes the grid in its constructor.
        /// </summary>
        Adapter<GridView> IAdapterFactory.Factory(SEMObjectType type, GridView grid)
        {
            switch (type)
            {
                case SEMObjectType.Account:
                    return new PhoenixAccountGridViewTriggerAndResultAdapter<Condition>(grid);
                case SEMObjectType.Campaign:
                    return new PhoenixCampaignGridViewTriggerAndResultAdapter<Condition>(grid);
                case SEMObjectType.Ad:
                    return new PhoenixAdGridViewTriggerAndResultAdapter<Condition>(grid);
                case SEMObjectType.AdGroup:
                    return new PhoenixAdGroupGridViewTriggerAndResultAdapter<Condition>(grid);
                default:
                    throw new System.NotSupportedException();
            }
        }


        public static EditingFactory Instance
        {
            get
            {
                if (obj == null)
                {
                    // The outer check skips locking once the instance exists. The second check
                    // inside the lock stops a thread that waited here from replacing an instance
                    // that another thread just created.
                    lock (typeof(EditingFactory))
                    {
                        if (obj == null)
                        { obj = new EditingFactory(); }
                    }
                }
                return obj;
            }
        }

        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static EditingFactory obj;

        public IAdapterFactory AdapterFactory
        {
            // Returns this object seen through one interface, so all three properties lead to the
            // single shared instance.
            get { return this; }
        }

        public IFilterFactory FilterFactory
        {
            get { return this; }
        }

        public IWrapperFactory WrapperFactory
        {
            get { return this; }
        }
    }
}
