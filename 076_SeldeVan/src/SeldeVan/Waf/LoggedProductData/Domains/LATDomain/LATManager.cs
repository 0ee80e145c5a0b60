/*
 * Builds two in-memory report trees of the generated LoggedProductInfo type, a regular one and a
 * mandatory one, fills them from readout parameters, session data and readout statistics, and
 * writes them to XML through the injected serializer. A regular report is started with
 * CreateLATObject, which adds readout parameters before session data. It can then grow through
 * AddReadoutData, be checkpointed to a fixed temporary file with SaveLATObject and restored with
 * OpenLATObject, and be written once by ExportLATXML to a path such as one from
 * GenerateExportFilePath. The mandatory report follows the same build-then-export path but has no
 * checkpoint, no node list, no statistics entries and no single-export guard. Every public method
 * that reads or changes the trees or the export flag runs under one shared lock, and most private
 * builders trace and swallow their own exceptions, so a bad item is dropped rather than aborting
 * the report.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Common;
    using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common;
    using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Extensions;
    using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Readout;
    using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain;

    /// <summary>
    /// Implementation of <see cref="ILATManager"/> interface.
    /// </summary>
    public class LATManager : ILATManager
    {
        /// <summary>
        /// The sync lock.
        /// </summary>
        private readonly object syncLock = new object();

        /// <summary>
        /// The file serializer.
        /// </summary>
        private readonly ILatFileSerializer fileSerializer;

        /// <summary>
        /// The is exported flag.
        /// </summary>
        private bool isExported;

        /// <summary>
        /// The path to the temporary file path
        /// </summary>
        private string tempFilePath;

        /// <summary>
        /// The root object.
        /// </summary>
        private volatile esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo root;

        /// <summary>
        /// Second report tree, independent of root. CreateMandatoryLATObject builds it and
        /// ExportMandatoryLATXML writes it. It is never checkpointed to the temporary file and is
        /// not governed by isExported. Like root, it is replaced wholesale by a new tree rather
        /// than cleared.
        /// </summary>
        private volatile esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo mandatoryRoot;

        /// <summary>
        /// Initializes a new instance of the <see cref="LATManager"/> class.
        /// </summary>
        /// <param name="fileSerializer">The file serializer.</param>
        public LATManager(ILatFileSerializer fileSerializer)
        {
            // Every file write, read and removal in this class goes through this serializer, so
            // the checkpoint file and the exported reports are produced by the same component.
            this.fileSerializer = fileSerializer;
            // Default checkpoint location: the common application data folder, then the configured
            // relative content folder, then LATXML.xml, joined with backslashes. The TempFilePath
            // setter can replace it, and Save, Open and Remove each use whatever value is current
            // when they run.
            this.tempFilePath = SeldeVan.Baf.Utility.Helpers.PathHelper.GetFolderFromEnumString("$CommonApplicationData") + @"\" + Properties.Settings.Default.RelativeContentPath + @"\" + "LATXML.xml";
            // Both trees start non-null, so export, AddReadoutData and SetDumpType can be called
            // before any Create method without dereferencing a null tree.
            this.root = Create();
            this.mandatoryRoot = Create();
        }

        /// <summary>
        /// Sets the TempFilePath path
        /// </summary>
        public string TempFilePath
        {
            set
            {
                // The property is write-only, and a null or empty value is ignored with the
                // previous path kept, so this setter can never leave the checkpoint path empty.
                if (!string.IsNullOrEmpty(value))
                {
                    this.tempFilePath = value;
                }
            }
        }

        /// <summary>
        /// Create a new LAT object.
        /// </summary>
        /// <returns>A new LAT object.</returns>
        private static esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo Create()
        {
            var loggedObject = new esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo();

            // The schema version is read from a freshly constructed LoggedProductInfoType, so
            // every new tree carries whatever default that generated type initialises.
            var schemaVersion = new esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfoType();

            loggedObject.schemaVersion = schemaVersion.schemaVersion;
            // LoggedParameterInfo and its GmfHeader are created up front because both export
            // methods write SendTime into the header without a null check. SetClientData later
            // replaces this header with a populated one.
            loggedObject.LoggedParameterInfo = new esw.torronix.com.loggedproductinfo.Item1_4.LoggedParameterInfoType
            {
                GmfHeader = new esw.torronix.com.loggedproductinfo.Item1_4.GmfHeaderType()
            };
            return loggedObject;
        }

        /// <summary>
        /// Generates the export file path where the LAT will be exported before being sent to the backend.
        /// </summary>
        /// <returns>The export file path where the LAT will be exported. </returns>
        public string GenerateExportFilePath()
        {
            var allUsersApplicationDataPath = SeldeVan.Baf.Utility.Helpers.PathHelper.GetFolderFromEnumString("$CommonApplicationData");
            // Each call yields a distinct name from a new GUID under the readout folder, for
            // example <common data>\<relative content>\<readout folder>\<guid>.xml. The path is
            // only built here; no folder or file is created.
            return allUsersApplicationDataPath + @"\" + Properties.Settings.Default.RelativeContentPath + @"\" + Properties.Settings.Default.LPDReadoutFolderName + @"\" + Guid.NewGuid() + ".xml";
        }

        /// <summary>
        /// Save the LAT object.
        /// </summary>
        public void SaveLATObject()
        {
            lock (this.syncLock)
            {
                Tracer.TraceVerboseEntered();
                try
                {
                    // The checkpoint serializes the value returned by the CleanElement extension
                    // rather than root directly, whereas ExportLATXML serializes root as it
                    // stands.
                    var rootObjectToExport = this.root.CleanElement();
                    this.fileSerializer.Serialize(this.tempFilePath, rootObjectToExport, false);
                }
                catch (Exception exception)
                {
                    // Failures are only traced; the caller gets no signal that the checkpoint was
                    // not written.
                    Tracer.TraceException(exception);
                }
                
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Create a new LAT object.
        /// </summary>
        /// <param name="readoutData">The readout data.</param>
        /// <param name="sessionData">The session data.</param>
        public void CreateLATObject(LATReadoutData readoutData, LATSessionData sessionData)
        {
            // The whole rebuild runs under the lock, so other locked methods cannot see root
            // between its replacement and the addition of readout and session data.
            lock (this.syncLock)
            {
                Tracer.TraceVerboseEntered();
                try
                {
                    // A fresh tree replaces the previous report entirely, and the export guard is
                    // cleared so this new report can be exported once.
                    this.root = Create();
                    this.isExported = false;
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception);
                }

                // Parameters go in before session data. The public overload re-enters syncLock,
                // which works because Monitor locks are reentrant on the same thread. Passing a
                // new ReadoutStatistics makes AddStatistics at least create an empty LogTimes
                // container; whether a LogTime entry is also added depends on that object's
                // FilterId.
                this.AddReadoutData(readoutData, new ReadoutStatistics());
                // Fills dump type, client id and GmfHeader, user, product, node list and both
                // timestamps on root.
                this.SetSessionData(sessionData);

                Tracer.TraceVerboseLeaving();
            }
        }

        public void CreateMandatoryLATObject(LATReadoutData readoutData, LATSessionData sessionData)
        {
            lock (syncLock)
            {
                Tracer.TraceVerboseEntered();
                try
                {
                    // Only the mandatory tree is replaced; root and isExported are untouched, so a
                    // regular report in progress survives this call.
                    mandatoryRoot = Create();
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception);
                }

                // Same order as the regular report, but no statistics are passed, so the mandatory
                // tree gets no LogTime entries.
                AddReadoutDataForMandatory(readoutData);
                SetSessionDataForMandatory(sessionData);

                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Open the LAT object from storage.
        /// </summary>
        /// <returns>True if the LAT object could be opened.</returns>
        public bool OpenLATObject()
        {
            lock (this.syncLock)
            {
                Tracer.TraceVerboseEntered();

                // Starts false, so a null result from Deserialize or any exception leaves root
                // unchanged and reports failure.
                var isLATOpened = false;

                try
                {
                    var loggedObject = this.fileSerializer.Deserialize(this.tempFilePath);

                    if (loggedObject != null)
                    {
                        // The loaded tree replaces root wholesale and is treated as not yet
                        // exported, even if it had been exported before it was saved.
                        this.root = loggedObject;
                        isLATOpened = true;
                        this.isExported = false;
                    }
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception);

                    isLATOpened = false;
                }

                Tracer.TraceVerboseLeaving();
                return isLATOpened;
            }
        }

        /// <summary>
        /// Remove the LAT object.
        /// </summary>
        public void RemoveLATObject()
        {
            lock (this.syncLock)
            {
                Tracer.TraceVerboseEntered();
                try
                {
                    // Only the checkpoint file is removed; the in-memory root and the isExported
                    // flag keep their values.
                    this.fileSerializer.RemoveFile(this.tempFilePath);
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception);
                }
                
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Exports the LAT XML to the the given path.
        /// </summary>
        /// <returns><value>true</value> if the LAT XML is exported in the specified path, else <value>false</value></returns>
        public bool ExportLATXML(string exportFilePath, DateTime? sendTime = null)
        {
            lock (this.syncLock)
            {
                Tracer.TraceVerboseEntered();

                try
                {
                    // The guard is set by a previous successful export and cleared only by
                    // CreateLATObject or a successful OpenLATObject, so repeated calls write at
                    // most one file per report.
                    if (this.isExported)
                    {
                        Tracer.TraceVerbose("LAT Report has already been exported to disk => no export will be made");
                        return false;
                    }

                    // When the caller passes no time, local now is used. It is stamped on root
                    // itself, so the value stays on the tree after export and would be in a later
                    // checkpoint.
                    this.root.LoggedParameterInfo.GmfHeader.SendTime = sendTime ?? DateTime.Now;

                    this.fileSerializer.Serialize(exportFilePath, this.root, true);

                    Tracer.TraceVerbose("LAT Report successfully exported to disk");
                    // Set only after Serialize returns, so a failed write leaves the report
                    // exportable on the next call.
                    this.isExported = true;
                    return true;
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception, "LAT Report could not be exported to disk => no LAT report generated");
                    // The file at the export path is removed on failure so no incomplete report is
                    // left there. If RemoveFile itself throws, that exception leaves this method
                    // and the flag assignment below does not run.
                    this.fileSerializer.RemoveFile(exportFilePath);
                    this.isExported = false;
                    return false;
                }
                finally
                {
                    Tracer.TraceVerboseLeaving();
                }
            }
        }

        public bool ExportMandatoryLATXML(string exportFilePath)
        {
            lock (syncLock)
            {
                Tracer.TraceVerboseEntered();
                try
                {
                    // Unlike ExportLATXML there is no export guard and no caller-supplied time:
                    // every call stamps local now and writes the file again.
                    this.mandatoryRoot.LoggedParameterInfo.GmfHeader.SendTime = DateTime.Now;
                    fileSerializer.Serialize(exportFilePath, mandatoryRoot, true);
                    Tracer.TraceVerbose("Mandatory Readout LAT Report successfully exported to disk");
                    return true;
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception, "Mandatory Readout LAT Report could not be exported to disk => no Mandatory Readout LAT report generated");
                    // Same cleanup as the regular export; there is no flag to reset here.
                    fileSerializer.RemoveFile(exportFilePath);
                    return false;
                }
                finally
                {
                    Tracer.TraceVerboseLeaving();
                }
            }
        }

        /// <summary>
        /// Sets the session data.
        /// </summary>
        /// <param name="sessionData">The session data.</param>
        private void SetSessionData(LATSessionData sessionData)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // All steps share one try block, so an exception here, such as a null sessionData,
                // skips every later step. The helpers mostly catch their own errors, so usually
                // only the failing field is left unset. This overload targets root.
                this.SetDumpType(sessionData.DumpType);
                // SetClientData replaces GmfHeader, discarding any earlier header content on root.
                // SendTime is filled in only later, on export.
                this.SetClientData(this.root, sessionData.Client);
                this.SetUserData(this.root, sessionData.User);
                this.SetProductData(this.root, sessionData.Product);
                // A null node list makes the foreach in SetNodeList throw outside its per-node
                // catch. The exception lands in this catch and leaves both timestamps unset.
                this.SetNodeList(this.root, sessionData.NodeList, sessionData.ReadoutVersion);
                this.root.LoggedParameterInfo.LoggedClientTime = sessionData.TimeStampClient;
                this.root.LoggedParameterInfo.LoggedProductTime = sessionData.TimeStampProduct;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                // Ignore.
            }

            Tracer.TraceVerboseLeaving();
        }

        private void SetSessionDataForMandatory(LATSessionData sessionData)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // Mirrors SetSessionData for the mandatory tree but adds no node list.
                SetDumpType(mandatoryRoot, sessionData.DumpType);
                SetClientData(mandatoryRoot, sessionData.Client);
                SetUserData(mandatoryRoot, sessionData.User);
                SetProductData(mandatoryRoot, sessionData.Product);
                // LogTimes is replaced by an empty container, discarding any existing contents,
                // since the mandatory report carries no readout statistics.
                mandatoryRoot.LoggedParameterInfo.LogTimes = new esw.torronix.com.loggedproductinfo.Item1_4.LogTimesType();
                mandatoryRoot.LoggedParameterInfo.LoggedClientTime = sessionData.TimeStampClient;
                mandatoryRoot.LoggedParameterInfo.LoggedProductTime = sessionData.TimeStampProduct;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                // Ignore
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Add statistics related to a readout to the LAT report.
        /// </summary>
        public void AddReadoutData(LATReadoutData readoutData, ReadoutStatistics statistics)
        {
            lock (this.syncLock)
            {
                Tracer.TraceVerboseEntered();
                // Both parameters and statistics go to root, never to mandatoryRoot.
                this.AddReadoutData(this.root, readoutData);
                this.AddStatistics(statistics);
                Tracer.TraceVerboseLeaving();
            }
        }

        public void AddReadoutDataForMandatory(LATReadoutData readoutData)
        {
            lock (this.syncLock)
            {
                Tracer.TraceVerboseEntered();
                // Only parameters are added here; the mandatory tree never receives statistics.
                AddReadoutData(mandatoryRoot, readoutData);
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Add statistics to the LAT report.
        /// </summary>
        /// <param name="statistics">The statistics.</param>
        private void AddStatistics(ReadoutStatistics statistics)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // Created even when the statistics carry no filter id, so after any call the
                // LogTimes container exists.
                if (this.root.LoggedParameterInfo.LogTimes == null)
                {
                    this.root.LoggedParameterInfo.LogTimes = new esw.torronix.com.loggedproductinfo.Item1_4.LogTimesType();
                }

                // Statistics that are null or have no filter id cannot be matched to an entry and
                // are not recorded.
                if (statistics != null && !string.IsNullOrEmpty(statistics.FilterId))
                {
                    if (this.root.LoggedParameterInfo.LogTimes.LogTime == null)
                    {
                        this.root.LoggedParameterInfo.LogTimes.LogTime = new List<esw.torronix.com.loggedproductinfo.Item1_4.LogTimeType>();
                    }

                    esw.torronix.com.loggedproductinfo.Item1_4.LogTimeType found = null;
                    var logTimes = this.root.LoggedParameterInfo.LogTimes.LogTime;
                    foreach (var logTimeItem in logTimes)
                    {
                        // The loop does not stop at the first hit, so when several incomplete
                        // entries share the filter id, the last one is updated. Completed entries
                        // never match, so after a filter's readout completes, the next statistics
                        // for it start a new entry.
                        if (logTimeItem.LPDFilterID == statistics.FilterId && logTimeItem.CompletelyReadout == false)
                        {
                            found = logTimeItem;
                        }
                    }

                    if (found == null)
                    {
                        // No open entry exists for this filter, so a new one is built from these
                        // statistics alone.
                        found = new esw.torronix.com.loggedproductinfo.Item1_4.LogTimeType();
                        found.CompletelyReadout = statistics.ReadoutComplete;
                        found.LPDFilterID = statistics.FilterId;
                        found.LogProdReadTime = statistics.ReadTime;
                        found.ReadoutCategory = statistics.ReadoutCategory;
                        found.LogInterruptions = new esw.torronix.com.loggedproductinfo.Item1_4.LoggedInterruptionsType();
                        found.LogInterruptions.LoggedInterruption = new List<esw.torronix.com.loggedproductinfo.Item1_4.LoggedInterruptionType>();
                        
                        // A null Interruptions collection throws here before the entry is added to
                        // the list, so the catch below drops this whole statistics set.
                        foreach (var interruption in statistics.Interruptions)
                        {
                            var readoutInterruption = new esw.torronix.com.loggedproductinfo.Item1_4.LoggedInterruptionType();
                            readoutInterruption.StartTime = interruption.StartTime;
                            readoutInterruption.EndTime = interruption.EndTime;
                            readoutInterruption.InterruptionType = interruption.InterruptionType;
                            found.LogInterruptions.LoggedInterruption.Add(readoutInterruption);
                        }

                        this.root.LoggedParameterInfo.LogTimes.LogTime.Add(found);

                    }
                    else
                    {
                        // Worked example: an incomplete entry for filter A with read time 10
                        // receives statistics for A with read time 5 and ReadoutComplete true. The
                        // entry ends with read time 15 and is marked complete, and the next
                        // statistics for A create a new entry.
                        found.CompletelyReadout = statistics.ReadoutComplete;
                        found.LogProdReadTime = found.LogProdReadTime + statistics.ReadTime;
                        
                        // Containers are created on demand so appending works even when the
                        // matched entry has no interruption containers yet.
                        if (found.LogInterruptions == null)
                        {
                            found.LogInterruptions = new esw.torronix.com.loggedproductinfo.Item1_4.LoggedInterruptionsType();
                        }

                        if (found.LogInterruptions.LoggedInterruption == null)
                        {
                            found.LogInterruptions.LoggedInterruption = new List<esw.torronix.com.loggedproductinfo.Item1_4.LoggedInterruptionType>();
                        }

                        // Interruptions are appended, never merged or deduplicated, so the same
                        // interruption reported twice appears twice.
                        foreach (var interruption in statistics.Interruptions)
                        {
                            var readout = new esw.torronix.com.loggedproductinfo.Item1_4.LoggedInterruptionType();
                            readout.StartTime = interruption.StartTime;
                            readout.EndTime = interruption.EndTime;
                            readout.InterruptionType = interruption.InterruptionType;
                            found.LogInterruptions.LoggedInterruption.Add(readout);
                        }

                    }
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);

                // Ignore.
            }
            
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Sets the node list.
        /// </summary>
        /// <param name="loggedProductInfo">The logged product information.</param>
        /// <param name="list">The list.</param>
        /// <param name="readoutVersion">The readout version.</param>
        private void SetNodeList(esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo loggedProductInfo, List<LatNode> list, ReadoutVersion readoutVersion)
        {
            Tracer.TraceVerboseEntered();

            // Missing containers are created so the nodes can be appended. Existing nodes are
            // kept, and new ones are added after them.
            if (loggedProductInfo.LoggedParameterInfo == null)
            {
                loggedProductInfo.LoggedParameterInfo = new esw.torronix.com.loggedproductinfo.Item1_4.LoggedParameterInfoType();
            }

            if (loggedProductInfo.LoggedParameterInfo.LoggedNode == null)
            {
                loggedProductInfo.LoggedParameterInfo.LoggedNode = new List<esw.torronix.com.loggedproductinfo.Item1_4.LoggedNodeType>();
            }

            // A null list throws here, outside the per-node try, and the exception reaches the
            // caller.
            foreach (var latNode in list)
            {
                // Each node has its own try. A node that fails conversion, for example one with a
                // TEA2 id under a v2 readout, is traced and skipped while the rest are still
                // added.
                try
                {
                    esw.torronix.com.loggedproductinfo.Item1_4.LoggedNodeType nodeType = this.GetLoggedNodeType(readoutVersion, latNode);

                    loggedProductInfo.LoggedParameterInfo.LoggedNode.Add(nodeType);
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception);
                    // Ignore.
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Sets the user data.
        /// </summary>
        /// <param name="loggedProductInfo">The logged product information.</param>
        /// <param name="user">The lat user.</param>
        private void SetUserData(esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo loggedProductInfo, LatUser user)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // LoggedUser is created only when missing and is otherwise updated in place. A
                // null user throws on the next line, leaving an empty LoggedUser object in the
                // tree.
                if (loggedProductInfo.LoggedParameterInfo.LoggedUser == null)
                {
                    loggedProductInfo.LoggedParameterInfo.LoggedUser = new esw.torronix.com.loggedproductinfo.Item1_4.LoggedUserType();
                }
                
                loggedProductInfo.LoggedParameterInfo.LoggedUser.LoggedUserID = user.UserId;
                loggedProductInfo.LoggedParameterInfo.LoggedUser.LoggedUserType1 =  user.UserType;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                // Ignore.
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Sets the client information.
        /// </summary>
        /// <param name="loggedProductInfo">The logged product information.</param>
        /// <param name="client">The lat client.</param>
        private void SetClientData(esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo loggedProductInfo, LatClient client)
        {
            Tracer.TraceVerboseEntered();
            
            try
            {
                // A null client throws here before the header is replaced, so the header created
                // by Create stays in place.
                loggedProductInfo.LoggedParameterInfo.LoggedClientID = client.ClientId;
                // The header is rebuilt from scratch rather than updated: the message version
                // comes from settings and the sender values from the client extension methods.
                loggedProductInfo.LoggedParameterInfo.GmfHeader = new esw.torronix.com.loggedproductinfo.Item1_4.GmfHeaderType
                {
                    MsgVersion = Properties.Settings.Default.MessageVersion,
                    SenderID = client.ToSenderId(),
                    SenderVersion = client.ToSenderVersion()
                };
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                // Ignore.
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Sets the product information.
        /// </summary>
        /// <param name="loggedProductInfo">The logged product information.</param>
        /// <param name="product">The LAT product.</param>
        private void SetProductData(esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo loggedProductInfo, LatProduct product)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // Product and chassis containers are created only if missing, so fields set on
                // them elsewhere survive a repeated call.
                if (loggedProductInfo.LoggedParameterInfo.ProductID == null)
                {
                    loggedProductInfo.LoggedParameterInfo.ProductID = new esw.torronix.com.loggedproductinfo.Item1_4.ProductIDType();
                }

                if (loggedProductInfo.LoggedParameterInfo.ProductID.ChassisID == null)
                {
                    loggedProductInfo.LoggedParameterInfo.ProductID.ChassisID = new esw.torronix.com.loggedproductinfo.Item1_4.ChassisIDType();
                }

                loggedProductInfo.LoggedParameterInfo.ProductID.ChassisID.ChassisSeries = product.ChassisSeries;
                loggedProductInfo.LoggedParameterInfo.ProductID.ChassisID.ChassisNo = product.ChassisNumber;

                // The VIN list is replaced on every call and holds at most one value; a null or
                // empty VIN leaves it empty.
                loggedProductInfo.LoggedParameterInfo.ProductID.VIN = new List<string>();
                if (!string.IsNullOrEmpty(product.VIN))
                {
                    loggedProductInfo.LoggedParameterInfo.ProductID.VIN.Add(product.VIN);
                }

                loggedProductInfo.LoggedParameterInfo.BABUID = product.Kdftg;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                // Ignore.
            }
            
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Sets the type of the dump.
        /// </summary>
        /// <param name="dumpType">The dump type.</param>
        public void SetDumpType(DumpType dumpType)
        {
            // Targets root. The overload it calls takes syncLock itself, so this wrapper needs no
            // lock of its own.
            this.SetDumpType(this.root, dumpType);
        }

        /// <summary>
        /// Sets the type of the dump.
        /// </summary>
        /// <param name="loggedProductInfo">The logged product information.</param>
        /// <param name="dumpType">The type of the dump.</param>
        public void SetDumpType(esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo loggedProductInfo, DumpType dumpType)
        {
            // Lock is reentrant here: SetSessionData and SetSessionDataForMandatory call this
            // while their caller already holds syncLock.
            lock (this.syncLock)
            {
                Tracer.TraceVerboseEntered();

                try
                {
                    var type = string.Empty;
                    // Mapping: Automatic gives 0, FullDump 1, SelectedDump 2 and
                    // EmissionLegislationReadout 3. Any other value falls to default and writes an
                    // empty string, replacing any earlier dump type.
                    switch (dumpType)
                    {
                        case DumpType.Automatic:
                            type = "0";
                            break;
                        case DumpType.FullDump:
                            type = "1";
                            break;
                        case DumpType.SelectedDump:
                            type = "2";
                            break;
                        case DumpType.EmissionLegislationReadout:
                            type = "3";
                            break;
                        default:
                            break;
                    }

                    loggedProductInfo.LoggedParameterInfo.LoggedProductDumpType = type;
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception);
                    // Ignore.
                }

                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Adds the readout data.
        /// </summary>
        /// <param name="loggedProductInfo">The logged product information.</param>
        /// <param name="readoutData">The readout data.</param>
        private void AddReadoutData(esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo loggedProductInfo, LATReadoutData readoutData)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // Only v1 and v2 readouts add parameters. Any other version, including v3, which
                // GetLoggedNodeType does handle for nodes, leaves the tree unchanged.
                if (readoutData.Version == ReadoutVersion.v2)
                {
                    // The Add methods catch their own errors, so a bad parameter is skipped and
                    // the loop continues. A null ParameterList throws here and adds nothing.
                    foreach (var param in readoutData.ParameterList)
                    {
                        this.AddTEA2PlusParameter(loggedProductInfo, param);
                    }
                }
                else if (readoutData.Version == ReadoutVersion.v1)
                {
                    foreach (var param in readoutData.ParameterList)
                    {
                        this.AddTEA2Parameter(loggedProductInfo, param);
                    }
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                // Ignore.
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Adds the TEA2 parameter.
        /// </summary>
        /// <param name="loggedProductInfo">The logged product information.</param>
        /// <param name="param">The parameter.</param>
        private void AddTEA2Parameter(esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo loggedProductInfo, Parameter param)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                var diagnosticObject = new esw.torronix.com.loggedproductinfo.Item1_4.LoggedDiagnosticObjectType();
                diagnosticObject.DiagnosticObject = new esw.torronix.com.loggedproductinfo.Item1_4.DiagnosticObjectType();
                // The parameter's XML text is parsed into an XElement and converted by an explicit
                // cast to the generated TEA2 parameter type. Malformed XML or a failing conversion
                // throws, and this parameter is dropped.
                diagnosticObject.DiagnosticObject.TEA2 = (esw.torronix.com.tea2parametervalue.Item1_0.ParameterType)System.Xml.Linq.XElement.Parse(param.ValueAsXml);
                
                if (param.Node != null)
                {
                    // The node id is cast to Tea2NodeId, so an id of another type throws
                    // InvalidCastException and drops the parameter. A missing node just gives an
                    // object without a Node.
                    var id = (Tea2NodeId)param.Node;
                    diagnosticObject.Node = new esw.torronix.com.loggedproductinfo.Item1_4.NodeType { MID = id.Mid };
                }

                // Added only after every conversion has succeeded, so a failed parameter never
                // leaves a half-built entry in the list.
                loggedProductInfo.LoggedParameterInfo.LoggedDiagnosticObject.Add(diagnosticObject);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                // Ignore.
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Adds the TEA2+ paramter.
        /// </summary>
        /// <param name="loggedProductInfo">The logged product information.</param>
        /// <param name="param">The parameter.</param>
        private void AddTEA2PlusParameter(esw.torronix.com.loggedproductinfo.Item1_4.LoggedProductInfo loggedProductInfo, Parameter param)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // Same pattern as AddTEA2Parameter, but the value is converted to the TEA2Plus
                // parameter type and stored under TEA2Plus.
                var diagnosticObject = new esw.torronix.com.loggedproductinfo.Item1_4.LoggedDiagnosticObjectType
                {
                    DiagnosticObject = new esw.torronix.com.loggedproductinfo.Item1_4.DiagnosticObjectType
                    {
                        TEA2Plus = (esw.torronix.com.parametervalue.Item2_1.ParameterType) System.Xml.Linq.XElement.Parse(param.ValueAsXml)
                    }
                };

                if (param.Node != null)
                {
                    var id = (Tea2PlusNodeId)param.Node;

                    // Node name parts are strings parsed with decimal.Parse under the current
                    // culture; for example, Family "12" becomes 12. A non-numeric part throws
                    // FormatException and the whole parameter is dropped.
                    diagnosticObject.Node = new esw.torronix.com.loggedproductinfo.Item1_4.NodeType(new esw.torronix.com.loggedproductinfo.Item1_4.NodeNameType
                    {
                        nodeFamily = decimal.Parse(id.NodeName.Family),
                        nodePosition = decimal.Parse(id.NodeName.Position),
                        nodeType = decimal.Parse(id.NodeName.Type)
                    });
                }

                loggedProductInfo.LoggedParameterInfo.LoggedDiagnosticObject.Add(diagnosticObject);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                // Ignore.
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Gets the type of the logged node.
        /// </summary>
        /// <param name="readoutVersion">The readout version.</param>
        /// <param name="node">The node.</param>
        /// <returns>The logged node type.</returns>
        private esw.torronix.com.loggedproductinfo.Item1_4.LoggedNodeType GetLoggedNodeType(ReadoutVersion readoutVersion, LatNode node)
        {
            Tracer.TraceVerboseEntered();

            var loggedNodeType = new esw.torronix.com.loggedproductinfo.Item1_4.LoggedNodeType();

            // The version decides the node format: v1 always gives TEA2, v2 always TEA2Plus, and
            // v3 chooses by the runtime type of NodeId. A v3 node whose NodeId is neither type, or
            // null, yields an empty LoggedNodeType that is still added to the list.
            if (readoutVersion == ReadoutVersion.v1 || (readoutVersion == ReadoutVersion.v3 && node.NodeId is LatTea2NodeId))
            {
                loggedNodeType.NodeTEA2 = this.GetNodeTea2Type(node);
            }
            else if (readoutVersion == ReadoutVersion.v2 || (readoutVersion == ReadoutVersion.v3 && node.NodeId is LatTea2PlusNodeId))
            {
                loggedNodeType.NodeTEA2Plus = this.GetNodeTea2PlusType(node);
            }

            // Leaving is traced only on success; an exception from the builders bypasses this
            // line.
            Tracer.TraceVerboseLeaving();

            return loggedNodeType;
        }

        private esw.torronix.com.loggedproductinfo.Item1_4.NodeTEA2Type GetNodeTea2Type(LatNode node)
        {
            Tracer.TraceVerboseEntered();
            
            // Checks run in order: null node, null id, wrong id type. Each failure throws, and
            // SetNodeList's per-node catch then leaves the node out. For v3 the type check is
            // already guaranteed by the caller; for v1 it is the one that matters.
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            if (node.NodeId == null)
            {
                throw new InvalidOperationException("NodeId is null.");
            }

            if (!(node.NodeId is LatTea2NodeId))
            {
                throw new InvalidOperationException(string.Format("NodeId is not of type {0}", typeof(LatTea2NodeId)));
            }

            var id = (LatTea2NodeId)node.NodeId;
            var nodeTea2Type = new esw.torronix.com.loggedproductinfo.Item1_4.NodeTEA2Type
                                   {
                                       MID = id.Mid,
                                       MIDTypeDescription = node.TypeDescription
                                   };

            // Only the main hardware part number is carried into the TEA2 format.
            if (node.MainHardware != null)
            {
                nodeTea2Type.NodeHWNo = node.MainHardware.PartNumber;
            }

            // A non-null SoftwareList always produces a NodeSW list, possibly empty; a null list
            // leaves NodeSW unset.
            if (node.SoftwareList != null)
            {
                nodeTea2Type.NodeSW = new List<esw.torronix.com.loggedproductinfo.Item1_4.NodeSWType>();

                foreach (var softwareType in node.SoftwareList)
                {
                    nodeTea2Type.NodeSW.Add(new esw.torronix.com.loggedproductinfo.Item1_4.NodeSWType
                        {
                            NodeSWType1 = softwareType.SWType,
                            NodeSWNo = softwareType.SWNumber
                        });
                }
            }

            Tracer.TraceVerboseLeaving();

            return nodeTea2Type;
        }

        private esw.torronix.com.loggedproductinfo.Item1_4.NodeTEA2PlusType GetNodeTea2PlusType(LatNode node)
        {
            Tracer.TraceVerboseEntered();
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            if (node.NodeId == null)
            {
                throw new InvalidOperationException("NodeId is null.");
            }

            if (!(node.NodeId is LatTea2PlusNodeId))
            {
                throw new InvalidOperationException(string.Format("NodeId is not of type {0}", typeof(LatTea2PlusNodeId)));
            }

            var id = (LatTea2PlusNodeId)node.NodeId;

            // NodeName parts are parsed as in AddTEA2PlusParameter. A non-numeric part throws
            // FormatException, and SetNodeList skips the node.
            var nodeTea2PlusType = new esw.torronix.com.loggedproductinfo.Item1_4.NodeTEA2PlusType
                                       {
                                           NodeName =
                                               new esw.torronix.com.loggedproductinfo.Item1_4.NodeNameType
                                                   {
                                                       nodeFamily =
                                                           decimal.Parse(id.NodeName.Family),
                                                       nodePosition =
                                                           decimal.Parse(id.NodeName.Position),
                                                       nodeType =
                                                           decimal.Parse(id.NodeName.Type)
                                                   }
                                       };
                
            nodeTea2PlusType.NodeTypeDescription = node.TypeDescription;
            nodeTea2PlusType.ECUSerialNumber = node.SerialNumber;

            // Part number, issue and stage are copied from the main hardware, with stage turned
            // into text by ToString.
            if (node.MainHardware != null)
            {
                nodeTea2PlusType.ECUHardware = new esw.torronix.com.commontypes.Item1_2.SSCPartNumberType
                                                   {
                                                       TypedValue = node.MainHardware.PartNumber,
                                                       issue = node.MainHardware.Revision.issue, 
                                                       stage = node.MainHardware.Revision.stage.ToString()
                                                   };
            }

            // SubHardware is written only when it has at least one entry, so an empty list leaves
            // ECUSubHardware unset. Data and DataPatch below are created even when empty.
            if (node.SubHardware != null && node.SubHardware.Count > 0)
            {
                nodeTea2PlusType.ECUSubHardware = new List<esw.torronix.com.commontypes.Item1_2.SSCPartNumberType>();
                foreach (var subHardware in node.SubHardware)
                {
                    nodeTea2PlusType.ECUSubHardware.Add(new esw.torronix.com.commontypes.Item1_2.SSCPartNumberType { issue = subHardware.Revision.issue, stage = subHardware.Revision.stage.ToString(), TypedValue = subHardware.PartNumber });
                }
            }

            if (node.DataComponentList != null)
            {
                nodeTea2PlusType.Data = new List<esw.torronix.com.commontypes.Item1_2.SSCPartNumberType>();
                foreach (DataComponent dataComponent in node.DataComponentList)
                {
                    // A null part number becomes an empty string, and a missing Revision leaves
                    // both issue and stage null.
                    nodeTea2PlusType.Data.Add(new esw.torronix.com.commontypes.Item1_2.SSCPartNumberType { TypedValue = dataComponent.PartNumber ?? string.Empty, issue = dataComponent.Revision != null ? dataComponent.Revision.issue : null, stage = dataComponent.Revision != null ? dataComponent.Revision.stage.ToString() : null });
                }
            }

            if (node.DataPatchList != null)
            {
                // Same mapping as Data, applied to DataPatchList.
                nodeTea2PlusType.DataPatch = new List<esw.torronix.com.commontypes.Item1_2.SSCPartNumberType>();
                foreach (DataComponent dataComponent in node.DataPatchList)
                {
                    nodeTea2PlusType.DataPatch.Add(new esw.torronix.com.commontypes.Item1_2.SSCPartNumberType() { TypedValue = dataComponent.PartNumber ?? string.Empty, issue = dataComponent.Revision != null ? dataComponent.Revision.issue : null, stage = dataComponent.Revision != null ? dataComponent.Revision.stage.ToString() : null });
                }
            }

            if (node.MainSoftware != null)
            {
                // MainSoftware is mapped the same way as MainHardware and is only written when
                // present.
                nodeTea2PlusType.MainSoftware = new esw.torronix.com.commontypes.Item1_2.SSCPartNumberType
                                                    {
                                                        TypedValue = node.MainSoftware.PartNumber,
                                                        issue = node.MainSoftware.Revision.issue, 
                                                        stage = node.MainSoftware.Revision.stage.ToString()
                                                    };
            }

            if (node.SoftwareList != null)
            {
                nodeTea2PlusType.ComplementarySoftware = new List<esw.torronix.com.commontypes.Item1_2.SSCPartNumberType>();
                foreach (var softwareType in node.SoftwareList)
                {
                    // Unlike the Data entries, a missing Revision here yields empty strings rather
                    // than null for issue and stage, and a null part number also becomes an empty
                    // string.
                    nodeTea2PlusType.ComplementarySoftware.Add(new esw.torronix.com.commontypes.Item1_2.SSCPartNumberType
                                                                   {
                                                                       TypedValue =
                                                                           softwareType.PartNumber ?? string.Empty,
                                                                       issue =
                                                                           softwareType.Revision != null
                                                                               ? softwareType.Revision.issue
                                                                               : string.Empty,
                                                                       stage =
                                                                           softwareType.Revision != null
                                                                               ? softwareType.Revision.stage.ToString()
                                                                               : string.Empty
                                                                   });
                }
            }

            Tracer.TraceVerboseLeaving();

            return nodeTea2PlusType;
        }
    }
}
