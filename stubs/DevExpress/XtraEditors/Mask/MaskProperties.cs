// Stand-in for DevExpress.XtraEditors.Mask (commercial, not available): mask settings; Numeric masks accept digits and separators only.
namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public partial class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool BeepOnError { get; set; }
    }
}
