/*
 * Declares the contracts for an app and its installer: an app has a start and stop lifecycle plus
 * identity, name, enabled state and info attribute, while an installer has setup, uninstall and
 * update steps.
 */
using VeldaBex.ObjectContainer;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VeldaBex.Concert.Core
{
	/// <summary>
	/// Names the app properties carried by AppPropertyChangedEventArgs.
	/// </summary>
	public enum AppProperty
	{
		Title,
		Description,
		SmallImage,
		LargeImage,
		Icon
	}

	public interface IApp
	{
		void Start();
		void Stop();
        bool Enabled { get; }
        Guid AppId { get; }
        string Name { get; }
        AppInfoAttribute AppInfo { get; }
    }

    public interface IAppInstaller
    {
        void Setup();
        void Uninstall();
        void Update();
    }
}
