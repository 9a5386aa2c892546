/*
 * Server-side counterpart of the client inspector: each request is decompressed on arrival and
 * each reply is compressed before it is sent, both through MessageHelper.
 */
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using System.ServiceModel.Channels;
using ICSharpCode.SharpZipLib.GZip;

namespace VeldaBex.Hosting.Services
{
    internal class CompressionDispatchInspector : IDispatchMessageInspector
    {
        #region For Server

        object IDispatchMessageInspector.AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            request = MessageHelper.Decompress(request);

            // The null return becomes the correlation state handed to BeforeSendReply, which
            // ignores it.
            return null;
        }

        void IDispatchMessageInspector.BeforeSendReply(ref Message reply, object correlationState)
        {
            reply = MessageHelper.Compress(reply);
        }
        #endregion
    }
}
