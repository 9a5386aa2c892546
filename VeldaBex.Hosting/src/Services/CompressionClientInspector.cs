/*
 * On the client side of a WCF channel, each outgoing request goes through MessageHelper.Compress
 * and each incoming reply through MessageHelper.Decompress, and the returned message replaces the
 * original by reference.
 */
using ICSharpCode.SharpZipLib.GZip;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel;

namespace VeldaBex.Hosting.Services
{
    internal class CompressionClientInspector : IClientMessageInspector
    {
        void IClientMessageInspector.AfterReceiveReply(ref Message reply, object correlationState)
        {
            reply = MessageHelper.Decompress(reply);
        }

        object IClientMessageInspector.BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            request = MessageHelper.Compress(request);

            // WCF passes this null back as the correlation state to AfterReceiveReply, which does
            // not use it.
            return null;
        }
    }
}
