/*
 * Two static helpers limit a string by its encoded byte length. CutStringByByBytes truncates to at
 * most CutLeng bytes, and IsValidLenth only reports whether the string fits. Both treat a limit of
 * zero or less as no limit, and both compare character counts instead of bytes when no encoding is
 * given. The truncating helper keeps its intermediate arrays and result in static fields, which
 * all calls share.
 */
using System;
using System.Text;

namespace VeldaBex.Concert.SEMObjectEditing.Utils {
  public class CutStringByBytes {
    private static int Bytes_Count = 0;
    private static byte[] SourceStr_Bytes;
    private static byte[] CutStr_Bytes;
    private static string CutedStr;

    /// <summary>
    /// 按自定义字节数截取字符串的函数。

    /// 参数：SourceString：源字符串　

    /// 　CutLeng:截取的字节数　

    /// 　myEncoding:字符串对应的编码集合

    /// </summary>

    public static string CutStringByByBytes(string SourceString,

      int CutLeng, Encoding myEncoding) {
      if (CutLeng > 0) {
        if (myEncoding == null) {
          if (SourceString.Length > CutLeng)
            return SourceString.Substring(0, CutLeng);
          else
            return SourceString;
        }
        CutStr_Bytes = new byte[CutLeng];

        SourceStr_Bytes = myEncoding.GetBytes(SourceString);

        Bytes_Count = SourceStr_Bytes.Length;

        if (Bytes_Count > CutLeng) {

          Array.Copy(SourceStr_Bytes, 0, CutStr_Bytes, 0, CutLeng);

          // Cutting may split a multi-byte character, so any trailing '?' is dropped. With an
          // encoding that decodes a broken sequence as '?', "ab中文" cut to 3 bytes decodes as "ab?"
          // and returns "ab". A real '?' at the cut point is dropped as well.
          CutedStr = myEncoding.GetString(CutStr_Bytes);

          if (CutedStr.Substring(0, CutedStr.Length)
            .EndsWith("?")) {

            CutedStr = CutedStr.Substring(0, CutedStr.Length - 1);

          } else {

            CutedStr = CutedStr.Substring(0, CutedStr.Length);

          }
          return CutedStr;
        }
      }
      return SourceString;

    }
    /// <summary>
    /// 按字节检查
    /// </summary>
    /// <param name="SourceString"></param>
    /// <param name="CutLeng"></param>
    /// <param name="myEncoding"></param>
    /// <returns></returns>
    public static bool IsValidLenth(string SourceString,
     int CutLeng, Encoding myEncoding) {
      // The result is false only for a positive limit that is exceeded, either by bytes under
      // myEncoding or by characters when myEncoding is null.
      bool ret = true;
      if (CutLeng > 0) {
        if (myEncoding == null) {
          if (SourceString.Length > CutLeng)
            ret = false;
        } else {
          int count = myEncoding.GetByteCount(SourceString);
          if (count > CutLeng) {
            ret = false;
          }
        }
      }
      return ret;
    }

  }
  }
