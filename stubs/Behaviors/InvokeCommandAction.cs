// Stands in for Behaviors.Forms' InvokeCommandAction: an action that runs a command.
using System.Windows.Input;
using Xamarin.Forms;

namespace Behaviors
{
    /// <summary>Runs Command with CommandParameter when its behavior's event fires and the command can run.</summary>
    public class InvokeCommandAction : BindableObject
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(InvokeCommandAction));

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(InvokeCommandAction));

        /// <summary>The command to run.</summary>
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        /// <summary>The value handed to the command.</summary>
        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        /// <summary>Runs the command when its behavior's event fires.</summary>
        internal void Execute()
        {
            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);
        }
    }
}
