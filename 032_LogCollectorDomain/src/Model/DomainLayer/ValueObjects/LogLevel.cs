using System;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    /// <summary>
    /// log4net level of a component (named like the client's LogLevel, mapped by name).
    /// </summary>
    public enum LogLevel
    {
        Off = 0,

        StandardOnly = 1,

        Default = 2,

        Debug = 3
    }

    /// <summary>
    /// WCF message logging switch values.
    /// </summary>
    [Serializable]
    public enum WcfLogLevel
    {
        Critical = 0,

        Error = 1,

        Warning = 2,

        Information = 3,

        Verbose = 4,

        ActivityTracing = 5
    }
}
