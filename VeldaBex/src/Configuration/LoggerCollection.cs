/*
 * Holds logging providers, admitting only LoggerBase instances so that the name indexer can hand
 * them back already typed.
 */
using System;
using System.Configuration.Provider;
using VeldaBex.Logging;

namespace VeldaBex.Configuration
{
	public class LoggerCollection : ProviderCollection
	{
		public override void Add(ProviderBase provider)
		{
			if (provider == null)
			{
				throw new ArgumentNullException(SR.LoggerNullException);
			}
			if (!(provider is LoggerBase))
			{
				throw new ArgumentException(SR.LoggerShamException);
			}
			base.Add(provider);
		}

		public new LoggerBase this[string name]
		{
			// Add rejects every other type, so null here means no provider has that name.
			get { return base[name] as LoggerBase; }
		}
	}
}
