/*
 * Converts a reply object to and from an XML document whose root element is reply. GetXMLDoc
 * writes the status, report ID, reply ID, form date and payer ID as root attributes. Only for a
 * non-OK status does it add one RowMessage element per message. SaveToXml writes that document to
 * a file, and GetXML returns it as indented text. LoadXML reads the same attributes and RowMessage
 * elements back and gathers every problem it finds into one XMLValidateException. The reply ID is
 * the unload date as Unix time, so loading also recomputes the unload date from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.Utilities;
using System.IO;

namespace VELLABEX.Domain.Perechen.BLL
{
    public class VELLABEXReplyXML
    {
        /// <summary>
        /// Schema file name and XML Schema instance namespace that are written into every generated
        /// root element.
        /// </summary>
        public static string XSDFileName = "VELLABEXReply.xsd";
        public static string xmlNamespace = "http://www.w3.org/2001/XMLSchema-instance";
        public void SaveToXml(string fileName, VELLABEXReply replyObj)
        {
            XmlDocument xmldoc = GetXMLDoc(replyObj);
            xmldoc.Save(fileName);
        }

        /// <summary>
        /// Writes the document as one line of text with every &lt; turned into @ and every &gt;
        /// into ~, then wraps the whole in a single &lt; and &gt;.
        /// </summary>
        private void SaveToPsevdoXml(string fileName, XmlDocument doc)
        {
            string xml = doc.OuterXml;
            StringBuilder sb = new StringBuilder(xml);
            sb = sb.Replace('<', '@');
            sb = sb.Replace('>', '~');
            sb = sb.Insert(0, '<');
            sb = sb.Append('>');

            using (StreamWriter sw = new StreamWriter(fileName))
            {
                sw.Write(sb);
                sw.Flush();
            }
        }

        public string GetXML(VELLABEXReply reply)
        {
            XmlDocument doc = GetXMLDoc(reply);
            StringWriter sw = new StringWriter();
            // Indented formatting puts each RowMessage on its own indented line in the returned
            // string.
            XmlTextWriter tx = new XmlTextWriter(sw);
            tx.Formatting = Formatting.Indented;
            doc.WriteTo(tx);
            return sw.ToString();
        }

        /// <summary>
        /// Получить XML документ 
        /// </summary>
        /// <param name="replyObj"></param>
        /// <returns></returns>
        private XmlDocument GetXMLDoc(VELLABEXReply replyObj)
        {
            XmlDocument doc = new XmlDocument();
            // The root names the VELLABEXReply.xsd schema through xsi:noNamespaceSchemaLocation so that
            // the reply can be validated against it.
            string strXmlRoot = "<reply xsi:noNamespaceSchemaLocation=\"" + XSDFileName + "\" " + "xmlns:xsi=\"" +
                    xmlNamespace + "\"/>";

            doc.LoadXml(strXmlRoot);
            XmlElement root = doc.DocumentElement;

            // The XML declaration must come ahead of the root element, hence InsertBefore rather
            // than AppendChild.
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.InsertBefore(xmldecl, root);
            
            if (root != null)
                root.SetAttribute("ReplyStatus", replyObj.Status.ToString());
            if (root != null)
                root.SetAttribute("ReportId", replyObj.ReportId.ToString());
            if (root != null)
            {
                // ReplyId is the Unix time of ReportUnloadDate. LoadXML turns it back into
                // ReportUnloadDate, so the two must stay derived from each other.
                int replyId = Utils.GetUnixTime(replyObj.ReportUnloadDate);
                root.SetAttribute("ReplyId", replyId.ToString());
            }
            if (root != null)
                root.SetAttribute("FormDate", Utils.GetDateXMLFormat(replyObj.Date));
            if (root != null)
                root.SetAttribute("PayerId", replyObj.PayerId.ToString());

            // Messages are written only for a non-OK status; an OK reply carries no RowMessage
            // elements even if Messages has entries.
            if (replyObj.Status != ReplyStatusEnum.OK)
            {
                foreach (KeyValuePair<int, string> entry in replyObj.Messages)
                {
                    XmlElement rowMessage = doc.CreateElement("RowMessage");
                    doc.DocumentElement.AppendChild(rowMessage);

                    XmlAttribute newAttribute = doc.CreateAttribute("RowId");
                    newAttribute.Value = Convert.ToString(entry.Key);
                    rowMessage.InnerText = entry.Value;
                    rowMessage.Attributes.Append(newAttribute);
                }
            }

            // With PreserveWhitespace false, XmlDocument.Save indents its output, so files from
            // SaveToXml are laid out like GetXML's text.
            doc.PreserveWhitespace = false;
            return doc;
        }

        /// <summary>
        /// Прочитать ответ из файла
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public VELLABEXReply LoadXML(String fileName)
        {
            VELLABEXReply reply = new VELLABEXReply();
            XmlDocument doc = null;
            // A missing or badly formed file fails here or in doc.Load with the reader's own
            // exception; such errors are not collected into strMessage.
            XmlReader reader = XmlReader.Create(fileName);

            doc = new XmlDocument();
            using (reader)
                doc.Load(reader);
            if (doc != null)
            {
                XmlElement el = doc.DocumentElement;
                string strMessage = "";

                if (el.HasAttribute("ReplyStatus"))
                {
                    string strval = el.GetAttribute("ReplyStatus");
                    try
                    {
                        // Parsing ignores case, so ok and OK both match. An unknown name throws
                        // and is recorded as an invalid status instead of stopping the load.
                        reply.Status = (ReplyStatusEnum)Enum.Parse(typeof(ReplyStatusEnum), el.Attributes["ReplyStatus"].Value, true);
                    }
                    catch
                    {
                        strMessage += "Неверный статус ответа [ReplyStatus=" + strval + "]\n";
                    }
                }
                else
                {
                    strMessage += "xml не содержит поля 'ReplyStatus'\n";
                }

                if (el.HasAttribute("ReportId"))
                {
                    reply.ReportId = Utils.GetIntValue(el.GetAttribute("ReportId"));
                }
                else
                {
                    strMessage += "xml не содержит поля 'ReportId'\n";
                }

                if (el.HasAttribute("ReplyId"))
                {
                    int replyId = Utils.GetIntValue(el.GetAttribute("ReplyId"));
                    reply.ReplyId = replyId;
                    reply.ReportUnloadDate = Utils.GetDateTimeFromUnixTime(replyId);
                }
                else
                {
                    strMessage += "xml не содержит поля 'ReplyId'\n";
                }

                if (el.HasAttribute("FormDate"))
                {
                    reply.Date = Utils.GetDateValue(el.GetAttribute("FormDate"));
                }
                else
                {
                    strMessage += "xml не содержит поля 'FormDate'\n";
                }

                // PayerId is optional: its absence adds no error message.
                if (el.HasAttribute("PayerId"))
                {
                    reply.PayerId = Utils.GetIntValue(el.GetAttribute("PayerId"));
                }

                XmlNodeList rowMessages = el.GetElementsByTagName("RowMessage");

                // A non-OK reply must carry at least one RowMessage. For an OK reply, any
                // RowMessage elements present are still read.
                if (rowMessages.Count == 0 && reply.Status != ReplyStatusEnum.OK)
                {
                    strMessage += "xml не содержит строк 'RowMessage'\n";
                }
                else
                {
                    // RowMessage elements are counted from 1 so the error text can say which one
                    // lacks RowId.
                    int rowMessageNumber = 1;
                    if (reply.Messages == null)
                        reply.Messages = new Dictionary<int, string>();

                    foreach (XmlNode node in rowMessages)
                    {
                        // A message with no RowId is stored under key 0. A repeated key keeps the
                        // last message, so the collected errors still end in XMLValidateException.
                        int rowID = 0;
                        string message = "";
                        if (node.Attributes["RowId"] != null)
                        {
                            rowID = Utils.GetIntValue(node.Attributes["RowId"].Value);
                            message = node.InnerText;
                        }
                        else
                        {
                            strMessage += "строка RowMessage " + rowMessageNumber.ToString() + " не содержит поля 'RowId' \n";
                        }
                        reply.Messages[rowID] = message;
                        rowMessageNumber++;
                    }
                }

                // All problems found above are reported together in one exception, and the partly
                // filled reply is not returned.
                if (strMessage != "")
                {
                    throw new XMLValidateException(strMessage);
                }
            }
            return reply;
        }
    }
}
