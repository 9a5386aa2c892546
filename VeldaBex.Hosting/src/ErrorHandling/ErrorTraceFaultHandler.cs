/*
 * Logs unexpected WCF service exceptions as errors but ignores dropped connections and faulted or
 * aborted channels. ProvideFault leaves the fault untouched, so the reply fault is whatever WCF
 * produces by default.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using VeldaBex.Logging;
using System.ServiceModel.Channels;
using System.Data.SqlClient;


namespace VeldaBex.Hosting.ErrorHandling
{
    public class ErrorTraceFaultHandler : IErrorHandler
    {
        #region IErrorHandler Members

        public bool HandleError(Exception error)
        {
            if (error != null)
            {
                // 通信エラーは 送信側がPop3（応答を待たないモード）だとここに来ることが多いので、オミット
                if ((error is CommunicationException && error.InnerException is System.IO.IOException)
                    || (error is CommunicationException && error.InnerException is System.Net.Sockets.SocketException))
                {

                }
                // 通信エラーは 送信側がPop3（応答を待たないモード）だとここに来ることが多いので、オミット
                else if (error is CommunicationObjectFaultedException || error is CommunicationObjectAbortedException)
                {

                }
                else
                {
                    Logger.WriterLog(string.Format("!!Unexpected Exception:\r\n{0}", error.ToString()), Level.Error);
                }
            }

            // Returning false tells WCF the error was not handled here, so WCF goes on with its
            // default handling, which may abort the session and instance context.
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {

        }

        #endregion

        public ErrorTraceFaultHandler()
        {
        }
    }
}
