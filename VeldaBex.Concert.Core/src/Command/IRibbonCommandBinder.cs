using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Static;
using System.Windows.Forms;

namespace VeldaBex.Concert.Core.Command
{
    public interface IRibbonCommandBinder : ICommandBinder
    {
        /// <summary>
        /// Shows ribbon tab(in appending panel)
        /// </summary>
        /// <param name="name"></param>
        void ShowConstantTab(string name);

        /// <summary>
        /// Hide the ribbon tab(in appending panel)
        /// </summary>
        /// <param name="name"></param>
        void HideConstantTab(string name);

        /// <summary>
        /// Activates context tab
        /// </summary>
        /// <param name="contextTabGroup"></param>
        /// <param name="title"></param>
        void ActivateContextTab(string contextTabGroup, string title);

        /// <summary>
        /// Inactivates specified tab group
        /// </summary>
        /// <param name="contextTabGroup"></param>
        void InactivateContextTab(string contextTabGroup);

        /// <summary>
        /// Set all ribbon panel items under current page(ribbon tab)enable or disable. 
        /// </summary>
        /// <param name="pageText"></param>
        /// <param name="isEnable"></param>
        void SetRibbonItemsEnable(string pageText, bool isEnable);
    }
}
