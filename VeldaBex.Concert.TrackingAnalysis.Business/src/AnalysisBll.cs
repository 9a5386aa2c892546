/*
 * Keeps the analysis state shared across the process in static members: the current account,
 * cached accounts, the date range and each account's chosen domain. Setting the account or date
 * range stores the new value and then raises its change event, so handlers read the new value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.TrackingAnalysis.Business
{
  public class AnalysisBll
  {
    /// <summary>
    /// This runs before any static member is used, so SelectedDomain can index the mapping without
    /// a null check.
    /// </summary>
    static AnalysisBll()
    {
      AccountSelectedDomainMapping = new Dictionary<long, string>();
    }

    private static SEMAccountBase currentAccount = null;
    public static SEMAccountBase CurrentAccount
    {
      get
      {
        return currentAccount;
      }
      set
      {
        // Assigning a value equal under != raises no event, so reassigning the current account
        // does nothing.
        if (currentAccount != value)
        {
          currentAccount = value;
          OnCurrentAccountChanged(EventArgs.Empty);
        }
      }
    }

    public static List<SEMAccountBase> CachedAccounts { get; set; }

    private static DateRange currentDateRange = null;
    public static DateRange CurrentDateRange
    {
      get
      {
        return currentDateRange;
      }
      set
      {
        if (currentDateRange != value)
        {
          currentDateRange = value;
          OnCurrentDateRangeChanged(EventArgs.Empty);
        }
      }
    }

    #region current account

    public static Dictionary<long, string> AccountSelectedDomainMapping { get; set; }

    public static string SelectedDomain
    {
      get
      {
        string result = string.Empty;
        // CurrentAccount must be non-null here. On the first read for an account, the first domain
        // is cached: for example, ["a","b"] stores "a". If GetDomains returns null or an empty
        // array, "" is returned and nothing is stored, so later reads call GetDomains again.
        if (AccountSelectedDomainMapping.ContainsKey(CurrentAccount.AccountId))
        {
          result = AccountSelectedDomainMapping[CurrentAccount.AccountId];
        }
        else
        {
          string[] domains=CurrentAccount.GetDomains();
          if (domains != null && domains.Any())
          {
            AccountSelectedDomainMapping[CurrentAccount.AccountId] = domains[0];
            result = AccountSelectedDomainMapping[CurrentAccount.AccountId];
          }
        }
        return result;
      }
      set
      {
        AccountSelectedDomainMapping[CurrentAccount.AccountId] = value;
      }
    }

    private static object ek_CurrentAccountChanged = new object();
    private static EventHandler eh_CurrentAccountChanged;
    public static event EventHandler CurrentAccountChanged
    {
      // Each event has its own lock object, so subscribe and unsubscribe calls don't race on the
      // delegate.
      add { lock (ek_CurrentAccountChanged) eh_CurrentAccountChanged += value; }
      remove { lock (ek_CurrentAccountChanged) eh_CurrentAccountChanged -= value; }
    }
    private static void OnCurrentAccountChanged(EventArgs e)
    {
      // Copying to a local stops a concurrent removal from nulling the delegate between the check
      // and the call. The sender is the type because the event is raised from static code.
      EventHandler eh = eh_CurrentAccountChanged;
      if (eh != null)
        eh(typeof(AnalysisBll), e);
    }

    #endregion

    #region current dataRange

    private static object ek_CurrentDateRangeChanged = new object();
    private static EventHandler eh_CurrentDateRangeChanged;
    public static event EventHandler CurrentDateRangeChanged
    {
      add { lock (ek_CurrentDateRangeChanged) eh_CurrentDateRangeChanged += value; }
      remove { lock (ek_CurrentDateRangeChanged) eh_CurrentDateRangeChanged -= value; }
    }
    private static void OnCurrentDateRangeChanged(EventArgs eventArgs)
    {
      // This uses the same copy-then-invoke pattern as the account event.
      EventHandler eh = eh_CurrentDateRangeChanged;
      if (eh != null)
        eh(typeof(AnalysisBll), eventArgs);
    }


    #endregion
  }
}
