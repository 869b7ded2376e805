/*
 * The multi-line editor casts its options to this type; it adds nothing to InputOptions.
 */
namespace Ralmero.Forms.Controls.Pages.EditorPageFactory.Options
{
	public class MultiLineEntryOptions : InputOptions
	{
		public MultiLineEntryOptions()
		{
		}
	}
}
