// Stand-in for Welvolio Central's authorization SOAP server (AuthService.asmx), which can't be had here: a plain
// HTTP listener on 127.0.0.1 that reads the SOAP 1.1 document/literal calls of SybeNia's AuthService client and
// answers from its data file (CentralData). A client id not assigned to a partner gets NotAssigned; a single-user
// sync of a user the partner doesn't have gets NotAuthorized; a partner sync gets Success until the client has
// acknowledged the partner's current SyncId, then Done. A single-user call that carries the user's sign-in cookie
// is an online check of client and user: StopClient for an unassigned client, NotAuthorized for a user the
// partner doesn't have, else Success.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using SybeNia.Common.Entities.WelvolioCentral.AuthService;

namespace WelvolioCentralStandIn
{
    public class AuthServiceStandIn : IDisposable
    {
        private const string ServiceNamespace = "http://welvolio.central.example/welvolio/service/AuthService";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly CentralData data;
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> acknowledgedSyncIds = new Dictionary<string, string>();
        private readonly object locker = new object();
        private Thread thread;

        public AuthServiceStandIn(string prefix, string dataFile)
        {
            data = CentralData.Load(dataFile);
            listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Listen) { IsBackground = true, Name = "WelvolioCentralStandIn" };
            thread.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            byte[] answer;
            try
            {
                var request = new XmlDocument();
                request.XmlResolver = null;
                request.Load(context.Request.InputStream);
                XmlElement call = request.GetElementsByTagName("Body", SoapNamespace).OfType<XmlElement>().First()
                    .ChildNodes.OfType<XmlElement>().First();
                answer = Envelope(Answer(call, context.Request.Cookies.Count > 0));
                context.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                answer = Fault(ex.Message);
                context.Response.StatusCode = 500;
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = answer.Length;
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }

        private Action<XmlWriter> Answer(XmlElement call, bool signedIn)
        {
            switch (call.LocalName)
            {
                case "Initialize":
                    {
                        var request = (InitRequest)Read(call, Member("request", typeof(InitRequest)))[0];
                        return Write("InitializeResponse", Member("InitializeResult", typeof(AuthorizationResponse)), Synchronize(request.ClientId, null));
                    }
                case "Synchronize":
                case "SynchronizeUser":
                    {
                        var request = (SyncRequest)Read(call, Member("request", typeof(SyncRequest)))[0];
                        bool singleUser = call.LocalName == "SynchronizeUser";
                        return Write(call.LocalName + "Response", Member("SynchronizeResult", typeof(AuthorizationResponse)),
                            singleUser && signedIn ? Check(request.ClientId, request.UserId) : Synchronize(request.ClientId, singleUser ? request.UserId : null));
                    }
                case "SynchronizeWithVersion":
                case "SynchronizeUserWithVersion":
                    {
                        var request = (SyncRequest)Read(call, Member("request", typeof(SyncRequest)), Member("version", typeof(string)))[0];
                        bool singleUser = call.LocalName == "SynchronizeUserWithVersion";
                        return Write(call.LocalName + "Response", Member("SynchronizeWithVersionResult", typeof(AuthorizationResponse)),
                            singleUser && signedIn ? Check(request.ClientId, request.UserId) : Synchronize(request.ClientId, singleUser ? request.UserId : null));
                    }
                case "SyncNavStructure":
                    {
                        var request = (SyncNavRequest)Read(call, Member("request", typeof(SyncNavRequest)))[0];
                        NavStructureEntry nav = data.NavStructures.FirstOrDefault(n => n.Version == request.Version);
                        return Write("SyncNavStructureResponse", Member("SyncNavStructureResult", typeof(string)), nav != null ? nav.Xml : "");
                    }
                case "AcknowledgeSynchronization":
                    {
                        var request = (SyncRequest)Read(call, Member("request", typeof(SyncRequest)))[0];
                        PartnerEntry partner = FindPartner(request.ClientId);
                        if (partner == null)
                            throw new InvalidOperationException("Client " + request.ClientId + " is not assigned.");
                        lock (locker)
                        {
                            acknowledgedSyncIds[request.ClientId] = partner.SyncId;
                        }
                        return Write("AcknowledgeSynchronizationResponse");
                    }
                case "getAPCIPlusPassword":
                    {
                        var request = (APCIPlusPasswordRequest)Read(call, Member("request", typeof(APCIPlusPasswordRequest)))[0];
                        var databases = new List<APCIDatabase>();
                        if (FindPartner(request.ClientId) != null && request.DatabaseTypes != null)
                        {
                            databases.AddRange(data.ApciPlusPasswords
                                .Where(p => p.DatabaseVersion == request.DatabaseVersion && request.DatabaseTypes.Contains(p.DatabaseType))
                                .Select(p => new APCIDatabase { DatabaseType = p.DatabaseType, APCIPlusPassword = p.Password }));
                        }
                        return Write("getAPCIPlusPasswordResponse", Member("APCIPlusPasswordResult", typeof(APCIPlusPasswordResponse)),
                            new APCIPlusPasswordResponse { APCIDatabases = databases.ToArray() });
                    }
                case "BusinessAreasForClientRequest":
                    {
                        var clientId = (string)Read(call, Member("ClientId", typeof(string)))[0];
                        PartnerEntry partner = FindPartner(clientId);
                        return Write("BusinessAreasForClientResponse",
                            new[] { Member("ClientStatus", typeof(string)), Member("ClientId", typeof(string)), Member("BusinessAreas", typeof(BusinessArea[])),
                                    Member("MainBusinessArea", typeof(string)), Member("ErrorMessage", typeof(string)) },
                            partner != null ? "Assigned" : "NotAssigned", clientId,
                            partner != null ? partner.Partner.BusinessAreas : new BusinessArea[0],
                            partner != null ? partner.Partner.PartnerProfile.MainBusinessArea : null,
                            partner != null ? null : "Client " + clientId + " is not assigned to a partner.");
                    }
                default:
                    throw new InvalidOperationException("Unknown operation " + call.LocalName);
            }
        }

        private AuthorizationResponse Synchronize(string clientId, string singleUserId)
        {
            if (string.IsNullOrEmpty(clientId))
                return new AuthorizationResponse { Succeed = false, Error = new Error { Message = "No client id in the request." } };

            PartnerEntry partner = FindPartner(clientId);
            if (partner == null)
                return new AuthorizationResponse { Succeed = true, Status = StatusCode.NotAssigned };

            User[] users = partner.Partner.Users ?? new User[0];
            if (singleUserId != null)
            {
                users = users.Where(u => string.Equals(u.UserProfile.UserID, singleUserId, StringComparison.OrdinalIgnoreCase)).ToArray();
                if (users.Length == 0)
                    return new AuthorizationResponse { Succeed = true, Status = StatusCode.NotAuthorized };
            }

            string acknowledged;
            lock (locker)
            {
                acknowledgedSyncIds.TryGetValue(clientId, out acknowledged);
            }
            return new AuthorizationResponse
            {
                Succeed = true,
                Status = acknowledged == partner.SyncId ? StatusCode.Done : StatusCode.Success,
                SyncId = partner.SyncId,
                UserCategoryMatrix = partner.UserCategoryMatrix,
                Partner = new Partner
                {
                    PartnerProfile = partner.Partner.PartnerProfile,
                    PartnerSettings = partner.Partner.PartnerSettings ?? new PartnerSetting[0],
                    BusinessAreas = partner.Partner.BusinessAreas ?? new BusinessArea[0],
                    Users = users
                }
            };
        }

        private AuthorizationResponse Check(string clientId, string userId)
        {
            PartnerEntry partner = FindPartner(clientId);
            StatusCode status = partner == null ? StatusCode.StopClient
                : (partner.Partner.Users ?? new User[0]).Any(u => string.Equals(u.UserProfile.UserID, userId, StringComparison.OrdinalIgnoreCase)) ? StatusCode.Success
                : StatusCode.NotAuthorized;
            return new AuthorizationResponse { Succeed = true, Status = status };
        }

        private PartnerEntry FindPartner(string clientId)
        {
            ClientEntry client = data.Clients.FirstOrDefault(c => c.Id == clientId);
            if (client == null)
                return null;
            return data.Partners.FirstOrDefault(p => p.Partner.PartnerProfile.PartnerId == client.PartnerId);
        }

        private static XmlReflectionMember Member(string name, Type type)
        {
            return new XmlReflectionMember { MemberName = name, MemberType = type };
        }

        private static XmlSerializer Wrapper(string element, XmlReflectionMember[] members)
        {
            XmlMembersMapping mapping = new XmlReflectionImporter().ImportMembersMapping(element, ServiceNamespace, members, true);
            return XmlSerializer.FromMappings(new XmlMapping[] { mapping })[0];
        }

        private static object[] Read(XmlElement call, params XmlReflectionMember[] members)
        {
            return (object[])Wrapper(call.LocalName, members).Deserialize(new XmlNodeReader(call));
        }

        private static Action<XmlWriter> Write(string element, XmlReflectionMember member, object value)
        {
            return Write(element, new[] { member }, value);
        }

        private static Action<XmlWriter> Write(string element, XmlReflectionMember[] members, params object[] values)
        {
            return writer => Wrapper(element, members).Serialize(writer, values);
        }

        private static Action<XmlWriter> Write(string element)
        {
            return writer => writer.WriteElementString(element, ServiceNamespace, "");
        }

        private static byte[] Envelope(Action<XmlWriter> body)
        {
            using (var stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                    writer.WriteStartElement("soap", "Body", SoapNamespace);
                    body(writer);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                return stream.ToArray();
            }
        }

        private static byte[] Fault(string message)
        {
            return Envelope(writer =>
            {
                writer.WriteStartElement("soap", "Fault", SoapNamespace);
                writer.WriteElementString("faultcode", "soap:Server");
                writer.WriteElementString("faultstring", message);
                writer.WriteEndElement();
            });
        }
    }
}
