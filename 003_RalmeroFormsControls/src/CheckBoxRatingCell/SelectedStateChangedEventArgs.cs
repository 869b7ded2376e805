/*
 * Event data carrying a boolean selected state from before and after a change.
 */
namespace Ralmero.Forms.Controls.CheckBoxRatingCell
{
    using System;
    using Xamarin.Forms;

    public class SelectedStateChangedEventArgs : EventArgs
    {
        public bool NewValue { get; set; }

        public bool OldValue { get; set; }
        /// <summary>
        /// Leaves both values false until the caller sets the properties.
        /// </summary>
        public SelectedStateChangedEventArgs()
        {

        }

        public SelectedStateChangedEventArgs(bool oldValue, bool newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
