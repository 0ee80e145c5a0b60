/*
 * Carries an error raised while running the communication pipeline, with an optional service error
 * code and description on top of the usual message. Those two values are kept both in private
 * fields and in the inherited Exception.Data dictionary, so code that reads only Data, such as
 * generic logging, still sees them. Only code in this assembly can set them, because the setters
 * are internal.
 */
using System;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Exceptions
{
    /// <summary>
    /// This exception type is thrown when there is some
    /// error while executing the communication pipeline to
    /// Hmg.
    /// </summary>
    [Serializable]
    public class HmgCommunicationStrategyException : ServiceWrapper.Exceptions.ServiceWrapperException
    {
        /// <summary>
        /// Backing field for <see cref="ErrorCode"/>
        /// </summary>
        private string errorCode;

        /// <summary>
        /// Backing field for <see cref="Description"/>
        /// </summary>
        private string description;

        /// <summary>
        /// Initializes a new instance of the <see cref="HmgCommunicationStrategyException"/> class.
        /// </summary>
        public HmgCommunicationStrategyException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HmgCommunicationStrategyException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error</param>
        public HmgCommunicationStrategyException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HmgCommunicationStrategyException"/> class with a specified error message
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error</param>
        /// <param name="innerException">The exception that is the cause of the current exception.
        /// If the innerException parameter is not a null reference, the current exception is raised in a catch block
        /// that handles the inner exception</param>
        public HmgCommunicationStrategyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Gets or sets the Hmg service error code
        /// </summary>
        /// <value>Hmg service error code</value>
        public string ErrorCode
        {
            get
            {
                return this.errorCode;
            }

            // Writes to Data before the field, so each set replaces the "ErrorCode" entry and the
            // property and the dictionary hold the same value.
            internal set
            {
                this.SetDataValue("ErrorCode", value);

                this.errorCode = value;
            }
        }

        /// <summary>
        /// Gets or sets the Hmg service error description
        /// </summary>
        /// <value>Hmg service error description</value>
        public string Description
        {
            get
            {
                return this.description;
            }

            // Same pattern as ErrorCode, under the "Description" key.
            internal set
            {
                this.SetDataValue("Description", value);

                this.description = value;
            }
        }

        /// <summary>
        /// Sets the data value for the indicated key
        /// </summary>
        /// <param name="data">Dictionary key</param>
        /// <param name="value">Dictionary value</param>
        private void SetDataValue(string data, string value)
        {
            // Data.Add throws on an existing key, so a second assignment of the same property
            // takes the indexer path instead; for example, setting ErrorCode to "E1" and then "E2"
            // leaves one entry holding "E2".
            if (this.Data.Contains(data))
            {
                this.Data[data] = value;
            }
            else
            {
                // The first assignment of this key creates the entry.
                this.Data.Add(data, value);
            }
        }
    }
}
