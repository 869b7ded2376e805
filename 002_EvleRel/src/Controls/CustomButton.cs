/*
 * Button subclass adding one bindable string property, BackgroundSource, whose default is a fixed
 * non-empty string; nothing in this class reads the value.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace EvleRel.Controls
{
    public class CustomButton: Button
    {
        public static readonly BindableProperty BackgroundSourceProperty = 
            BindableProperty.Create("BackgroundSource", typeof(string), typeof(CustomButton), "˚C");
        
        public string BackgroundSource
        {     
            set => SetValue(BackgroundSourceProperty, value);
            get => (string) GetValue(BackgroundSourceProperty);
        }

        public CustomButton() : base()
        {
        }
    }
}
