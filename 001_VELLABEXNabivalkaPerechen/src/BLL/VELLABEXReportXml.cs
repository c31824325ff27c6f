/*
 * Serializes a VELLABEXReport to a file. SaveToXml builds an XmlDocument whose root report element
 * carries the report-level attributes and one dataRow child per row, then hands it to
 * SaveToPsevdoXml, which renders indented UTF-8 text and swaps the angle brackets before writing.
 * Dates go through Utils.GetDateXMLFormat, and GetDateTimeXMLFormat for one attribute. Optional
 * row values are compared with the BaseDTO null-value constants, so an absent value leaves its
 * attribute out instead of writing a placeholder. The schema location on the root comes from the
 * public XSDFileName field, read at call time.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using VELLABEX.Domain.Perechen.DTO;
using VELLABEX.Domain.Perechen.Utilities;

namespace VELLABEX.Nabivalka.Perechen.BLL
{
	public class VELLABEXReportXml
	{
		/// <summary>
		/// Both fields are spliced into the root element's markup without escaping, so a double
		/// quote in either makes LoadXml throw; changing them on an instance affects every later
		/// save.
		/// </summary>
		public string XSDFileName = @"xml\VELLABEX.xsd";
		public string xmlNamespace = @"http://www.w3.org/2001/XMLSchema-instance";

		public void SaveToXml(string FileName, VELLABEXReport report)
		{
			//А если надо установить схему - то сюда ее совать надо.
			var doc = new XmlDocument();
			// Starting from a parsed literal puts the xsi namespace declaration and
			// noNamespaceSchemaLocation on the root before any other attribute is added.
			string rootXml = @"<report xsi:noNamespaceSchemaLocation=""" + XSDFileName + "\" xmlns:xsi=\"" + xmlNamespace + "\"/>";
			doc.LoadXml(rootXml);
			var xroot = doc.DocumentElement;

			// Inserting before the root makes the declaration the document's first node; it
			// declares UTF-8, matching the encoding of the writer used when saving.
			var xmlDeclaration = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
			doc.InsertBefore(xmlDeclaration, xroot);

			if (xroot != null)
			    xroot.SetAttribute("payerNum", report.PayerId.ToString());
			
            var xmlAttribute = doc.CreateAttribute("type");
			xmlAttribute.Value = report.ReportType;
			if (xroot != null)
			    xroot.Attributes.Append(xmlAttribute);

		    xmlAttribute = doc.CreateAttribute("reportId");
		    xmlAttribute.Value = report.ReportId.ToString();
            if (xroot != null)
                xroot.Attributes.Append(xmlAttribute);

            xmlAttribute = doc.CreateAttribute("startdate");
            xmlAttribute.Value = Utils.GetDateXMLFormat(report.StartDate);
            if (xroot != null)
                xroot.Attributes.Append(xmlAttribute);

            xmlAttribute = doc.CreateAttribute("reportFormDate");
            xmlAttribute.Value = Utils.GetDateXMLFormat(report.FormDate);
            if (xroot != null)
                xroot.Attributes.Append(xmlAttribute);

		    xmlAttribute = doc.CreateAttribute("reportUnloadDate");
		    xmlAttribute.Value = Utils.GetDateXMLFormat(report.UnloadDate);
            if (xroot != null)
		        xroot.Attributes.Append(xmlAttribute);
		    xmlAttribute = doc.CreateAttribute("reportUnloadDateTime");
		    // The same UnloadDate is written twice: date only above, date with time here.
		    xmlAttribute.Value = Utils.GetDateTimeXMLFormat(report.UnloadDate);
		    if (xroot != null)
		        xroot.Attributes.Append(xmlAttribute);
		    xmlAttribute = doc.CreateAttribute("version");
		    xmlAttribute.Value = report.XMLVersion;
		    if (xroot != null)
		        xroot.Attributes.Append(xmlAttribute);
		    xmlAttribute = doc.CreateAttribute("payerdocdate");
		    xmlAttribute.Value = Utils.GetDateXMLFormat(report.PayerDocDate);
            if (xroot != null)
		        xroot.Attributes.Append(xmlAttribute);
		    xmlAttribute = doc.CreateAttribute("payerdocnum");
		    xmlAttribute.Value = report.PayerDocNum;
		    if (xroot != null)
		        xroot.Attributes.Append(xmlAttribute);
		    xmlAttribute = doc.CreateAttribute("payerdoctype");
		    // PayerDocType is written as its Int32 number, not as a name.
		    xmlAttribute.Value = Convert.ToInt32(report.PayerDocType).ToString();
		    if (xroot != null)
		        xroot.Attributes.Append(xmlAttribute);

			// Rows are emitted in the collection's order, each as a new dataRow element appended
			// to the root.
			foreach (VELLABEXRow row in report.Rows)
			{
				var xmlNode = doc.CreateElement("dataRow");
				doc.DocumentElement.AppendChild(xmlNode);

			    xmlAttribute = doc.CreateAttribute("VELLABEXBase");
				xmlAttribute.Value = row.ReasonId.ToString();
			    xmlNode.Attributes.Append(xmlAttribute);
			    // When a field equals the BaseDTO null-value constant, its attribute is left out
			    // entirely; the same pattern repeats below.
			    if (row.ProfessionDetailCode != VELLABEX.Domain.Base.BaseDTO.Int_NullValue)
                {
					xmlAttribute = doc.CreateAttribute("prefix");
					// D2 pads to two digits, so 5 becomes 05.
					xmlAttribute.Value = row.ProfessionDetailCode.ToString("D2");
					xmlNode.Attributes.Append(xmlAttribute);   
                }

			    if (row.ComplexDoctorCode != VELLABEX.Domain.Base.BaseDTO.Int_NullValue)
			    {
			        xmlAttribute = doc.CreateAttribute("ComplexDoctor");
			        xmlAttribute.Value = row.ComplexDoctorCode.ToString();
			        xmlNode.Attributes.Append(xmlAttribute);
			    }

				xmlAttribute = doc.CreateAttribute("PeriodFrom");
			    xmlAttribute.Value = Utils.GetDateXMLFormat(row.BeginDate);
				xmlNode.Attributes.Append(xmlAttribute);
				
                xmlAttribute = doc.CreateAttribute("tax");
				// The custom NumberFormatInfo forces a dot separator whatever the thread culture;
				// f1 keeps one decimal, so 7 becomes 7.0 and 12.34 becomes 12.3.
				xmlAttribute.Value = row.Tariff.ToString("f1", new System.Globalization.NumberFormatInfo { NumberDecimalSeparator = "." });
				xmlNode.Attributes.Append(xmlAttribute);

				xmlAttribute = doc.CreateAttribute("ActivityCategoryCode");
				xmlAttribute.Value = row.ActivityTypeCode;
				xmlNode.Attributes.Append(xmlAttribute);

				xmlAttribute = doc.CreateAttribute("RowId");
				xmlAttribute.Value = row.ReportRowId.ToString();
				xmlNode.Attributes.Append(xmlAttribute);

				xmlAttribute = doc.CreateAttribute("rowType");
				// Written as the enum member name, so RowTypeEnum.UPDATE gives UPDATE.
				xmlAttribute.Value = Enum.GetName(typeof(RowTypeEnum), row.RowType);
				xmlNode.Attributes.Append(xmlAttribute);
				
                xmlAttribute = doc.CreateAttribute("OKRB006");
				xmlAttribute.Value = row.ProfessionCode.ToString();
				xmlNode.Attributes.Append(xmlAttribute);

                xmlAttribute = doc.CreateAttribute("WorkingPlaceCount");
                xmlAttribute.Value = row.WorkplacesAmount.ToString();
                xmlNode.Attributes.Append(xmlAttribute);

				xmlAttribute = doc.CreateAttribute("OKRB006Addon");
				// Always present: an empty string when the sub-code is the null value, otherwise
				// the result of Utils.AddFirstZero with width argument 3.
				xmlAttribute.Value = ((row.ProfessionSubCode == VELLABEX.Domain.Base.BaseDTO.Int_NullValue) ? "" : Utils.AddFirstZero(row.ProfessionSubCode, 3));
				xmlNode.Attributes.Append(xmlAttribute);

				xmlAttribute = doc.CreateAttribute("IsOKRBProfession");
				// bool.ToString gives True or False; lowering it yields true or false, the lexical
				// form of an XML boolean.
				xmlAttribute.Value = row.IsOKRBProfession.ToString().ToLower();
				xmlNode.Attributes.Append(xmlAttribute);

				xmlAttribute = doc.CreateAttribute("id");
				xmlAttribute.Value = row.OrderNum.ToString();
				xmlNode.Attributes.Append(xmlAttribute);

				xmlAttribute = doc.CreateAttribute("PeriodTo");
			    xmlAttribute.Value = Utils.GetDateXMLFormat(row.EndDate);
				xmlNode.Attributes.Append(xmlAttribute);

				if (row.CancelDate != VELLABEX.Domain.Base.BaseDTO.DateTime_NullValue)
				{
					xmlAttribute = doc.CreateAttribute("CancelDate");
				    xmlAttribute.Value = Utils.GetDateXMLFormat(row.CancelDate);
					xmlNode.Attributes.Append(xmlAttribute);
				}

				if (!string.IsNullOrEmpty(row.DepartmentCode))
				{
					xmlAttribute = doc.CreateAttribute("StructDeptCode");
					xmlAttribute.Value = row.DepartmentCode;
					xmlNode.Attributes.Append(xmlAttribute);
				}

				xmlAttribute = doc.CreateAttribute("SpecFactor");
				xmlAttribute.Value = row.SpecialMark;
				xmlNode.Attributes.Append(xmlAttribute);

				if (row.SpecialMark2 != VELLABEX.Domain.Base.BaseDTO.String_NullValue)
				{
					xmlAttribute = doc.CreateAttribute("SpecFactor2");
					xmlAttribute.Value = row.SpecialMark2;
					xmlNode.Attributes.Append(xmlAttribute);
				}

				if (row.PayerSubdivisionId != VELLABEX.Domain.Base.BaseDTO.Int_NullValue)
				{
					xmlAttribute = doc.CreateAttribute("SubdivisionId");
					xmlAttribute.Value = row.PayerSubdivisionId.ToString();
					xmlNode.Attributes.Append(xmlAttribute);
				}

				if (row.ParentRowID != VELLABEX.Domain.Base.BaseDTO.Int_NullValue)
				{
					xmlAttribute = doc.CreateAttribute("ParentRowNum");
					xmlAttribute.Value = row.ParentRowID.ToString();
					xmlNode.Attributes.Append(xmlAttribute);
				}

				// Unlike the other optional fields, this one is tested for being positive, so zero
				// and negative numbers are omitted as well.
				if (row.DeletedByReportNum > 0)
				{
					xmlAttribute = doc.CreateAttribute("ParentReportNum");
					xmlAttribute.Value = row.DeletedByReportNum.ToString();
					xmlNode.Attributes.Append(xmlAttribute);
				}

				// DELETE and UPDATE rows always get ParentCancelDate; when the row has none, the
				// report's StartDate is written instead.
				if (row.RowType == RowTypeEnum.DELETE || row.RowType == RowTypeEnum.UPDATE)
				{
				    xmlAttribute = doc.CreateAttribute("ParentCancelDate");
                    if (row.ParentCancelDate != VELLABEX.Domain.Base.BaseDTO.DateTime_NullValue)
				    {
				        xmlAttribute.Value = Utils.GetDateXMLFormat(row.ParentCancelDate);
				    }
                    else
				    {
                        xmlAttribute.Value = Utils.GetDateXMLFormat(report.StartDate);
				    }				    
                    xmlNode.Attributes.Append(xmlAttribute);
				}

                if (row.CertificationOrderNum != VELLABEX.Domain.Base.BaseDTO.String_NullValue)
                {
                    xmlAttribute = doc.CreateAttribute("CertificationOrderNum");
                    xmlAttribute.Value = row.CertificationOrderNum;
                    xmlNode.Attributes.Append(xmlAttribute);
                }
                if (row.CertificationOrderDate != VELLABEX.Domain.Base.BaseDTO.DateTime_NullValue)
                {
                    xmlAttribute = doc.CreateAttribute("CertificationOrderDate");
                    xmlAttribute.Value = Utils.GetDateXMLFormat(row.CertificationOrderDate);
                    xmlNode.Attributes.Append(xmlAttribute);
                }
            }

			doc.PreserveWhitespace = false;
			SaveToPsevdoXml(FileName, doc);
		}

		/// <summary>
		/// Renders the document to an indented UTF-8 string in memory, then writes a
		/// bracket-swapped form of that string to fileName.
		/// </summary>
		private void SaveToPsevdoXml(string fileName, XmlDocument doc)
		{
			var xmlstring = "";
			using (var stream = new MemoryStream())
			{

				// UTF8Encoding(false) emits no byte-order mark, so the decoded string does not
				// begin with one.
				var writer = new XmlTextWriter(stream, new UTF8Encoding(false));
				writer.Formatting = System.Xml.Formatting.Indented;
				using (writer)
				{
					doc.Save(writer);
					// GetBuffer returns the whole backing array, which can be longer than the
					// written data, so Length bounds the decode.
					xmlstring = Encoding.UTF8.GetString(stream.GetBuffer(), 0, (int)stream.Length);    
				}
			}

		    var tosavestring = new StringBuilder(xmlstring);
		    // Every markup angle bracket becomes @ or ~, and then one pair of real brackets wraps
		    // the whole text; for example <dataRow id="1" /> turns into @dataRow id="1" /~, and
		    // the file starts with < and ends with >.
		    tosavestring = tosavestring.Replace('<', '@');
		    tosavestring = tosavestring.Replace('>', '~');
		    tosavestring = tosavestring.Insert(0, '<');
		    tosavestring = tosavestring.Append('>');

		    // StreamWriter(path) creates or overwrites the file and writes UTF-8 without a
		    // byte-order mark.
		    using (StreamWriter fileWriter = new StreamWriter(fileName))
		    {
		        fileWriter.Write(tosavestring);
		        fileWriter.Flush();
		    }
		}
	}
}
