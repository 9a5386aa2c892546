/*
 * Identifies a Windows version, from Windows 95 through Vista.
 */
namespace VeldaBex.Search.Presentation.Controls {
    public enum OperationSystemName {
        /// <summary>
        /// The explicit zero makes this the enum's default value.
        /// </summary>
        Unknow = 0,
        Windows95,
        Windows98,
        WindowsMe,
        WindwsNT351,
        WindowsNT4,
        Windows2000,
        WindowsXP,
        WindowsServer2003,
        Vista
    }
}
