/*
 * An Encoding subclass whose only working member counts bytes: a lazily created shared instance
 * counts one byte for each character from U+0000 to U+00FF and two for any other. All the
 * conversion members throw NotImplementedException.
 */
using System;
using System.Text;

namespace VeldaBex.Concert.SEMObjectEditing.Utils {
  public class CustomEncoding : Encoding{
    public static readonly object lockObj = new object();
    private static CustomEncoding instance;
    /// <summary>
    /// This uses double-checked locking. The unlocked read returns an existing instance quickly,
    /// and the second check inside the lock stops two threads from both creating one.
    /// </summary>
    public static CustomEncoding Instance {
      get {
        if (instance != null)return instance;
        lock (lockObj) {
          if (instance == null)
            instance = new CustomEncoding();
          return instance; 
        }
      }
    }
    
    public override int GetByteCount(char[] chars, int index, int count) {
      int length = 0;
      // For example, "aé中" gives 1 + 1 + 2 = 4, because é is U+00E9 and 中 is above U+00FF.
      foreach(int customerCode in chars) {
        length += customerCode >= 0x00 && customerCode <= 0xff ? 1 : 2;
      }
      return length;
    }
    public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex) {
      throw new NotImplementedException();
    }

    public override int GetCharCount(byte[] bytes, int index, int count) {
      throw new NotImplementedException();
    }

    public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex) {
      throw new NotImplementedException();
    }

    public override int GetMaxByteCount(int charCount) {
      throw new NotImplementedException();
    }

    public override int GetMaxCharCount(int byteCount) {
      throw new NotImplementedException();
    }
  }
}
