/*
 * Builds the routing header for NAMS calls sent over HMG. Each strategy passes its service prefix,
 * its request-reply pattern and the lambda naming the called method. The class combines these with
 * fixed sender and version constants and with the destination given at construction.
 */
using System;
using System.Linq.Expressions;

using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.Baf.Utility.Tracing;


namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg.Nams
{
    public class NamsHmgInformation : INamsHmgInformation
    {
        /// <summary>
        /// Copied as given into GimDestinationUrl of every header. It is not checked for null or
        /// empty.
        /// </summary>
        private readonly string destinationId;

        internal const string GimSenderId = "TechTool";
        internal const string ServiceVersion = "1.0.0";
        internal const string GimMsgTypeVersion = "9.0";

        public NamsHmgInformation(string destinationId)
        {
            this.destinationId = destinationId;
        }

        public HeaderInformation GetHeaderInformation(string servicePrefix, PatternType patternType, LambdaExpression lambdaExpression)
        {
            var methodName = lambdaExpression.GetMethodName();

            // GimSenderId also fills RoleId and SourceSystemName. Only GimMsgType upper-cases the
            // prefix: "ProductUpdate" with the asynchronous pattern and method M gives ServiceName
            // "NAMS-ProductUpdate_ReqRep_Async" but GimMsgType "PRODUCTUPDATE_M_REQ".
            return new HeaderInformation
            {
                GimSenderId = GimSenderId,
                ServiceName = string.Format("NAMS-{0}_{1}", servicePrefix, GetPatternNameForService(patternType)),
                ServiceVersion = ServiceVersion,
                GimMsgType = string.Format("{0}_{1}_REQ", servicePrefix.ToUpperInvariant(), methodName),
                GimMsgTypeVersion = GimMsgTypeVersion,
                GimDestinationUrl = destinationId,
                RoleId = GimSenderId,
                SourceSystemName = GimSenderId
            };
        }

        private static string GetPatternNameForService(PatternType patternType)
        {
            switch (patternType)
            {
                case PatternType.SynchronousRequestReply:
                    return "ReqRep_Sync";
                case PatternType.AsynchronousRequestReply:
                    return "ReqRep_Async";
                default:
                    // Any PatternType other than the two request-reply values throws, so no header
                    // is built for it.
                    throw new ArgumentOutOfRangeException("patternType", patternType, null);
            }
        }
    }
}
