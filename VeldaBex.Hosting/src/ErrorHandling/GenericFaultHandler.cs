/*
 * Turns service exceptions into SOAP faults and logs the ones worth investigating. ProvideFault
 * passes FaultExceptions through, wraps SqlExceptions in AFSSqlFault and other exceptions in
 * AFSGenericFault, and stamps the reply with a fixed action. Each wrapper is serialized by a
 * DataContractSerializer from a shared per-type cache. HandleError filters out connection failures
 * and expected argument or AFS exceptions before logging, and the Build helpers format fault and
 * exception text for subclasses.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using VeldaBex.Logging;
using System.ServiceModel.Channels;
using System.Runtime.Serialization;
using System.Text;
using System.Data.SqlClient;


namespace VeldaBex.Hosting.ErrorHandling
{
    public class GenericFaultHandler : IErrorHandler
    {
        public GenericFaultHandler()
        {

        }

        public static string GenericFaultHandlerAction = string.Format("{0}{1}", "http://VeldaBex.Hosting.Services/", nameof(AFSGenericFault));
        // GenericFaultHandlerAction はサプライサイド側もコントロールしているので、値は変更しないでください。

        #region IErrorHandler Members

        public virtual void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            // With a null error, the fault reference is left unchanged.
            if (error != null)
            {
                MessageFault messageFault;

                FaultException fe = error as FaultException;

                if (fe != null)
                {
                    messageFault = fe.CreateMessageFault();
                }

                else if (error is SqlException)
                {
                    AFSSqlFault sqlFault = new AFSSqlFault(error as SqlException);
                    // AFSSqlFault goes to the AFSGenericFault overload of GetSerializer, which
                    // keys the cache by runtime type, so the serializer is built and cached for
                    // AFSSqlFault itself.
                    messageFault = MessageFault.CreateFault(new FaultCode("n", "ns"), new FaultReason(sqlFault.Message), sqlFault, GetSerializer(sqlFault));
                }
                else
                {
                    AFSGenericFault afsFault = new AFSGenericFault(error);
                    messageFault = MessageFault.CreateFault(new FaultCode("n", "ns"), new FaultReason(afsFault.Message), afsFault, GetSerializer(afsFault));;
                }

                fault = Message.CreateMessage(version, messageFault, GenericFaultHandlerAction);
            }
        }

        /// <summary>
        /// This happens when the service faults.
        /// </summary>
        public virtual bool HandleError(Exception error)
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
                // AFSException と Validation系は つかまえた時点で メソッドからしかも核呼必要な形で 投げ返してるので、オミット
                // 万が一、つかまえた時点で、メッセージを書かないと どこでも記録されていない場合は importance を Error にして 消さないようにして調査しそう。
                else if (error is AFSInternalException || (!(error is ArgumentException) && !(error is AFSExceptionBase)))
                {
                    // AFSInternalException is tested first, so it is logged even if it also
                    // matches the ArgumentException or AFSExceptionBase exclusions, while other
                    // types derived from those two are skipped.
                    Logger.WriterLog(error, Level.Error);
                }
            }

            // Always false, so WCF keeps its default behaviour whether the error was logged or
            // ignored.
            return false;
        }

        #endregion

        protected virtual string BuildFaultMessage(AFSGenericFault fault)
        {
            StringBuilder result = new StringBuilder(fault.Message);

            // Example: Message "A" with AdditionalMessages ["b","c"] yields A, a line break, then
            // b and c, each followed by a line break. With no additional messages the result is
            // just "A".
            if (fault.AdditionalMessages != null
                && fault.AdditionalMessages.Length > 0)
            {
                result.AppendLine();

                foreach (string mes in fault.AdditionalMessages)
                {
                    result.AppendLine(mes);
                }
            }

            return result.ToString();
        }

        protected virtual string BuildTraceMessage(Exception error)
        {
            StringBuilder result = new StringBuilder();

            result.AppendLine(SR.CaughtBy(this.GetType().FullName));

            this.BuildErrorMessage(error, result);

            return result.ToString();
        }

        protected void BuildErrorMessage(Exception error, StringBuilder messageBuilder)
        {
            messageBuilder.AppendLine();
            messageBuilder.AppendLine(SR.ExceptionType(error.GetType().FullName));
            messageBuilder.AppendLine(SR.ErrorMessageLine(error.Message));
            messageBuilder.AppendLine(SR.StackTraceLine(error.StackTrace));

            if (error.InnerException != null)
            {
                // Recurses down the InnerException chain, so each nested exception gets its own
                // block, preceded by a blank line.
                this.BuildErrorMessage(error.InnerException, messageBuilder);
            }
        }

        protected static DataContractSerializer GetSerializer(AFSGenericFault fault)
        {
            Type faultType = fault.GetType();
            return GetSerializer(faultType);
        }

        protected static DataContractSerializer GetSerializer(Type t)
        {
            DataContractSerializer serializer = null;

            // DataContractSerializerインスタンス化にはコストがかかるのでキャッシュする
            if (!serializerDict.TryGetValue(t, out serializer))
            {
                // The first lookup runs without the lock. The second runs inside it, so two
                // threads that both missed cannot add the same type twice, which Dictionary.Add
                // would reject with an exception.
                lock (serializerDict)
                {
                    if (!serializerDict.TryGetValue(t, out serializer))
                    {
                        serializer = new DataContractSerializer(t, t.Name, "http://VeldaBex.Hosting.Services/");
                        serializerDict.Add(t, serializer);
                    }
                }
            }

            return serializer;
        }

        private static Dictionary<Type, DataContractSerializer> serializerDict = new Dictionary<Type, DataContractSerializer>();

    }
}
