/*
 * Queries the product service about the selected product and the adapter that connects it. Every
 * query builds a SystemRequest holding one task, sends it with ExecuteSystemRequest and reads the
 * first entry of TaskResponseList. The selected product's identifier is fetched lazily and cached
 * until Refresh fetches it again. GetPhysicalNodes first checks that the selected product is
 * connected and not locked, then filters the product's logical nodes with
 * AddPhysicalNodeWithParameterSpecification. HandleError turns error responses into UI exceptions
 * chosen by error code.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Ui.Common;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain.Exceptions;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain.Specifications;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.UserDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Proxies;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;
using SeldeVan.Waf.Utility.ExceptionManagement;
using Node = SeldeVan.Waf.ProductService.Services.Node;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain
{
  /// <summary>
  /// Result of GetLockInformation; both values are fixed by the constructor, and a failed lock
  /// query returns the initial values set in that method.
  /// </summary>
  public class LockingApplicationInfo
  {
    public string ServiceId { get; private set; }
    public bool IsLocked { get; private set; }

    public LockingApplicationInfo(string appId, bool isLocked)
    {
      ServiceId = appId;
      IsLocked = isLocked;
    }
  }

  /// <summary>
  /// Product manager based on the Product service.
  /// </summary>
  internal class ProductManager : IProductManager
  {
    #region Fields

    private const string _typeName = "ProductManager";
    private ProductIdentifierValues selectedProductIdentifier;

    #endregion

    #region Properties

    protected IService<IProductService> ProductService { get; set; }
    protected IUserManager UserManager { get; set; }

    /// <summary>
    /// Fetched from the service on first read and then cached; a null result is not cached, so the
    /// next read asks the service again.
    /// </summary>
    public ProductIdentifierValues SelectedProductIdentifier
    {
      get
      {
        if (selectedProductIdentifier == null)
        {
          selectedProductIdentifier = GetSelectedProductIdentifier();
        }
        return selectedProductIdentifier;
      }

      protected set
      {
        selectedProductIdentifier = value;
      }
    }
    #endregion

    #region Constructors, Destructors

    public ProductManager() : this(new ServiceFactory())
    {

    }

    public ProductManager(IServiceFactory serviceFactory)
    {
      if (serviceFactory == null)
      {
        throw new ArgumentNullException("serviceFactory");
      }

      // Queries need ProductService, so they only work with a factory that can create a binding.
      if (serviceFactory.CanCreateBinding())
      {
        ProductService = serviceFactory.GetProductService();
      }

      UserManager = new UserManager(serviceFactory);
    }

    /// <summary>
    /// Same as the public constructor, except that the user manager is supplied instead of created
    /// from the factory.
    /// </summary>
    internal ProductManager(IServiceFactory serviceFactory, IUserManager userManager)
    {
      if (serviceFactory == null)
      {
        throw new ArgumentNullException("serviceFactory");
      }

      if (serviceFactory.CanCreateBinding())
      {
        ProductService = serviceFactory.GetProductService();
      }

      UserManager = userManager;
    }

    ~ProductManager()
    {
      if (ProductService != null)
      {
        ProductService.Close();
      }
    }

    #endregion


    #region Public Methods
    /// <summary>
    /// Re-fetches the identifier unconditionally, unlike the lazy getter; failures propagate as the
    /// exceptions HandleError builds.
    /// </summary>
    public void Refresh()
    {
      SelectedProductIdentifier = GetSelectedProductIdentifier();
    }

    /// <summary>
    /// Checks the status of the selected product in ProductService.
    /// </summary>
    public bool IsSelectedProductConnected()
    {
      // Makes two round trips: the first gets the selected adapter, and only if that adapter
      // reports a connected product, the second gets that adapter's product id and compares it
      // with the selected ProductId. Error responses or unexpected response types leave the result
      // false.
      Tracer.TraceVerboseEntered();
      
      var request = CreateSystemRequest();
      request.TaskList.Add(new GetSelectedAdapterTask());

      var isConnected = false;
      var response = ProductService.Proxy.ExecuteSystemRequest(request);
      if (response != null && response.Error == null)
      {
        var taskResponse = response.TaskResponseList[0] as GetSelectedAdapterResponse;
        if (taskResponse != null)
        {
          var rp1210Support = taskResponse.Adapter;
          if (rp1210Support.IsProductConnected)
          {
            request = CreateSystemRequest();
            request.TaskList.Add(new GetProductIdTask {AdapterId = rp1210Support.AdapterId});

            response = ProductService.Proxy.ExecuteSystemRequest(request);

            if (response != null && response.Error == null)
            {
              var productIdTaskResponse = response.TaskResponseList[0] as GetProductIdResponse;
              if(productIdTaskResponse != null)
              {
                // Reading SelectedProductIdentifier here may trigger its first fetch, which can
                // throw.
                isConnected = productIdTaskResponse.ProductId == SelectedProductIdentifier.ProductId;  
              }
            }
          }
          
        }
      }

      Tracer.TraceInformation("IsSelectedProductConnected: {0}", isConnected);
      Tracer.TraceVerboseLeaving();
      return isConnected;
    }

    /// <summary>
    /// A failed request or an unexpected response type yields an unlocked result rather than an
    /// exception.
    /// </summary>
    public LockingApplicationInfo GetLockInformation()
    {
      var lockingServiceId = string.Empty;
      var isLocked = false;

      var request = CreateSystemRequest();
      request.TaskList.Add(new IsLockedTask());
      var response = ProductService.Proxy.ExecuteSystemRequest(request);
      if (response != null && response.Error == null)
      {
        var taskResponse = response.TaskResponseList[0] as IsLockedResponse;
        if (taskResponse != null)
        {
          lockingServiceId = taskResponse.LockingServiceId;
          isLocked = taskResponse.IsLocked;
        }
      }

      return new LockingApplicationInfo(lockingServiceId, isLocked);
    }

    public IList<Node> GetPhysicalNodes()
    {
      Tracer.TraceVerboseEntered();

      var physicalNodes = new List<Node>();

      // Both preconditions throw InvalidOperationException before the node query is sent.
      if (!IsSelectedProductConnected())
      {
        throw new InvalidOperationException("Selected product is not connected.");
      }

      if(GetLockInformation().IsLocked)
      {
        throw new InvalidOperationException("Connected product is in a locked state.");
      }

      // Requests only physical node information; the nodes are then read from
      // Product.LogicalNodes.
      var getProductInformationTask = new GetCachedProductInformationTask {RetrieveCentralNodeInformation = false, 
                                                                          RetrievePhysicalNodeInformation = true};
      var request = CreateSystemRequest(UserManager.GetCurrentUser());
      request.TaskList.Add(getProductInformationTask);

      var response = ProductService.Proxy.ExecuteSystemRequest(request);
      if (response.Error == null)
      {
        var taskResponse = response.TaskResponseList[0] as GetCachedProductInformationResponse;
        if (taskResponse != null)
        {
          if(taskResponse.Error == null) 
          { 
            var logicalNodes = taskResponse.Product.LogicalNodes;
            if (logicalNodes != null && logicalNodes.Count > 0)
            {
              foreach (var node in logicalNodes)
              {
                // A node is kept only when PhysicalNodeHasBeenPresent equals true and the
                // specification accepts it; for example, a CAN node with protocol OnlyPhy is
                // dropped.
                if (node.PhysicalNodeHasBeenPresent == true && new AddPhysicalNodeWithParameterSpecification().IsSatisfiedBy(node))
                {
                  physicalNodes.Add(node.PhysicalNode);
                }
              }
            }
          }
          else
          {
            throw HandleError(taskResponse.Error, "GetPhysicalNodes");
          }
        }
      }
      else if (response.Error.ErrorCode == 100)
      {
        // For error code 100 at request level, HandleError still traces the exception but it is
        // not thrown, so the empty list is returned.
        HandleError(response.Error, "GetPhysicalNodes");
      }
      else
      {
          throw HandleError(response.Error, "GetPhysicalNodes");
      }

      Tracer.TraceVerboseLeaving();
      return physicalNodes;
    }

    #endregion


    #region Private Methods

    /// <summary>
    /// Retrieve the Product Identifier of the selected product. 
    /// </summary>
    private ProductIdentifierValues GetSelectedProductIdentifier()
    {
      Tracer.TraceVerboseEntered();

      // Returns null only when the first task response is of another type; an error at request or
      // task level throws.
      ProductIdentifierValues productIdentifierValues = null;

      var getProductInformationTask = new GetCachedProductInformationTask { RetrieveCentralNodeInformation = false,
                                                                            RetrievePhysicalNodeInformation = false };
      var request = CreateSystemRequest(UserManager.GetCurrentUser());
      request.TaskList.Add(getProductInformationTask);

      var response = ProductService.Proxy.ExecuteSystemRequest(request);
      if (response.Error == null)
      {
        var taskResponse = response.TaskResponseList[0] as GetCachedProductInformationResponse;
        if (taskResponse != null)
        {
          if (taskResponse.Error == null)
          {
            productIdentifierValues = taskResponse.Product.ProductIdentifierValues;
            Tracer.TraceInformation("ProductId: {0}", productIdentifierValues.ProductId);
          }
          else
          {
            throw HandleError(taskResponse.Error, "GetSelectedProductIdentifier");
          }
        }
      }
      else if (response.Error.ErrorCode == 100)
      {
        // Both request-level branches throw alike; in HandleError, code 100 maps to
        // ProductNotConnectedException.
        throw HandleError(response.Error, "GetSelectedProductIdentifier");
      }
      else
      {
        throw HandleError(response.Error, "GetSelectedProductIdentifier");
      }

      Tracer.TraceVerboseLeaving();
      return productIdentifierValues;
    }

    

    /// <summary>
    /// Builds and traces the exception and returns it without throwing, so each caller decides
    /// whether to throw. The caller's text comes first, followed by the flattened error chain, e.g.
    /// "GetPhysicalNodes\n " and then the descriptions.
    /// </summary>
    private Exception HandleError(Error e, string message)
    {
      if (string.IsNullOrEmpty(message))
      {
        message = GetErrorMessage(e);
      }
      else
      {
        message =  message + "\n " + GetErrorMessage(e);
      }

      Exception ex;

      // Codes 100 to 105, 116, 122, 137 and 154 map to ProductNotConnectedException; any code not
      // listed becomes a ProductServiceException that carries the original Error.
      if (e.ErrorCode >= 100 && e.ErrorCode <= 105 // Products are not connected
        || e.ErrorCode == 116
        || e.ErrorCode == 122
        || e.ErrorCode == 137
        || e.ErrorCode == 154)
      {
        //Product is not connected
        ex = new ProductNotConnectedException(new WafException(message));
      }
      else if (e.ErrorCode == 110) // A different product than the selected product is connected
      {
        ex = new SelectedProductDifferentFromConnectedException(new WafException(message));
      }
      else if (e.ErrorCode == 114) // Adapter is not connected
      {
        ex = new AdapterNotConnectedException(new WafException(message));
      }
      else
      {
        ex = new ProductServiceException(e, message);
      }

      Tracer.TraceException(ex);
      return ex;
    }

    /// <summary>
    /// Walks the InnerError chain and joins the descriptions with a blank line; an error with one
    /// inner error gives "outer\n\ninner".
    /// </summary>
    private string GetErrorMessage(Error e)
    {
      var message = "";

      var err = e;
      var separator = "";
      while (err != null)
      {
        message += separator + err.Description;
        separator = "\n\n";
        err = err.InnerError;
      }

      return message;
    }

    /// <summary>
    /// User fields are copied only when a user is given; the connection and lock checks send none,
    /// while the product information queries send the current user's.
    /// </summary>
    private SystemRequest CreateSystemRequest(User user=null)
    {
      var request = new SystemRequest
      {
        TaskList = new List<Task>()
      };

      if(user != null)
      {
        request.Language = user.Language;
        request.DealerId = user.DealerId;
        request.ClientId = user.ClientId;
        request.UserId = user.UserId;
      }

      return request;
    }

    #endregion

  }
}
