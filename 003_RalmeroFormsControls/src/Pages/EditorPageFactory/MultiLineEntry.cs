/*
 * Multi-line text editor content with a tap-to-clear icon; the editor's text goes to the result
 * handler when editing completes. Init applies three option groups by reflection: base options
 * onto the white editor grid, and text options and input options onto the Editor itself. The
 * options object must be a MultiLineEntryOptions, because its text and input groups are read
 * through a cast after the base group has been applied.
 */
using System;
using System.Reflection;
using Ralmero.Forms.Controls.IconView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public class MultiLineEntry : BaseEditorView
	{
		private Delegate _resultHandler;
		private Editor _editorView;
		private Grid _contentGrid;
		private Grid _editorGrid;

		protected override Delegate ResultHandler
		{
			get => _resultHandler;
			set => _resultHandler = value;
		}

		public MultiLineEntry()
		{
			_editorGrid = new Grid
			{
				ColumnDefinitions = new ColumnDefinitionCollection()
				{
					new ColumnDefinition(){ Width = GridLength.Star},
					new ColumnDefinition(){ Width = GridLength.Auto}
				},
				RowDefinitions = new RowDefinitionCollection()
				{
					new RowDefinition() {Height = GridLength.Star}
				},
				HeightRequest = 200,
				ColumnSpacing = 0,
				RowSpacing = 0,
				Margin = new Thickness(5, 40, 5, 0),
				BackgroundColor = Color.White
			};

			_editorView = new Editor
			{
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				Keyboard = Keyboard.Text,
				TextColor = Color.Black,
				FontSize = 20
			};


			// Only Android and iOS get an icon file; on any other platform the icon source stays
			// null.
			string iconName = null;
			switch (Device.RuntimePlatform)
			{
				case Device.Android:
					iconName = "ic_cancel_black_24dp.png";
					break;
				case Device.iOS:
					iconName = "ic_cancel.png";
					break;
			}
			var deleteIconView = new IconView.IconView
			{
				Source = iconName,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Fill,
				Margin = new Thickness(0, 0, 10, 0),
				Foreground = Color.LightGray
			};
			var deleteRecognizer = new TapGestureRecognizer
			{
				NumberOfTapsRequired = 1
			};
			deleteRecognizer.Tapped += DeleteRecognizer_Tapped;
			deleteIconView.GestureRecognizers.Add(deleteRecognizer);

			// Column 0 is star-sized, so the editor takes the remaining width; the auto-sized
			// column 1 holds the clear icon.
			_editorGrid.Children.Add(_editorView,0,0);
			_editorGrid.Children.Add(deleteIconView,1,0);

			_contentGrid = new Grid
			{
				RowDefinitions = new RowDefinitionCollection()
					{
						new RowDefinition()
						{
							Height = GridLength.Auto
						}
					},
				BackgroundColor = Color.LightGray
			};

			_contentGrid.Children.Add(_editorGrid, 0, 0);

			Content = _contentGrid;
		}

		public override void Init(Delegate resultHandler, Options.BaseOptions options = null)
		{
			this.ResultHandler = resultHandler;
			// Handlers are added, not replaced, so each Init call adds another Completed
			// subscription and another result callback per completion.
			_editorView.Completed += EditorView_Completed;
			if (options != null)
			{
				// Set whenever options are given; it defaults to LightGray, matching the
				// constructor's colour.
				_contentGrid.BackgroundColor = options.PageBackgroundColor;

				foreach (var option in options.Options)
				{
					// Base options go to the editor grid, so for example a HeightRequest option
					// replaces its default of 200.
					var propertyInfo = _editorGrid.GetType().GetRuntimeProperty(option.Key);
					if (propertyInfo != null)
					{
						propertyInfo.SetValue(_editorGrid, ToPropertyType(option.Value, propertyInfo.PropertyType));
					}
					else
					{
						throw new ArgumentException($"Property {option.Key} not found in MultiLineEntry");
					}
				}

				foreach (var textOption in ((Options.MultiLineEntryOptions)options).SelectedTextOptions)
				{
					var propertyInfo = _editorView.GetType().GetRuntimeProperty(textOption.Key);
					if (propertyInfo != null)
					{
						propertyInfo.SetValue(_editorView,
							ToPropertyType(textOption.Value, propertyInfo.PropertyType));
					}
					else
					{
						throw new ArgumentException($"Property {textOption.Key} not found in MultiLineEntry");
					}
				}

				foreach (var inputOption in ((Options.MultiLineEntryOptions)options).EditorOptions)
				{
					// TextChanged carries a delegate, so it is subscribed as an extra handler
					// instead of being set as a property.
					if (inputOption.Key.Equals("TextChanged"))
					{
						_editorView.TextChanged += (EventHandler<TextChangedEventArgs>)inputOption.Value;
					}
					else
					{
						var propertyInfo = _editorView.GetType().GetRuntimeProperty(inputOption.Key);
						if (propertyInfo != null)
						{
							propertyInfo.SetValue(_editorView,
								ToPropertyType(inputOption.Value, propertyInfo.PropertyType));
						}
						else
						{
							throw new ArgumentException($"Property {inputOption.Key} not found in MultiLineEntry");
						}
					}
				}
			}
		}

		private void EditorView_Completed(object sender, EventArgs e)
		{
			// The text may be null if the clear icon was tapped and nothing has been typed since.
			ResultHandler?.DynamicInvoke(_editorView.Text);
		}

		private void DeleteRecognizer_Tapped(object sender, EventArgs e)
		{
			// Clearing the text does not call the result handler; only Completed does.
			_editorView.Text = null;
		}
	}
}
