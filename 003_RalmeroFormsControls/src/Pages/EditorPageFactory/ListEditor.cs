/*
 * Shows a list inside a padded grid and sends the tapped item to the result handler. Init wires up
 * selection, copies option values onto the list by reflection, and then sizes the list to fit its
 * rows.
 */
using System;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ralmero.Forms.Controls.Pages.EditorPageFactory
{
	public class ListEditor : BaseEditorView
	{
		private Delegate _resultHandler;
		private ListView _listView;
		private Grid _contentGrid;

		protected override Delegate ResultHandler
		{
			get => _resultHandler;
			set => _resultHandler = value;
		}

		public ListEditor()
		{
			_listView = new ListView
			{
				BackgroundColor = Color.White,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				Margin = new Thickness(5, 40, 5, 0),
				RowHeight = 40,
				SeparatorColor = Color.LightGray
			};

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

			_contentGrid.Children.Add(_listView, 0, 0);
			Content = _contentGrid;
		}

		public override void Init(Delegate resultHandler, Options.BaseOptions options = null)
		{
			this.ResultHandler = resultHandler;

			// This is subscribed before the options are applied, so a SelectedItem option that
			// changes the selection already reaches the result handler during Init.
			_listView.ItemSelected += _listView_ItemSelected;

			if (options != null)
			{
				_contentGrid.BackgroundColor = options.PageBackgroundColor;

				foreach (var option in options.Options)
				{
					// Padding is the only key routed to the surrounding grid. Every other key must
					// name a ListView property, or Init throws.
					if (option.Key.Equals("Padding"))
					{
						_contentGrid.Padding = (Thickness)option.Value;
					}
					else
					{
						var propertyInfo = _listView.GetType().GetRuntimeProperty(option.Key);
						if (propertyInfo != null)
						{
							if (propertyInfo.Name.Equals("ItemsSource"))
							{
								// ItemsSource is assigned as given, without passing through
								// ToPropertyType.
								propertyInfo.SetValue(_listView, (System.Collections.IEnumerable)option.Value);
							}
							else
							{
								propertyInfo.SetValue(_listView, ToPropertyType(option.Value, propertyInfo.PropertyType));
							}
						}
						else
						{
							throw new ArgumentException($"Property {option.Key} not found in ListEditor");
						}
					}
				}

				// The list is sized to fit its rows exactly, e.g. 5 items at RowHeight 40 give
				// HeightRequest 200.
				if (_listView.ItemsSource != null && _listView.RowHeight > -1)
				{
					// This runs after the option loop, so it overrides any HeightRequest option
					// given for the list.
					_listView.HeightRequest = _listView.RowHeight * _listView.ItemsSource.Cast<object>().Count();
				}
			}
		}

		private void _listView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// Receives the selected item, which is null when the selection is cleared.
			_resultHandler?.DynamicInvoke(e.SelectedItem);
		}
	}
}
