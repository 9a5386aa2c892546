/*
 * Checks whether imported text fits a per-property length limit counted in GB2312 bytes rather
 * than characters. Each overload picks a limit from its property, returns it through the out
 * parameter, and hands the string and limit to CutStringByBytes.IsValidLenth.
 */
using System.Text;

namespace VeldaBex.PhoenixManagementObjects.Design.ImportManager
{
   internal static class ImportValidation
   {
      /// <summary>
      /// In GB2312 a Chinese character takes two bytes and an ASCII character one, so a 30-byte
      /// limit allows 15 Chinese characters.
      /// </summary>
      private static readonly Encoding CurrentEncoding = Encoding.GetEncoding("GB2312");

      public static bool IsValidLength(PhoenixAdProperty property, string inputStr, out int limitedLen)
      {
         // Properties without a case keep -1, and callers see that value through the out
         // parameter.
         limitedLen = -1;
         switch (property)
         {
            case PhoenixAdProperty.Title1:
               limitedLen = 30;
               break;
            case PhoenixAdProperty.Title2:
               limitedLen = 30;
               break;
            case PhoenixAdProperty.DescriptionLine1:
               limitedLen = 50;
               // Only this property is measured after PhoenixSyntaxUtility.TrimWildcardAndEnter
               // has processed the input.
               inputStr = PhoenixSyntaxUtility.TrimWildcardAndEnter(inputStr);
               break;
         }
         return CutStringByBytes.IsValidLenth(inputStr, limitedLen, CurrentEncoding);
      }

      public static bool IsValidLength(PhoenixKeywordProperty property, string inputStr, out int limitedLen)
      {
         limitedLen = -1;
         switch (property)
         {
            case PhoenixKeywordProperty.DestinationUrl:
               limitedLen = 40;
               break;
            case PhoenixKeywordProperty.AlterText:
               limitedLen = 30;
               break;
            case PhoenixKeywordProperty.Title3:
               limitedLen = 30;
               break;
         }
         return CutStringByBytes.IsValidLenth(inputStr, limitedLen, CurrentEncoding);
      }

      public static bool IsValidLength(PhoenixAdGroupProperty property, string inputStr, out int limitedLen)
      {
         limitedLen = -1;
         switch (property)
         {
            case PhoenixAdGroupProperty.NetworkOptimization:
               limitedLen = 30;
               break;
            case PhoenixAdGroupProperty.ExcludeDomains:
               limitedLen = 30;
               break;
         }
         return CutStringByBytes.IsValidLenth(inputStr, limitedLen, CurrentEncoding);
      }
   }
}
