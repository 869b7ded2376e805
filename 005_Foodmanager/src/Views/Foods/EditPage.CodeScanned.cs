/*
 * Passes a ZXing scan result to the edit page through an event handler.
 */
using Ralmero.Forms.Controls.CodeView;

namespace Foodmanager.Views.Foods
{
    public partial class EditPage
    {
        void OnCodeScanned(object sender, ZXing.Result result)
        {
        }
    }
}
