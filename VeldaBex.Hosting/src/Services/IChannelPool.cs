using System;

namespace VeldaBex.Hosting.Services
{
    /// <summary>
    /// A pool of channels kept by ChannelPoolManager; disposing it closes its channels.
    /// </summary>
    public interface IChannelPool : IDisposable
    {
    }
}
