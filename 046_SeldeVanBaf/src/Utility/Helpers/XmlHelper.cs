namespace SeldeVan.Baf.Utility.Helpers
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Schema;
    using SeldeVan.Baf.Utility.Tracing;

    /// <summary>
    /// Defines Helper methods for XML operations
    /// </summary>
    public sealed class XmlHelper
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="XmlHelper"/> class from being created.
        /// </summary>
        private XmlHelper()
        {
        }

        #region First match methods

        /// <summary>
        /// Gets the first XPath match.
        /// </summary>
        /// <param name="xmlFileName">Name of the XML file.</param>
        /// <param name="xPathExpression">The x path expression.</param>
        /// <returns></returns>
        public static string GetFirstMatchFromXmlFile(string xmlFileName, string xPathExpression)
        {
            XPathDocument xPathDoc = null;

            try
            {
                xPathDoc = new XPathDocument(xmlFileName);
                string matchValue = null;
                matchValue = GetFirstMatchFromXPathDocument(xPathDoc, xPathExpression);
                return matchValue;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception, string.Format("xmlFileName=\"{1}\"{0}xPathExpression=\"{2}\"{0}Exception: {3}", Environment.NewLine, xmlFileName, xPathExpression, exception));
                return null;
            }
        }

        /// <summary>
        /// Gets the first match from the XML string.
        /// </summary>
        /// <param name="xmlString">The XML string.</param>
        /// <param name="xPathExpression">The x path expression.</param>
        /// <returns></returns>
        public static string GetFirstMatchFromXmlString(string xmlString, string xPathExpression)
        {
            XPathDocument xPathDoc = null;

            try
            {
                xPathDoc = new XPathDocument(new StringReader(xmlString));
                string matchValue = null;
                matchValue = GetFirstMatchFromXPathDocument(xPathDoc, xPathExpression);
                return matchValue;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception, string.Format("xPathExpression={0}", xPathExpression));

                return null;
            }
        }

        /// <summary>
        /// Gets the first match from X path document.
        /// </summary>
        /// <param name="xPathDocument">The x path document.</param>
        /// <param name="xPathExpression">The x path expression.</param>
        /// <returns></returns>
        public static string GetFirstMatchFromXPathDocument(System.Xml.XPath.XPathDocument xPathDocument, string xPathExpression)
        {
            XPathNavigator xPathNavigator = null;
            XPathNodeIterator xPathNodeIterator = null;
            XPathExpression compiledXPathExpression = null;
            double numericValue = 0;
            string returnValue = null;

            try
            {
                xPathNavigator = xPathDocument.CreateNavigator();
                compiledXPathExpression = xPathNavigator.Compile(xPathExpression);

                if (compiledXPathExpression.ReturnType == XPathResultType.Number)
                {
                    // Return type is Number
                    numericValue = (double)xPathNavigator.Evaluate(compiledXPathExpression);
                    if (!double.IsNaN(numericValue))
                    {
                        returnValue = Convert.ToString(numericValue);
                    }
                }
                else if (compiledXPathExpression.ReturnType == XPathResultType.NodeSet)
                {
                    // Return type is NodeSet
                    xPathNodeIterator = xPathNavigator.Select(compiledXPathExpression);
                    if (xPathNodeIterator.MoveNext())
                    {
                        returnValue = xPathNodeIterator.Current.Value.ToString();
                    }
                }
                else if (compiledXPathExpression.ReturnType == XPathResultType.Boolean)
                {
                    // Return type is Boolean
                    returnValue = ((bool)xPathNavigator.Evaluate(compiledXPathExpression)).ToString();
                }
                else if (compiledXPathExpression.ReturnType == XPathResultType.String)
                {
                    // Return type is String
                    returnValue = (string)xPathNavigator.Evaluate(compiledXPathExpression);
                }
                else
                {
                    // XPathResultType.Error
                    throw new ApplicationException("Invalid XpathResultType");
                }

                return returnValue;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception, string.Format("xPathExpression={0}", xPathExpression));
                return null;
            }
        }

        /// <summary>
        /// Text strings to aid XML formatting
        /// </summary>
        public const string NewLine = "\r\n";

        #endregion

        #region Validation methods
        /// <summary>
        /// Validate the xml based on Schema
        /// </summary>
        /// <param name="xmlString">Input Xml string</param>
        /// <param name="xsdPath">Schema Path</param>
        /// <param name="xmlNamespace">Namespace for the tags</param>
        /// <returns>bool</returns>
        public static bool ValidateXml(string xmlString, string xsdPath, string xmlNamespace)
        {
            try
            {
                using (XmlTextReader xsdReader = new XmlTextReader(xsdPath))
                {
                    return ValidateXml(xmlString, xsdReader, xmlNamespace);
                }
            }
            catch (XmlSchemaException xmlSchemaException)
            {
                Tracer.TraceException(xmlSchemaException);
                return false;
            }
        }

        /// <summary>
        ///  Validate the xml based on Schema
        /// </summary>
        /// <param name="xmlString">Input Xml string</param>
        /// <param name="xsdReader">XSD Reader</param>
        /// <param name="xmlNamespace">Namespace for the tags</param>
        /// <returns>bool</returns>
        public static bool ValidateXml(string xmlString, XmlReader xsdReader, string xmlNamespace)
        {
            try
            {
                if (xmlNamespace == null)
                {
                    xmlNamespace = string.Empty;
                }

                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.ValidationType = System.Xml.ValidationType.Schema;
                readerSettings.ValidationFlags =
                    System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings;
                readerSettings.Schemas.Add(xmlNamespace, xsdReader);

                using (StringReader xmlStringReader = new StringReader(xmlString))
                {
                    using (XmlReader xmlReader = XmlReader.Create(xmlStringReader, readerSettings))
                    {
                        try
                        {
                            while (xmlReader.Read())
                            {
                                // We are validating the document if we read successfully
                            }
                            return true;
                        }
                        catch (XmlSchemaException xmlSchemaException)
                        {
                            Tracer.TraceException(xmlSchemaException);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }
            return false;
        }
        #endregion
    }
}
