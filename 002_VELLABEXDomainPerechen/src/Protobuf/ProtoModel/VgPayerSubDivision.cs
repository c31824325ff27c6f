/*
 * Holds one subdivision of the payer in an archive, written and read as a protobuf-net list in
 * VgPayerSubDivision.bin under the class name. The archive writer reads these rows from JSON keyed
 * by these member names, and Newtonsoft matches the keys regardless of case, so the mixed capitals
 * do not matter there. The tag numbers fix the wire layout and must stay as they are.
 */
using System;
using ProtoBuf;

namespace VELLABEX.Domain.Protobuf.ProtoModel
{
    /// <summary>A row of the payer's subdivisions of a data archive.</summary>
    [ProtoContract]
    public class VgPayerSubDivision
    {
        [ProtoMember(1)] public int PAYERSUBDIVISIONID { get; set; }
        /// <summary>
        /// Left at 0 in the archive writer's input, it is replaced with the archive's payer id.
        /// </summary>
        [ProtoMember(2)] public int PayerId { get; set; }
        /// <summary>
        /// Left null in the archive writer's input, it takes the payer's cShortName.
        /// </summary>
        [ProtoMember(3)] public string PayerName { get; set; }
        [ProtoMember(4)] public string PAYERSUBDIVISIONDICTNAME { get; set; }
        [ProtoMember(5)] public string PAYERSUBDIVISIONNAME { get; set; }
        [ProtoMember(6)] public string SHORTPAYERSUBDIVISIONNAME { get; set; }
        [ProtoMember(7)] public string Address { get; set; }
        [ProtoMember(8)] public DateTime? RegDate { get; set; }
        [ProtoMember(9)] public DateTime? REGDOCDATE { get; set; }
        [ProtoMember(10)] public string RegReason { get; set; }
        /// <summary>
        /// The short? ids here and below hold only -32768 to 32767, so a larger JSON value makes
        /// the archive writer's deserialization fail.
        /// </summary>
        [ProtoMember(11)] public short? REGREASONTYPEID { get; set; }
        [ProtoMember(12)] public string REGREASONTYPENAME { get; set; }
        [ProtoMember(13)] public string REGREASONNUM { get; set; }
        [ProtoMember(14)] public DateTime? LIQUIDATIONDATE { get; set; }
        [ProtoMember(15)] public DateTime? LIQUIDATIONDOCDATE { get; set; }
        [ProtoMember(16)] public string LIQUIDATIONREASON { get; set; }
        [ProtoMember(17)] public short? LIQUIDATIONREASONTYPEID { get; set; }
        [ProtoMember(18)] public string LIQUIDATIONREASONTYPENAME { get; set; }
        [ProtoMember(19)] public string LIQUIDATIONREASONNUM { get; set; }
        [ProtoMember(20)] public string SUBDIVISIONSTATENAME { get; set; }
        [ProtoMember(21)] public string SUBDIVISIONCODE { get; set; }
        [ProtoMember(22)] public short? ORGDEPARTMENTKINDID { get; set; }
        [ProtoMember(23)] public int? PAYERSUBDIVISIONDICTID { get; set; }
        [ProtoMember(24)] public DateTime? RECEXPIREDATE { get; set; }
        [ProtoMember(25)] public short? ORGTYPEID { get; set; }
        [ProtoMember(26)] public short? ORGSUBKINDID { get; set; }
        [ProtoMember(27)] public int? IsEdit { get; set; }
        [ProtoMember(28)] public int? PPSORGSTATUSID { get; set; }
        [ProtoMember(29)] public int? SUBDIVISIONNUM { get; set; }
    }
}
