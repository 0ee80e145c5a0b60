/*
 * Turns product-history operation steps into UI step-information objects using the shared
 * AutoMapper instance, then adds data according to the mapped object's runtime type.
 * ConvertOperationStep maps the step and then calls every AddInfoIf helper in a fixed order. Each
 * helper does nothing unless the mapped object has its type; when it does, the helper casts the
 * source step and copies a localized title or test name. For software downloads, the nodes before
 * and after are turned into AffectedNode lists, given ECU captions and product-service software
 * captions, paired by node id and marked with added or removed part status. Smaller helpers pick
 * the concrete information type for parameter and measured-value steps, turn step types and
 * operation names into enums, and sort node ids by architecture.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using AutoMapper;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Common;
    using SeldeVan.Waf.EswManagement.Services;
    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.ProductHistory.Ui.Configuration;
    using SeldeVan.Waf.ProductHistory.Ui.Domain;
    using SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps;
    using SeldeVan.Waf.ProductHistory.Ui.Proxies;
    using SeldeVan.Waf.ProductService.Services;
    using SeldeVan.Waf.ProductService.Services.SystemTasks;
    using SeldeVan.Waf.Services.Common;
    using SeldeVan.Waf.Utility.Common;

    using ChassisId = SeldeVan.Waf.Services.Common.ChassisId;
    using Operation = SeldeVan.Waf.EswManagement.Services.Operation;
    using Node = SeldeVan.Waf.ProductHistory.Services.Node;
    using HwSwModule = SeldeVan.Waf.ProductHistory.Services.HwSwModule;
    using OperationTypeEnum = SeldeVan.Waf.ProductHistory.Ui.Domain.OperationTypeEnum;

    using ProjectResources = SeldeVan.Waf.ProductHistory.Ui.Common.Resources;

    /// <summary>
    /// Stateless apart from the mapper, so each conversion depends only on its arguments and on the
    /// services passed in.
    /// </summary>
    internal static class OperationStepConversions
    {
        /// <summary>
        /// Module types are compared against these values after upper-casing, so "mainhw" and
        /// "MainHw" also match; MAINHW parts are shown with the part type ECU.
        /// </summary>
        private const string Mainhw = "MAINHW";
        private const string Hw = "HW";
        private const string Ecu = "ECU";

        /// <summary>
        /// Set once by the static constructor from AutoMapperConfiguration and then used by every
        /// mapping call in this class.
        /// </summary>
        private static IMapper mapper;

        static OperationStepConversions()
        {
            mapper = AutoMapperConfiguration.Mapper;
        }

        /// <summary>
        /// Returns null when the step is neither a ParameterProgramming nor a MeasuredValue.
        /// Parameter programming is tried first, and the measured-value branch runs only when that
        /// attempt returns null.
        /// </summary>
        internal static OperationStepInformation MapStepHavingSeveralPossibleDestinations(OperationStep step)
        {
            return MapParameterProgramming(step) ?? MapMeasuredValue(step);
        }

        private static OperationStepInformation MapParameterProgramming(OperationStep step)
        {
            ParameterProgramming parameterProgramming = step as ParameterProgramming;
            if (parameterProgramming == null)
            {
                return null;
            }

            // A null or empty ValueAfter produces a parameter readout. Any other value produces a
            // parameter programming step.
            if (string.IsNullOrEmpty(parameterProgramming.ValueAfter))
            {
                return mapper.Map<ParameterProgramming, ParameterReadoutOperationStepInformation>(parameterProgramming);
            }

            return mapper.Map<ParameterProgramming, ParameterProgrammingOperationStepInformation>(parameterProgramming);
        }

        private static OperationStepInformation MapMeasuredValue(OperationStep step)
        {
            MeasuredValue measuredValue = step as MeasuredValue;
            if (measuredValue == null)
            {
                return null;
            }

            // Only when both probe points are null or empty is the step a plain measured value. If
            // either the red or the black probe point is set, it becomes an electrical test.
            if (string.IsNullOrEmpty(measuredValue.ProbePointRed) && string.IsNullOrEmpty(measuredValue.ProbePointBlack))
            {
                return mapper.Map<MeasuredValue, MeasuredValueOperationStepInformation>(measuredValue);
            }

            return mapper.Map<MeasuredValue, ElectricalTestOperationStepInformation>(measuredValue);
        }

        /// <summary>
        /// Falls back to Operation.None when TryConvertToEnum cannot turn the name into an
        /// Operation value.
        /// </summary>
        internal static Operation SetSwdlOperation(string swdlOperation)
        {
            Operation operationType;
            if (swdlOperation.TryConvertToEnum(out operationType))
            {
                return operationType;
            }

            return Operation.None;
        }

        /// <summary>
        /// Returns the enum boxed as object. Any step type other than Routine, Parameterprogramming
        /// and SWDL maps to Test, including values not named in the switch.
        /// </summary>
        internal static object SetOperationType(OperationStepTypes operationStepType)
        {
            switch (operationStepType)
            {
                case OperationStepTypes.Routine:
                    return OperationTypeEnum.Routine;
                case OperationStepTypes.Parameterprogramming:
                    return OperationTypeEnum.ParameterProgramming;
                case OperationStepTypes.SWDL:
                    return OperationTypeEnum.SoftwareDownload;
                default:
                    return OperationTypeEnum.Test;
            }
        }

        /// <summary>
        /// Each helper below casts the source step to the type that matches the mapped information
        /// type. This only works if the mapper produces, for example,
        /// CalibrationOperationStepInformation only from Calibration steps; a mismatch throws
        /// InvalidCastException. For a given step, only the helper whose type matches the mapped
        /// object does any work.
        /// </summary>
        internal static OperationStepInformation ConvertOperationStep(
            OperationStep step, 
            string userPreferredLanguageCode, 
            ChassisId chassisId,
            IProductServiceProxy productServiceProxy,
            INodeCaptionLookupFactory nodeCaptionLookupFactory,
            INodeIdStringParser nodeIdStringParser)
        {
            OperationStepInformation stepInformation = mapper.Map<OperationStep, OperationStepInformation>(step);
            AddInfoIfSoftwareDownload(stepInformation, step, chassisId, productServiceProxy, nodeCaptionLookupFactory, nodeIdStringParser);
            AddInfoIfCalibration(stepInformation, step, userPreferredLanguageCode);
            AddInfoIfMeasuredValue(stepInformation, step, userPreferredLanguageCode);
            AddInfoIfElectricalTest(stepInformation, step, userPreferredLanguageCode);
            AddInfoIfUserInput(stepInformation, step, userPreferredLanguageCode);
            AddInfoIfRootcause(stepInformation, step, userPreferredLanguageCode);
            return stepInformation;
        }

        /// <summary>
        /// Only software-download information triggers the node conversion, which calls the caption
        /// lookup factory and the product service.
        /// </summary>
        private static void AddInfoIfSoftwareDownload(
            OperationStepInformation stepInformation, 
            OperationStep step, 
            ChassisId chassisId,
            IProductServiceProxy productServiceProxy,
            INodeCaptionLookupFactory nodeCaptionLookupFactory,
            INodeIdStringParser nodeIdStringParser)
        {
            SoftwareDownloadOperationStepInformation swdlStepInformation = stepInformation as SoftwareDownloadOperationStepInformation;
            if (swdlStepInformation != null)
            {
                AddAffectedNodeInformations(
                    swdlStepInformation, step, chassisId, productServiceProxy, nodeCaptionLookupFactory, nodeIdStringParser);
            }
        }

        private static void AddInfoIfCalibration(OperationStepInformation stepInformation, OperationStep step, string userPreferredLanguageCode)
        {
            CalibrationOperationStepInformation calibrationStepInformation = stepInformation as CalibrationOperationStepInformation;
            if (calibrationStepInformation == null)
            {
                return;
            }

            // A null Title gives an empty string through GetUserPreferredText, not an exception.
            TwoLangText title = ((Calibration)step).Title;
            calibrationStepInformation.Title = title.GetUserPreferredText(userPreferredLanguageCode);
        }

        private static void AddInfoIfMeasuredValue(OperationStepInformation stepInformation, OperationStep step, string userPreferredLanguageCode)
        {
            MeasuredValueOperationStepInformation measuredValueStepInformation = stepInformation as MeasuredValueOperationStepInformation;
            if (measuredValueStepInformation == null)
            {
                return;
            }

            TwoLangText title = ((MeasuredValue)step).Title;
            measuredValueStepInformation.Title = title.GetUserPreferredText(userPreferredLanguageCode);
        }

        private static void AddInfoIfRootcause(OperationStepInformation stepInformation, OperationStep step, string userPreferredLanguageCode)
        {
            RootcauseLoggingOperationStepInformation rootcauseStepInformation = stepInformation as RootcauseLoggingOperationStepInformation;
            if (rootcauseStepInformation == null)
            {
                return;
            }

            TwoLangText testName = ((RootcauseLogging)step).TestName;
            rootcauseStepInformation.TestName = testName.GetUserPreferredText(userPreferredLanguageCode);
        }

        private static void AddInfoIfElectricalTest(OperationStepInformation stepInformation, OperationStep step, string userPreferredLanguageCode)
        {
            ElectricalTestOperationStepInformation electricalTestStepInformation = stepInformation as ElectricalTestOperationStepInformation;
            if (electricalTestStepInformation == null)
            {
                return;
            }

            // Electrical-test information is mapped from MeasuredValue steps (see
            // MapMeasuredValue), which is why the step is cast to MeasuredValue here.
            TwoLangText title = ((MeasuredValue)step).Title;
            electricalTestStepInformation.Title = title.GetUserPreferredText(userPreferredLanguageCode);
        }

        private static void AddInfoIfUserInput(OperationStepInformation stepInformation, OperationStep step, string userPreferredLanguageCode)
        {
            UserInputOperationStepInformation userInputStepInformation = stepInformation as UserInputOperationStepInformation;
            if (userInputStepInformation == null)
            {
                return;
            }

            TwoLangText title = ((UserInput)step).Title;
            userInputStepInformation.Title = title.GetUserPreferredText(userPreferredLanguageCode);
        }

        /// <summary>
        /// Builds the before/after pairs for each node of a software download and stores them on
        /// the step information. The runtime type is compared exactly, so a subclass of
        /// SoftwareDownload is rejected with InvalidCastException, just as a step of any other type
        /// is.
        /// </summary>
        private static void AddAffectedNodeInformations(
            SoftwareDownloadOperationStepInformation stepInformation,
            OperationStep step,
            ChassisId chassisId,
            IProductServiceProxy productServiceProxy,
            INodeCaptionLookupFactory nodeCaptionLookupFactory,
            INodeIdStringParser nodeIdStringParser)
        {
            if (step == null)
            {
                throw new ArgumentNullException("step");
            }

            if (step.GetType() != typeof(SoftwareDownload))
            {
                throw new InvalidCastException("step has to be of type SoftwareDownload");
            }

            SoftwareDownload swDownload = (SoftwareDownload)step;
            // Each of the two conversions sends its own software-caption request, so each download
            // step makes two product-service calls.
            var nodesBeforeSwDownload = ConvertToAffectedNodeList(chassisId, swDownload.NodesBefore, NodeComparisonState.Before, productServiceProxy, nodeCaptionLookupFactory, nodeIdStringParser);
            var nodesAfterSwdl = ConvertToAffectedNodeList(chassisId, swDownload.NodesAfter, NodeComparisonState.After, productServiceProxy, nodeCaptionLookupFactory, nodeIdStringParser);
            // The list starts with one entry per before-node, each with After unset. After-nodes
            // are then merged into it.
            List<AffectedNodeInformation> affectedNodeInformations = nodesBeforeSwDownload.Select(nodeBefore => new AffectedNodeInformation { Before = nodeBefore }).ToList();
            foreach (AffectedNode nodeAfter in
                nodesAfterSwdl)
            {
                // Matches on the node id text, and the first entry with an equal id wins. Example:
                // before nodes A and B, after nodes B and C give three entries: A with only
                // Before, B with both, C with only After.
                AffectedNodeInformation affectedNodeInformation =
                    affectedNodeInformations.FirstOrDefault(
                        n => n.Before != null && n.Before.NodeId.ToString(CultureInfo.InvariantCulture) == nodeAfter.NodeId.ToString(CultureInfo.InvariantCulture));
                // An after-node with no matching before-node gets a new entry whose Before stays
                // null. Before-nodes with no match keep After null.
                if (affectedNodeInformation == null)
                {
                    affectedNodeInformation = new AffectedNodeInformation();
                    affectedNodeInformations.Add(affectedNodeInformation);
                }

                affectedNodeInformation.After = nodeAfter;
            }

            // Statuses are only set for entries that have both sides, after pairing is complete.
            FillStatusValues(affectedNodeInformations);
            stepInformation.AffectedNodeInformations = affectedNodeInformations;
        }

        /// <summary>
        /// Creates one AffectedNode per source node, copying every module as a SwHwPart. The ECU
        /// serial number comes from the first HW or MAINHW module, or is empty if there is none.
        /// </summary>
        private static IEnumerable<AffectedNode> ConvertToAffectedNodeList(
            ChassisId chassisId, 
            IEnumerable<Node> nodeList, 
            NodeComparisonState beforeAfter, 
            IProductServiceProxy productServiceProxy,
            INodeCaptionLookupFactory nodeCaptionLookupFactory,
            INodeIdStringParser nodeIdStringParser)
        {
            List<AffectedNode> affectedList = new List<AffectedNode>();
            foreach (Node node in nodeList)
            {
                HwSwModule hwModule = node.HwSwModules.FirstOrDefault(x => x.ModuleType.ToUpper() == Hw || x.ModuleType.ToUpper() == Mainhw);
                // MAINHW modules become parts of type ECU. All other modules keep their module
                // type exactly as given, including its case.
                affectedList.Add(new AffectedNode { BeforeAfter = beforeAfter, EcuSerialNumber = hwModule != null ? hwModule.SerialNumber : string.Empty, NodeId = node.NodeId.ToStringOrDefault(), SwHwParts = node.HwSwModules.Select(x => new SwHwPart { PartType = x.ModuleType.ToUpper() == Mainhw ? Ecu : x.ModuleType, SwHwPartNo = x.PartNo }).ToList(), NodeTemplateId = node.NodeTemplateId });
            }

            // Must run before FillSoftwareCaptions. UpdateCaptions copies EcuDescription into HW
            // and ECU parts, so reversing the order would leave those parts without the node
            // caption.
            FillEcuDescriptions(chassisId, affectedList, nodeCaptionLookupFactory, nodeIdStringParser);
            FillSoftwareCaptions(affectedList, productServiceProxy);
            return affectedList;
        }

        /// <summary>
        /// Compares parts by part number only for entries that have both a before and an after
        /// node. Example: before parts P1 and P2, after parts P2 and P3 mark P1 as removed and P3
        /// as added. P2 keeps whatever status it already had.
        /// </summary>
        private static void FillStatusValues(List<AffectedNodeInformation> affectedUnitList)
        {
            foreach (AffectedNodeInformation affectedNodesInformation in affectedUnitList)
            {
                AffectedNode beforeSwDownloadNode = affectedNodesInformation.Before;
                AffectedNode afterSwDownloadNode = affectedNodesInformation.After;

                if (beforeSwDownloadNode != null && afterSwDownloadNode != null)
                {
                    foreach (SwHwPart beforePart in beforeSwDownloadNode.SwHwParts)
                    {
                        // Equals is an ordinal, case-sensitive string comparison, so part numbers
                        // that differ only in case count as different parts.
                        if (afterSwDownloadNode.SwHwParts.Count(ap => ap.SwHwPartNo.Equals(beforePart.SwHwPartNo)) == 0)
                        {
                            beforePart.Status = ProjectResources.UiTexts.strSwdlRemoved;
                        }
                    }

                    foreach (SwHwPart afterPart in afterSwDownloadNode.SwHwParts)
                    {
                        if (beforeSwDownloadNode.SwHwParts.Count(bp => bp.SwHwPartNo.Equals(afterPart.SwHwPartNo)) == 0)
                        {
                            afterPart.Status = ProjectResources.UiTexts.strSwdlAdded;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses all node ids in one call and builds one caption lookup for every id that parsed.
        /// The returned dictionary is keyed by the original id string. Nodes whose id did not parse
        /// get no EcuDescription.
        /// </summary>
        private static void FillEcuDescriptions(ChassisId serviceChassisId, IList<AffectedNode> affectedNodeList, INodeCaptionLookupFactory nodeCaptionLookupFactory, INodeIdStringParser nodeIdStringParser)
        {
            var nodeIds = nodeIdStringParser.TryParseAll(affectedNodeList.Select(n => n.NodeId));
            // The service chassis id is converted to the other ChassisId type through its string
            // form.
            var nodeLookup = new SeldeVan.Waf.Common.ChassisId(serviceChassisId.ToString());
            var captionsLookup = nodeCaptionLookupFactory.Create(nodeLookup, nodeIds.Values);

            foreach (var node in affectedNodeList)
            {
                if (nodeIds.ContainsKey(node.NodeId))
                {
                    var operationStepNodeId = nodeIds[node.NodeId];
                    node.EcuDescription = captionsLookup.LookUpNodeCaptionFor(operationStepNodeId);
                }
            }
        }

        public static ArchitectureType GetArchitectureType(string nodeId)
        {
            if ((nodeId.Contains("[") && nodeId.Contains("]")) || nodeId.Count(x => x.Equals('.')) == 2)
            {
                return SeldeVan.Waf.Services.Common.ArchitectureType.Subnet;
            }

            return SeldeVan.Waf.Services.Common.ArchitectureType.MultiplexNode;
        }

        /// <summary>
        /// Request software captions and fill AffectedNode SwParts
        /// </summary>
        /// <param name="affectedNodeList"> AffectedNode list</param>
        /// <param name="productServiceProxy"> IProductServiceProxy </param>
        internal static void FillSoftwareCaptions(IList<AffectedNode> affectedNodeList, IProductServiceProxy productServiceProxy)
        {
            Tracer.TraceVerboseEntered();
            // Sends a single task that covers every part of every node in the list.
            IList<GetSoftwareCaptionsTask> tasks = new List<GetSoftwareCaptionsTask> { CreateGetSoftwareCaptionsTask(affectedNodeList) };

            var getSoftwareCaptionsResponses =
                productServiceProxy.ExecuteSystemRequest<GetSoftwareCaptionsTask, GetSoftwareCaptionsResponse>(tasks);

            // Only the first response is used. An error in it becomes an ApplicationException with
            // the error description, and then no captions are updated.
            var swCaptionsResponse = getSoftwareCaptionsResponses[0];
            if (swCaptionsResponse.Error != null)
            {
                throw new ApplicationException(swCaptionsResponse.Error.Description);
            }

            UpdateCaptions(affectedNodeList, swCaptionsResponse.SoftwareCaptions);
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Create GetSoftware captin task
        /// </summary>
        /// <param name="affectedNodeList">List affected Node</param>
        /// <returns>GetSoftwareCaptionsTask task</returns>
        internal static GetSoftwareCaptionsTask CreateGetSoftwareCaptionsTask(IList<AffectedNode> affectedNodeList)
        {
            // Adds one entry per part, without removing duplicates. Each entry gets the
            // architecture derived from its node's id, so the same part number can appear under
            // two architectures.
            IList<PartNumberArchitectureContainer> partNumberList = new List<PartNumberArchitectureContainer>();
            foreach (AffectedNode affectedNode in affectedNodeList)
            {
                foreach (SwHwPart swHwPart in affectedNode.SwHwParts)
                {
                    partNumberList.Add(new PartNumberArchitectureContainer { PartNumber = swHwPart.SwHwPartNo, Architecture = GetArchitectureType(affectedNode.NodeId) });
                }
            }

            return new GetSoftwareCaptionsTask { PartNumbers = partNumberList };
        }

        /// <summary>
        /// Update software captions with software descriptions from affected node
        /// </summary>
        /// <param name="affectedNodeList"> AffectedNode list </param>
        /// <param name="softwareCaptions"> List of Software Captions. </param>
        internal static void UpdateCaptions(IList<AffectedNode> affectedNodeList, IList<SoftwareCaption> softwareCaptions)
        {
            // Loops over the captions first, so the cost grows with captions × nodes × parts. A
            // part takes the caption whose part number matches exactly; if several match, the last
            // one wins.
            foreach (SoftwareCaption softwareCaption in softwareCaptions)
            {
                foreach (AffectedNode affectedNode in affectedNodeList)
                {
                    foreach (SwHwPart swHwPart in affectedNode.SwHwParts)
                    {
                        if (swHwPart.SwHwPartNo == softwareCaption.PartNumber)
                        {
                            swHwPart.Description = softwareCaption.Caption;
                        }

                        // HW and ECU parts are overwritten with the node's ECU description whether
                        // or not a caption matched. This happens only inside the caption loop, so
                        // if no captions come back these parts get no description.
                        if (swHwPart.PartType.ToUpper() == Hw || swHwPart.PartType.ToUpper() == Ecu)
                        {
                            swHwPart.Description = affectedNode.EcuDescription;
                        }
                    }
                }
            }
        }
    }
}
