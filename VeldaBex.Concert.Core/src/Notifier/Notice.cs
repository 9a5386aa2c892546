using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.Core.Notifier
{
    /// <summary>
    /// One notice of a notifier, looked up by its id.
    /// </summary>
    public class Notice
    {
        public Guid Id { get; set; }
    }

    /// <summary>
    /// An action taken on a notice.
    /// </summary>
    public class NotifierCommandEventArgs : EventArgs
    {
        public Notice Notice { get; set; }
    }

    /// <summary>
    /// The base of the notifiers a notifier host holds by name.
    /// </summary>
    public abstract class NotifierBase : INotifier
    {
        public string Name { get; set; }

        public abstract event EventHandler<NotifierCommandEventArgs> Command;

        public abstract void Add(params Notice[] notices);

        public abstract void Remove(params Notice[] notices);

        public abstract Notice Get(Guid id);
    }

    /// <summary>
    /// A message shown in the message notifier, with its icon, tooltip and links.
    /// </summary>
    public class MessageNotifierInfo
    {
        public string Message { get; set; }

        public string MessageIcon { get; set; }

        public string Tooltip { get; set; }

        public string TooltipCaption { get; set; }

        public IEnumerable<MessageNotifierLinkCommandArgs> CommandList { get; set; }

        public EventArgs Current { get; set; }
    }

    /// <summary>
    /// A link of a message: its text and the command its click runs.
    /// </summary>
    public class MessageNotifierLinkCommandArgs : EventArgs
    {
        public string LinkText { get; set; }

        public Action<object, MessageNotifierLinkCommandArgs> Command { get; set; }
    }
}
