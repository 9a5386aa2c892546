/*
 * Entity pairing an appid with a url.
 */
namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
{
     public class  NativeUpgrade:BaseNative
    {
         public string appid { get; set; }

         public string url { get; set; }
    }
}
