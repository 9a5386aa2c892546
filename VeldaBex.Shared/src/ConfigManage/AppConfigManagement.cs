/*
 * Defines a callback that upgrades a config file from one version to another and reports success
 * as a bool.
 */
using System.Windows.Forms;

namespace VeldaBex.Shared.ConfigManage
{
    public delegate bool ConfigUpdater(string configFile, string fromVersion, string toVersion);
}
