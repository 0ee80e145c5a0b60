/*
 * Fetches details for a session. User info, client info and operations are keyed by session id.
 * Most task-detail getters take the id of one readout, operation, clean-up, note, symptom or
 * stored parameter instead.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ProductHistory.Ui.Repositories
{
    internal interface ISessionInfoRepository
    {
        UserInfo GetUserInfo(Guid sessionId);
        ClientInfo GetClientInfo(Guid sessionId);
        IList<Operation> GetOperations(Guid sessionId);
        DtcReadOut GetTaskDetailsDtcReadOut(Guid readoutId);
        Operation GetTaskDetailsOperation(Guid operationId);
        DtcCleanUp GetTaskDetailsDtcCleanUp(Guid dtcCleanUpId);
        /// <summary>
        /// Unlike most task-detail getters, this one and GetTaskDetailsVdaMismatch take a session
        /// id and return a list.
        /// </summary>
        IList<Node> GetTaskDetailsNodes(Guid sessionId);
        Note GetTaskDetailsWorkOrderNote(Guid workOrderNoteId);
        IList<Note> GetTaskDetailsVdaMismatch(Guid sessionId);
        Symptom GetTaskDetailsSymptom(Guid symptomId);
        IList<StoredParameterItemRecord> GetTaskDetailsStoredParameterItems(Guid storedParameterId);

    }
}
