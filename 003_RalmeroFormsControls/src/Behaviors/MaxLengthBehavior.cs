using Xamarin.Forms;

namespace Ralmero.Forms.Behaviors
{
    /// <summary>
    /// Keeps an Entry at most Limit characters long: beyond that the first characters stay, or with Replace the
    /// last ones typed.
    /// </summary>
    public class MaxLengthBehavior : Behavior<Entry>
    {
        public int Limit { get; set; }

        public bool Replace { get; set; }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var text = e.NewTextValue;
            if (text != null && text.Length > Limit)
            {
                ((Entry)sender).Text = Replace ? text.Substring(text.Length - Limit) : text.Substring(0, Limit);
            }
        }
    }
}
