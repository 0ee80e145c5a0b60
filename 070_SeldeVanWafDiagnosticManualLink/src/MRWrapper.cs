using System;
using Error = SeldeVan.Waf.InformationLinkService.DataContracts.Error;
using ResultFormat = SeldeVan.Waf.InformationLinkService.DataContracts.ResultFormat;
using DisplayType = SeldeVan.Waf.InformationLinkService.DataContracts.DisplayType;
using GetFaultCodeInfoRequest = SeldeVan.Waf.InformationLinkService.DataContracts.GetFaultCodeInfoRequest;
using GetFaultCodeInfoResponse = SeldeVan.Waf.InformationLinkService.DataContracts.GetFaultCodeInfoResponse;
using SeldeVan.Waf.DiagnosticManualLink.Domain;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.DiagnosticManualLink
{
    /// <summary>
    /// Wrapper for MRComm. 
    /// </summary>
    internal class MRWrapper
    {
        private MRParser _mrParser = new MRParser();
        private MRCommunication _mrComm = new MRCommunication();
        private bool Restarted = false;

        /// <summary>
        /// Temporary method. Used to simulate a call to the method GetFaultCodeInfo.
        /// </summary>
        /// <param name="displayType"></param>
        /// <returns></returns>
        internal GetFaultCodeInfoResponse Simulate(DisplayType displayType)
        {
            const string methodName = "MRWrapper.Simulate()";
            Tracer.TraceVerboseEntered();

            // Description ChassisId
            const string traceChassisId = "J17TD000057";
            var chassisId = new SeldeVan.Waf.Common.ChassisId(traceChassisId);

            // Request data
            GetFaultCodeInfoRequest request = new GetFaultCodeInfoRequest();
            request.ChassisId = new Services.Common.ChassisId() { ChassisSeries = chassisId.ChassisSeries, ChassisNumber = chassisId.ChassisNumber };
            request.Fmi = "2";
            request.Id = "70";
            request.Type = InformationLinkService.DataContracts.IdType.SPN;
            request.LanguageCode = "FR";
            request.Mid = "185";
            request.DisplayType = displayType;

            Tracer.TraceVerboseLeaving();
            return GetFaultCodeInfo(request);
        }

        /// <summary>
        /// Fill request (of type: GetFaultCodeInfoRequest)
        /// Call the method BuildXML() from MRParser with the resquest.
        /// Call the method Fetch() from MRComm with the Xml constructed. 
        /// Get a Link and then method  Decode() from MRParser. The Result is Link and Error (Type LinkInfo).
        /// With the result fill a response (of type: GetFaultCodeInfoResponse) to return back to the client.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal GetFaultCodeInfoResponse GetFaultCodeInfo(GetFaultCodeInfoRequest request)
        {
            Tracer.TraceVerboseEntered();
            var response = new GetFaultCodeInfoResponse {IsSuccess = false};


            // Restart Communication
            _mrComm.RestartMRSystem();

            try
            {
                // Start Calulator if it's not running.
                if(!IsRunning())
                {
                    Start();
                }
                // Convert request object to NodeInfo Object
                var nodeInfo = new NodeInfo
                {
                    ChassisId = request.ChassisId,
                    DisplayType = request.DisplayType,
                    Fmi = request.Fmi,
                    Id = request.Id,
                    LanguageCode = request.LanguageCode,
                    Mid = request.Mid,
                    Type = request.Type
                };

                // Build Request Xml
                var xml = _mrParser.BuildXml(nodeInfo);
                Tracer.TraceVerbose($"Data to send: {xml}");

                // Send the request
                var linkInfo = _mrComm.Fetch(xml);

                // Evaluate result of the request                   
                if(linkInfo.IsSuccess)
                {
                    // Decode result 
                    Tracer.TraceVerbose($"DiagnosticLink before Decoding: {linkInfo.DiagnosticLink}");
                    linkInfo = _mrParser.Decode(linkInfo.DiagnosticLink,request.DisplayType);
                    Tracer.TraceVerbose($"DiagnosticLink after Decoding: {linkInfo.DiagnosticLink}");

                    // Textual Manual Extention
                    if (request.DisplayType == DisplayType.DrmManual)
                    {
                        response.Format = ResultFormat.Pdf;
                    }
                    else
                    {
                        response.Format = ResultFormat.Xml;
                    }
                }
                else
                {
                    // Try again to receive link info, if an error that indicates that MR has been closed when channel 1 is ready or channel 1 has been closed by another user is detected
                    if ((linkInfo.Error.ErrorCode == "T4" || linkInfo.Error.ErrorCode == "G1" || linkInfo.Error.ErrorCode == "G2") && !Restarted)
                    {
                        linkInfo.Error = new Error();
                        Tracer.TraceError("Failed to receive DiagnosticLink info.");
                        Restarted = true;
                        response = GetFaultCodeInfo(request);
                        Restarted = false;
                        Tracer.TraceVerboseLeaving();
                        return response;
                    }
                    else
                    {
                        if(!linkInfo.IsSuccess)
                        {
                            Tracer.TraceError($"Failed to receive DiagnosticLink info. Error: {linkInfo.Error.Description}");
                        }
                    }
                    

                }

                // Fill the Response to return to the Sender
                Tracer.TraceVerbose($"linkInfo: DiagnosticLink {linkInfo.DiagnosticLink}");
                Tracer.TraceVerbose($"linkInfo: Error {linkInfo.Error.Description} Code {linkInfo.Error.ErrorCode}");
                Tracer.TraceVerbose($"linkInfo: IsSuccess {linkInfo.IsSuccess}");

                response.DiagnosticLink = linkInfo.DiagnosticLink;
                response.Error = linkInfo.Error;
                response.IsSuccess = linkInfo.IsSuccess;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                Restarted = false;
                OtherError otherError = new OtherError();
                response.Error = new Error(otherError.Code, otherError.Description + Environment.NewLine + ex.Message, otherError.Source);
                response.IsSuccess = false;
            }

            Tracer.TraceVerbose("Response returned: Link= {0}; Success={1}; ResultFormat={2}", response.DiagnosticLink, response.IsSuccess,response.Format);
            Restarted = false;
            Tracer.TraceVerboseLeaving();
            return response;
        }

        /// <summary>
        /// Start MR Calc
        /// </summary>
        /// <returns></returns>
        internal bool Start()
        {
            return _mrComm.Start();
        }

        /// <summary>
        /// Check if MR calculator is running.
        /// </summary>
        /// <returns></returns>
        internal bool IsRunning()
        {
            return MRSetting.IsRunning();
        }

        /// <summary>
        /// Stop MR Calc.
        /// </summary>
        /// <returns></returns>
        internal bool Stop()
        {
            return _mrComm.Stop();
        }
    }
}
