/*
 * Turns product-service parameter records into APCI+ parameter objects and wraps them, with a
 * value per node, in ParameterAdapter instances. A normal record goes through CreateApciParameter,
 * which parses its XML as Tea2 or Tea2Plus. It then goes through Create, which derives the
 * architecture, groups, node values, type and chassis-specific flag from that object.
 * ParameterException records, which carry one value XML per node, take a second path:
 * CreateApciParameter(ParameterException) yields InconsistentNode pairs, and the matching Create
 * overload combines them. Values come from one of two value factories chosen by parameter type,
 * and WithContext yields a copy bound to a new context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torronix.ApciPlus.Architecture.Entities;
using Torronix.ApciPlus.Tea2;
using Torronix.ApciPlus.Tea2Plus.Entities;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories
{
  internal class ParameterFactory : IParameterFactory
  {
    /// <summary>
    /// Builds values for every parameter that is not a Tea2PlusParameter. The Tea2Plus factory
    /// handles Tea2PlusParameter values and is also the only one to receive the password flag.
    /// </summary>
    private readonly IValueFactory tea2ValueFactory;
    private readonly IValueFactory tea2PlusValueFactory;
    /// <summary>
    /// A record whose Code equals this gets its node values created with isPassword set.
    /// </summary>
    private const string PasswordCode = "P1AOF";
    /// <summary>
    /// Tea2Plus diagnostic object groups of this type become the adapter's groups.
    /// </summary>
    private const string Tea2PlusParameterGroupType = "ParameterGroup";
    /// <summary>
    /// A Tea2Plus parameter counts as chassis specific when it has a group of this type whose Id
    /// equals ChassisSpecificParameterTea2PlusParameterFilter.
    /// </summary>
    private const string Tea2PlusParameterFilterType = "ParameterFilter";
    private const string ChassisSpecificParameterTea2PlusParameterFilter = "P_10";

    public ParameterFactory(IValueFactory tea2ValueFactory, IValueFactory tea2PlusValueFactory)
    {
      if (tea2ValueFactory == null)
      {
        throw new ArgumentNullException("tea2ValueFactory");
      }

      if (tea2PlusValueFactory == null)
      {
        throw new ArgumentNullException("tea2PlusValueFactory");
      }

      this.tea2ValueFactory = tea2ValueFactory;
      this.tea2PlusValueFactory = tea2PlusValueFactory;
    }

    /// <summary>
    /// Returns a new factory over the context-bound value factories that both WithContext calls
    /// return. This instance's readonly fields are not reassigned.
    /// </summary>
    public IParameterFactory WithContext(Torronix.ApciPlus.Architecture.Entities.ParameterContext newContext)
    {
      return new ParameterFactory(tea2ValueFactory.WithContext(newContext), tea2PlusValueFactory.WithContext(newContext));
    }

    /// <summary>
    /// CreateApciParameter returns null on any failure, and the overload below then throws
    /// InvalidOperationException from GetElectricalArchitecture.
    /// </summary>
    public IInternalParameter Create(ProductService.Services.Parameter parameter, IProduct product, IEnumerable<string> tea2ChassisSpecificParameterCodes, bool isWritable)
    {
      var apciParameter = CreateApciParameter(parameter);
      return Create(parameter, apciParameter, product, tea2ChassisSpecificParameterCodes, isWritable);
    }

    public IInternalParameter Create(ProductService.Services.Parameter parameter, Torronix.ApciPlus.Architecture.Entities.IParameter apciPlusParameter, IProduct product, IEnumerable<string> tea2ChassisSpecificParameterCodes, bool isWritable)
    {
      // Throws for anything that is neither a Tea2Parameter nor a Tea2PlusParameter, null
      // included, before any other field is computed.
      var supportedElectricalArchitecture = GetElectricalArchitecture(apciPlusParameter);
      var parameterGroups = GetParameterGroups(parameter.Groups, apciPlusParameter);
      // Every source node gets a value built from the same APCI+ object, and GetNode throws unless
      // exactly one product node matches. The query is deferred, so nodes are looked up and values
      // created only when NodeValues is enumerated.
      var values = parameter.SourceNodes.Select(sourceNode => new {sourceNode, node = GetNode(product.Nodes, sourceNode)})
                       .Select(x => new {x, value = GetValue(apciPlusParameter, isWritable, parameter.GuiVisible, parameter.Code == PasswordCode)})
                       .Select(b => new NodeValue(b.x.node, b.value));
      var parameterAdapter = new ParameterAdapter(parameter.Code, apciPlusParameter, supportedElectricalArchitecture)
      {
        Groups = parameterGroups, 
        NodeValues = values, 
        Type = GetParameterType(parameter.Type), 
        IsWritable = isWritable,
        IsVisible = parameter.GuiVisible,
        IsChassisSpecific = IsParameterChassisSpecific(tea2ChassisSpecificParameterCodes, apciPlusParameter)
      };
      return parameterAdapter;
    }

    public Torronix.ApciPlus.Architecture.Entities.IParameter CreateApciParameter(ProductService.Services.Parameter parameter)
    {
      // A record carrying an error yields null after its error code, description and inner error
      // description are traced, and no parsing is attempted.
      if (parameter.Error != null)
      {
        Tracer.TraceError("Could not create an instance of '{0}' (Error {1}: {2}, InnerError: {3})",
                          typeof(Torronix.ApciPlus.Architecture.Entities.IParameter).FullName, parameter.Error.ErrorCode,
                          parameter.Error.Description, parameter.Error.InnerError.Description);
        return null;
      }

      try
      {
        // Tea2 is chosen only when each of the three XML strings is null, empty or contains its
        // Tea2 token. Otherwise Tea2Plus parsing is used.
        if (IsTea2Parameter(parameter))
        {
          var tea2Parameter = Tea2Parameter.CreateFromXmlDefinition(parameter.MetadataAsXml, parameter.GlobalDataAsXml);
          // The value XML is optional, and when it is null or empty no value is imported.
          if (!string.IsNullOrEmpty(parameter.ValueAsXml))
          {
            tea2Parameter.ImportValueFromXml(parameter.ValueAsXml);
          }
          return tea2Parameter;
        }

        var tea2PlusParameter = Tea2PlusParameter.CreateFromXmlDefinition(parameter.MetadataAsXml, parameter.GlobalDataAsXml);
        if (!string.IsNullOrEmpty(parameter.ValueAsXml))
        {
          tea2PlusParameter.ImportValueFromXml(parameter.ValueAsXml);
        }
        return tea2PlusParameter;
      }
      catch (OverflowException)
      {
        // This handler must sit ahead of the general Exception handler, as C# requires for the
        // more specific type. Like every failure path here, it returns null instead of throwing.
        Tracer.TraceWarning("Could not create an APCI+ instance of parameter '{0}'. An OverflowException was thrown by APCI which means this parameter is currently invalid.",
                            parameter.Code);
        return null;
      }
      catch (Exception ex)
      {
        Tracer.TraceWarning(ex, "Could not create an APCI+ instance of parameter '{0}'. An unknown exception was thrown.",
                            parameter.Code);
        return null;
      }
    }

    /// <summary>
    /// Yields one InconsistentNode per node container, parsing each container's value against the
    /// Tea2 or Tea2Plus definition stored once on the exception record. As an iterator it runs
    /// nothing until enumerated and parses again on each enumeration, and it catches no parse
    /// exceptions.
    /// </summary>
    public IEnumerable<InconsistentNode> CreateApciParameter(ParameterException exceptions)
    {
      foreach (var container in exceptions.NodeParameterContainers)
      {
        Torronix.ApciPlus.Architecture.Entities.IParameter parameter;

        // Empty global data and metadata always pass their checks, so only the container's value
        // decides. A value that is empty or contains Tea2ParameterValue, compared
        // case-insensitively, picks Tea2.
        if (IsTea2Parameter(string.Empty, string.Empty, container.ValueAsXml))
        {
          //This works because GlobalData and MetaData are identical for all nodes
          parameter = Tea2Parameter.CreateFromXmlDefinition(exceptions.Tea2MetadataAsXml, exceptions.Tea2GlobalDataAsXml);
        }

        else
        {
          //This works because GlobalData and MetaData are identical for all nodes
          parameter = Tea2PlusParameter.CreateFromXmlDefinition(exceptions.Tea2PlusMetadataAsXml, exceptions.Tea2PlusGlobalDataAsXml);
        }

        // Unlike the single-record path, the value is imported even when empty.
        parameter.ImportValueFromXml(container.ValueAsXml);
        
        yield return new InconsistentNode
                         {
                           Node = container.NodeId,
                           Parameter = parameter
                         };
      }
    }

  
    public IInternalParameter Create(ParameterException exception, IEnumerable<InconsistentNode> inconsistentNodes, IProduct product, IEnumerable<string> tea2ChassisSpecificParameterCodes, bool isWritable)
    {
      // The list is materialised once because it is read several times below. First throws
      // InvalidOperationException when it is empty.
      var nodeTree = inconsistentNodes.ToList();

      // Each node keeps its own value, built from its own parsed parameter with visibility forced
      // to true and no password flag. FindProductNode takes the first product node with a matching
      // Id.
      var values = nodeTree.Select(node => new {node, domainNode = FindProductNode(product, node.Node)})
                        .Select(x => new {x, value = GetValue(x.node.Parameter, isWritable, true)})
                        .Select(c => new NodeValue(c.x.domainNode, c.value));
      // By default the first node's parameter supplies the adapter's groups and chassis check.
      var apciParameter = nodeTree.Select(n => n.Parameter).First();

      ParameterElectricalArchitecture supportedElectricalArchitecture;
      // Example: nodes Tea2, Tea2Plus, Tea2 give Mixed, and the second node's parameter replaces
      // the first. Groups and chassis specificity then follow the Tea2Plus rules.
      if (nodeTree.All(node => IsTea2NodeId(node.Node)))
      {
        supportedElectricalArchitecture = ParameterElectricalArchitecture.Tea2;
      }
      else if (nodeTree.All(node => !IsTea2NodeId(node.Node)))
      {
        supportedElectricalArchitecture = ParameterElectricalArchitecture.Tea2Plus;
      }
      else
      {
        supportedElectricalArchitecture = ParameterElectricalArchitecture.Mixed;
        apciParameter = nodeTree.First(node => !IsTea2NodeId(node.Node)).Parameter;
      }

      var parameter = new ParameterAdapter(exception.Code, apciParameter, supportedElectricalArchitecture)
      {
        Groups = GetParameterGroups(exception.Groups, apciParameter),
        NodeValues = values,
        Type = GetParameterType(exception.ParameterType),
        IsWritable = isWritable,
        IsVisible = true,
        IsChassisSpecific = IsParameterChassisSpecific(tea2ChassisSpecificParameterCodes, apciParameter)
      };

      return parameter;
    }

    /// <summary>
    /// The four known service types map one to one, and any other value gives Unknown.
    /// </summary>
    private static ParameterType GetParameterType(ProductService.Services.ParameterType type)
    {
      switch (type)
      {
        case ProductService.Services.ParameterType.Configuration:
          return ParameterType.Configuration;
        case ProductService.Services.ParameterType.Customer:
          return ParameterType.Customer;
        case ProductService.Services.ParameterType.Product:
          return ParameterType.Product;
        case ProductService.Services.ParameterType.Log:
          return ParameterType.Log;
      }
      return ParameterType.Unknown;
    }

    /// <summary>
    /// Tea2 ids match a product node's Id against Mid, and Tea2Plus ids against the text of
    /// NodeName. First throws if nothing matches, and other id types throw without a message.
    /// </summary>
    private static INode FindProductNode(IProduct product, NodeId node)
    {
      var tea2Rx = node as Tea2NodeId;
      if (tea2Rx != null)
      {
        return product.Nodes.First(n => n.Id.Equals(tea2Rx.Mid));
      }

      var tea2PlusRx = node as Tea2PlusNodeId;
      if (tea2PlusRx != null)
      {
        return product.Nodes.First(n => n.Id.Equals(tea2PlusRx.NodeName.ToString()));
      }

      throw new InvalidOperationException();
    }

    private ParameterElectricalArchitecture GetElectricalArchitecture(Torronix.ApciPlus.Architecture.Entities.IParameter apciPlusParameter)
    {
      ParameterElectricalArchitecture supportedElectricalArchitecture;
      if (apciPlusParameter is Tea2Parameter)
      {
        supportedElectricalArchitecture = ParameterElectricalArchitecture.Tea2;
      }
      else if (apciPlusParameter is Tea2PlusParameter)
      {
        supportedElectricalArchitecture = ParameterElectricalArchitecture.Tea2Plus;
      }
      else
      {
        throw new InvalidOperationException(string.Format("Unknown apciPlusParameter type '{0}'", apciPlusParameter == null ? "null" : apciPlusParameter.GetType().FullName));
      }
      return supportedElectricalArchitecture;
    }

    /// <summary>
    /// Tea2 groups come from the service record, and a null list gives an empty result. Tea2Plus
    /// groups ignore the record and come from the parameter's diagnostic groups of the
    /// ParameterGroup type, with Caption used as description.
    /// </summary>
    private IEnumerable<IParameterGroup> GetParameterGroups(IList<ProductService.Services.ParameterGroup> tea2Group, Torronix.ApciPlus.Architecture.Entities.IParameter apciPlusParameter)
    {
      IEnumerable<IParameterGroup> groups = new List<IParameterGroup>();

      if (apciPlusParameter is Tea2Parameter)
      {
        if (tea2Group != null)
        {
          groups = tea2Group.Select(g => (IParameterGroup) new ParameterGroup(g.Id, g.Description));
        }
      }

      else if (apciPlusParameter is Tea2PlusParameter)
      {
        groups = ((Tea2PlusParameter) apciPlusParameter).DiagnosticObjectGroups.Where(x => x.Type == Tea2PlusParameterGroupType).Select(g => (IParameterGroup) new ParameterGroup(g.Id, g.Caption));
      }
      else
      {
        throw new InvalidOperationException(string.Format("Unknown apciPlusParameter type '{0}'", apciPlusParameter.GetType().FullName));
      }
      return groups;
    }

    /// <summary>
    /// Tea2 looks up Id.Code in the supplied list, while Tea2Plus ignores that list and checks its
    /// own filter groups.
    /// </summary>
    private bool IsParameterChassisSpecific(IEnumerable<string> tea2ChassisSpecificParameterCodes, Torronix.ApciPlus.Architecture.Entities.IParameter apciPlusParameter)
    {
      if (apciPlusParameter is Tea2Parameter)
      {
        return tea2ChassisSpecificParameterCodes.Contains(apciPlusParameter.Id.Code);
      }

      if (apciPlusParameter is Tea2PlusParameter)
      {
        return ((Tea2PlusParameter)apciPlusParameter).DiagnosticObjectGroups.Any(g => g.Id == ChassisSpecificParameterTea2PlusParameterFilter && g.Type == Tea2PlusParameterFilterType);
      }

      throw new InvalidOperationException(string.Format("Unknown apciPlusParameter type '{0}'", apciPlusParameter.GetType().FullName));
    }

    /// <summary>
    /// Matches the same way as FindProductNode, but Single demands exactly one match and throws on
    /// none or on duplicates.
    /// </summary>
    private INode GetNode(IEnumerable<INode> nodes, NodeId nodeId)
    {
      if (nodeId is Tea2NodeId)
      {
        var sourceNode = (Tea2NodeId)nodeId;
        return nodes.Single(node => node.Id.Equals(sourceNode.Mid));
      }
      
      if (nodeId is Tea2PlusNodeId)
      {
        var sourceNode = (Tea2PlusNodeId)nodeId;
        return nodes.Single(node => node.Id.Equals(sourceNode.NodeName.ToString()));
      }

      throw new InvalidOperationException(string.Format("Unknown nodeId type '{0}'", nodeId.GetType().FullName));
    }

    /// <summary>
    /// Only a Tea2PlusParameter goes to the Tea2Plus factory. Every other parameter goes to the
    /// Tea2 factory without isPassword.
    /// </summary>
    private IValue GetValue(Torronix.ApciPlus.Architecture.Entities.IParameter parameter, bool isWritable, bool isVisible, bool isPassword = false)
    {
      if (parameter is Tea2PlusParameter)
      {
        return tea2PlusValueFactory.Create(parameter.Value, isWritable, isVisible, isPassword);
      }
      return tea2ValueFactory.Create(parameter.Value, isWritable, isVisible);
    }

    private static bool IsTea2NodeId(NodeId node)
    {
      return node is Tea2NodeId;
    }

    private static bool IsTea2Parameter(ProductService.Services.Parameter parameter)
    {
      return IsTea2Parameter(parameter.GlobalDataAsXml, parameter.MetadataAsXml, parameter.ValueAsXml);
    }

    /// <summary>
    /// Example: all three strings empty returns true, so a record with no XML at all is treated as
    /// Tea2.
    /// </summary>
    private static bool IsTea2Parameter(string globalData, string metadata, string value)
    {
      return ContainsToken(globalData, "Tea2GlobalData") &&
             ContainsToken(metadata, "Tea2ParameterMetadata") &&
             ContainsToken(value, "Tea2ParameterValue");
    }

    /// <summary>
    /// A null or empty value counts as containing any token. Otherwise a case-insensitive,
    /// culture-invariant substring search decides.
    /// </summary>
    internal static bool ContainsToken(string value, string token)
    {
      return string.IsNullOrEmpty(value) || value.IndexOf(token, StringComparison.InvariantCultureIgnoreCase) >= 0;
    }
  }
}
