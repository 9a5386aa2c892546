/*
 * Declares notice enums and two contracts: a notifier that adds, removes and looks up notices by
 * Guid, and a host that registers notifiers and retrieves them by name or type.
 */
using System;
using System.Windows.Forms;
using VeldaBex.ObjectContainer;

namespace VeldaBex.Concert.Core.Notifier
{
	public enum LinkLocation
	{
		Near,
		Far
	}

	public enum NotifierLevel
	{
		Low,
		Normal,
		High
	}

	public enum NotifierPriority
	{
		Low,
		Normal,
		High
	}

	public interface INotifier
	{
		event EventHandler<NotifierCommandEventArgs> Command;
        /// <summary>
        /// The params array lets one call pass several notices, or none.
        /// </summary>
        void Add(params Notice[] notices);
		
		void Remove(params Notice[] notices);

        Notice Get(Guid id);
    }

    public interface INotifierHost
    {
        void Register(NotifierBase notifier);
        void Register(MessageNotifierInfo info);
        void Remove(string name);
        NotifierBase GetNotifier(string name);
        NotifierBase GetNotifier(Type t);
    }
}
