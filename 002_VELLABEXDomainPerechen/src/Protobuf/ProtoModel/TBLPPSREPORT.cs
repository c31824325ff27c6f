/*
 * Holds one report of an archive, written and read as a protobuf-net list in TBLPPSREPORT.bin,
 * with the class name giving the file name. The tag numbers fix the wire layout, and nullable
 * members left null are not written, so they read back as null.
 */
using System;
using ProtoBuf;

namespace VELLABEX.Domain.Protobuf.ProtoModel
{
    /// <summary>A report (list) of a data archive.</summary>
    [ProtoContract]
    public class TBLPPSREPORT
    {
        [ProtoMember(1)] public int VELLABEXReportId { get; set; }
        /// <summary>
        /// When the archive writer's input leaves it at 0, it is replaced with the archive's payer
        /// id.
        /// </summary>
        [ProtoMember(2)] public int PayerId { get; set; }
        [ProtoMember(3)] public DateTime? VELLABEXReportFormDate { get; set; }
        [ProtoMember(4)] public string FileNum { get; set; }
        [ProtoMember(5)] public int? VELLABEXPayerReportFileId { get; set; }
        [ProtoMember(6)] public string ReportType { get; set; }
        [ProtoMember(7)] public string XmlVersion { get; set; }
        [ProtoMember(8)] public string PayerDocNum { get; set; }
        [ProtoMember(9)] public DateTime? StartDate { get; set; }
        [ProtoMember(10)] public int? VELLABEXReportNum { get; set; }
        [ProtoMember(11)] public byte? IsClosed { get; set; }
        [ProtoMember(12)] public int? PayerDocTypeId { get; set; }
        [ProtoMember(13)] public DateTime? PayerDocDate { get; set; }
        [ProtoMember(14)] public DateTime? VELLABEXReportUnloadDate { get; set; }
    }
}
