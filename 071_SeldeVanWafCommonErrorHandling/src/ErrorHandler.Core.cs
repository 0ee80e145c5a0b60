namespace SeldeVan.Waf.Common.ErrorHandling
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Xml.Serialization;

    using Baf.Utility.Extensions;
    using Baf.Utility.Helpers;
    using Baf.Utility.Interfaces.ErrorHandling;
    using Baf.Utility.Interfaces.UserMessage;
    using Baf.Utility.Tracing;

    using Common;

    using EntitiesUserMessage = Waf.Ui.Common.Entities.UserMessage;
    using Exceptions;

    using Microsoft.Practices.Unity;

    using Properties;

    using Ui.Common;

    using Utility.Common;

    /// <summary>
    /// The surveillance of exceptions. The mapping file is used to identify which resources that should be used to display the message.
    /// </summary>
    /// <remarks>
    /// The ErrorHandler lookup the connection between the thrown <see cref="Exception"/> and prepared resources from a mapping file. 
    /// By using the mapping file the number of dependencies are minimized, and the maintainability is instead increased.
    /// The mapping file are also intended for translation of descriptions to the user/operator. This way the desctriptions are 
    /// available in all languages supported by the system.
    /// 
    /// The ErrorHandler is created to be a single point for exception handling. All major parts that is assumed to throw an exception 
    /// should surround the code with a try/catch block and use the ErrorHandler for message displaying. This will reduce the 
    /// amount of time when investigating where a user- or system-fault starts.
    /// </remarks>
    public partial class ErrorHandler : ISilentErrorHandler, IErrorHandlerExtended, IErrorHandler
    {
        /// <summary>
        /// Lock object to avoid multiple message boxes to be visible at the same time. 
        /// The functionality looks for an active message box before showing a new one.
        /// </summary>
        private readonly object showMessageLock = new object();

        /// <summary>
        /// Indicates whether the handler is silenced. If got true no more messages 
        /// will be shown by this handler instance.
        /// </summary>
        private bool isSilenced = false;

        /// <summary>
        /// Indicates whether the handler will silence after next message has 
        /// been shown by the handler.
        /// </summary>
        private bool silenceAfterMessage = false;

        /// <summary>
        /// The loaded error handler mappings.
        /// </summary>
        private static MappingsType mappings;

        /// <summary>
        /// Gets or sets the mappings.
        /// </summary>
        /// <value>
        /// The mappings.
        /// </value>
        internal static MappingsType Mappings
        {
            get
            {
                return mappings ?? (mappings = InitializeMappings());
            }

            set
            {
                mappings = value;
            }
        }

        /// <summary>
        /// Initializes the mappings.
        /// </summary>
        /// <returns>The error handler mapping.</returns>
        private static MappingsType InitializeMappings()
        {
            using (Stream mappingStream = new ResourceManager().GetResourceStream(Settings.Default.ErrorMappingXml))
            {
                var mappingSerializer = new XmlSerializer(typeof(MappingsType));
                return (MappingsType)mappingSerializer.Deserialize(mappingStream);
            }
        }

        /// <summary>
        /// Default method to handle and show an exception thrown by the system.
        /// The appropriate module and error codes are retreived from the exception thrown.
        /// If not possible to resolve or identify the fault, the generic fault text is displayed
        /// to the user.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <returns>The handler result.</returns>
        public IErrorHandlingResult HandleException(Exception ex)
        {
            UserMessageType userMessageType = UserMessageType.Error;
            IButtonDefinition buttonDefinition = GetButtonDefinition(userMessageType);
            return this.HandleException(ex, null, null, string.Empty, buttonDefinition, userMessageType);
        }

        /// <summary>
        /// Handles the exception.
        /// The appropriate module and error codes are retreived from the exception thrown.
        /// If not possible to resolve or identify the fault, the generic fault text is displayed
        /// to the user.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <param name="userMessageType">The type of message to be shown.</param>
        /// <returns>The handler result.</returns>
        public IErrorHandlingResult HandleException(Exception ex, UserMessageType userMessageType)
        {
            IButtonDefinition buttonDefinition = GetButtonDefinition(userMessageType);

            return this.HandleException(ex, null, null, string.Empty, buttonDefinition, userMessageType);
        }

        /// <summary>
        /// Handles the exception.
        /// The appropriate module and error codes are retreived from the exception thrown.
        /// If not possible to resolve or identify the fault, the provided <paramref name="header"/>
        /// and <paramref name="message"/> texts are used instead.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <param name="header">The text in as heading (title)</param>
        /// <param name="message">The message in the custom dialog box.</param>
        /// <returns>
        /// The handler result.
        /// </returns>
        public IErrorHandlingResult HandleException(Exception ex, string header, string message)
        {
            UserMessageType userMessageType = UserMessageType.Error;
            IButtonDefinition buttonDefinition = GetButtonDefinition(userMessageType);

            return this.HandleException(ex, header, message, string.Empty, buttonDefinition, userMessageType);
        }

        /// <summary>
        /// Handles the exception.
        /// The appropriate module and error codes are retreived from the exception thrown.
        /// If not possible to resolve or identify the fault, the provided <paramref name="header"/>
        /// and <paramref name="message"/> texts are used instead.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <param name="header">The text in as heading (title)</param>
        /// <param name="message">The message in the custom dialog box.</param>
        /// <param name="details">The details</param>
        /// <returns>
        /// The handler result.
        /// </returns>
        public IErrorHandlingResult HandleException(Exception ex, string header, string message, string details)
        {
            UserMessageType userMessageType = UserMessageType.Error;
            IButtonDefinition buttonDefinition = GetButtonDefinition(userMessageType);

            return this.HandleException(ex, header, message, details, buttonDefinition, userMessageType);
        }

        /// <summary>
        /// Handles the exception.
        /// The appropriate module and error codes are retreived from the exception thrown.
        /// If not possible to resolve or identify the fault, the provided <paramref name="header"/>
        /// and <paramref name="message"/> texts are used instead.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <param name="header">The text in as heading (title)</param>
        /// <param name="message">The message in the custom dialog box.</param>
        /// <param name="buttonDefition">The button definition used to specify buttons on message dialog.</param>
        /// <returns>
        /// The handler result.
        /// </returns>
        public IErrorHandlingResult HandleException(Exception ex, string header, string message, IButtonDefinition buttonDefition)
        {
            return this.HandleException(ex, header, message, string.Empty, buttonDefition, UserMessageType.Error);
        }

        /// <summary>
        /// Handles the exception.
        /// The appropriate module and error codes are retreived from the exception thrown.
        /// If not possible to resolve or identify the fault, the provided <paramref name="header"/>
        /// and <paramref name="message"/> texts are used instead.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <param name="header">The text in as heading (title)</param>
        /// <param name="message">The message in the custom dialog box.</param>
        /// <param name="details">The message in the custom dialog box.</param>
        /// <param name="buttonDefition">The button definition used to specify buttons on message dialog.</param>
        /// <returns>
        /// The handler result.
        /// </returns>
        public IErrorHandlingResult HandleException(Exception ex, string header, string message, string details, IButtonDefinition buttonDefition)
        {
            return this.HandleException(ex, header, message, details, buttonDefition, UserMessageType.Error);
        }

        /// <summary>
        /// Handles the exception.
        /// The appropriate module and error codes are retreived from the exception thrown.
        /// If not possible to resolve or identify the fault, the provided <paramref name="header"/>
        /// and <paramref name="message"/> texts are used instead.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <param name="header">The text in as heading (title)</param>
        /// <param name="message">The message in the custom dialog box.</param>
        /// <param name="userMessageType">The type of message to be shown.</param>
        /// <returns>The handler result.</returns>
        public IErrorHandlingResult HandleException(Exception ex, string header, string message, UserMessageType userMessageType)
        {
            IButtonDefinition buttonDefinition = GetButtonDefinition(userMessageType);

            return this.HandleException(ex, header, message, string.Empty, buttonDefinition, userMessageType);
        }

        /// <summary>
        /// Handles the exception.
        /// The appropriate module and error codes are retreived from the exception thrown.
        /// If not possible to resolve or identify the fault, the provided <paramref name="header"/>
        /// and <paramref name="message"/> texts are used instead.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <param name="header">The text in as heading (title)</param>
        /// <param name="message">The message in the custom dialog box.</param>
        /// <param name="details">The message in the custom dialog box.</param>
        /// <param name="userMessageType">The type of message to be shown.</param>
        /// <returns>The handler result.</returns>
        public IErrorHandlingResult HandleException(Exception ex, string header, string message, string details, UserMessageType userMessageType)
        {
            IButtonDefinition buttonDefinition = GetButtonDefinition(userMessageType);

            return this.HandleException(ex, header, message, details, buttonDefinition, userMessageType);
        }

        /// <summary>
        /// Gets the appropriate button definition for the provided message type.
        /// </summary>
        /// <param name="userMessageType">The type of message to be shown.</param>
        /// <returns>The corresponding button definition.</returns>
        private static IButtonDefinition GetButtonDefinition(UserMessageType userMessageType)
        {
            if (userMessageType == UserMessageType.Question)
            {
                return EntitiesUserMessage.ButtonDefinition.YesNo;
            }

            return EntitiesUserMessage.ButtonDefinition.Close;
        }

        /// <summary>
        /// Handles the exception.
        /// The appropriate module and error codes are retreived from the exception thrown.
        /// If not possible to resolve or identify the fault, the provided <paramref name="header"/>
        /// and <paramref name="message"/> texts are used instead.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="header">The text in as heading (title)</param>
        /// <param name="message">The message in the custom dialog box.</param>
        /// <param name="buttonDefition">The button definition used to specify buttons on message dialog.</param>
        /// <param name="userMessageType">The type of message to be shown.</param>
        /// <returns>
        /// The handler result.
        /// </returns>
        public IErrorHandlingResult HandleException(Exception ex, string header, string message, IButtonDefinition buttonDefition, UserMessageType userMessageType)
        {
            return this.HandleException(ex, header, message, string.Empty, buttonDefition, userMessageType);
        }

        /// <summary>
        /// Handles the exception.
        /// The appropriate module and error codes are retreived from the exception thrown.
        /// If not possible to resolve or identify the fault, the provided <paramref name="header"/>
        /// and <paramref name="message"/> texts are used instead.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <param name="header">The text in as heading (title)</param>
        /// <param name="message">The message in the custom dialog box.</param>
        /// <param name="details">The details text.</param>
        /// <param name="buttonDefition">The button definition used to specify buttons on message dialog.</param>
        /// <param name="userMessageType">The type of message to be shown.</param>
        /// <returns>
        /// The handler result.
        /// </returns>
        public IErrorHandlingResult HandleException(Exception ex, string header, string message, string details, IButtonDefinition buttonDefition, UserMessageType userMessageType)
        {
            return this.HandleException(ex, header, message, details, buttonDefition, userMessageType, null);
        }

        /// <summary>
        /// Handles the exception.
        /// The appropriate module and error codes are retreived from the exception thrown.
        /// If not possible to resolve or identify the fault, the provided <paramref name="header"/>
        /// and <paramref name="message"/> texts are used instead.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <param name="header">The text in as heading (title)</param>
        /// <param name="message">The message in the custom dialog box.</param>
        /// <param name="buttonDefition">The button definition used to specify buttons on message dialog.</param>
        /// <param name="userMessageType">The type of message to be shown.</param>
        /// <param name="owner">The owner of the message box.</param>
        /// <returns>
        /// The handler result.
        /// </returns>
        public IErrorHandlingResult HandleException(Exception ex, string header, string message, IButtonDefinition buttonDefition, UserMessageType userMessageType, Window owner)
        {
            return this.HandleException(ex, header, message, string.Empty, buttonDefition, userMessageType, owner);
        }

        /// <summary>
        /// Handles the exception.
        /// The appropriate module and error codes are retreived from the exception thrown.
        /// If not possible to resolve or identify the fault, the provided <paramref name="header"/>
        /// and <paramref name="message"/> texts are used instead.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <param name="header">The text in as heading (title)</param>
        /// <param name="message">The message in the custom dialog box.</param>
        /// <param name="details">The details text.</param>
        /// <param name="buttonDefition">The button definition used to specify buttons on message dialog.</param>
        /// <param name="userMessageType">The type of message to be shown.</param>
        /// <param name="owner">The owner of the message box.</param>
        /// <returns>
        /// The handler result.
        /// </returns>
        public IErrorHandlingResult HandleException(Exception ex, string header, string message, string details, IButtonDefinition buttonDefition, UserMessageType userMessageType, Window owner)
        {
            ExceptionType exceptionMapping = null;
            var errorResult = new ErrorResult();

            var dialogText = new DialogText();

            // Set default module and exception code if the code can not be retrieved.
            dialogText.ModuleCode = Settings.Default.GenericModuleMapping;
            dialogText.ErrorCode = Settings.Default.GenericExceptionCode;
            dialogText.Details = details;

            try
            {
                exceptionMapping = this.RetrieveExceptionCodeFromMapping(ex);
                dialogText.ModuleCode = this.RetrieveModuleCodeFromMapping(ex);
                dialogText.ErrorCode = this.GetExceptionCode(exceptionMapping, ex);
            }
            catch (Exception showError)
            {
                Tracer.TraceException(showError);
            }

            Tracer.TraceException(ex, "Error code: {0}{1}", dialogText.ModuleCode, dialogText.ErrorCode);

            try
            {
                // If the error should not be converted using the mapping, both header and message has to be provided.
                if (string.IsNullOrEmpty(header) || string.IsNullOrEmpty(message))
                {
                    ErrorType msgType = this.RetrieveMessageFromMapping(dialogText.ModuleCode, dialogText.ErrorCode);

                    if (msgType == null)
                    {
                        throw new MappingNotFoundException(dialogText.ModuleCode, dialogText.ErrorCode, ex);
                    }

                    // Obtain the header and message text.
                    dialogText.Header = Resources.Texts.ResourceManager.GetString(msgType.Header);
                    dialogText.Message = Resources.Texts.ResourceManager.GetString(msgType.Description);
                }
                else
                {
                    dialogText.Header = header;
                    dialogText.Message = message;
                }

                var result = this.ShowMessage(dialogText, buttonDefition, userMessageType, owner);

                errorResult.DialogResult = result ?? false;
                errorResult.Handled = exceptionMapping != null && exceptionMapping.handled;
            }
            catch (Exception showError)
            {
                Tracer.TraceException(showError);
            }

            return errorResult;
        }

        /// <summary>
        /// Handles the exception and silences the error handler 
        /// when the message is shown.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <param name="userMessageType">The type of message to be shown.</param>
        /// <returns>
        /// The handler result.
        /// </returns>
        public IErrorHandlingResult HandleExceptionAndSilenceErrorHandler(Exception ex, UserMessageType userMessageType)
        {
            silenceAfterMessage = true;
            IErrorHandlingResult result = HandleException(ex, userMessageType);
            return result;
        }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="dialogText">The dialog text.</param>
        /// <param name="buttonDefinition">The custom button definition, if not specified default for user message type will be used.</param>
        /// <param name="userMessageType">The type of message to show (error, warning, question or information).</param>
        /// <param name="owner">The owner of the message box.</param>
        /// <returns>If message dialog was shown, returns a nullable boolean according to button click result,
        /// otherwise returns null.</returns>
        internal bool? ShowMessage(DialogText dialogText, IButtonDefinition buttonDefinition, UserMessageType userMessageType, Window owner)
        {
            lock (this.showMessageLock)
            {
                // If showing messages all ready silenced, do nothing.
                if (isSilenced)
                {
                    return null;
                }

                isSilenced = silenceAfterMessage;
                
                var dialog = UnityResolver.InstantiateObjectFromRepository<IUserMessageDialogExtended>(Settings.Default.unityRepositoryName, Assembly.GetExecutingAssembly(), Settings.Default.unityConfigSource);
                return dialog.ShowDialog(
                    userMessageType,
                    dialogText.Header,
                    dialogText.Message,
                    buttonDefinition,
                    null,
                    string.Format("{0}{1}", dialogText.ModuleCode, dialogText.ErrorCode),
                    owner);
            }
        }

        /// <summary>
        /// Gets the exception code using the mapping file, using the name of the thrown exception,
        /// and optional match conditions for additional details.
        /// </summary>
        /// <param name="ex">The thrown exception.</param>
        /// <returns>Returns the exception mapping that match the given <paramref name="ex"/> exception</returns>
        internal ExceptionType RetrieveExceptionCodeFromMapping(Exception ex)
        {
            var exceptionMappings = Mappings.ExceptionMapping.Where(
                map =>
                    {
                        try
                        {
                            var mapType = Type.GetType(map.name);
                            return mapType != null && mapType.IsInstanceOfType(ex) && map.Match.All(match => MatchExceptionProperty(ex, match));
                        }
                        catch (Exception e)
                        {
                            Tracer.TraceException(e, "Exception mapping for [Exception: {0}, {1}Code: {2}] is not valid.", map.name, map.Match.Any() ? string.Format("{0}, ", FormatMatches(map)) : string.Empty, map.Code);
                            
                            // A exception occured when trying to map the exception. Due to Mapping file not valid. Return false.
                            return false;
                        }
                    });

            exceptionMappings = exceptionMappings.GroupBy(e => e.name)
                                                 .Select(g => g.OrderByDescending(e => e.Match.Count()).First());

            var orderedEnumerable = exceptionMappings.OrderBy(c => Type.GetType(c.name), new TypeInheritanceComparer());
            return orderedEnumerable.FirstOrDefault();
        }

        /// <summary>
        /// Formats the matches to a string.
        /// </summary>
        /// <param name="map">The map.</param>
        /// <returns>
        /// The match list of the exception type, including all attribute for property and value.
        /// </returns>
        private static string FormatMatches(ExceptionType map)
        {
            return string.Format("Match: {0}", string.Join(";", map.Match.Select(m => string.Format("{0}={1}", m.property, m.value))));
        }

        /// <summary>
        /// Matches the exception property.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="match">The property info.</param>
        /// <returns>Returns true if exception property match.</returns>
        internal bool MatchExceptionProperty(Exception ex, MatchType match)
        {
            try
            {
                var prop = ex.GetType().GetProperty(match.property);

                if (prop == null)
                {
                    return false;
                }

                var value = prop.GetValue(ex, null);

                return (value != null) && value.ToString().Equals(match.value);
            }
            catch (SystemException e)
            {
                Tracer.TraceException(e);
            }

            return false;
        }

        /// <summary>
        /// Retrieves the module code from mapping.
        /// </summary>
        /// <param name="ex">The exception thrown.</param>
        /// <returns>The module code or <see cref="Settings.GenericModuleMapping"/> if non found.</returns>
        internal string RetrieveModuleCodeFromMapping(Exception ex)
        {
            var projectType = this.GetModuleFromExceptionSource(ex);

            if (projectType != null)
            {
                return projectType.Value;
            }

            projectType = this.GetModuleFromExceptionStackTrace(ex);

            if (projectType != null)
            {
                return projectType.Value;
            }

            projectType = this.GetModuleFromCurrentStackTrace();

            if (projectType != null)
            {
                return projectType.Value;
            }

            return Settings.Default.GenericModuleMapping;
        }
    }
}
