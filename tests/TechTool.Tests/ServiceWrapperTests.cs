using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ServiceModel;
using SeldeVan.TechTool.ServiceWrapper;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Exceptions;
using SeldeVan.TechTool.ServiceWrapper.Interceptors;
using Xunit;

namespace TechTool.Tests
{
    [ServiceContract]
    public interface IPartLookup
    {
        [OperationContract] string Describe(string partNumber);
        [OperationContract] int Count(string partNumber);
    }

    public class PartLookup : IPartLookup
    {
        public string Describe(string partNumber) { return "part " + partNumber; }
        public int Count(string partNumber) { return partNumber.Length; }
    }

    public interface IBell { void Ring(string door); }

    public interface IBellCallback { void Rung(string door); }

    /// <summary>A duplex bell service in process: it rings back through whatever callback object the wrapper sends.</summary>
    public class BellStrategies : ICommunicationStrategyFactory<IBell>, ICommunicationStrategy<IBell>
    {
        public event EventHandler Faulted;
        public ICommunicationStrategy<IBell> Create(object key) { return this; }
        public void PerformCommunication(Expression<Action<IBell>> expression, object callback = null) { ((IBellCallback)callback).Rung("front"); }
        public TResult PerformCommunication<TResult>(Expression<Func<IBell, TResult>> expression, object callback = null) { throw new NotSupportedException(); }
        public void Dispose() { }
    }

    [Collection("Directory")]
    public class ServiceWrapperTests
    {
        private const string LookupAddress = "http://127.0.0.1:18842/PartLookup";

        [Fact]
        public void Request_GoesToTheEndpointTheDirectoryListsForThatMethod()
        {
            var directory = new DirectoryDouble();
            // Only Describe is listed: a method the directory does not name has no endpoint.
            directory.Add(typeof(IPartLookup), LookupAddress);
            directory.GetServicesUrls(null).ServicesUrls[1].InterfaceMethod = "NotListed";
            var lookup = new ServiceHost(typeof(PartLookup));
            lookup.AddServiceEndpoint(typeof(IPartLookup), new BasicHttpBinding(), LookupAddress);
            lookup.Open();
            var broker = DirectoryDouble.Open(directory);
            CommunicationStrategyBase.ClearServiceInformationList();
            try
            {
                using (IServiceWrapper<IPartLookup> wrapper = new ServiceWrapperFactory().GetServiceWrapper<IPartLookup>())
                {
                    Assert.Equal("part 22000001", wrapper.Request(s => s.Describe("22000001")));
                    Assert.Throws<ServiceNotFoundException>(() => wrapper.Request(s => s.Count("22000001")));
                }
            }
            finally
            {
                CommunicationStrategyBase.ClearServiceInformationList();
                broker.Close();
                lookup.Close();
            }
        }

        [Fact]
        public void RequestWithoutACallback_RunsTheActionSubscribedForTheCallbackTheServiceMakes()
        {
            var rung = new List<string>();
            using (var wrapper = new ServiceWrapperWithCallback<IBell, IBellCallback>(new BellStrategies(), new ProxyFactory()))
            {
                wrapper.SubscribeFor<string>(c => c.Rung(null), rung.Add);
                wrapper.Request(s => s.Ring("front"));
            }

            Assert.Equal(new[] { "front" }, rung);
        }
    }
}
