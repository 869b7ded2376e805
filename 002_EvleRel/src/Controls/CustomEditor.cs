/*
 * Editor subclass adding a bindable ReturnKeyType that defaults to Done; the class only stores the
 * value and does not act on it.
 */
using Xamarin.Forms;

namespace EvleRel.Controls
{
    public class CustomEditor : Editor
    {

        /// <summary>
        /// This enum is declared apart from CustomEntry.ReturnKeyTypes, so the two are distinct
        /// types even though their members match.
        /// </summary>
        public enum ReturnKeyTypes
        {
            Default,
            Go,
            Google,
            Join,
            Next,
            Route,
            Search,
            Send,
            Yahoo,
            Done,
            EmergencyCall,
            Continue,
        }

        /// <summary>
        /// Keep this text equal to nameof(ReturnKeyType), the name the registration below uses.
        /// </summary>
        public const string ReturnKeyPropertyName = "ReturnKeyType"; 

        public static readonly BindableProperty ReturnKeyTypeProperty =
            BindableProperty.Create(nameof(ReturnKeyType), typeof(ReturnKeyTypes), typeof(CustomEditor), ReturnKeyTypes.Done);

        public CustomEditor()
        {
        }

        public ReturnKeyTypes ReturnKeyType
        {
            get => (ReturnKeyTypes)GetValue(ReturnKeyTypeProperty);
            set => SetValue(ReturnKeyTypeProperty, value);
        }
    }
}
