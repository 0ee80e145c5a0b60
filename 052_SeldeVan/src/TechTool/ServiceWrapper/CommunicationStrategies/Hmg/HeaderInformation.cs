using System;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg
{
    /// <summary>
    /// Class that determines the information that can be entered into the GIMHeader.
    /// </summary>
    public class HeaderInformation
    {
        /// <summary>
        /// Gets or sets the senders gis id.
        /// </summary>
        public string GimSenderId { get; set; }

        /// <summary>
        /// Gets or sets the message type.
        /// </summary>
        public string GimMsgType { get; set; }

        /// <summary>
        /// Gets or sets the version of the GIM message type.
        /// </summary>
        public string GimMsgTypeVersion { get; set; }

        /// <summary>
        /// Gets or sets the Data Phrase specific DestenationURI.
        /// </summary>
        public string GimDestinationUrl { get; set; }

        /// <summary>
        /// Gets or sets the role id.
        /// </summary>
        /// <value>
        /// The role id.
        /// </value>
        public string RoleId { get; set; }

        /// <summary>
        /// Gets or sets the name of this service requested for logging purpose 
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// Gets or sets the version of the target service requested
        /// </summary>
        public string ServiceVersion { get; set; }

        /// <summary>
        /// Gets or sets the name of the originating system
        /// </summary>
        public string SourceSystemName { get; set; }

        /// <summary>
        /// Gets or sets the expire time span
        /// </summary>
        public TimeSpan ExpiryTimeSpan { get; set; }

        /// <summary>
        /// Gets or sets the priority
        /// </summary>
        public int Priority { get; set; }
    }
}
