/*
 * Gives two shapes for handling a MenuCommand: a bool-returning delegate, or an object with
 * separate Invoke and UpdateCommand methods.
 */
using System.ComponentModel.Design;


using System.Windows.Forms;

namespace VeldaBex.Shared.MenuManage
{
    public delegate bool CommandHandler(MenuCommand sender);

    public interface ICommandHandler
    {
        // methods
        bool Invoke(MenuCommand command);
        bool UpdateCommand(MenuCommand command);
    }
}
