namespace SeldeVan.Waf.BsActionControllers.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using SeldeVan.Baf.Utility.Interfaces.BsAction;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.BsActionControllers.Common.Common;
    using SeldeVan.Waf.BsActionControllers.Common.Evaluators;
    using SeldeVan.Waf.ProductService.Services;

    /// <summary>
    /// The application controller base. All application specific controllers should be inherited from this class.
    /// </summary>
    public abstract class ApplicationControllerBase : IBsActionController
    {
        private static readonly IList<string> ExecutedBsActionModules = new List<string>();

        private readonly IEvaluatorResultLogger _evaluatorResultLogger;

        private IEvaluator _closeEvaluator;

        private IEvaluator _enableEvaluator;

        private IEvaluator _makeVisibleEvaluator;

        protected bool FilesAreEmbeddedResources { get; set; }

        protected string LogicToCloseFilename { get; set; }

        protected string LogicToEnableFilename { get; set; }

        protected string LogicToMakeVisibleFilename { get; set; }

        protected const string DefaultLogicToCloseFilename = "LogicToClose.xml";

        protected const string DefaultLogicToEnableFilename = "LogicToEnable.xml";

        protected const string DefaultLogicToMakeVisibleFilename = "LogicToMakeVisible.xml";

        protected Product latestSelectedProduct = null;

        /// <summary>
        /// Gets the close evaluator.
        /// </summary>
        protected IEvaluator CloseEvaluator
        {
            get
            {
                return _closeEvaluator ?? (_closeEvaluator = CreateCloseEvaluator());
            }
        }

        /// <summary>
        /// Gets the enable evaluator.
        /// </summary>
        protected IEvaluator EnableEvaluator
        {
            get
            {
                return _enableEvaluator ?? (_enableEvaluator = CreateEnableEvaluator());
            }
        }

        /// <summary>
        /// Gets the visibility evaluator.
        /// </summary>
        protected IEvaluator MakeVisibleEvaluator
        {
            get
            {
                return _makeVisibleEvaluator ?? (_makeVisibleEvaluator = CreateMakeVisibleEvaluator());
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationControllerBase"/> class.
        /// </summary>
        protected ApplicationControllerBase()
            : this(DefaultLogicToCloseFilename, DefaultLogicToEnableFilename, DefaultLogicToMakeVisibleFilename)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationControllerBase"/> class using embedded XmlResourceFiles in current assembly.
        /// </summary>
        /// <param name="logicToCloseFilename">
        /// Logic to Close filename.
        /// </param>
        /// <param name="logicToEnableFilename">
        /// Logic to Enable filename.
        /// </param>
        /// <param name="logicToMakeVisibleFilename">
        /// Logic to Show filename.
        /// </param>
        protected ApplicationControllerBase(string logicToCloseFilename, string logicToEnableFilename, string logicToMakeVisibleFilename)
            : this(true, logicToCloseFilename, logicToEnableFilename, logicToMakeVisibleFilename, EvaluatorResultLogger.Default)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationControllerBase"/> class.
        /// </summary>
        /// <param name="isEmbeddedResource">
        /// True if the files are embedded resources.
        /// </param>
        /// <param name="logicToCloseFilename">
        /// Logic to Close filename.
        /// </param>
        /// <param name="logicToEnableFilename">
        /// Logic to Enable filename.
        /// </param>
        /// <param name="logicToMakeVisibleFilename">
        /// Logic to Show filename.
        /// </param>
        /// <param name="evaluatorResultLogger">
        /// The evaluator result logger.
        /// </param>
        protected ApplicationControllerBase(bool isEmbeddedResource, string logicToCloseFilename, string logicToEnableFilename, string logicToMakeVisibleFilename, IEvaluatorResultLogger evaluatorResultLogger)
        {
            if (string.IsNullOrEmpty(logicToCloseFilename))
            {
                throw new ArgumentNullException("logicToCloseFilename");
            }

            if (string.IsNullOrEmpty(logicToEnableFilename))
            {
                throw new ArgumentNullException("logicToEnableFilename");
            }

            if (string.IsNullOrEmpty(logicToMakeVisibleFilename))
            {
                throw new ArgumentNullException("logicToMakeVisibleFilename");
            }

            if (evaluatorResultLogger == null)
            {
                throw new ArgumentNullException("evaluatorResultLogger");
            }

            FilesAreEmbeddedResources = isEmbeddedResource;

            this.LogicToCloseFilename = logicToCloseFilename;
            this.LogicToEnableFilename = logicToEnableFilename;
            this.LogicToMakeVisibleFilename = logicToMakeVisibleFilename;
            this._evaluatorResultLogger = evaluatorResultLogger;

            Tracer.TraceInformation("ApplicationControllerBase Constructor succeeded running, Type: " + this.GetType().ToString());
        }

        #region IBsActionController Members

        /// <summary>
        /// Invokes this instance.
        /// </summary>
        /// <returns>
        /// A BsActionResponse value.
        /// </returns>
        public virtual BsActionResponse Invoke()
        {
            this.ControlExecutionFlow();

            var result = this.Evaluate(new EvaluationData(ref latestSelectedProduct));

            return result;
        }

        /// <summary>
        /// Invokes the specified evaluation data.
        /// </summary>
        /// <param name="evaluationData">
        /// A IEvaluationData.
        /// </param>
        /// <returns>
        /// A BsActionResponse value.
        /// </returns>
        public virtual BsActionResponse Invoke(IEvaluationData evaluationData)
        {
            this.ControlExecutionFlow();

            var result = this.Evaluate(evaluationData);

            return result;
        }

        #endregion

        #region Private Methods

        private IEvaluator CreateCloseEvaluator()
        {
            IEvaluator evaluator;

            using (var deserializer = CreateCloseEvaluatorDeserializer())
            {
                evaluator = deserializer.Deserialize();
            }

            return evaluator;
        }

        private BooleanLogicDeserializer CreateCloseEvaluatorDeserializer()
        {
            return CreateEvaluatorDeserializer(this.LogicToCloseFilename);
        }

        private IEvaluator CreateEnableEvaluator()
        {
            IEvaluator evaluator;

            using (var deserializer = CreateEnableEvaluatorDeserializer())
            {
                evaluator = deserializer.Deserialize();
            }

            return evaluator;
        }

        private BooleanLogicDeserializer CreateEnableEvaluatorDeserializer()
        {
            return CreateEvaluatorDeserializer(this.LogicToEnableFilename);
        }

        private IEvaluator CreateMakeVisibleEvaluator()
        {
            IEvaluator evaluator;

            using (var deserializer = CreateMakeVisibleEvaluatorDeserializer())
            {
                evaluator = deserializer.Deserialize();
            }

            return evaluator;
        }

        private BooleanLogicDeserializer CreateMakeVisibleEvaluatorDeserializer()
        {
            return CreateEvaluatorDeserializer(this.LogicToMakeVisibleFilename);
        }

        private BooleanLogicDeserializer CreateEvaluatorDeserializer(string fileName)
        {
            BooleanLogicDeserializer deserializer;

            if (this.FilesAreEmbeddedResources)
            {
                deserializer = new BooleanLogicDeserializer(this.GetEmbeddedStreamInDefaultNamespace(fileName));
            }
            else
            {
                deserializer = new BooleanLogicDeserializer(fileName);
            }

            return deserializer;
        }

        private BsActionResponse Evaluate(IEvaluationData evaluationData)
        {
            var toClose = this.CloseEvaluator.Evaluate(evaluationData, _evaluatorResultLogger);

            var toEnable = this.EnableEvaluator.Evaluate(evaluationData, _evaluatorResultLogger);
            var toMakeVisible = this.MakeVisibleEvaluator.Evaluate(evaluationData, _evaluatorResultLogger);

            var response = GetBsActionFromConditions(toClose, toEnable, toMakeVisible);

            Tracer.TraceInformation(string.Format("Module '{0}' executed [BsAction: {1} | LinkStatus: {2} | LinkVisibility: {3}]", GetType().Name, response.BsAction, response.LinkStatus, response.LinkVisibility));

            return response;
        }

        private void ControlExecutionFlow()
        {
            var executedBsActionModule = GetType().AssemblyQualifiedName;
            if (ExecutedBsActionModules.Contains(executedBsActionModule))
            {
                ExecutedBsActionModules.Clear();
                Domains.ConnectivityManager.Instance.Refresh();
                Domains.PartnerDataManager.Instance.Refresh();
                Domains.ProductManager.Instance.Refresh();
                Domains.SecurityManager.Instance.Refresh();
            }

            ExecutedBsActionModules.Add(executedBsActionModule);
        }

        #endregion

        /// <summary>
        /// Creates a <see cref="BsActionResponse"/> instance based on provided parameters
        /// </summary>
        /// <param name="toClose">
        /// To close
        /// </param>
        /// <param name="toEnable">
        /// To enable
        /// </param>
        /// <param name="toMakeVisible">
        /// If true, make link visible
        /// </param>
        /// <returns>
        /// A <see cref="BsActionResponse"/> instance built from provided parameters
        /// </returns>
        public static BsActionResponse GetBsActionFromConditions(bool toClose, bool toEnable, bool toMakeVisible)
        {
            var bsAction = toClose ? BsAction.Close : BsAction.NoAction;
            var linkStatus = toEnable ? LinkStatus.Enabled : LinkStatus.Disabled;
            var linkVisibility = toMakeVisible ? LinkVisibility.Visible : LinkVisibility.Hidden;

            var response = new BsActionResponse(bsAction, linkStatus, linkVisibility);
            return response;
        }

        /// <summary>
        /// Gets embedded stream in default namespace.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// Is thrown if provided <paramref name="filename"/> is null or an empty string.
        /// </exception>
        /// <param name="filename">
        /// The filename.
        /// </param>
        /// <returns>
        /// The <see cref="Stream"/>.
        /// </returns>
        protected Stream GetEmbeddedStreamInDefaultNamespace(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException("filename");
            }

            var defaultNamespace = GetType().Namespace;

            return GetType().Assembly.GetManifestResourceStream(string.Format("{0}.{1}", defaultNamespace, filename));
        }
    }
}
