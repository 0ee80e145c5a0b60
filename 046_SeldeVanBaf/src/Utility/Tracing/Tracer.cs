namespace SeldeVan.Baf.Utility.Tracing
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using JetBrains.Annotations;
    using log4net;
    using log4net.Appender;
    using log4net.Config;

    /// <summary>
    /// Trace class provides helper methods for custom tracing. Writes entries into log4net resolved endpoint.
    /// </summary>
    /// <threadsafety static="true" instance="false" />
    public static class Tracer
    {
        private static bool logEnvironmentInitialized = false;
        private static readonly object initializationLock = new object();
        private const string TechToolConfigurationFolder = @"Tech Tool\Configuration";

        private static void InitializeLogEnvironment()
        {
            lock (initializationLock)
            {
                if (logEnvironmentInitialized)
                {
                    return;
                }

                string processName = Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().MainModule.FileName);

                XmlConfigurator.ConfigureAndWatch(new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), TechToolConfigurationFolder, $"{processName}.log4net.xml")));

                logEnvironmentInitialized = true;
            }
        }

        private static string GetMember(params object[] args)
        {
            StackTrace st = new StackTrace(2, false);
            StackFrame sfr = st.GetFrame(0);

            if (sfr == null)
            {
                return "Unknown";
            }

            MethodBase mi = sfr.GetMethod();

            if (mi == null)
            {
                return "Unknown";
            }

            Type type = mi.DeclaringType;

            string declaringTypeName = type == null ? "Unknown" : type.Name;

            if (args == null || args.Length == 0)
            {
                return $"{declaringTypeName}.{mi.Name}";
            }

            StringBuilder word = new StringBuilder();

            word.Append("(");

            int i = 0;

            ParameterInfo[] pis = mi.GetParameters();

            foreach (ParameterInfo pi in pis)
            {
                word.Append(pi.ParameterType.Name);
                word.Append(" ");
                word.Append(pi.Name);

                if (i < args.Length)
                {
                    word.Append("=\"");
                    word.Append(args[i]);
                    word.Append("\"");
                }

                if (i < pis.Length - 1)
                {
                    word.Append(", ");
                }

                i++;
            }

            word.Append(")");

            return $"{declaringTypeName}.{mi.Name}{word}";
        }

        [StringFormatMethod("message")]
        private static string SafeStringFormat(string message, params object[] args)
        {
            if (message == null)
            {
                return string.Empty;
            }

            if (args == null)
            {
                return message;
            }

            try
            {
                return string.Format(message, args);
            }
            catch
            {
                StringBuilder result = new StringBuilder(message);

                if (args.Any())
                {
                    string[] values = args.Select(arg => arg == null ? "{null}" : arg.ToString()).ToArray();

                    result.Append(", ");
                    result.Append(string.Join(", ", values));
                }

                return result.ToString();
            }
        }

        public static void SetLogConfiguration(string path)
        {
            lock (initializationLock)
            {
                logEnvironmentInitialized = true;
                XmlConfigurator.ConfigureAndWatch(new FileInfo(path));
            }
        }

        public static void SetLogConfiguration(XmlElement xmlElement)
        {
            lock (initializationLock)
            {
                logEnvironmentInitialized = true;

                XmlConfigurator.Configure(xmlElement);
            }
        }
        /// <summary>
        /// Writes before method execution.
        /// </summary>
        public static void TraceVerboseEntered()
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.DebugFormat("{0}  Entered", GetMember());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes before method execution.
        /// This overload of the method is equivalent to the other,
        /// with the difference that you can pass in the Type name and Method name.
        /// The passed-in values are written, rather than looking up the method information via reflection.
        /// This can be used for performance reasons.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        public static void TraceVerboseEnteredTM(string typeName, string methodName)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.DebugFormat("{0}.{1}  Entered", typeName, methodName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method is like a 'toString' of a method's name and its parameters and their values. This method writes the parameter names and their values as 'caller formed'.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        public static void TraceVerboseEntered(params object[] arguments)
        {
            if (arguments == null)
            {
                throw new ArgumentNullException("arguments");
            }

            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.DebugFormat("{0}  Entered", GetMember(arguments));
            }
            catch
            {
            }
        }

        /// <summary>
        /// This overload of the method is equivalent to the other,
        /// with the difference that you can pass in the Type name and Method name.
        /// The passed-in values are written, rather than looking up the method information via reflection.
        /// This can be used for performance reasons.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="arguments">The arguments.</param>
        public static void TraceVerboseEnteredTM(string typeName, string methodName, params object[] arguments)
        {
            if (arguments == null)
            {
                throw new ArgumentNullException("arguments");
            }

            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.DebugFormat("{0}.{1}({2})  Entered", typeName, methodName, string.Join(", ", arguments));
            }
            catch
            {
            }
        }

        /// <summary>
        /// This overload of the method is equivalent to the other,
        /// with the difference that you can pass in the Type name and Method name.
        /// The passed-in values are written, rather than looking up the method information via reflection.
        /// This can be used for performance reasons.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="message">The message.</param>
        /// <param name="arguments">The arguments.</param>
        [StringFormatMethod("message")]
        public static void TraceVerboseEnteredTM(string typeName, string methodName, string message, params object[] arguments)
        {
            if (arguments == null)
            {
                throw new ArgumentNullException("arguments");
            }

            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.DebugFormat("{0}.{1}  {2}", typeName, methodName, SafeStringFormat(message, arguments));
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method is to be called at the end of a method. Writes after method execution.
        /// </summary>
        public static void TraceVerboseLeaving()
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.DebugFormat("{0}  Leaving", GetMember());
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method is to be called at the end of a method. Writes after method execution.
        /// This overload of the method is equivalent to the other,
        /// with the difference that you can pass in the Type name and Method name.
        /// The passed-in values are written, rather than looking up the method information via reflection.
        /// This can be used for performance reasons.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        public static void TraceVerboseLeavingTM(string typeName, string methodName)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.DebugFormat("{0}.{1}  Leaving", typeName, methodName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method is to be called at the end of a method. Writes after method execution.
        /// </summary>
        /// <param name="returnValue">Return value of the method.</param>
        public static void TraceVerboseLeaving(object returnValue)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.DebugFormat("{0}  Leaving - returned {1}", GetMember(), returnValue ?? "NULL");
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method is to be called at the end of a method. Writes after method execution.
        /// This overload of the method is equivalent to the other,
        /// with the difference that you can pass in the Type name and Method name.
        /// The passed-in values are written, rather than looking up the method information via reflection.
        /// This can be used for performance reasons.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="returnValue">The return value.</param>
        public static void TraceVerboseLeavingTM(string typeName, string methodName, object returnValue)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.DebugFormat("{0}.{1}  Leaving - returned {2}", typeName, methodName, returnValue ?? "NULL");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="args">The args.</param>
        [StringFormatMethod("message")]
        public static void TraceError(string message, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Error($"{GetMember()}  {SafeStringFormat(message, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like TM[string, string, string, object[]] method.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        [StringFormatMethod("message")]
        public static void TraceErrorTM(string typeName, string methodName, string message, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Error($"{typeName}.{methodName}  {SafeStringFormat(message, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the warning.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="args">The args.</param>
        [StringFormatMethod("message")]
        public static void TraceWarning(string message, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Warn($"{GetMember()}  {SafeStringFormat(message, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like TM[string, string, string, object[]] method.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        [StringFormatMethod("message")]
        public static void TraceWarningTM(string typeName, string methodName, string message, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Warn($"{typeName}.{methodName}  {SafeStringFormat(message, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the report of the exception and writes it as warning.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public static void TraceWarning(Exception exception)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Warn($"{GetMember()}  {ExceptionReport.Create(exception)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like TraceWarning TM method.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="exception">The exception.</param>
        public static void TraceWarningTM(string typeName, string methodName, Exception exception)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Warn($"{typeName}.{methodName}  {ExceptionReport.Create(exception)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the report of the exception with additional message and writes the message as warning.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="additionalMessage">The additional message.</param>
        /// <param name="args">The arguments.</param>
        [StringFormatMethod("additionalMessage")]
        public static void TraceWarning(Exception exception, string additionalMessage, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Warn($"{GetMember()}  {ExceptionReport.Create(exception, additionalMessage, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like TM[string, string, string, object[]] method.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="additionalMessage">The additional message.</param>
        /// <param name="args">The arguments.</param>
        [StringFormatMethod("additionalMessage")]
        public static void TraceWarningTM(string typeName, string methodName, Exception exception, string additionalMessage, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Warn($"{typeName}.{methodName}  {ExceptionReport.Create(exception, additionalMessage, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the information.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="args">The args.</param>
        [StringFormatMethod("message")]
        public static void TraceInformation(string message, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Info($"{GetMember()}  {SafeStringFormat(message, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like TM[string, string, string, object[]] method.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The args.</param>
        [StringFormatMethod("message")]
        public static void TraceInformationTM(string typeName, string methodName, string message, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Info($"{typeName}.{methodName}  {SafeStringFormat(message, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes message into the log that is supposed to be read by a future analysis.
        /// </summary>
        /// <param name="message">Message to be written.</param>
        /// <remarks>
        /// This methods writes a message in [LR]&lt;message&gt; format.
        /// Here: [LR] means Local Recording (one of Logging Recording term).
        /// </remarks>
        public static void TraceBusinessTask(string message)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Info($"[LR] {message}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like TraceBusinessTask[string] method.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        [StringFormatMethod("message")]
        public static void TraceBusinessTask(string message, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Info($"[LR] {SafeStringFormat(message, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Output that marks the beginning of a performance scenario.
        /// </summary>
        /// <param name="performanceScenario">User input.
        /// <example>Example: CaseNote:GetById.</example>
        /// </param>
        public static void TracePerformanceStart(string performanceScenario)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Info($"[LR_PERF_START] {performanceScenario}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Output that marks the ending of a performance scenario.
        /// </summary>
        /// <param name="performanceScenario">User input.
        /// <example>Example: CaseNote:GetById.</example>
        /// </param>
        public static void TracePerformanceEnd(string performanceScenario)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Info($"[LR_PERF_END] {performanceScenario}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Written when a performance scenario id is used to represent the start of a measured block of code.
        /// Typically used when starting and stopping the stopwatch within different call stack frames. 
        /// </summary>
        /// <param name="performanceScenario">The performance scenario.</param>
        /// <param name="id">The id (typically a trace id).</param>
        /// <param name="startTime">The start time.</param>
        public static void TracePerformanceStart(string performanceScenario, string id, DateTime startTime)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Info($"[LR_PERF_START] {performanceScenario} ID: {id} TimeStamp: {startTime.ToString("yyyy-MM-dd HH:mm:ss.fff")}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Written when a performance scenario id is used to represent the end of a measured block of code.
        /// </summary>
        /// <param name="performanceScenarioId">The performance scenario id.</param>
        /// <param name="endTime">The end time.</param>
        public static void TracePerformanceEnd(string performanceScenarioId, DateTime endTime)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Info($"[LR_PERF_END] {performanceScenarioId} TimeStamp: {endTime.ToString("yyyy-MM-dd HH:mm:ss.fff")}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Written when an external request is made that takes time for the system to process.
        /// </summary>
        /// <param name="externalDependency">The external dependency.</param>
        /// <param name="request">The request.</param>
        public static void TraceExternalRequestStart(ExternalDependency externalDependency, string request)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Info($"[LR_EXT_{externalDependency.ToString().ToUpper()}_START] {request}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Written when an external request returns its result.
        /// </summary>
        /// <param name="externalDependency">The external dependency.</param>
        /// <param name="request">The request.</param>
        public static void TraceExternalRequestEnd(ExternalDependency externalDependency, string request)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Info($"[LR_EXT_{externalDependency.ToString().ToUpper()}_END] {request}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Used to signal the start of a call into an internal system that shares performance reporting with the current system.
        /// </summary>
        /// <param name="internalDependency">The internal dependency.</param>
        /// <param name="request">The request.</param>
        public static void TraceInternalRequestStart(InternalDependency internalDependency, string request)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Info($"[LR_INT_{internalDependency.ToString().ToUpper()}_START] {request}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Used to signal the end of a call into an internal system that shares performance reporting with the current system.
        /// </summary>
        /// <param name="internalDependency">The internal dependency.</param>
        /// <param name="request">The request.</param>
        public static void TraceInternalRequestEnd(InternalDependency internalDependency, string request)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Info($"[LR_INT_{internalDependency.ToString().ToUpper()}_END] {request}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes Debug messages.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        [StringFormatMethod("message")]
        public static void TraceVerbose(string message, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Debug($"{GetMember()}  {SafeStringFormat(message, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes Debug messages. The message is taken via Func &lt;string&gt; delegate and is evaluated only when Debug Level is true.
        /// </summary>
        /// <param name="msgFunc">The message delegate.</param>
        public static void TraceVerboseLazy(Func<string> msgFunc)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                if (logger.IsDebugEnabled)
                {
                    logger.Debug(msgFunc());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like TM[string, string, string, object[]] method.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        [StringFormatMethod("message")]
        public static void TraceVerboseTM(string typeName, string methodName, string message, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Debug($"{typeName}.{methodName}  {SafeStringFormat(message, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the report of the exception and writes it as error.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="additionalMessage">The additional message.</param>
        /// <param name="args">The arguments.</param>
        [StringFormatMethod("additionalMessage")]
        public static void TraceException(Exception exception, string additionalMessage, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Error($"{GetMember()}  {ExceptionReport.Create(exception, additionalMessage, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like TM[string, string, string, object[]] method.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="additionalMessage">The additional message.</param>
        /// <param name="args">The arguments.</param>
        [StringFormatMethod("additionalMessage")]
        public static void TraceExceptionTM(string typeName, string methodName, Exception exception, string additionalMessage, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Error($"{typeName}.{methodName}  {ExceptionReport.Create(exception, additionalMessage, args)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the report of the exception and writes it as error.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public static void TraceException(Exception exception)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Error($"{GetMember()}  {ExceptionReport.Create(exception)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like TM[string, string, string, object[]] method.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="exception">The exception.</param>
        public static void TraceExceptionTM(string typeName, string methodName, Exception exception)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(Assembly.GetCallingAssembly().GetName().Name);

                logger.Error($"{typeName}.{methodName}  {ExceptionReport.Create(exception)}");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the informational message to the specified log.
        /// </summary>
        /// <param name="loggerName">Name of the logger.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        [StringFormatMethod("message")]
        public static void TraceInformationCustomLogger(string loggerName, string message, params object[] args)
        {
            try
            {
                InitializeLogEnvironment();

                ILog logger = LogManager.GetLogger(loggerName);

                logger.Info(SafeStringFormat(message, args));
            }
            catch
            {
            }
        }

        public static string StandardLogFileName
        {
            get
            {
                InitializeLogEnvironment();
                
                var rollingFileAppender =
                    LogManager.GetAllRepositories().Select(r => r.GetAppenders().FirstOrDefault(a => a.Name.Equals("StandardLogAppender"))).FirstOrDefault(a => a is RollingFileAppender) as 
                                                                                                                    RollingFileAppender;

                return rollingFileAppender?.File;
            }
        }
    }
}
