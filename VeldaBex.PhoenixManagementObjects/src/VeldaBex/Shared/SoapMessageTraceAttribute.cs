using System;
using System.Diagnostics;
using System.IO;
using System.Web.Services.Protocols;

namespace VeldaBex.Shared
{
    /// <summary>
    /// Marks a SOAP proxy method whose request and response messages are written to the trace.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SoapMessageTraceAttribute : SoapExtensionAttribute
    {
        private int priority;

        public override Type ExtensionType
        {
            get { return typeof(SoapMessageTraceExtension); }
        }

        public override int Priority
        {
            get { return priority; }
            set { priority = value; }
        }
    }

    /// <summary>
    /// Copies each outgoing and incoming SOAP message to the trace listeners, leaving it unchanged.
    /// </summary>
    public class SoapMessageTraceExtension : SoapExtension
    {
        private Stream oldStream;
        private Stream newStream;

        public override Stream ChainStream(Stream stream)
        {
            oldStream = stream;
            newStream = new MemoryStream();
            return newStream;
        }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return null;
        }

        public override object GetInitializer(Type serviceType)
        {
            return null;
        }

        public override void Initialize(object initializer)
        {
        }

        public override void ProcessMessage(SoapMessage message)
        {
            switch (message.Stage)
            {
                case SoapMessageStage.AfterSerialize:
                    // The request was written to newStream; trace it, then pass it on.
                    WriteTrace(message.Action);
                    newStream.Position = 0;
                    newStream.CopyTo(oldStream);
                    break;
                case SoapMessageStage.BeforeDeserialize:
                    // The response is read from oldStream; copy it for the reader, then trace it.
                    oldStream.CopyTo(newStream);
                    WriteTrace(message.Action);
                    newStream.Position = 0;
                    break;
            }
        }

        private void WriteTrace(string action)
        {
            newStream.Position = 0;
            string text = new StreamReader(newStream).ReadToEnd();
            Trace.WriteLine(action + Environment.NewLine + text, "SoapMessage");
        }
    }
}
