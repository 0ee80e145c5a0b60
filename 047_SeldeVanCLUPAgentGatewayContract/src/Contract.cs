/*
 * Declares the data contracts and message contracts used for gateway payloads. These include list
 * types, activation label and progress-bar records, history paging records, credential entries,
 * two message-only records, and request/response messages for history, service settings, proxy
 * refresh, connection tests and internet settings. Data contracts here give every member an
 * explicit Order and IsRequired flag, which fixes element sequence and decides whether a missing
 * element fails deserialization. Message contracts fall back to alphabetical body order unless
 * Order is set. Several message classes share names with classes in the imported Console
 * namespace; inside this namespace the local declarations take precedence, so both sets coexist.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using SeldeVan.CLUP.Agent.Gateway.Contract.Console;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
	#region Collections
    /// <summary>
    /// Subclasses List so callers use it as an ordinary list. The CollectionDataContract sets each
    /// entry's element name to ItemName, which here is the same text as the list's name. An empty
    /// list serializes as an element with no children.
    /// </summary>
    [CollectionDataContract(ItemName = "ActivationProgressBarList", Namespace = "http://clup.example/clup")]
    public class ActivationProgressBarList : List<ActivationProgressBar>
    {
    }

    /// <summary>
    /// Same pattern as the progress-bar list: each ActivationLabel entry is written under an
    /// element named by ItemName.
    /// </summary>
    [CollectionDataContract(ItemName = "ActivationLabelList", Namespace = "http://clup.example/clup")]
    public class ActivationLabelList : List<ActivationLabel>
    {
    }
    #endregion

	#region Data contracts

    /// <summary>
    /// Every member is IsRequired, so deserializing XML that omits any of UpdateId, Location, Text
    /// or Visible throws instead of defaulting. The Order values pin the element sequence to
    /// UpdateId, Location, Text, Visible.
    /// </summary>
    [DataContract(Name = "ActivationLabel", Namespace = "http://clup.example/clup")]
    public class ActivationLabel
    {
        #region Public properties

        [DataMember(Name = "UpdateId", Order = 0, IsRequired = true)]
        public int UpdateId { get; set; }

        [DataMember(Name = "Location", Order = 1, IsRequired = true)]
        public ActivationControlLocationEnum Location { get; set; }

        [DataMember(Name = "Text", Order = 2, IsRequired = true)]
        public string Text { get; set; }

        [DataMember(Name = "Visible", Order = 3, IsRequired = true)]
        public bool Visible { get; set; }
        #endregion
    }

	/// <summary>
	/// Minimum, Maximum and Value are independent ints, and nothing here keeps Value inside the
	/// range. A bar sent as Minimum 0, Maximum 100, Value 150 serializes without complaint. All six
	/// members are required on read.
	/// </summary>
	[DataContract(Name="ActivationProgressBar", Namespace="http://clup.example/clup")]
    public class ActivationProgressBar
    {
		#region Public properties
		
		[DataMember(Name = "UpdateId", Order = 0, IsRequired = true)]
        public int UpdateId { get; set; }

        [DataMember(Name = "Location", Order = 1, IsRequired = true)]
        public ActivationControlLocationEnum Location { get; set; }

        [DataMember(Name = "Minimum", Order = 2, IsRequired = true)]
        public int Minimum { get; set; }

        [DataMember(Name = "Maximum", Order = 3, IsRequired = true)]
        public int Maximum { get; set; }

        [DataMember(Name = "Value", Order = 4, IsRequired = true)]
        public int Value { get; set; }

        [DataMember(Name = "Visible", Order = 5, IsRequired = true)]
        public bool Visible { get; set; }
		#endregion
    }

    /// <summary>
    /// Both members are required, so a history request whose paging block lacks PageNumber or
    /// ItemsPerPage fails deserialization. Their values are not range-checked here; zero or
    /// negative pass through.
    /// </summary>
    [DataContract(Name = "HistoryPagingDetailsRequest", Namespace = "http://clup.example/clup")]
    public class HistoryPagingDetailsRequest
    {
        private int pageNumber;
        private int itemsPerPage;
        [DataMember(Name = "PageNumber", Order = 0, IsRequired = true)]
        public int PageNumber
        {
            get { return this.pageNumber; }
            set { this.pageNumber = value; }
        }
        [DataMember(Name = "ItemsPerPage", Order = 1, IsRequired = true)]
        public int ItemsPerPage
        {
            get { return this.itemsPerPage; }
            set { this.itemsPerPage = value; }
        }
    }

    /// <summary>
    /// Unlike the request side, all three members are optional. A response missing TotalPages, for
    /// example, deserializes with TotalPages left at 0 rather than throwing.
    /// </summary>
    [DataContract(Name = "HistoryPagingDetailsResponse", Namespace = "http://clup.example/clup")]
    public class HistoryPagingDetailsResponse
    {
        private int pageNumber;
        private int itemsPerPage;
        private int totalPages;
        [DataMember(Name = "PageNumber", Order = 0, IsRequired = false)]
        public int PageNumber
        {
            get { return this.pageNumber; }
            set { this.pageNumber = value; }
        }
        [DataMember(Name = "ItemsPerPage", Order = 1, IsRequired = false)]
        public int ItemsPerPage
        {
            get { return this.itemsPerPage; }
            set { this.itemsPerPage = value; }
        }
        [DataMember(Name = "TotalPages", Order = 2, IsRequired = false)]
        public int TotalPages
        {
            get { return this.totalPages; }
            set { this.totalPages = value; }
        }
    }
    /// <summary>
    /// Orders start at 1 rather than 0; only their relative values matter, so the sequence is Key,
    /// UserName, Password. None are required, so an absent element leaves that string null.
    /// </summary>
    [DataContract(Name = "WVGenericCredential", Namespace = "http://clup.example/clup")]
    public class WVGenericCredential
    {
        private string key;
        private string userName;
        private string password;
        [DataMember(Name = "Key", Order = 1, IsRequired=false)]
        public string Key { get { return this.key; } set { this.key = value; } }
        [DataMember(Name = "UserName", Order = 2, IsRequired=false)]
        public string UserName { get { return this.userName; } set { this.userName = value; } }
        [DataMember(Name = "Password", Order = 3, IsRequired=false)]
        public string Password { get { return this.password; } set { this.password = value; } }
    }

    /// <summary>
    /// Items are written under the ItemName element, one per credential.
    /// </summary>
    [CollectionDataContract(ItemName = "WVGenericCredentialList", Namespace = "http://clup.example/clup")]
    public class WVGenericCredentialList : List<WVGenericCredential>
    {
    }

	/// <summary>
	/// Two optional strings written in the order Message, ElementName; absent elements read back as
	/// null.
	/// </summary>
	[DataContract(Name = "MissingClientInformation", Namespace = "http://clup.example/clup")]
    public class MissingClientInformation
    {
        private string message;
        private string elementName;

        [DataMember(Name = "Message", Order = 0, IsRequired = false)]
        public string Message { get { return this.message; } set { this.message = value; } }

        [DataMember(Name = "ElementName", Order = 1, IsRequired = false)]
        public string ElementName { get { return this.elementName; } set { this.elementName = value; } }
    }

    /// <summary>
    /// A single optional Message string; when the element is absent on read, Message stays null.
    /// </summary>
    [DataContract(Name = "SettingsLocked", Namespace = "http://clup.example/clup")]
    public class SettingsLocked
    {
        private string message;

        [DataMember(Name = "Message", Order = 0, IsRequired = false)]
        public string Message { get { return this.message; } set { this.message = value; } }
    }
    #endregion

    #region Message contracts

    /// <summary>
    /// Same element names and unwrapped two-element body as the class of this name in the Console
    /// namespace. Unqualified uses of DisplayActivationControlsRequest inside this namespace bind
    /// to this declaration, not the imported one.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class DisplayActivationControlsRequest
    {
        ActivationLabelList labels;
        ActivationProgressBarList progressBars;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Labels")]
        public ActivationLabelList Labels
        {
            get { return this.labels; }
            set { this.labels = value; }
        }

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "ProgressBars")]
        public ActivationProgressBarList ProgressBars
        {
            get { return this.progressBars; }
            set { this.progressBars = value; }
        }
    }

    /// <summary>
    /// Matches the Console-namespace class of the same name element for element: a single unwrapped
    /// Label body member.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class DisplayActivationLabelRequest
    {
        ActivationLabel label;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Label")]
        public ActivationLabel Label
        {
            get { return this.label; }
            set { this.label = value; }
        }
    }

    /// <summary>
    /// Identical shape to the Console-namespace DisplayApplyRequest, so the six members also go out
    /// alphabetically: Caption, DefaultApplyKind, Details, RequestApplyKind, Timeout, Url.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class DisplayApplyRequest
    {
        private RequestApplyKindEnum requestApplyKind;
        private ApplyKindEnum defaultApplyKind;
        private int timeout;
        private string caption;
        private string details;
        private string url;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "RequestApplyKind")]
        public RequestApplyKindEnum RequestApplyKind
        {
            get { return this.requestApplyKind; }
            set { this.requestApplyKind = value; }
        }

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "DefaultApplyKind")]
        public ApplyKindEnum DefaultApplyKind
        {
            get { return this.defaultApplyKind; }
            set { this.defaultApplyKind = value; }
        }

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Timeout")]
        public int Timeout
        {
            get { return this.timeout; }
            set { this.timeout = value; }
        }

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Caption")]
        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; }
        }

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Details")]
        public string Details
        {
            get { return this.details; }
            set { this.details = value; }
        }

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Url")]
        public string Url
        {
            get { return this.url; }
            set { this.url = value; }
        }
    }

    /// <summary>
    /// Matches the Console-namespace class of this name: one unwrapped ProgressBar body element.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class DisplayActivationProgressBarRequest
    {
        ActivationProgressBar progressBar;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "ProgressBar")]
        public ActivationProgressBar ProgressBar
        {
            get { return this.progressBar; }
            set { this.progressBar = value; }
        }
    }

    /// <summary>
    /// Three unwrapped body members with no Order, so the wire sequence is alphabetical: Filtering,
    /// Paging, Sorting. That is not the declaration order. Paging is a HistoryPagingDetailsRequest,
    /// whose members are both required on read.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class GetHistoryRequest
    {
        private HistoryActivityFilteringEnum filtering;
        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Filtering")]
        public HistoryActivityFilteringEnum Filtering
        {
            get { return this.filtering; }
            set { this.filtering = value; }
        }
        private HistorySortingEnum sorting;
        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Sorting")]
        public HistorySortingEnum Sorting
        {
            get { return this.sorting; }
            set { this.sorting = value; }
        }
        private HistoryPagingDetailsRequest paging;
        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Paging")]
        public HistoryPagingDetailsRequest Paging
        {
            get { return this.paging; }
            set { this.paging = value; }
        }
    }

    /// <summary>
    /// Wrapped, so ConnectionTestSuccess is nested inside a RefreshProxyConfigurationResponse
    /// element. Its explicit Order of 0 makes it the first and only child.
    /// </summary>
    [MessageContract(WrapperName = "RefreshProxyConfigurationResponse", WrapperNamespace = "http://clup.example/clup")]
    public class RefreshProxyConfigurationResponse
    {
        private bool connectionTestSuccess;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "ConnectionTestSuccess", Order=0)]
        public bool ConnectionTestSuccess
        {
            get { return this.connectionTestSuccess; }
            set { this.connectionTestSuccess = value; }
        }
    }

    /// <summary>
    /// A single unwrapped Condition string. Any text, including null, passes through unchecked.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class ServiceStatusRequest
    {
        private string condition;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Condition")]
        public string Condition
        {
            get { return this.condition; }
            set { this.condition = value; }
        }
    }

    /// <summary>
    /// The wire element name starts lowercase (requestedStartupType) while the property is
    /// capitalized. XML names are case-sensitive, so the peer must use the lowercase spelling. The
    /// value is a free string with no validation here.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class SetServiceStartTypeRequest
    {
        private string requestedStartupType;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "requestedStartupType")]
        public string RequestedStartupType
        {
            get { return this.requestedStartupType; }
            set { this.requestedStartupType = value; }
        }
    }

    /// <summary>
    /// One bool body element; left unset, it is sent as false.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class SetAllowNonAdminToUpdateRequest
    {
        private bool allowNonAdminToUpdate;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "AllowNonAdminToUpdate")]
        public bool AllowNonAdminToUpdate
        {
            get { return this.allowNonAdminToUpdate; }
            set { this.allowNonAdminToUpdate = value; }
        }
    }

    /// <summary>
    /// Wrapped response: Success is the single child of a ConnectionTestResponse element, and
    /// defaults to false if never set.
    /// </summary>
    [MessageContract(WrapperName = "ConnectionTestResponse", WrapperNamespace = "http://clup.example/clup")]
    public class ConnectionTestResponse
    {
        private bool success;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Success")]
        public bool Success
        {
            get { return this.success; }
            set { this.success = value; }
        }
    }

    /// <summary>
    /// Wrapped, with no Order given. The alphabetical body order, ConnectionTestOption then
    /// NotifyConsolesOnFailure, happens to match the declaration order.
    /// </summary>
    [MessageContract(WrapperName = "ConnectionTestRequest", WrapperNamespace = "http://clup.example/clup")]
    public class ConnectionTestRequest
    {
        private ConnectionTestOptionEnum connectionTestOption;
        private bool notifyConsolesOnFailure;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "ConnectionTestOption")]
        public ConnectionTestOptionEnum ConnectionTestOption
        {
            get { return this.connectionTestOption; }
            set { this.connectionTestOption = value; }
        }

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "NotifyConsolesOnFailure")]
        public bool NotifyConsolesOnFailure
        {
            get { return this.notifyConsolesOnFailure; }
            set { this.notifyConsolesOnFailure = value; }
        }
    }

    /// <summary>
    /// Explicit Order 0 to 3 fixes the wire sequence to match declaration: GenericCredentials,
    /// ClupCredentialOption, ConnectionTestOption, NotifyConsolesOnConnectionTestFailure. Adding a
    /// member without an Order would change its position relative to these.
    /// </summary>
    [MessageContract(WrapperName = "RefreshProxyConfigurationRequest", WrapperNamespace = "http://clup.example/clup")]
    public class RefreshProxyConfigurationRequest
    {
        private WVGenericCredentialList genericCredentials;
        private ClupCredentialOptionEnum clupCredentialOption;
        private ConnectionTestOptionEnum connectionTestOption;
        private bool notifyConsolesOnConnectionTestFailure;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "GenericCredentials", Order=0)]
        public WVGenericCredentialList GenericCredentials
        {
            get { return this.genericCredentials; }
            set { this.genericCredentials = value; }
        }
        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "ClupCredentialOption", Order=1)]
        public ClupCredentialOptionEnum ClupCredentialOption
        {
            get { return this.clupCredentialOption; }
            set { this.clupCredentialOption = value; }
        }
        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "ConnectionTestOption", Order = 2)]
        public ConnectionTestOptionEnum ConnectionTestOption
        {
            get { return connectionTestOption; }
            set { connectionTestOption = value; }
        }
        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "NotifyConsolesOnConnectionTestFailure", Order = 3)]
        public bool NotifyConsolesOnConnectionTestFailure
        {
            get { return this.notifyConsolesOnConnectionTestFailure; }
            set { this.notifyConsolesOnConnectionTestFailure = value; }
        }
    }

    /// <summary>
    /// Wrapped with no Order, so children sort alphabetically: AutoConfigProxy, AutoConfigURL,
    /// DefaultConnectionSettings, ProxyEnable, ProxyServer. AutoConfigProxy precedes AutoConfigURL
    /// because 'P' sorts before 'U'. ProxyEnable is an int, not a bool, so any integer value is
    /// carried.
    /// </summary>
    [MessageContract(WrapperName = "SetInternetConnectionSettingsRequest", WrapperNamespace = "http://clup.example/clup")]
    public class SetInternetConnectionSettingsRequest
    {
        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "AutoConfigProxy")]
        public string AutoConfigProxy
        {
            get;
            set;
        }
        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "AutoConfigURL")]
        public string AutoConfigURL
        {
            get;
            set;
        }
        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "ProxyEnable")]
        public int ProxyEnable
        {
            get;
            set;
        }
        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "ProxyServer")]
        public string ProxyServer
        {
            get;
            set;
        }
        /// <summary>
        /// A byte array is written as base64 text inside the element. Its contents are opaque to
        /// this class and passed through as-is.
        /// </summary>
        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "DefaultConnectionSettings")]
        public byte[] DefaultConnectionSettings
        {
            get;
            set;
        }
    }

    /// <summary>
    /// As with the start-type request, the element name is the lowercase currentMode; the mode
    /// travels as an unvalidated string.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class SetServiceStartTypeResponse
    {
        private string currentMode;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "currentMode")]
        public string CurrentMode
        {
            get { return this.currentMode; }
            set { this.currentMode = value; }
        }
    }

    /// <summary>
    /// The list is a plain List&lt;string&gt; with no CollectionDataContract. Its entries therefore
    /// use the serializer's default naming for string arrays rather than an item name in the clup
    /// namespace. The unwrapped body holds just the TrackNames element.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class StartInstallationModeRequest
    {
        private List<string> trackNames;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "TrackNames")]
        public List<string> TrackNames
        {
            get { return this.trackNames; }
            set { this.trackNames = value; }
        }
    }
    #endregion
}
