/*
 * Four source scopes with values 0 to 3: None, Single, Multiple and All.
 */
using System;

using VeldaBex.Concert.StringManagement.Common;

namespace VeldaBex.Concert.SEMObjectEditing {
  public enum SourceMode {
    None = 0,
    Single = 1,
    Multiple = 2,
    All = 3
  }
}
