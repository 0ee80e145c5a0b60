/*
 * Base for the collectors, which copy or delete files around the shared LogPath folder; subclasses
 * fill the protected fields in their constructors and override Execute and ValidateAttributes.
 */
using System;
using System.IO;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public abstract class LogCollector : ILogCollector
    {
        /// <summary>
        /// Computed once and shared by every subclass: the common application data folder followed
        /// by "Tech Tool" and "Logs".
        /// </summary>
        protected static readonly string LogPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar + "Tech Tool" + Path.DirectorySeparatorChar + "Logs";
       
        protected string ApplicationLogPath;
        
        protected ICollectorIO CollectorIo;

        /// <summary>
        /// Execute.
        /// </summary>

        public abstract void Execute();

        /// <summary>
        /// Validate attributes.
        /// </summary>

        protected abstract void ValidateAttributes();
        
        /// <summary>
        /// Create directory.
        /// </summary>

        protected virtual void CreateDirectory()
        {
            // Uses the base CollectorIo, which must be set first; every shown subclass that calls
            // this sets it in its constructor.
            CollectorIo.CreateDirectory(LogPath);
        }
    }
}
