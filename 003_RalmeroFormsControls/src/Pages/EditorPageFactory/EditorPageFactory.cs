/*
 * Builds an EditorPage around a new editor view of type T, initializing the view with the handler
 * and options first.
 */
using System;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory
{
	public class EditorPageFactory
	{
		public static EditorPage CreateNewEditorPage<T>(string title, Delegate resultHandler, Options.BaseOptions options = null) where T : BaseEditorView, new()
		{
			T childView = new T();
			childView.Init(resultHandler, options);
			return new EditorPage(childView, title, options?.BackButtonPressed) { Content = childView };
		}
	}
}
