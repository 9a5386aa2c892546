/*
 * A named style that reports which StyleType it is.
 */
namespace VeldaBex.Search.Presentation.Styles {
    public interface IStyle {
        string Name { get; set; }

        StyleType StyleType { get; }
    }
}
