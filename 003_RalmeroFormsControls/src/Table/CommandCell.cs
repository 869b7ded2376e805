using System.Windows.Input;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Table
{
    /// <summary>
    /// A cell that runs Command when it is tapped.
    /// </summary>
    public class CommandCell : ViewCell
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            nameof(Command), typeof(ICommand), typeof(CommandCell));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnTapped()
        {
            // base.OnTapped runs first, raising Tapped before Command. Command runs only when
            // CanExecute(null) is true.
            base.OnTapped();
            if (Command?.CanExecute(null) == true)
            {
                Command.Execute(null);
            }
        }
    }
}
