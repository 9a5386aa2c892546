/*
 * Contract for showing and hiding a loading indicator.
 */
namespace VeldaBex.Search.Presentation.Controls {
    public interface IControlDriver {
        void ShowLoading();

        void HideLoading();
    }
}
