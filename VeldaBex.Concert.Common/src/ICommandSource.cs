/*
 * Lets a source raise Command events carrying CommandEventArgs to listeners.
 */
using System;

namespace VeldaBex.Concert.Common
{
    public interface ICommandSource
    {
        event EventHandler<CommandEventArgs> Command;
    }
}
