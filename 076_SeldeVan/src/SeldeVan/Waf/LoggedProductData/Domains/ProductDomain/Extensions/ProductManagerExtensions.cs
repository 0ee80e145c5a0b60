/*
 * Static extension methods translating between product service types and the logged product data
 * domain types. Service parameters, parameter exceptions, errors, priorities and node ids become
 * domain Parameters, Codes, Errors and node ids, and physical nodes become ProductNodes with
 * hardware, software and data lists. No state is shared; only RemoveTea2PlusDuplicates changes its
 * arguments, rewriting its list and clearing Node on kept parameters. For TEA2Plus readouts,
 * GetTea2PlusExceptionParameters finds codes whose values differ between nodes. Passing its result
 * to RemoveTea2PlusDuplicates keeps per-node entries only for those codes.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using SeldeVan.Waf.Common.ExtensionMethods;
    using SeldeVan.Baf.Utility.Tracing;

    /// <summary>
    /// This class includes all extension methods related to the ProductManager.
    /// </summary>
    public static class ProductManagerExtensions
    {
        private const string TYPE_NAME = "ProductManagerExtensions";

        /// <summary>
        /// Checks presence only: false when LpdProduct is null or its ProductId is null or empty,
        /// true otherwise.
        /// </summary>
        public static bool HasValidProduct(this IProductManager instance)
        {
            if (instance.LpdProduct == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(instance.LpdProduct.ProductId))
            {
                return false;
            }

            return true;
        }

	    /// <summary>
	    /// Builds a new list and leaves the input untouched; null or empty input gives an empty
	    /// list. A logical node contributes only if its physical node was present and is non-null,
	    /// and only when CreateProductNode returns non-null.
	    /// </summary>
	    public static List<ProductNode> ToPhysicalNodeList(this IList<LogicalNode> logicalNodeList)
		{
			var nodeList = new List<ProductNode>();
            if (logicalNodeList != null && logicalNodeList.Count > 0)
            {
                foreach (var logicalNode in logicalNodeList)
                {
					if (logicalNode.PhysicalNodeHasBeenPresent && logicalNode.PhysicalNode != null)
					{
						var node = logicalNode.PhysicalNode.CreateProductNode();
						if (node != null)
						{
							nodeList.Add(node);
						}
					}
                }
            }
			return nodeList;
		}

	    /// <summary>
	    /// Maps between the two RequestPriorityType enums by member name, ignoring case, not by
	    /// numeric value; a name missing from the service enum makes Enum.Parse throw
	    /// ArgumentException.
	    /// </summary>
	    public static RequestPriorityType ToProductServicePrio(this Common.RequestPriorityType prio)
		{
			return (RequestPriorityType)Enum.Parse(typeof(RequestPriorityType), prio.ToString(), true);
		}

	    /// <summary>
	    /// Recurses through InnerError so the whole error chain is copied; a null error, which also
	    /// ends the chain, yields null.
	    /// </summary>
	    public static Error toProductError(this SeldeVan.Waf.ProductService.Services.Error error)
		{
			if (error == null)
			{
				return null;
			}
			Error output = new Error();
			output.Description = error.Description;
			output.ErrorCode = error.ErrorCode;
			output.InnerError = toProductError(error.InnerError);
			output.Source = error.Source;
			return output;
		}


	    /// <summary>
	    /// One Code per parameter, in input order, with duplicates kept. The node id is set only
	    /// for exactly one source node; zero or several leave it null.
	    /// </summary>
	    public static List<Code> ToCodeList(this List<ProductService.Services.Parameter> parameters)
		{
			List<Code> codes = new List<Code>();

			foreach (ProductService.Services.Parameter parameter in parameters)
			{
				NodeId nodeid = null;
                if( parameter.SourceNodes != null && parameter.SourceNodes.Count == 1)
				{
					nodeid = parameter.SourceNodes[0].CreateLPDNodeId();
				}

				codes.Add(new Code(parameter.Code, nodeid));
            }

			return codes;
		}

	    /// <summary>Split the arrayString, and returns its element pointed by the given index</summary>
	    public static string GetSubStringByIndex(this string arrayString, int index, string delimiter)
	    {
	        // Each character of delimiter is a separate separator: with ";," the string "a;b,c"
	        // splits into a, b, c, and index 2 gives "c". An index past the last piece throws
	        // IndexOutOfRangeException.
	        char[] c = delimiter.ToCharArray();
            string[] arraySplit = arrayString.Split(c);
            return arraySplit[index];
	    }

	    /// <summary>
	    /// Copies each parameter's Code and Node into a new Code, in order, with no filtering or
	    /// de-duplication.
	    /// </summary>
	    public static List<Code> ToCodeList(this List<Domains.ProductDomain.Parameter> parameters)
        {
            var codes = new List<Code>();

			foreach (Domains.ProductDomain.Parameter parameter in parameters)
			{
                var code = new Code(parameter.Code, parameter.Node);			    
				codes.Add(code);
            }
            return codes;
        }

	    /// <summary>
	    /// Removes duplicates from the list of codes. 
	    /// </summary>
	    /// <param name="codes">The list of codes</param>
	    public static List<Code> RemoveDuplicates(this List<Code> codes)
	    {
            // Uses DuplicateCodeComparer, so Ids differing only in surrounding spaces or letter
            // case collapse to one Code; every Id must be non-null for the comparer.
            return codes.Distinct(new DuplicateCodeComparer()).ToList();
	    }

	    /// <summary>
	    /// Null input gives an empty list; otherwise Ids are taken as stored, untrimmed, with order
	    /// and duplicates kept.
	    /// </summary>
	    public static List<string> ToCodeIdList(this List<Code> codes)
		{
			List<string> codeIdList = new List<string>();

            if (codes != null)
            {
                foreach (var code in codes)
                {
                    codeIdList.Add(code.Id);
                }
            }		    
		    return codeIdList;
		}		

	    public static List<Parameter> GetCanceledProductParameterReadout(this List<ProductService.Services.Parameter> parameters)
		{
			List<Parameter> productParametersToReadoutCanceled = new List<Parameter>();
            // Keeps only parameters that carry an Error. These are converted with errors kept, so
            // each returned Parameter holds just a code and a copied error.
            List<ProductService.Services.Parameter> productParametersWithError = parameters.FindAll(p => p.Error != null);
            if (productParametersWithError != null || productParametersWithError.Count > 0)
            {
                 productParametersToReadoutCanceled = productParametersWithError.ToProductParameterList(false);
            }
			return productParametersToReadoutCanceled;
		}

	    /// <summary>
		/// This method converts a list of Parameters from TSP into a list of Parameters from LPD.
		/// </summary>
		public static List<Parameter> ToProductParameterList(this List<ProductService.Services.Parameter> parameters)
		{
			// Keeps errored parameters as entries carrying only their code and error.
			return parameters.ToProductParameterList(false);
		}

		/// <summary>
		/// This method converts a list of Parameters from TSP into a list of parameters from LPD.
		/// </summary>
        public static List<Parameter> ToProductParameterList(this List<ProductService.Services.Parameter> parameters, bool ExcludeParametersWithErrors)
        {
            // Output follows input order. A parameter with an Error is dropped when the flag is
            // true. Otherwise it is kept with only its code and the error's description, code and
            // source; InnerError and values are not copied. An error-free parameter gets its XML
            // fields and its Type, parsed by enum name ignoring case.
            var result = new List<Parameter>();
            foreach (var parameter in parameters)
            {
                var productParameter = new Parameter();
                productParameter.Code = parameter.Code;
                if (parameter.Error != null)
                {
                    if (ExcludeParametersWithErrors == false)
                    {
                        productParameter.Error = new Error();
                        productParameter.Error.Description = parameter.Error.Description;
                        productParameter.Error.ErrorCode = parameter.Error.ErrorCode;
                        productParameter.Error.Source = parameter.Error.Source;
                        result.Add(productParameter);
                    }
                }
                else
                {
                    productParameter.GlobalDataAsXml = parameter.GlobalDataAsXml;
                    productParameter.MetadataAsXml = parameter.MetadataAsXml;
                    productParameter.ValueAsXml = parameter.ValueAsXml;
                    productParameter.Type = (ParameterType)Enum.Parse(typeof(ParameterType), parameter.Type.ToString(), true);

                    // If there is more than one source node, add nothing but the code.
                    if (parameter.SourceNodes != null && parameter.SourceNodes.Count == 1 && parameter.SourceNodes[0] is SeldeVan.Waf.Services.Common.Tea2NodeId)
                    {
                        // Reached only for exactly one source node of type Tea2NodeId; other node
                        // types or counts leave Node null.
                        productParameter.Node = parameter.SourceNodes[0].CreateLPDNodeId();
                    }

                    result.Add(productParameter);
                }
            }
            return result;
        }

        /// <summary>
        /// Same conversion as the two-argument ToProductParameterList, except that a single source
        /// node of any NodeId type, not only Tea2NodeId, is converted into Node.
        /// </summary>
        public static List<Parameter> ToParameterList(this List<ProductService.Services.Parameter> parameters, bool ExcludeParametersWithErrors)
        {
            var result = new List<Parameter>();
            foreach (var parameter in parameters)
            {
                var productParameter = new Parameter();
                productParameter.Code = parameter.Code;
                if (parameter.Error != null)
                {
                    if (ExcludeParametersWithErrors == false)
                    {
                        productParameter.Error = new Error();
                        productParameter.Error.Description = parameter.Error.Description;
                        productParameter.Error.ErrorCode = parameter.Error.ErrorCode;
                        productParameter.Error.Source = parameter.Error.Source;
                        result.Add(productParameter);
                    }
                }
                else
                {
                    productParameter.GlobalDataAsXml = parameter.GlobalDataAsXml;
                    productParameter.MetadataAsXml = parameter.MetadataAsXml;
                    productParameter.ValueAsXml = parameter.ValueAsXml;
                    productParameter.Type = (ParameterType)Enum.Parse(typeof(ParameterType), parameter.Type.ToString(), true);

                    // If there is more than one source node, add nothing but the code.
                    if (parameter.SourceNodes != null && parameter.SourceNodes.Count == 1)
                    {
                        productParameter.Node = parameter.SourceNodes[0].CreateLPDNodeId();
                    }

                    result.Add(productParameter);
                }
            }
            return result;
        }

        /// <summary>
        /// This method will merge the TEA2Plus parameter list with a list of exceptions
        /// </summary>
        /// <param name="parameters">the list of normal parameters that will be updated, the header parameters will be added at the end of the method execution</param>
        /// <param name="exceptionParameters">the list of exceptions that should replace the analogous parameters</param>
        public static void RemoveTea2PlusDuplicates(this List<Parameter> parameters, List<Parameter> exceptionParameters)
        {
            // Exception parameters go first, unchanged. Each normal parameter is appended only if
            // no entry with its code is there yet, so later normal parameters sharing a code are
            // also dropped. Example: exceptions A(n1), A(n2) with parameters A(n1), B(n1), B(n2)
            // give A(n1), A(n2), B with Node null.
            Tracer.TraceVerboseEntered();
            Tracer.TraceVerbose("Number of parameters before: {0}", parameters.Count);
            List<Parameter> updatedParameters = new List<Parameter>();
            updatedParameters.AddRange(exceptionParameters);

            foreach (var parameter in parameters)
            {
                if (updatedParameters.All(p => p.Code != parameter.Code))
                {
                    // Clearing Node makes the kept parameter one value for all nodes; this changes
                    // the caller's object itself.
                    parameter.Node = null;    
                    updatedParameters.Add(parameter);
                }
            }

            // Clear then AddRange works because updatedParameters is a separate list, so clearing
            // parameters does not empty the source.
            parameters.Clear();
            parameters.AddRange(updatedParameters);

            Tracer.TraceVerbose("Number of parameters after: {0}", parameters.Count);
            Tracer.TraceVerboseLeaving();
        } 
        /// <summary>
        /// This method will search in the list of parameters if there exists exceptions, which are parameters with same codes but different values.
        /// </summary>
        public static List<Parameter> GetTea2PlusExceptionParameters(this List<Parameter> parameters)
        {
            // A code counts as an exception when it occurs more than once and some value differs
            // from the first; then every parameter with that code is returned. Example: A="1",
            // A="2", B="3", B="3" yields only the two A entries.
            Tracer.TraceVerboseEntered();
            List<Parameter> exceptions = new List<Parameter>();
            // Codes and values are compared with ==, so case and spacing matter here, unlike in
            // DuplicateCodeComparer.
            List<string> parameterCodes = parameters.Select(p => p.Code).Distinct().ToList();
            foreach (var code in parameterCodes)
            {
                var parametersEquals = parameters.FindAll(c => c.Code == code);
                
                if (parametersEquals.Count() > 1 && !parametersEquals.TrueForAll(p => p.ValueAsXml == parametersEquals[0].ValueAsXml))
                {
                    exceptions.AddRange(parametersEquals);
                }
            }

            Tracer.TraceVerbose("Number of exception parameters: {0}", exceptions.Count);
            Tracer.TraceVerboseLeaving();
            return exceptions;
        }

        /// <summary>
        /// This method converts a list of ParameterExceptions from TSP into a list of Parameters from LPD.
        /// </summary>
        public static List<Parameter> ToProductParameterList(this List<ProductService.Services.ParameterException> parameters)
        {
            // Expands each exception into one Parameter per node container. Value and node id come
            // from the container; code, global data, metadata and type come from the exception. So
            // an exception with three containers gives three Parameters sharing one code.
            var result = new List<Parameter>();
            foreach (var parameter in parameters)
            {
                foreach (var lpdNode in parameter.NodeParameterContainers)
                {
                    var productParameter = new Parameter();
                    productParameter.ValueAsXml = lpdNode.ValueAsXml;
                    productParameter.Code = parameter.Code;
                    productParameter.GlobalDataAsXml = parameter.GlobalDataAsXml;
                    productParameter.MetadataAsXml = parameter.MetadataAsXml;
                    productParameter.GlobalDataAsXml = parameter.GlobalDataAsXml;
                    productParameter.Node = lpdNode.NodeId.CreateLPDNodeId();
                    productParameter.Type = (ParameterType)Enum.Parse(typeof(ParameterType), parameter.ParameterType.ToString(), true);
                    result.Add(productParameter);
                }
            }
            return result;
        }

        /// <summary>
        /// Utility method for converting LPD specific NodeId types to a generic NodeId class that can be serialized via WCF.
        /// </summary>
        public static SeldeVan.Waf.Services.Common.NodeId CreateCommonNodeId(this NodeId nodeId)
        {
			return nodeId.ReflectionCopy<SeldeVan.Waf.Services.Common.NodeId>();
        }

        public static bool IsTea2PlusNodeId(this Domains.ProductDomain.NodeId nodeId)
        {
            // A plain type test, so a null nodeId returns false instead of throwing.
            return nodeId is Tea2PlusNodeId;
        }

		/// <summary>
		/// Utility method for converting generic NodeId class that is sent via WCF to a LPD specific NodeId types.
		/// </summary>
        public static Domains.ProductDomain.NodeId CreateLPDNodeId(this SeldeVan.Waf.Services.Common.NodeId nodeId)
        {
			// Inverse of CreateCommonNodeId, again done through ReflectionCopy into the domain
			// NodeId type.
			return nodeId.ReflectionCopy<LoggedProductData.Domains.ProductDomain.NodeId>();
        }

		public static ProductNode CreateProductNode(this PhysicalNode node)
		{
			// Timestamp comes from the local clock at conversion time, not from the physical node.
			ProductNode productNode = new ProductNode();
			productNode.NodeId = node.NodeId.ReflectionCopy<NodeId>();
            productNode.Timestamp = System.DateTime.Now;
			productNode.HardwareList = node.ConvertHardware();  
			productNode.SoftwareList = node.ConvertSoftware();  
			productNode.DataList = node.ConvertData(); 
			return productNode;
		}	

		#region Private methods
		/// <summary>
		/// A null node or component list gives an empty list. Description and caption both default
		/// to the hardware's Description. When that is null or empty and NodeCaption exists,
		/// description takes its Type and caption its Family; e.g. "" with Family F, Type T gives T
		/// and F.
		/// </summary>
		private static List<ProductHardware> ConvertHardware(this PhysicalNode node)
		{
			var hardwareList = new List<ProductHardware>();
			if (node == null || node.HardwareComponents == null)
			{
				return hardwareList;
			}

			foreach (var hardware in node.HardwareComponents)
			{
			
				var description = hardware.Description;
				var caption = hardware.Description;
				
				if (String.IsNullOrEmpty(hardware.Description) && node.NodeCaption != null)
				{
					description = node.NodeCaption.Type;
				}
				
				if (String.IsNullOrEmpty(hardware.Description) && node.NodeCaption != null)
				{
					caption = node.NodeCaption.Family;
				}
				
				var hw = new ProductHardware(hardware.Revision, hardware.PartNumber, hardware.Module, hardware.SerialNumber, description, caption);

				hardwareList.Add(hw);
			}
			return hardwareList;
		}

		/// <summary>
		/// One ProductSoftware per component, built from its revision, part number, module and
		/// caption; a null node or list gives an empty list.
		/// </summary>
		private static List<ProductSoftware> ConvertSoftware(this PhysicalNode node)
		{
			var softwareList = new List<ProductSoftware>();
			if (node == null || node.SoftwareComponents == null)
			{
				return softwareList;
			}

			foreach (var software in node.SoftwareComponents)
			{
                var sw = new ProductSoftware(software.Revision, software.PartNumber, software.Module, software.Caption);

				softwareList.Add(sw);
			}
			return softwareList;
		}

		/// <summary>
		/// One ProductData per data component, in order; a null node or component list gives an
		/// empty list.
		/// </summary>
		private static List<ProductData> ConvertData(this PhysicalNode node)
		{
			var dataList = new List<ProductData>();
			if (node == null || node.DataComponents == null)
			{
				return dataList;
			}

			foreach (var data in node.DataComponents)
			{
                var currentData = new ProductData(data.Revision, data.PartNumber, data.Module, data.PartNumber);

				dataList.Add(currentData);
			}
			return dataList;
		}
		#endregion
    }
}
