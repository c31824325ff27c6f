/*
 * Holds the payer row of an archive. The archive writer packs a one-element list of it as
 * TBLPAYER.bin, and ProtobufHelper finds the file again by the class name, so renaming the class
 * breaks reading. Protobuf-net identifies fields by the ProtoMember numbers, not by the property
 * names, so renumbering a member makes archives already written read wrongly.
 */
using System;
using ProtoBuf;

namespace VELLABEX.Domain.Protobuf.ProtoModel
{
    /// <summary>A row of the payer table of a data archive.</summary>
    [ProtoContract]
    public class TBLPAYER
    {
        /// <summary>
        /// The archive writer copies this value into the PayerId of every status, subdivision,
        /// report, row and reply in its input that leaves PayerId at 0.
        /// </summary>
        [ProtoMember(1)] public int PayerId { get; set; }
        [ProtoMember(2)] public int? UNP { get; set; }
        [ProtoMember(3)] public string cShortName { get; set; }
        [ProtoMember(4)] public DateTime? FSZNRegDate { get; set; }
        [ProtoMember(5)] public DateTime? cRegDate { get; set; }
        [ProtoMember(6)] public byte? DoNotCheckRegAndLiqDates { get; set; }
        [ProtoMember(7)] public DateTime? LiqSolutionDate { get; set; }
        [ProtoMember(8)] public byte? cPayerStateCode { get; set; }
        [ProtoMember(9)] public string HQName { get; set; }
        [ProtoMember(10)] public string HQUNP { get; set; }
        [ProtoMember(11)] public short? DDCode { get; set; }
        [ProtoMember(12)] public DateTime? LADate { get; set; }
        [ProtoMember(13)] public DateTime? NBeginDate { get; set; }
        [ProtoMember(14)] public string cFullName { get; set; }
        [ProtoMember(15)] public byte? IsVELLABEX { get; set; }
        [ProtoMember(16)] public DateTime? VELLABEXDate { get; set; }
        [ProtoMember(17)] public string Address { get; set; }
        [ProtoMember(18)] public int? SourcePayerId { get; set; }
        [ProtoMember(19)] public int? DestPayerId { get; set; }
        [ProtoMember(20)] public int? VELLABEXOrgStatusId { get; set; }
    }
}
