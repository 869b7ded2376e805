/*
 * Entry subclass with two bindable properties, a ReturnKeyType that defaults to Done and a
 * NextView target. OnNext moves focus to that target, so a form can chain entries and have each
 * field hand focus to the next.
 */
using Xamarin.Forms;

namespace EvleRel.Controls
{
    public class CustomEntry: Xamarin.Forms.Entry
    {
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
    
        public static readonly BindableProperty ReturnKeyTypeProperty = 
            BindableProperty.Create(
                nameof(ReturnKeyType),
                typeof(ReturnKeyTypes),
                typeof(CustomEntry),
                ReturnKeyTypes.Done);
    
        /// <summary>
        /// No default value is given, so NextView stays null until it is set.
        /// </summary>
        public static readonly BindableProperty NextViewProperty =
            BindableProperty.Create(
                nameof(NextView),
                typeof(View),
                typeof(CustomEntry));
                
                
        public ReturnKeyTypes ReturnKeyType
        {
            get => (ReturnKeyTypes) GetValue(ReturnKeyTypeProperty);
            set => SetValue(ReturnKeyTypeProperty, value);
        }
    
        public View NextView
        {
            get => (View)GetValue(NextViewProperty);
            set => SetValue(NextViewProperty, value);
        }
    
        /// <summary>
        /// The null-conditional call makes this a no-op for the last entry in a chain, where
        /// NextView is left unset.
        /// </summary>
        public void OnNext()
        {
            NextView?.Focus();
        }
    }
}
