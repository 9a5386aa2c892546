/*
 * Supplies a fixed pair of strings through one property and holds no state.
 */
namespace DevExpress.UserSkins
{
    public class AFP
    {
        public AFP()
        {
        }
    
        public string[] SkinInfo1 {
            get {
                // Each read builds a new array, so one caller's edits never reach another's.
                return new string[] { 
                    "veldaBex for Performance",
                    "veldabex for performance."
                }; 
            }
        }

    }
}
