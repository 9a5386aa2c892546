using System;
using System.Globalization;
using System.Threading;

namespace VeldaBex.Shared.CultureChanger
{
    /// <summary>
    /// Data of a change of the interface culture.
    /// </summary>
    public class CultureChangeEvent : EventArgs
    {
    }

    public delegate void CultureChangedEventHandler(object sender, CultureChangeEvent e);

    /// <summary>
    /// Holds the culture the windows show and tells them when it changes.
    /// </summary>
    public class CultureChanger
    {
        private static readonly CultureChanger instance = new CultureChanger();

        public static CultureChanger Instance
        {
            get { return instance; }
        }

        public static CultureInfo CurrentCultureInfo
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
        }

        public event CultureChangedEventHandler cultureChanged;
    }
}
