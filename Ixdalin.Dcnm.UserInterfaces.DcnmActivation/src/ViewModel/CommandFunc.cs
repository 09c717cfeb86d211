/*
 * Pairs a command with the argument to pass when it is executed.
 */
using System.Windows.Input;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel
{
    public class CommandFunc
    {
        public ICommand Command { get; set; }

        public object Parameters { get; set; }
    }
}
