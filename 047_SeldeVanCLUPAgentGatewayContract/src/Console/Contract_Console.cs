/*
 * Declares WCF message contracts whose properties become SOAP body elements in one shared XML
 * namespace, so the sending and receiving sides agree on element names and nesting. Nearly every
 * class is unwrapped: each body member is written directly under the SOAP Body with no enclosing
 * element. FinishedAvailableUpdatesRequest is the one wrapped contract here, and it nests its
 * lists inside a named wrapper element. The classes hold no logic and share no state; the caller
 * fills one before sending and the receiver reads it after deserialization. Payload types such as
 * ActivationLabel, ActivationProgressBar and their list types resolve from the enclosing Contract
 * namespace.
 */
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace SeldeVan.CLUP.Agent.Gateway.Contract.Console
{
    #region  Message contracts

    /// <summary>
    /// A single body member, so the unwrapped message body holds exactly one top-level element,
    /// named ProgressBar, containing the bar's data members in their declared Order.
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
    /// Same single-element shape as the progress-bar request, but the element is named Label and
    /// carries one ActivationLabel record.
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
    /// With IsWrapped false and two body members, the body gets two sibling top-level elements
    /// rather than one container. Body members without an explicit Order go out in alphabetical
    /// order, so Labels is written before ProgressBars. Each list's entries use that list type's
    /// ItemName.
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
    /// Seven classes in this file share this exact shape: a single unwrapped string member named
    /// Details. These are this one, the check-for-updates failure and warning, the download
    /// failure, the two no-connection messages and the proxy-settings warning. Because the element
    /// name and namespace are identical across them, the body XML alone does not tell them apart.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class DisplayActivationFailedMessageRequest
    {
        private string details;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Details")]
        public string Details
        {
            get { return this.details; }
            set { this.details = value; }
        }
    }

    [MessageContract(IsWrapped = false)]
    public class DisplayCheckForUpdatesFailedMessageRequest
    {
        private string details;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Details")]
        public string Details
        {
            get { return this.details; }
            set { this.details = value; }
        }
    }

    [MessageContract(IsWrapped = false)]
    public class DisplayCheckForUpdatesWarningRequest
    {
        private string details;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Details")]
        public string Details
        {
            get { return this.details; }
            set { this.details = value; }
        }
    }

    [MessageContract(IsWrapped = false)]
    public class DisplayDownloadFailedMessageRequest
    {
        private string details;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Details")]
        public string Details
        {
            get { return this.details; }
            set { this.details = value; }
        }
    }

    /// <summary>
    /// Six unwrapped members become six top-level body elements. With no Order set, wire order is
    /// alphabetical, not the field order below: Caption, DefaultApplyKind, Details,
    /// RequestApplyKind, Timeout, Url. DefaultApplyKind precedes Details because 'f' sorts before
    /// 't'. An unset Timeout is sent as 0.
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

    [MessageContract(IsWrapped = false)]
    public class DisplayNoFIDOAgentConnectionMessageRequest
    {
        private string details;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Details")]
        public string Details
        {
            get { return this.details; }
            set { this.details = value; }
        }
    }

    [MessageContract(IsWrapped = false)]
    public class DisplayNoServerConnectionMessageRequest
    {
        private string details;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Details")]
        public string Details
        {
            get { return this.details; }
            set { this.details = value; }
        }
    }

    [MessageContract(IsWrapped = false)]
    public class DisplayProxySettingsWarningMessageRequest
    {
        private string details;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Details")]
        public string Details
        {
            get { return this.details; }
            set { this.details = value; }
        }
    }

    /// <summary>
    /// Carries one flag as the whole body. A request built without setting it sends false, the bool
    /// default.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class RefreshProxyConfigurationFromConsoleRequest
    {
        private bool useVaultCredentialWhenEmptyAgentSettingsAuth;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "UseVaultCredentialWhenEmptyAgentSettingsAuth")]
        public bool UseVaultCredentialWhenEmptyAgentSettingsAuth
        {
            get { return this.useVaultCredentialWhenEmptyAgentSettingsAuth; }
            set { this.useVaultCredentialWhenEmptyAgentSettingsAuth = value; }
        }
    }

    /// <summary>
    /// The body is a single TrackName string element. Nothing here checks the value, so null or
    /// empty passes through unchanged.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class DisplayRebootMessageRequest
    {
        private string trackName;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "TrackName")]
        public string TrackName
        {
            get { return this.trackName; }
            set { this.trackName = value; }
        }
    }

    /// <summary>
    /// Wraps one UpdateName value as the sole body element, named Update.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class DisplayUpdateCancelledRequest
    {
        private UpdateName update;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Update")]
        public UpdateName Update
        {
            get { return this.update; }
            set { this.update = value; }
        }
    }

    /// <summary>
    /// The only wrapped contract in this file: all three lists are nested inside one
    /// FinishedAvailableUpdatesRequest element. Without Order they serialize alphabetically, giving
    /// UpdatesActivated, then UpdatesCancelled, then UpdatesFailed. That differs from the field
    /// order, where Failed comes before Cancelled.
    /// </summary>
    [MessageContract(WrapperName = "FinishedAvailableUpdatesRequest", WrapperNamespace = "http://clup.example/clup")]
    public class FinishedAvailableUpdatesRequest
    {
        private UpdateNameList updatesActivated;
        private UpdateNameList updatesFailed;
        private UpdateNameList updatesCancelled;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "UpdatesActivated")]
        public UpdateNameList UpdatesActivated
        {
            get { return this.updatesActivated; }
            set { this.updatesActivated = value; }
        }

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "UpdatesFailed")]
        public UpdateNameList UpdatesFailed
        {
            get { return this.updatesFailed; }
            set { this.updatesFailed = value; }
        }

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "UpdatesCancelled")]
        public UpdateNameList UpdatesCancelled
        {
            get { return this.updatesCancelled; }
            set { this.updatesCancelled = value; }
        }
    }

    /// <summary>
    /// A single int body element. An unset value is sent as 0.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class ReconnectRequest
    {
        private int firstTryWaitTime;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "FirstTryWaitTime")]
        public int FirstTryWaitTime
        {
            get { return this.firstTryWaitTime; }
            set { this.firstTryWaitTime = value; }
        }
    }

    /// <summary>
    /// One UpdateNameList is the whole body, so an empty list still yields a single Updates element
    /// with no entries.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class SelectUpdatesRequest
    {
        private UpdateNameList updates;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "Updates")]
        public UpdateNameList Updates
        {
            get { return this.updates; }
            set { this.updates = value; }
        }
    }

    /// <summary>
    /// The whole body is the ConsoleFunctionState value, under the element name FunctionState.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class SetFunctionStateRequest
    {
        private ConsoleFunctionState functionState;

        [MessageBodyMember(Namespace = "http://clup.example/clup", Name = "FunctionState")]
        public ConsoleFunctionState FunctionState
        {
            get { return this.functionState; }
            set { this.functionState = value; }
        }
    }

    #endregion
}
