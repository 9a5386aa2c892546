/*
 * Declares conversion tracking management for one advertiser. It covers reading, creating,
 * updating and deleting conversions and their steps, choosing the standard step and revenue step,
 * managing the advertiser's domains, attaching tracking to keywords and syncing conversions. Every
 * member except AddTracking takes the advertiser id first, so each call is scoped to a single
 * advertiser.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.TrackingObjectModel;
using VeldaBex.Hosting.TrackingPublisher;
using System.Collections.Generic;

namespace VeldaBex.Concert.Connector.Providers
{
    public interface IConversionManageProvider
    {
        #region conversions
        /// <summary>
        /// status is nullable, so a caller may pass no status at all; what a null status selects is
        /// defined by the implementation.
        /// </summary>
        TrackingConversionObject[] GetConversionCollection(long advertiserId, ConversionStepStatus? status);

        /// <summary>
        /// Returns the new ids as a long[]; nothing in the signature ties their count or order to
        /// the input array.
        /// </summary>
        long[] CreateConversions(long advertiserId, TrackingConversionObject[] conversions);

        bool UpdateConversions(long advertiserId, TrackingConversionObject[] conversions, ConversionStepStatus? status);

        bool DeleteConversions(long advertiserId, long[] conversionIds, ConversionStepStatus? status);

        bool SetStandardConversionStep(long advertiserId, long stepId);

        bool SetStandardRevenue(long advertiserId, long stepId);

        bool DeleteStandardConversionStep(long advertiserId, long stepId);

        bool DeleteStandardRevenue(long advertiserId, long stepId);

        long[] CreateConversionSteps(long advertiserId, TrackingConversionStepObject[] steps);

        /// <summary>
        /// Unlike UpdateConversions, this returns nothing, so a caller gets no success flag back
        /// from a step update.
        /// </summary>
        void UpdateConversionSteps(long advertiserId, TrackingConversionStepObject[] steps, ConversionStepStatus? status);

        void UpdateConversionStepIndexs(long advertiserId, TrackingConversionStepObject[] steps);

        /// <summary>
        /// Unlike DeleteConversions, which takes ids, this takes the step objects themselves.
        /// </summary>
        void DeleteConversionSteps(long advertiserId, IEnumerable<TrackingConversionStepObject> steps, ConversionStepStatus? status);
        #endregion

        #region domains
        DomainObject[] GetDomainsByAdvertiser(long advertiserId);

        void UpdateAdvertiserDomains(long advertiserId, DomainObject[] domains);
        #endregion

        #region tracking

        /// <summary>
        /// This is the only member here without an advertiser id, so it acts on whatever objects
        /// are passed in.
        /// </summary>
        IEnumerable<SimpleObjectPlusTrackingIDParentID> AddTracking(IEnumerable<SEMObjectBase> keywords);
        #endregion
        void SyncConversions(long advertiserId);

        IEnumerable<TrackingConversionStepObject> GetLocalConversions(long advertiserId);
    }
}
