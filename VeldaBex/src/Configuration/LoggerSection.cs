using System.Configuration;

using VeldaBex.Logging;

namespace VeldaBex.Configuration
{
  public sealed class LoggerSection : ConfigurationSection
  {
    #region Constructors

    #endregion

    #region Properties

    /// <summary>
    /// The default level to log at for a given log section.
    /// </summary>
    [ConfigurationProperty("defaultLevel", DefaultValue=Level.Warning)]
    public Level Level
    {
      get
      {
        return ((Level)this[propLevel]);
      }
    }

    /// <summary>
    /// The config section sections Default Logger Provider.
    /// 
    /// All logging proxies in the VeldaBex namespace Log to this provider instance.
    /// </summary>
    [ConfigurationProperty("", IsDefaultCollection = true)]
    public ProviderSettingsCollection Loggers
    {
      get
      {
        return (ProviderSettingsCollection)(this[propLoggers]);
      }
    }

    /// <summary>
    /// Supplies the statically built property collection that defines this section's schema.
    /// </summary>
    protected override ConfigurationPropertyCollection Properties
    {
      get
      {
        return properties;
      }
    }

    protected override object GetRuntimeObject()
    {
      // Marks the section read-only so the object handed out by the configuration system can't be
      // changed by callers.
      SetReadOnly();
      return this;
    }

    #endregion

    #region Fields

    static readonly ConfigurationProperty propLoggers;
    static readonly ConfigurationProperty propLevel;

    static ConfigurationPropertyCollection properties;

    #endregion

    static LoggerSection()
    {
      // The unnamed default collection lets provider entries sit directly inside the section
      // element, with no wrapping element.
      propLoggers = new ConfigurationProperty(
        null,
        typeof(ProviderSettingsCollection),
        null,
          ConfigurationPropertyOptions.IsDefaultCollection);

      // Keep this default in step with DefaultValue on the Level property. If the attribute is
      // omitted, Level reads Warning.
      propLevel = new ConfigurationProperty(
        "defaultLevel",
        typeof(Level),
        Level.Warning,
        ConfigurationPropertyOptions.None);

      properties = new ConfigurationPropertyCollection();
      properties.Add(propLoggers);
      properties.Add(propLevel);
    }
  }
}
