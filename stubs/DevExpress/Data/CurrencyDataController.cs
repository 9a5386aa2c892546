// Stand-in for DevExpress.Data.CurrencyDataController (commercial, not available): the static switch of its
// cross-thread access check, which this stand-in does not make.
namespace DevExpress.Data
{
    public class CurrencyDataController
    {
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}
