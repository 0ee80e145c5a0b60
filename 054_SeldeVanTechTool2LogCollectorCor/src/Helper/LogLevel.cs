using System;


namespace SeldeVan.TechTool2.LogCollector.Core.Helper
{
    /// <summary>
    /// Defines logging levels.
    /// </summary>
    public enum LogLevel
    {
        Off = 0,

        StandardOnly = 1,

        Default = 2,

        Debug = 3
    }

    /// <summary>
    /// WCF logging
    /// </summary>
    [Serializable]
    public enum LogLevelWcf
    {
        Critical = 0,

        Error = 1,

        Warning = 2,

        Information = 3,

        Verbose = 4,

        ActivityTracing = 5
    }

    /// <summary>
    /// Standard log levels
    /// </summary>
    public enum LogLevelFullEnum
    {
        Debug = 0,

        Warning = 1,

        Off = 2,

        Default = 3,

        Advanced = 4
    }

    /// <summary>
    /// CE logging
    /// </summary>
    public enum LogLevelCe
    {
        On = 0,

        Off = 1,

        Default = 2
    }

    /// <summary>
    /// Current status of background processing
    /// </summary>
    [Serializable]
    public enum ProcessingStatus
    {
        Idle = 0,

        Processing = 1
    }
}
