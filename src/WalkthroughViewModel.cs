/*
 * Wraps the walkthrough page's close and next-step actions as commands for its buttons; with no
 * can-execute check, both are always enabled.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Mibeto
{
    public class WalkthroughViewModel
    {
        public WalkthroughViewModel(Action close, Action moveNext)
        {
            CloseCommand = new Command(close);
            MoveNextCommand = new Command(moveNext);
        }

        public ICommand CloseCommand { get; }

        public ICommand MoveNextCommand { get; }
    }
}
