namespace VELLABEX.Nabivalka.Perechen
{
    /// <summary>
    /// Names of the report grid's columns that the grid handlers look up.
    /// </summary>
    public static class VELLABEXMap
    {
        public const string PPSBLTable_RowType = "RowType";
        public const string PPSBLTable_RowTypeIcon = "RowTypeIcon";
        public const string PPSBLTable_SpecialMark = "SpecialMark";
        public const string PPSBLTable_SubDivCode = "SubDivCode";
        public const string PPSBLTable_SubDivName = "SubDivName";
    }
}
