/*
 * IWrapper yields a wrapped reference object, and IStateWrapper adds wrapping from a state
 * argument.
 */
namespace VeldaBex.Concert.SEMObjectEditing {
  public interface IStateWrapper<T> :IWrapper<T> where T : class {
    T Wrap(object state);
  }
  public interface IWrapper<T> where T : class {
    T Wrap();
    T Wrapping { get; }
  }
}
