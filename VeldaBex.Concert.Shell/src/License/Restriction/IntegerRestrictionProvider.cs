/*
 * Keeps a running integer count for one key against a fixed capability, and stores the count and
 * the last-change date in user settings under names built from the key. Commit reads the object's
 * string as an integer, tries to add it, and then shows a dialog with the capability, used and
 * remaining amounts. Undo subtracts the same amount and shows no dialog. With daily reset on, the
 * in-memory count drops to zero once today is later than the stored date.
 */
using System;


namespace VeldaBex.Concert.License.Restriction
{
    public class IntegerRestrictionProvider:IRestrictionProvider
    {
        private string key;
        private int capability;
        /// <summary>
        /// Running total. The constructor sets it from GetActivedAccountsCount, and afterwards it
        /// changes only through SaveCounter or the daily reset.
        /// </summary>
        private int counter = 0;

        private bool dailyReset = false;

        public IntegerRestrictionProvider(string key, int capability)
            : this(key, capability, false)
        {
        }

        public IntegerRestrictionProvider(string key, int capability, bool dailyReset)
        {
            this.key = key;
            this.capability = capability;
            this.dailyReset = dailyReset;

            int count = GetActivedAccountsCount();
            counter = count;
        }

        /// <summary>
        /// Add number to counter.
        /// </summary>
        /// <param name="number"></param>
        /// <returns>If succuss return true, else return false</returns>
        public bool CountRestriction(int number)
        {
            // The default is today when nothing is stored, so a key that was never saved does not
            // trigger the reset below.
            DateTime effectiveDate = VeldaBex.Concert.Configuration.UserSettings.Instance.Get<DateTime>(key + "RestrictionLastModifiedTime", DateTime.Today);
              
            if (dailyReset == true)
            {
                if (DateTime.Today.Date > effectiveDate.Date)
                {
                    // Only the in-memory value is cleared; settings keep the old count until the
                    // next SaveCounter.
                    counter = 0;
                }
            }

            int newCounter = counter;

            newCounter += number;

            // Reaching capability exactly is allowed. Example: with capability 5, counter 4 and
            // number 2, the sum is 6, so the call returns false and counter stays 4.
            if (newCounter > capability)
            {
                // A negative amount is still saved while the count is over capability, so
                // subtracting lowers the count even though the call returns false.
                if (number < 0)
                {
                    SaveCounter(newCounter);
                }

                return false;
            }

                
            SaveCounter(newCounter);
            return true;
        }

        private void SaveCounter(int number)
        {
            counter = number;

            VeldaBex.Concert.Configuration.UserSettings.Instance.Set<DateTime>(key + "RestrictionLastModifiedTime", DateTime.Today);
            VeldaBex.Concert.Configuration.UserSettings.Instance.Set<int>(key + "RestrictionCounter", counter);
        }

        #region IRestrictionProvider Members

        private int GetActivedAccountsCount()
        {
            int number = 0;

            return number;
        }

        public bool Commit(object obj)
        {
            int tempValue = 0;
            bool isSuccess = false;

            // Input that is not an integer leaves isSuccess false, but the dialog is still shown.
            if (int.TryParse(obj.ToString(), out tempValue))
            {
                isSuccess = CountRestriction(tempValue);
            }

            ShowMotionForm(isSuccess);

            return isSuccess;
        }

        private void ShowMotionForm(bool success)
        {
            using (LicenseRestrictionForm form = new LicenseRestrictionForm(key, success))
            {
                int used = counter;
                // Clamped so remaining never goes negative when counter is at or above capability.
                int remaining = capability > counter ? capability - counter : 0;
                form.SetCounter(capability, used, remaining);
                form.ShowDialog();
            }
        }

        public void Undo(object obj)
        {
            int tempValue = 0;

            // Negating the parsed value reverses an earlier Commit of the same amount; input that
            // does not parse is ignored.
            if (int.TryParse(obj.ToString(), out tempValue))
            {
                CountRestriction(-tempValue);
            }
        }

        #endregion
    }
}
