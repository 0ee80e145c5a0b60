/*
 * Builds APCI update requests, sends them to a remote APCI service and turns the replies into
 * PatchResponse objects. Each public call goes through the same steps. It makes a header with a
 * fresh GUID and a body stamped with the shared requester and schema version. It then parses every
 * caller-supplied XML string into an ApciDataUpdateRequest with the stored seed attached. Next it
 * sends the request through ServiceWrapper and maps the reply's return code to a PatchResponse.
 * Typed service faults are caught and rethrown as local exceptions with numeric codes from 600 to
 * 604.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.CentralConfiguration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.Xml;
    using System.Xml.XPath;
    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ApciDbUpdate.ApciPlus;
    using SeldeVan.Waf.ApciDbUpdate.Core.Common;
    using SeldeVan.Waf.Common;
    using Torronix.NAMS.AC.Services.Interface;
    using Torronix.NAMS.MessageObjects.ExternalSC.FaultContracts;
    using Torronix.NAMS.MessageObjects.ExternalSC.V2;
    using Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts;
    using Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.Apci;
    using Torronix.NAMS.MessageObjects.ExternalSC.V2.Apci;

    internal class CentralConfigurationServiceManager : ServiceManager<IApciService>
    {
        private const string NAMSApciDataUpdateRequestSchemaVersion = "1.1";

        /// <summary>
        /// Built once in the constructor and placed into every request body made by
        /// MakeRequestBody.
        /// </summary>
        private readonly RequesterType requester;
        /// <summary>
        /// The same seed array is assigned to every parsed request in both public calls.
        /// </summary>
        private readonly byte[] seed;

        public CentralConfigurationServiceManager(IServiceFactory factory, string userId, string clientId,
            string partnerId, byte[] seed)
            : base(factory, BindingType.ServiceWrapprer)
        {
            requester = new RequesterType
            {
                ClientId = clientId,
                PartnerId = partnerId,
                UserId = userId
            };

            this.seed = seed;
        }

        protected override IService<IApciService> MakeService(IServiceFactory factory, BindingType bindingType)
        {
            var service = base.MakeService(factory, bindingType);
            ((IClientChannel)service.Proxy).OperationTimeout = new TimeSpan(0, 30, 0);
            return service;
        }

        public static HeaderType MakeHeader()
        {
            // A new GUID is created on each call, so every request carries its own identifier. The
            // version comes from the executing assembly.
            return new HeaderType(Utility.HostApplication,
                Utility.HostApplicationVersion,
                Guid.NewGuid().ToString(),
                Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                "ApciDbUpdateService");
        }

        /// <summary>
        /// Every string in apciRequests must be an XML document that ParseRequest accepts. An empty
        /// sequence sends a request with an empty ApciDataUpdateRequest list.
        /// </summary>
        public PatchResponse ForceApciUpdate(IEnumerable<string> apciRequests)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                var request = new ForceApciUpdateRequest
                {
                    Header = MakeHeader(),
                    Body = MakeRequestBody<ForceApciUpdateRequestType>()
                };

                foreach (var r in apciRequests)
                {
                    var apciRequest = ParseRequest(r);
                    // Every entry gets the seed passed to the constructor, so all entries in one
                    // request carry the same seed.
                    apciRequest.APCISeed = seed;
                    request.Body.ApciDataUpdateRequest.Add(apciRequest);
                }

                var response = ServiceWrapper.Request(s => s.ForceApciUpdate(request));

                // A null body raises ArgumentNullException here, and an unknown return code raises
                // ArgumentOutOfRangeException. Neither is a FaultException, so both reach the
                // caller unchanged.
                var updateResponse = ParseUpdateResponse(response.Body);

                return updateResponse;
            }
            catch (FaultException<UnsupportedCallerVersionFaultContract> ex)
            {
                Tracer.TraceException(ex);
                // Fault codes used by both public calls: 600 unsupported DB, 601 communication,
                // 602 data error, 603 default and any other fault, 604 unsupported caller version.
                throw new UnsupportedCallerVersionException(604, ex.Message);
            }
            catch (FaultException<DataErrorFaultContract> ex)
            {
                Tracer.TraceException(ex);
                throw new DataErrorException(602, ex.Message);
            }
            catch (FaultException<CommErrorFaultContract> ex)
            {
                Tracer.TraceException(ex);
                throw new CommunicationErrorException(601, ex.Message);
            }
            catch (FaultException<DefaultFaultContract> ex)
            {
                Tracer.TraceException(ex);
                throw new DefaultException(603, ex.Message);
            }
            catch (FaultException<ApciUnsupportedDBFaultContract> ex)
            {
                Tracer.TraceException(ex);
                throw new ApciUnsupportedDBException(600, ex.Message);
            }
            catch (FaultException ex)
            {
                // The untyped FaultException catch must stay after the typed ones, because every
                // FaultException<T> derives from it. XML parsing errors are not caught at all.
                Tracer.TraceException(ex);
                throw new DefaultException(603, ex.Message);
            }
            finally
            {
                // Runs on success and on every rethrow, so the leaving trace always pairs with the
                // entry trace.
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Return code 0 gives Successful when Severity is 0 and PartiallySuccessful otherwise.
        /// Patches are copied only in that case. Code 1 gives Failed and code 2 gives
        /// DatabaseUpToDate, both with an empty patch list. For example, code 0 with Severity 1 and
        /// two update patches yields PartiallySuccessful holding two UpdatePatch entries.
        /// </summary>
        private static PatchResponse ParseUpdateResponse(ApciUpdateResponseType response)
        {
            if (response == null)
            {
                throw new ArgumentNullException("response", "response is null from NAMS");
            }

            var result = new PatchResponse();

            switch (response.ResponseResult.ReturnCode)
            {
                case 0:
                    result.ReturnCode = response.ResponseResult.Severity == 0
                        ? PatchResponseReturnCode.Successful
                        : PatchResponseReturnCode.PartiallySuccessful;

                    if (response.UpdatePatches != null)
                    {
                        foreach (var up in response.UpdatePatches)
                        {
                            // UpdatePatchId becomes the patch's FidoId, and EncryptedSymmetricKey
                            // becomes its Key.
                            result.Patches.Add(new UpdatePatch(up.UpdatePatchId,
                                up.EncryptedSymmetricKey));
                        }
                    }
                    break;
                case 1:
                    result.ReturnCode = PatchResponseReturnCode.Failed;
                    break;
                case 2:
                    result.ReturnCode = PatchResponseReturnCode.DatabaseUpToDate;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(string.Format("Unknown return code {0}",
                        response.ResponseResult.ReturnCode));
            }

            return result;
        }

        /// <summary>
        /// Builds its request the same way as ForceApciUpdate and maps faults the same way. The
        /// only difference is that it calls GetApciUpdate on the service.
        /// </summary>
        public PatchResponse GetPushedApciUpdate(IEnumerable<string> apciRequests)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                var request = new GetApciUpdateRequest
                {
                    Header = MakeHeader(),
                    Body = MakeRequestBody<GetApciUpdateRequestType>()
                };

                foreach (var r in apciRequests)
                {
                    var apciRequest = ParseRequest(r);
                    apciRequest.APCISeed = seed;
                    request.Body.ApciDataUpdateRequest.Add(apciRequest);
                }

                var response = ServiceWrapper.Request(s => s.GetApciUpdate(request));

                var updateResponse = ParseUpdateResponse(response.Body);
                return updateResponse;
            }
            catch (FaultException<UnsupportedCallerVersionFaultContract> ex)
            {
                Tracer.TraceException(ex);
                throw new UnsupportedCallerVersionException(604, ex.Message);
            }
            catch (FaultException<DataErrorFaultContract> ex)
            {
                Tracer.TraceException(ex);
                throw new DataErrorException(602, ex.Message);
            }
            catch (FaultException<CommErrorFaultContract> ex)
            {
                Tracer.TraceException(ex);
                throw new CommunicationErrorException(601, ex.Message);
            }
            catch (FaultException<DefaultFaultContract> ex)
            {
                Tracer.TraceException(ex);
                throw new DefaultException(603, ex.Message);
            }
            catch (FaultException<ApciUnsupportedDBFaultContract> ex)
            {
                Tracer.TraceException(ex);
                throw new ApciUnsupportedDBException(600, ex.Message);
            }
            catch (FaultException ex)
            {
                Tracer.TraceException(ex);
                throw new DefaultException(603, ex.Message);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Each body shares the single requester instance and the fixed schema version "1.1". It
        /// starts with a new empty list that the callers fill.
        /// </summary>
        private T MakeRequestBody<T>() where T : ApciUpdateRequestType, new()
        {
            return new T
            {
                Requester = requester,
                schemaVersion = NAMSApciDataUpdateRequestSchemaVersion,
                ApciDataUpdateRequest = new List<ApciDataUpdateRequest>()
            };
        }

        /// <summary>
        /// Reads one XML request string into an ApciDataUpdateRequest. It takes the default
        /// namespace from the first element and binds it to the prefix "ns". It then reads the
        /// fixed child elements under ApciDataUpdateRequest and collects every Configuration child
        /// as a criterion.
        /// </summary>
        private static ApciDataUpdateRequest ParseRequest(string apciRequest)
        {
            var result = new ApciDataUpdateRequest();
            using (var requestReader = new StringReader(apciRequest))
            {
                var doc = new XPathDocument(requestReader);
                var navigator = doc.CreateNavigator();

                navigator.MoveToFollowing(XPathNodeType.Element);

                // Picks the in-scope namespace whose prefix is empty. First throws
                // InvalidOperationException if no such entry exists.
                var defaultNamespace = navigator.GetNamespacesInScope(XmlNamespaceScope.All)
                    .First(n => string.IsNullOrEmpty(n.Key)).Value;

                // Returns to the document root so the relative path on the next selection starts
                // above the document element.
                navigator.MoveToRoot();

                var man = new XmlNamespaceManager(navigator.NameTable);
                // XPath 1.0 has no default namespace, so unprefixed names would not match
                // namespaced elements. Binding "ns" to the document's default namespace makes the
                // paths below match.
                man.AddNamespace("ns", defaultNamespace);

                // The root element must be ApciDataUpdateRequest, and each child read below must
                // exist. Otherwise SelectSingleNode returns null and the following member access
                // throws.
                var node = navigator.SelectSingleNode("ns:ApciDataUpdateRequest", man);
                var isPrbNode = node.SelectSingleNode("ns:IsPreReleaseVerification", man);
                result.IsPreReleaseVerification = isPrbNode.ValueAsBoolean;
                var revisionNode = node.SelectSingleNode("ns:UpdateFromRevision", man);
                // ValueAsLong throws on non-numeric text, and Convert.ToUInt64 throws
                // OverflowException for negative values.
                result.UpdateFromRevision = Convert.ToUInt64(revisionNode.ValueAsLong);
                var apciNode = node.SelectSingleNode("ns:ApciDatabaseVersion", man);
                result.ApciDatabaseVersion = apciNode.Value;
                var dataVerNode = node.SelectSingleNode("ns:ApciDataUpdateVersion", man);
                result.ApciDataUpdateVersion = dataVerNode.Value;
                var configNode = node.SelectSingleNode("ns:Configuration", man);
                result.Configuration = new ConfigurationType();
                result.Configuration.Criteria = new List<CriteriaType>();
                // Every element child of Configuration becomes one criterion, whatever its name. A
                // missing name attribute yields an empty string from GetAttribute.
                var criteriaNodes = configNode.SelectChildren(XPathNodeType.Element);
                while (criteriaNodes.MoveNext())
                {
                    var criteria = new CriteriaType();
                    criteria.name = criteriaNodes.Current.GetAttribute("name", string.Empty);
                    criteria.Value = new List<string>();
                    var valueNodes = criteriaNodes.Current.SelectChildren(XPathNodeType.Element);
                    while (valueNodes.MoveNext())
                    {
                        // Only children whose local name is "value" in any letter case are kept.
                        // For example, children Value "a", Other "b" and VALUE "c" give the values
                        // a and c.
                        if (valueNodes.Current.LocalName.ToLower().Equals("value"))
                        {
                            criteria.Value.Add(valueNodes.Current.Value);
                        }
                    }
                    result.Configuration.Criteria.Add(criteria);
                }
            }

            return result;
        }
    }
}
