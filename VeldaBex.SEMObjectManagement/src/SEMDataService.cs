/*
 * Passes scalar and reader commands to a single SEMObjectCommandExecutor per instance, which is
 * built on first use from the connection string and timeout given to the constructor.
 */
using System.Transactions;

using VeldaBex.OptionConfig;
using VeldaBex.Shared.ConfigManage;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
	internal sealed class SEMDataService : ISEMDataService
	{
		SEMObjectCommandExecutor objectCommandExecutor;
		private string connectionString;
		private int commandTimeOut;

		public SEMDataService(string connectionString, int commandTimeOut)
		{
			this.connectionString = connectionString;
			this.commandTimeOut = commandTimeOut;
		}

		SEMObjectCommandExecutor ObjectCommandExecutor
		{
			get
			{
				if (objectCommandExecutor == null)
				{
					// The second null check under the lock stops two threads that arrive together
					// from each building an executor.
					lock (this)
					{
						if (objectCommandExecutor == null)
						{
							objectCommandExecutor = new SEMObjectCommandExecutor(connectionString, commandTimeOut);
						}
					}
				}
				return objectCommandExecutor;
			}
		}

		public object ExecuteScalar(SEMObjectCommand command)
		{
			return ObjectCommandExecutor.ExecuteScalar(command);
		}

		public SEMObjectCommandResult ExecuteReader(SEMObjectCommand command)
		{
			return ObjectCommandExecutor.ExecuteReader(command);
		}

	}
}
