using ProtoBuf;

namespace VELLABEX.Domain.Protobuf.ProtoModel
{
    /// <summary>A message of a fund's reply on a report row, of a data archive.</summary>
    [ProtoContract]
    public class TBLPPSREPLYMESSAGE
    {
        [ProtoMember(1)] public int VELLABEXReplyId { get; set; }
        [ProtoMember(2)] public int? VELLABEXRowId { get; set; }
        [ProtoMember(3)] public string Message { get; set; }
    }
}
