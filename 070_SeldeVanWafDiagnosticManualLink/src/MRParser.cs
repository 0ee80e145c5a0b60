/*
 * Builds the XML request for the MR System and turns its XML reply into a LinkInfo. BuildXml
 * writes an mr_request element with a scope attribute and chassis_id, mid, id, fmi and lang
 * children. Decode cuts away anything before the last xmlresponse start tag, then reads the ok
 * element. When its val attribute is false, the MR System's error code and message become the
 * error; otherwise the display type decides whether the result text or the marker ok becomes the
 * link. Both methods trace and absorb exceptions, returning an empty string or a failed LinkInfo.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using SeldeVan.Waf.DiagnosticManualLink.Domain;
using SeldeVan.Waf.InformationLinkService.DataContracts;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.DiagnosticManualLink
{
    /// <summary>
    /// This class is for parsing the XMLData from MR System.
    /// Basically, extracts the link from the XML.
    /// </summary>

    internal class MRParser
    {
        /// <summary>
        /// Method to decode the XML data.
        /// </summary>
        /// <param name="xmlData">XML data.</param>
        /// <returns>LinkInfo object.</returns>
        internal LinkInfo Decode(string xmlData, DisplayType displayType)
        {

            //Tracing
            string methodName = "MRParser.Decode()";
            Tracer.TraceVerboseEntered();            
            XmlDocument xd = new XmlDocument();
            // With no resolver, loading the reply does not fetch external DTDs or entities.
            xd.XmlResolver = null;
            XmlNode mrLink = null;
            XmlNode errorCode = null;
            XmlNode errorMessage = null;
            XmlNode mrServiceInfo = null;
            XmlAttribute attribute = null;
            LinkInfo linkInfo = new LinkInfo();

            try
            {
                // Null or empty input returns the new LinkInfo untouched: failed, with an empty
                // link and a blank Error.
                if (!string.IsNullOrEmpty(xmlData))
                {
                    xmlData = ParseResponse(xmlData);

                    xd.LoadXml(xmlData);
                    mrLink= xd.SelectSingleNode("/xmlresponse/ok");
                    // A reply without /xmlresponse/ok makes mrLink null; the resulting exception
                    // lands in the catch and yields a failed result.
                    attribute = mrLink.Attributes["val"];

                    // Only the exact text false selects the error branch; a missing val attribute
                    // or any other value is handled as success.
                    if(attribute != null && attribute.Value == "false")
                    {
                        errorCode = mrLink.SelectSingleNode("errcode");
                        errorMessage = mrLink.SelectSingleNode("errmsg");

                        Error error = new Error();
                        // errcode and errmsg are looked up as children of ok; if either is
                        // missing, the exception leads to the catch, which leaves the default
                        // Error in place.
                        error.ErrorCode = errorCode.InnerText;
                        error.Description = errorMessage.InnerText;
                        error.Source = "MR System";

                        linkInfo.Error = error;
                        linkInfo.IsSuccess = false;
                        linkInfo.DiagnosticLink = string.Empty;
                    }
                    else
                    {
                        if (displayType == DisplayType.ServiceInformation)
                        {
                            // The link is the whole inner text of result; without that element the
                            // outcome is failure with an empty link.
                            mrServiceInfo = xd.SelectSingleNode("/xmlresponse/result");
                            if (mrServiceInfo != null)
                            {
                                linkInfo.DiagnosticLink = mrServiceInfo.InnerText;
                                linkInfo.IsSuccess = true;
                            }
                            else
                            {
                                linkInfo.DiagnosticLink = string.Empty;
                                linkInfo.IsSuccess = false;
                            }
                        }
                        else if (displayType == DisplayType.LaunchRD)
                        {
                            // IsSuccess is not set here, so it keeps the false given by the
                            // LinkInfo constructor; any other display type leaves the link empty
                            // and the flag false.
                            linkInfo.DiagnosticLink = "ok";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                linkInfo.IsSuccess = false;
                linkInfo.DiagnosticLink = string.Empty;
            }
            Tracer.TraceVerboseLeaving();
            return linkInfo;
        }

        internal string BuildXml(NodeInfo node)
        {
            Tracer.TraceVerboseEntered();
            // These traces run before the try, so a null node throws to the caller instead of
            // producing an empty string.
            Tracer.TraceVerbose(string.Format("ChassisId   {0}", node.ChassisId));
            Tracer.TraceVerbose(string.Format("DisplayType {0}", node.DisplayType));
            Tracer.TraceVerbose(string.Format("Fmi         {0}", node.Fmi));
            Tracer.TraceVerbose(string.Format("Id          {0}", node.Id));
            Tracer.TraceVerbose(string.Format("Mid         {0}", node.Mid));
            Tracer.TraceVerbose(string.Format("Type        {0}", node.Type));
            XmlDocument xd = null;
            XmlNode root = null;
            XmlAttribute attribute = null;
            XmlNode newNode = null;
            try
            {
                xd = new XmlDocument();
                root = xd.CreateNode(XmlNodeType.Element, "mr_request", "");

                //Type attribute
                attribute = xd.CreateAttribute("scope");
                // GetEnumValue gives the EnumMember value of the display type, or its name when
                // none is declared.
                attribute.Value = node.DisplayType.GetEnumValue();
                root.Attributes.Append(attribute);
                //ChassisId
                newNode = xd.CreateNode(XmlNodeType.Element, "chassis_id", "");
                newNode.InnerText = new SeldeVan.Waf.Common.ChassisId(node.ChassisId.ChassisSeries, node.ChassisId.ChassisNumber).ToString();
                // For the first child LastChild is null, and InsertAfter with a null reference
                // inserts at the start; each later call adds after the last child, so the children
                // keep the order written here.
                root.InsertAfter(newNode, root.LastChild);

                newNode = xd.CreateNode(XmlNodeType.Element, "mid", "");
                newNode.InnerText = node.Mid;
                root.InsertAfter(newNode, root.LastChild);

                //Id
                newNode = xd.CreateNode(XmlNodeType.Element, "id", "");
                attribute = xd.CreateAttribute("type");
                attribute.Value = node.Type.GetEnumValue();
                newNode.InnerText = node.Id;
                newNode.Attributes.Append(attribute);
                root.InsertAfter(newNode, root.LastChild);
                //FMI
                newNode = xd.CreateNode(XmlNodeType.Element, "fmi", "");
                newNode.InnerText = node.Fmi;
                root.InsertAfter(newNode, root.LastChild);
                //LanguageCode
                newNode = xd.CreateNode(XmlNodeType.Element, "lang", "");
                newNode.InnerText = node.LanguageCode;
                root.InsertAfter(newNode, root.LastChild);

                xd.AppendChild(root);

                Tracer.TraceVerboseLeaving();
                // The result has no XML declaration, and its children appear in the order
                // chassis_id, mid, id, fmi, lang.
                return xd.InnerXml;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                return string.Empty;
            }        
        }

        /// <summary>
        /// Method to split and read required XML from the response.
        /// This method is to handle whatever comes before the XML in the response.
        /// </summary>
        /// <param name="xmlData">Response</param>
        /// <returns>XML</returns>
        private string ParseResponse(string xmlData)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                string[] responseParts = null;
                responseParts = Regex.Split(xmlData, "<xmlresponse>");
                Tracer.TraceVerboseLeaving();
                // Keeps only the text after the last start tag and puts the tag back. For a header
                // followed by the response element, the parts are the header and the element body,
                // and the result is the start tag followed by that body. When the tag is absent,
                // Split returns the whole input as one part, so the tag is simply prefixed to it.
                return "<xmlresponse>" + responseParts[responseParts.GetUpperBound(0)];
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                return xmlData;
            }
        }
    }

    

    
}
