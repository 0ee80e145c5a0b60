// Stand-in for the product history (session log) service: answers the reader and writer contracts from
// the history store and records what the writer is sent. Sessions: a write for a product that is not the
// product of the current session opens a new session for it, which becomes the current session.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.Services.Common;

namespace ProductHistoryStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public sealed class StandInProductHistoryService : IProductHistoryReaderService, IProductHistoryWriterService
    {
        /// <summary>The error the clients treat as "nothing recorded yet".</summary>
        public const int NotFoundCode = 1000;
        public const int NoCurrentSessionCode = 1001;
        public const int BadRequestCode = 1002;

        private readonly string storePath;
        private readonly string exportFolder;
        private readonly HistoryStore store;

        public StandInProductHistoryService(string storePath, string exportFolder)
        {
            this.storePath = storePath;
            this.exportFolder = exportFolder;
            store = HistoryStore.Load(storePath);
        }

        // ---- reader ----

        public GetCurrentSessionResponse GetCurrentSession(GetCurrentSessionRequest request)
        {
            SessionRecord session = request.Product == null ? store.Current : LatestOf(request.Product);
            return session == null
                ? Fail(new GetCurrentSessionResponse(), NoCurrentSessionCode, "There is no current session.")
                : Ok(new GetCurrentSessionResponse { Session = session.Session });
        }

        public GetProductInfoResponse GetProductInfo(GetProductInfoRequest request)
        {
            SessionRecord session = request.Product == null ? store.Current : LatestOf(request.Product);
            return session == null
                ? Fail(new GetProductInfoResponse(), NotFoundCode, "The product has no history.")
                : Ok(new GetProductInfoResponse { Product = session.Product });
        }

        public GetProductSessionsResponse GetProductSessions(GetProductSessionsRequest request)
        {
            var sessions = SessionsOf(request.Product).ToList();
            if (sessions.Count == 0)
            {
                return Fail(new GetProductSessionsResponse(), NotFoundCode, "The product has no sessions.");
            }

            int pageSize = request.PageSize > 0 ? request.PageSize : sessions.Count;
            int pageIndex = Math.Max(request.PageIndex, 1);
            return Ok(new GetProductSessionsResponse
            {
                ProductSessions = sessions.Skip((pageIndex - 1) * pageSize).Take(pageSize).Select(s => s.Session).ToList()
            });
        }

        public SearchSessionsResponse SearchSessions(SearchSessionsRequest request)
        {
            var sessions = SessionsOf(request.Product)
                .Where(s => s.Session.CreatedDate >= request.StartDate && s.Session.CreatedDate <= request.EndDate)
                .Select(s => s.Session)
                .ToList();
            return sessions.Count == 0
                ? Fail(new SearchSessionsResponse(), NotFoundCode, "No session in that period.")
                : Ok(new SearchSessionsResponse { ProductSessions = sessions });
        }

        public GetSessionResponse GetSession(GetSessionRequest request)
        {
            SessionRecord session = store.Find(request.SessionId);
            return session == null
                ? Fail(new GetSessionResponse(), NotFoundCode, "No such session.")
                : Ok(new GetSessionResponse { Session = session.Session });
        }

        public GetSessionInfoResponse GetSessionInfo(GetSessionInfoRequest request)
        {
            SessionRecord session = store.Find(request.SessionId);
            if (session == null)
            {
                return Fail(new GetSessionInfoResponse(), NotFoundCode, "No such session.");
            }

            var response = new GetSessionInfoResponse();
            if (request.ChildPropertiesToLoad.HasFlag(SessionProperties.UserInformation)) response.UserInformation = session.User;
            if (request.ChildPropertiesToLoad.HasFlag(SessionProperties.ClientInformation)) response.ClientInformation = session.Client;
            if (request.ChildPropertiesToLoad.HasFlag(SessionProperties.Operations)) response.Operations = session.Operations.Select(o => o.Operation).ToList();
            return Ok(response);
        }

        public GetRecentWorkOrdersResponse GetRecentWorkOrders(GetRecentWorkOrdersRequest request)
        {
            var workOrders = SessionsOf(request.Product)
                .Where(s => !string.IsNullOrEmpty(s.Session.WorkOrderNo))
                .Select(s => s.Session.WorkOrderNo)
                .Distinct()
                .Select(no => new RecentWorkOrder { WorkOrderNo = no })
                .ToList();
            return Ok(new GetRecentWorkOrdersResponse { WorkOrders = workOrders });
        }

        public GetTaskListResponse GetTaskList(GetTaskListRequest request)
        {
            IEnumerable<SessionRecord> sessions = request.CurrentSession
                ? (store.Current == null ? Enumerable.Empty<SessionRecord>() : new[] { store.Current })
                : SessionsOf(request.Product);

            var tasks = sessions.SelectMany(s => s.Tasks).Select(t => t.Task)
                .Where(t => request.FirstTime == null || t.ExecutionDate >= request.FirstTime)
                .Where(t => request.LastTime == null || t.ExecutionDate <= request.LastTime)
                .Where(t => request.LastKnownTimeStamp == null || t.ExecutionDate > request.LastKnownTimeStamp)
                .Where(t => request.TaskId == null || t.TaskId == request.TaskId)
                .Where(t => request.TaskType == null || t.TaskType == request.TaskType)
                .OrderByDescending(t => t.ExecutionDate)
                .ToList();
            return Ok(new GetTaskListResponse { TaskDataList = tasks });
        }

        public GetLatestEcuReadOutTaskResponse GetLatestEcuReadOutTask(GetLatestEcuReadOutTaskRequest request)
        {
            TaskData task = SessionsOf(request.Product).SelectMany(s => s.Tasks).Select(t => t.Task)
                .Where(t => t.TaskType == TaskTypes.EcuInfoGeneric || t.TaskType == TaskTypes.EcuInformation)
                .OrderByDescending(t => t.ExecutionDate)
                .FirstOrDefault();
            return task == null
                ? Fail(new GetLatestEcuReadOutTaskResponse(), NotFoundCode, "No ECU read-out recorded.")
                : Ok(new GetLatestEcuReadOutTaskResponse { TaskData = task });
        }

        public GetTaskDetailsDtcReadoutResponse GetTaskDetailsDtcReadout(GetTaskDetailsDtcReadoutRequest request)
        {
            TaskRecord task = FindTask(request.DtcReadOutId);
            return task == null || task.DtcReadOut == null
                ? Fail(new GetTaskDetailsDtcReadoutResponse(), NotFoundCode, "No such DTC read-out.")
                : Ok(new GetTaskDetailsDtcReadoutResponse { TaskDetailsDtcReadOut = task.DtcReadOut });
        }

        public GetTaskDetailsOperationResponse GetTaskDetailsOperation(GetTaskDetailsOperationRequest request)
        {
            OperationRecord operation = store.Sessions.SelectMany(s => s.Operations).FirstOrDefault(o => o.Id == request.OperationId);
            if (operation == null)
            {
                TaskRecord task = FindTask(request.OperationId);
                if (task != null && task.OperationId != null)
                {
                    operation = store.Sessions.SelectMany(s => s.Operations).FirstOrDefault(o => o.Id == task.OperationId);
                }
            }
            return operation == null
                ? Fail(new GetTaskDetailsOperationResponse(), NotFoundCode, "No such operation.")
                : Ok(new GetTaskDetailsOperationResponse { TaskDetailsOperation = operation.Operation });
        }

        public GetTaskDetailsDtcCleanUpResponse GetTaskDetailsDtcCleanUp(GetTaskDetailsDtcCleanUpRequest request)
        {
            TaskRecord task = FindTask(request.DtcCleanUpId);
            return task == null || task.DtcCleanUp == null
                ? Fail(new GetTaskDetailsDtcCleanUpResponse(), NotFoundCode, "No such DTC clean-up.")
                : Ok(new GetTaskDetailsDtcCleanUpResponse { TaskDetailsDtcCleanUp = task.DtcCleanUp });
        }

        public GetTaskDetailsNodesResponse GetTaskDetailsNodes(GetTaskDetailsNodesRequest request)
        {
            SessionRecord session = store.Find(request.SessionId);
            return session == null
                ? Fail(new GetTaskDetailsNodesResponse(), NotFoundCode, "No such session.")
                : Ok(new GetTaskDetailsNodesResponse { TaskDetailsNodes = session.Nodes ?? new List<Node>() });
        }

        public GetTaskDetailsWorkOrderNoteResponse GetTaskDetailsWorkOrderNote(GetTaskDetailsWorkOrderNoteRequest request)
        {
            TaskRecord task = FindTask(request.NoteId);
            return task == null || task.Note == null
                ? Fail(new GetTaskDetailsWorkOrderNoteResponse(), NotFoundCode, "No such note.")
                : Ok(new GetTaskDetailsWorkOrderNoteResponse { TaskDetailsWorkOrderNote = task.Note });
        }

        public GetTaskDetailsVdaMismatchResponse GetTaskDetailsVdaMismatch(GetTaskDetailsVdaMismatchRequest request)
        {
            SessionRecord session = store.Find(request.SessionId);
            return session == null
                ? Fail(new GetTaskDetailsVdaMismatchResponse(), NotFoundCode, "No such session.")
                : Ok(new GetTaskDetailsVdaMismatchResponse { TaskDetailsVdaMismatch = session.VdaMismatch ?? new List<Note>() });
        }

        public GetTaskDetailsSymptomResponse GetTaskDetailsSymptom(GetTaskDetailsSymptomRequest request)
        {
            TaskRecord task = FindTask(request.SymptomId);
            return task == null || task.Symptom == null
                ? Fail(new GetTaskDetailsSymptomResponse(), NotFoundCode, "No such symptom.")
                : Ok(new GetTaskDetailsSymptomResponse { TaskDetailsSymptom = task.Symptom });
        }

        public GetTaskDetailsStoredParameterItemsResponse GetTaskDetailsStoredParameterItems(GetTaskDetailsStoredParameterItemsRequest request)
        {
            TaskRecord task = FindTask(request.StoredParameterId);
            return task == null || task.StoredParameters == null
                ? Fail(new GetTaskDetailsStoredParameterItemsResponse(), NotFoundCode, "No such stored parameter read-out.")
                : Ok(new GetTaskDetailsStoredParameterItemsResponse { TaskDetailsStoredParameterItems = task.StoredParameters });
        }

        // ---- writer ----

        public UpdateSessionResponse UpdateProductSession(UpdateSessionRequest request)
        {
            SessionRecord session = request.Product != null ? SessionFor(request.Product) : store.Current;
            if (session == null)
            {
                return Fail(new UpdateSessionResponse(), NoCurrentSessionCode, "There is no current session to update.");
            }

            DateTime now = DateTime.Now;
            var workOrder = request as UpdateWorkOrderNoRequest;
            var note = request as AddNoteRequest;
            var programming = request as AddParameterProgrammingRequest;
            var stored = request as AddStoredParameterRequest;

            if (workOrder != null)
            {
                session.Session.WorkOrderNo = workOrder.WorkOrderNo;
                if (workOrder.Note != null)
                {
                    AddTask(session, TaskTypes.GeneralNotesW, workOrder.Note.TimeStamp == default(DateTime) ? now : workOrder.Note.TimeStamp, t => t.Note = workOrder.Note);
                }
            }
            else if (note != null)
            {
                AddTask(session, TaskTypes.GeneralNotesR, now, t => t.Note = new Note { Title = note.Title, Text = note.Text, TimeStamp = now });
            }
            else if (programming != null)
            {
                OperationRecord operation = session.Operations.FirstOrDefault(o => o.Id == programming.OperationId);
                if (operation == null)
                {
                    operation = new OperationRecord
                    {
                        Id = programming.OperationId,
                        Operation = new Operation { Description = new TwoLangText { TextEnglish = "Parameter programming" }, StartTime = now, PartNo = programming.CommercialPartNo, CommercialPartNo = programming.CommercialPartNo, OperationSteps = new List<OperationStep>() }
                    };
                    session.Operations.Add(operation);
                    AddTask(session, TaskTypes.RepairAssist, now, t => { t.OperationId = operation.Id; t.Task.Description = operation.Operation.Description.TextEnglish; }, operation.Id);
                }
                operation.Operation.OperationSteps.Add(new ParameterProgramming
                {
                    Name = programming.ParameterName,
                    OperationStepType = OperationStepTypes.Parameterprogramming,
                    ValueBefore = programming.ValueBefore,
                    ValueAfter = programming.ValueAfter,
                    IsPassed = programming.IsWritingSuccessful
                });
                operation.Operation.StopTime = now;
                operation.Operation.OperationStatus = operation.Operation.OperationSteps.OfType<ParameterProgramming>().All(s => s.IsPassed) ? "Passed" : "Failed";
            }
            else if (stored != null)
            {
                AddTask(session, TaskTypes.StoredParameter, stored.TimeStamp == default(DateTime) ? now : stored.TimeStamp,
                    t => t.StoredParameters = (stored.StoredParameterItems ?? new List<StoredParameterItem>()).Select(ToRecord).ToList());
            }
            else
            {
                MergeProduct(session.Product, request.Product);
            }

            session.Session.ChangedDate = now;
            store.Save(storePath);
            return Ok(new UpdateSessionResponse());
        }

        public ExportSessionResponse ExportSession(ExportSessionRequest request)
        {
            var sessions = (request.SessionIds ?? new List<Guid>()).Select(id => store.Find(id)).ToList();
            if (sessions.Count == 0 || sessions.Any(s => s == null))
            {
                return Fail(new ExportSessionResponse(), NotFoundCode, "A session to export does not exist.");
            }

            Directory.CreateDirectory(exportFolder);
            var result = new List<ExportStatus>();
            if (request.ExportToSingleFile)
            {
                string file = Path.Combine(exportFolder, "SessionLog_" + DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + ".xml");
                HistoryStore.Write(file, sessions);
                result.Add(new ExportStatus { FileName = file });
            }
            else
            {
                foreach (var session in sessions)
                {
                    string file = Path.Combine(exportFolder, "SessionLog_" + session.Session.SessionId.ToString("N") + ".xml");
                    HistoryStore.Write(file, new List<SessionRecord> { session });
                    result.Add(new ExportStatus { FileName = file });
                }
            }
            return Ok(new ExportSessionResponse { ExportResult = result });
        }

        public ExportReplayResponse ExportReplay(ExportReplayRequest request)
        {
            var result = new List<ExportStatus>();
            foreach (var id in request.SessionIds ?? new Guid[0])
            {
                SessionRecord session = store.Find(id);
                if (session == null)
                {
                    return Fail(new ExportReplayResponse(), NotFoundCode, "A session to export does not exist.");
                }
                foreach (var replay in session.Operations.Select(o => o.Operation.ReplayFile).Where(f => !string.IsNullOrEmpty(f)))
                {
                    string source = Path.IsPathRooted(replay) || string.IsNullOrEmpty(request.ReplayFilesPath) ? replay : Path.Combine(request.ReplayFilesPath, replay);
                    if (File.Exists(source))
                    {
                        string target = Path.Combine(exportFolder, Path.GetFileName(source));
                        Directory.CreateDirectory(exportFolder);
                        File.Copy(source, target, true);
                        result.Add(new ExportStatus { FileName = target });
                    }
                }
            }
            return Ok(new ExportReplayResponse { ExportResult = result });
        }

        public ImportSessionResponse ImportSession(ImportSessionRequest request)
        {
            var results = new List<ImportSessionResult>();
            foreach (var file in request.ImportFiles ?? new List<string>())
            {
                try
                {
                    foreach (var session in HistoryStore.Read<List<SessionRecord>>(file))
                    {
                        if (store.Find(session.Session.SessionId) == null)
                        {
                            store.Sessions.Add(session);
                        }
                        results.Add(new ImportSessionResult { Session = session.Session, Product = session.Product });
                    }
                }
                catch (Exception exception) when (exception is IOException || exception is System.Runtime.Serialization.SerializationException || exception is System.Xml.XmlException || exception is UnauthorizedAccessException)
                {
                    results.Add(new ImportSessionResult { Error = new Error { ErrorCode = BadRequestCode, Description = string.Format("{0}: {1}", file, exception.Message) } });
                }
            }

            store.Save(storePath);
            bool failed = results.Any(r => r.Error != null);
            return new ImportSessionResponse { Results = results, IsSuccess = !failed, Error = failed ? results.First(r => r.Error != null).Error : null };
        }

        // ---- helpers ----

        private IEnumerable<SessionRecord> SessionsOf(Product product)
        {
            return store.Sessions
                .Where(s => product == null || SameProduct(s.Product, product))
                .OrderByDescending(s => s.Session.CreatedDate);
        }

        private SessionRecord LatestOf(Product product)
        {
            return SessionsOf(product).FirstOrDefault();
        }

        /// <summary>The current session when it is the product's; else a new current session for the product.</summary>
        private SessionRecord SessionFor(Product product)
        {
            SessionRecord current = store.Current;
            if (current != null && SameProduct(current.Product, product))
            {
                return current;
            }

            var session = new SessionRecord
            {
                Session = new ProductSession
                {
                    SessionId = Guid.NewGuid(),
                    ProductSessionLogId = Guid.NewGuid().ToString("N"),
                    CreatedDate = DateTime.Now,
                    SessionType = product.ProductId != null && product.ProductId.ChassisId != null ? SessionTypes.ManualWithChassis : SessionTypes.ManualWithModelName,
                    SessionSource = "ProductHistoryStandIn"
                },
                Product = product,
                User = new UserInfo { UserId = Environment.UserName, UserName = Environment.UserName },
                Client = new ClientInfo { ClientId = Environment.MachineName },
                Nodes = new List<Node>(),
                VdaMismatch = new List<Note>(),
                Operations = new List<OperationRecord>(),
                Tasks = new List<TaskRecord>()
            };
            store.Sessions.Add(session);
            store.CurrentSessionId = session.Session.SessionId;
            return session;
        }

        private static void AddTask(SessionRecord session, TaskTypes type, DateTime when, Action<TaskRecord> fill, Guid? taskId = null)
        {
            var task = new TaskRecord
            {
                Task = new TaskData { Id = Guid.NewGuid(), TaskId = taskId ?? Guid.NewGuid(), SessionId = session.Session.SessionId, TaskType = type, ExecutionDate = when, UserId = session.User == null ? null : session.User.UserId, WorkOrderNo = session.Session.WorkOrderNo }
            };
            fill(task);
            session.Tasks.Add(task);
        }

        private TaskRecord FindTask(Guid taskId)
        {
            return store.Tasks.FirstOrDefault(t => t.Task.TaskId == taskId || t.Task.Id == taskId);
        }

        private static bool SameProduct(Product a, Product b)
        {
            if (a == null || b == null || a.ProductId == null || b.ProductId == null)
            {
                return false;
            }

            ChassisId ca = a.ProductId.ChassisId, cb = b.ProductId.ChassisId;
            if (ca != null && cb != null && !string.IsNullOrEmpty(ca.ChassisNumber) && !string.IsNullOrEmpty(cb.ChassisNumber))
            {
                return string.Equals(ca.ChassisSeries, cb.ChassisSeries, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(ca.ChassisNumber.TrimStart('0'), cb.ChassisNumber.TrimStart('0'), StringComparison.OrdinalIgnoreCase);
            }
            return !string.IsNullOrEmpty(a.ProductId.Vin) && string.Equals(a.ProductId.Vin, b.ProductId.Vin, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Takes over what the writer sends about the product; unset fields keep their value.</summary>
        private static void MergeProduct(Product target, Product source)
        {
            if (source == null || ReferenceEquals(target, source)) return;
            target.Company = source.Company ?? target.Company;
            target.CompanyCode = source.CompanyCode ?? target.CompanyCode;
            target.RegistrationNo = source.RegistrationNo ?? target.RegistrationNo;
            target.Model = source.Model ?? target.Model;
            target.MachineType = source.MachineType ?? target.MachineType;
            target.Generation = source.Generation ?? target.Generation;
            target.EmissionLevel = source.EmissionLevel ?? target.EmissionLevel;
            target.Mileage = source.Mileage ?? target.Mileage;
            target.MileageUnit = source.MileageUnit ?? target.MileageUnit;
            target.IsEngineLabelPrinted = source.IsEngineLabelPrinted;
            if (source.ProductId != null && !string.IsNullOrEmpty(source.ProductId.Vin) && target.ProductId != null)
            {
                target.ProductId.Vin = source.ProductId.Vin;
            }
        }

        /// <summary>A stored parameter as a value record: the APCI+ value XML is read for its value.</summary>
        private static StoredParameterItemRecord ToRecord(StoredParameterItem item)
        {
            return new StoredParameterItemRecord { DoId = item.DoId, Name = item.Name, Value = ToValueRecord(item.Value, item.Unit) };
        }

        private static ValueRecord ToValueRecord(string valueXml, string unit)
        {
            if (string.IsNullOrEmpty(valueXml))
            {
                return new NullRecord();
            }

            try
            {
                XElement value = XElement.Parse(valueXml).Elements().FirstOrDefault();
                if (value == null) return new NullRecord();
                switch (value.Name.LocalName)
                {
                    case "Scalar": return new ScalarRecord { Value = decimal.Parse(value.Value, NumberStyles.Float, CultureInfo.InvariantCulture), Unit = unit };
                    case "String": return new StringRecord { Value = value.Value };
                    case "Enum": return new EnumRecord { Value = long.Parse(value.Value, CultureInfo.InvariantCulture), Identifier = value.Value };
                    case "Bool": return new BooleanRecord { Value = value.Value == "1" || bool.Parse(value.Value == "0" ? "false" : value.Value) };
                }
            }
            catch (Exception exception) when (exception is FormatException || exception is System.Xml.XmlException || exception is OverflowException)
            {
            }
            return new RawXmlRecord { RawXml = valueXml };
        }

        private static T Ok<T>(T response) where T : Response
        {
            response.IsSuccess = true;
            return response;
        }

        private static T Fail<T>(T response, int code, string description) where T : Response
        {
            response.IsSuccess = false;
            response.Error = new Error { ErrorCode = code, Description = description };
            return response;
        }
    }
}
