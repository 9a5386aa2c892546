/*
 * Conversion-tracking object that owns an ordered set of steps, identified by Id and owned by an
 * advertiser. Steps are kept in a private list with a stepsSorted flag. Every change to the list
 * clears the flag, and the next read of Steps re-sorts the list once through
 * UtilForObject.SortStep. UpStep and DownStep reorder steps by swapping the Step numbers of
 * neighbours in the list, and the next read of Steps re-sorts. Equality and hashing use Id only.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Runtime.Serialization;


namespace VeldaBex.Hosting.TrackingObjectModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/TrackingObjectModel")]
    [KnownType(typeof(TrackingConversionStepObject[]))]
    [KnownType(typeof(TrackingConversionStepObject))]
    public class TrackingConversionObject
    {
        List<TrackingConversionStepObject> steps;
        /// <summary>
        /// False whenever the list may be out of order. Only the Steps getter sets it to true.
        /// </summary>
        bool stepsSorted;

        /// <summary>
        /// An Id of -1 marks an object that has no ID yet. Objects without IDs compare equal to
        /// each other, because Equals compares Id only.
        /// </summary>
        public TrackingConversionObject() { Initialize(-1, string.Empty, 0); }
        public TrackingConversionObject(long advertiserId) { Initialize(-1, string.Empty, advertiserId); }
        public TrackingConversionObject(long id, string name, long advertiserId) { Initialize(id, name, advertiserId); }
        public TrackingConversionObject(string name, long advertiserId) { Initialize(-1, name, advertiserId); }

        [DataMember]
        public long Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public long AdvertiserId { get; set; }
        [DataMember]
        public TrackingConversionStepObject[] Steps
        {
            get
            {
                if (!stepsSorted)
                {
                    UtilForObject.SortStep(steps);
                    stepsSorted = true;
                }

                // Returns a copy of the list, so changes to the array do not change the list. The
                // step objects themselves are shared.
                return steps.ToArray();
            }
            set
            {
                stepsSorted = false;
                // Copies the items into a new list. A null value makes the List constructor throw
                // ArgumentNullException.
                steps = new List<TrackingConversionStepObject>(value);
            }
        }
        [DataMember]
        public DBStatus LocalStatus { get; set; }

        public void Update(string name)
        {
            Name = name;
        }

        public void Delete()
        {
            LocalStatus = DBStatus.Deleted;
        }

        public TrackingConversionStepObject CreateStep(string csname, int svalue, string[] urls)
        {
            // ParentId and ParentName are copied when the step is created, so a later Update(name)
            // does not change them.
            TrackingConversionStepObject step = new TrackingConversionStepObject()
            {
                ParentId = this.Id,
                ParentName = this.Name,
                Name = csname,
                SValue = svalue,
                Step = steps.Select(s => s.Step).DefaultIfEmpty(0).Max() + 1,
                Verified = StepVerified.Unverified,
                LocalStatus = DBStatus.Normal,
            };

            step.AddUrls(urls);
            steps.Add(step);

            stepsSorted = false;
            return step;
        }

        /// <summary>
        /// Keeps the step's existing Step number. Nothing is renumbered.
        /// </summary>
        public void AddStep(TrackingConversionStepObject step)
        {
            steps.Add(step);
            stepsSorted = false;
        }

        public void DeleteStep(TrackingConversionStepObject step)
        {
            // The step is marked Deleted before it is removed, so a caller that still holds it can
            // see the deletion.
            step.LocalStatus = DBStatus.Deleted;
            steps.Remove(step);
            stepsSorted = false;
        }

        public bool UpStep(TrackingConversionStepObject step, out TrackingConversionStepObject upperStepMember)
        {
            // Position comes from the list's current order, which matches Step order only after
            // Steps has been read since the last change.
            int index = steps.IndexOf(step);
            upperStepMember = null;
            // Returns false when the step is first in the list or not in the list at all.
            if (index <= 0)
            {
                return false;
            }
            else
            {
                // Only the Step numbers are swapped, not the list positions. With A(1), B(2),
                // UpStep(B) makes B.Step 1 and A.Step 2, and returns A. The next read of Steps
                // sorts them.
                TrackingConversionStepObject upper = steps[index - 1];
                int temptStep = upper.Step;
                upper.Step = step.Step;
                upperStepMember = upper;
                step.Step = temptStep;

                stepsSorted = false;
                return true;
            }
        }

        public bool DownStep(TrackingConversionStepObject step, out TrackingConversionStepObject lowerStepMember)
        {
            int index = steps.IndexOf(step);
            lowerStepMember = null;
            // Returns false when the step is the last one in the list.
            if (index == steps.Count - 1)
            {
                return false;
            }
            else
            {
                // Swaps Step numbers with the next step and returns that step through
                // lowerStepMember. The list itself is reordered on the next read of Steps.
                TrackingConversionStepObject lower = steps[index + 1];
                int temptStep = lower.Step;
                lower.Step = step.Step;
                lowerStepMember = lower;
                step.Step = temptStep;

                stepsSorted = false;
                return true;
            }
        }

        private void Initialize(long id, string name, long advertiserId)
        {
            steps = new List<TrackingConversionStepObject>();
            stepsSorted = false;
            Id = id;
            Name = name;
            AdvertiserId = advertiserId;
        }

        /// <summary>
        /// Two objects are equal when their Ids match. Name, owner and steps are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            TrackingConversionObject other = obj as TrackingConversionObject;
            if (other != null && !(obj is DBNull))
                return this.Id.Equals(other.Id);
            else return false;
        }

        public override int GetHashCode()
        {
            // Hashes Id, the same field Equals compares, so equal objects hash alike.
            return this.Id.GetHashCode();
        }

    }
}
