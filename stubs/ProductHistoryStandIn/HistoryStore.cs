// Stand-in for the product history (session log) service's database: the sessions with their product,
// user, client, operations and tasks, kept in one XML file (DataContract form) that the stand-in loads at
// start and saves after every change. A missing file is an empty history.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using SeldeVan.Waf.ProductHistory.Services;

namespace ProductHistoryStandIn
{
    [DataContract(Namespace = Ns)]
    public sealed class HistoryStore
    {
        public const string Ns = "http://SeldeVan/Waf/ProductHistory/StandIn";

        [DataMember] public Guid? CurrentSessionId { get; set; }
        [DataMember] public List<SessionRecord> Sessions { get; set; }

        public static HistoryStore Load(string path)
        {
            if (!File.Exists(path))
            {
                return new HistoryStore { Sessions = new List<SessionRecord>() };
            }
            using (var reader = XmlReader.Create(path))
            {
                var store = (HistoryStore)Serializer<HistoryStore>().ReadObject(reader);
                store.Sessions = store.Sessions ?? new List<SessionRecord>();
                return store;
            }
        }

        public void Save(string path)
        {
            Write(path, this);
        }

        public static void Write<T>(string path, T value)
        {
            var settings = new XmlWriterSettings { Indent = true };
            using (var writer = XmlWriter.Create(path, settings))
            {
                Serializer<T>().WriteObject(writer, value);
            }
        }

        public static T Read<T>(string path)
        {
            using (var reader = XmlReader.Create(path))
            {
                return (T)Serializer<T>().ReadObject(reader);
            }
        }

        private static DataContractSerializer Serializer<T>()
        {
            return new DataContractSerializer(typeof(T));
        }

        public SessionRecord Find(Guid sessionId)
        {
            return Sessions.FirstOrDefault(s => s.Session.SessionId == sessionId);
        }

        public SessionRecord Current
        {
            get { return CurrentSessionId == null ? null : Find(CurrentSessionId.Value); }
        }

        public IEnumerable<TaskRecord> Tasks
        {
            get { return Sessions.SelectMany(s => s.Tasks); }
        }
    }

    [DataContract(Namespace = HistoryStore.Ns)]
    public sealed class SessionRecord
    {
        [DataMember] public ProductSession Session { get; set; }
        [DataMember] public Product Product { get; set; }
        [DataMember] public UserInfo User { get; set; }
        [DataMember] public ClientInfo Client { get; set; }
        [DataMember] public List<Node> Nodes { get; set; }
        [DataMember] public List<Note> VdaMismatch { get; set; }
        [DataMember] public List<OperationRecord> Operations { get; set; }
        [DataMember] public List<TaskRecord> Tasks { get; set; }
    }

    [DataContract(Namespace = HistoryStore.Ns)]
    public sealed class OperationRecord
    {
        [DataMember] public Guid Id { get; set; }
        [DataMember] public Operation Operation { get; set; }
    }

    /// <summary>A task of a session with its details (the one that fits its task type).</summary>
    [DataContract(Namespace = HistoryStore.Ns)]
    public sealed class TaskRecord
    {
        [DataMember] public TaskData Task { get; set; }
        [DataMember] public Note Note { get; set; }
        [DataMember] public Symptom Symptom { get; set; }
        [DataMember] public DtcReadOut DtcReadOut { get; set; }
        [DataMember] public DtcCleanUp DtcCleanUp { get; set; }
        [DataMember] public Guid? OperationId { get; set; }
        [DataMember] public List<StoredParameterItemRecord> StoredParameters { get; set; }
    }
}
