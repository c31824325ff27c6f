/*
 * Holds one report row of an archive, written and read as a protobuf-net list in
 * TBLPPSREPORTROW.bin under the class name. The tag numbers, not the property names, identify the
 * fields, so they must stay unchanged for archives already written. The non-nullable members
 * OrderNum, VELLABEXReportId, PayerId and IsOKRBProfession cannot carry an absent value: when
 * omitted, they read back as 0 or false.
 */
using System;
using ProtoBuf;

namespace VELLABEX.Domain.Protobuf.ProtoModel
{
    /// <summary>A report row of a data archive.</summary>
    [ProtoContract]
    public class TBLPPSREPORTROW
    {
        [ProtoMember(1)] public int VELLABEXReportRowId { get; set; }
        [ProtoMember(2)] public int OrderNum { get; set; }
        [ProtoMember(3)] public string Reason { get; set; }
        [ProtoMember(4)] public int? OKRBCode { get; set; }
        [ProtoMember(5)] public string PayerSubDivision { get; set; }
        [ProtoMember(6)] public string SpecialMark { get; set; }
        [ProtoMember(7)] public string ActivityTypeCode { get; set; }
        [ProtoMember(8)] public decimal? Tariff { get; set; }
        [ProtoMember(9)] public int? VELLABEXProfessionId { get; set; }
        [ProtoMember(10)] public int? ProfessionId { get; set; }
        [ProtoMember(11)] public int? ProfessionDetailId { get; set; }
        [ProtoMember(12)] public int VELLABEXReportId { get; set; }
        [ProtoMember(13)] public string VELLABEXProfessionName { get; set; }
        /// <summary>
        /// Text here, while the report's member of the same name is an int?, so matching a row to
        /// its report by this value needs a conversion.
        /// </summary>
        [ProtoMember(14)] public string VELLABEXReportNum { get; set; }
        [ProtoMember(15)] public string VELLABEXReportRowNum { get; set; }
        /// <summary>
        /// When the archive writer's input leaves it at 0, it is replaced with the archive's payer
        /// id.
        /// </summary>
        [ProtoMember(16)] public int PayerId { get; set; }
        [ProtoMember(17)] public int? ReasonId { get; set; }
        [ProtoMember(18)] public string SubDivisionCode { get; set; }
        [ProtoMember(19)] public int? SubCode { get; set; }
        [ProtoMember(20)] public string SpecialMark2 { get; set; }
        [ProtoMember(21)] public int? WorkPlacesAmount { get; set; }
        [ProtoMember(22)] public DateTime? BeginDate { get; set; }
        [ProtoMember(23)] public DateTime? EndDate { get; set; }
        [ProtoMember(24)] public string RowType { get; set; }
        [ProtoMember(25)] public DateTime? CancelDate { get; set; }
        [ProtoMember(26)] public int? ParentId { get; set; }
        [ProtoMember(27)] public int? DeletedByRow { get; set; }
        [ProtoMember(28)] public string ComplexDoctorCode { get; set; }
        [ProtoMember(29)] public byte? IsProfessionByUse { get; set; }
        [ProtoMember(30)] public int? DeletedByReportNum { get; set; }
        [ProtoMember(31)] public int? PayerSubDivisionId { get; set; }
        /// <summary>
        /// A plain bool, unlike the byte? flags such as IsProfessionByUse, so it has no null state.
        /// </summary>
        [ProtoMember(32)] public bool IsOKRBProfession { get; set; }
        [ProtoMember(33)] public DateTime? CertificationOrderDate { get; set; }
        [ProtoMember(34)] public string CertificationOrderNum { get; set; }
        [ProtoMember(35)] public DateTime? ParentCancelDate { get; set; }
    }
}
