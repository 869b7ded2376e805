/*
 * Fills the stack with one child view per item of ItemsSource, each made from ItemTemplate and
 * given the item as its BindingContext. Assigning either property rebuilds all children from
 * scratch. Changes made inside the collection itself are not tracked, so only assigning a new
 * ItemsSource or ItemTemplate redraws the list.
 */
using System;
using System.Collections;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Layouts
{
    public class BindableStackLayout : StackLayout
    {
        public static BindableProperty ItemsSourceProperty =
            BindableProperty.Create(
                "ItemsSource", typeof(IEnumerable), typeof(BindableStackLayout), default(IEnumerable),
                BindingMode.OneWay, null, OnItemsSourceChanged);

        /// <summary>
        /// A template change reuses the items handler, passing the current ItemsSource as the new
        /// value so the children are rebuilt with the new template.
        /// </summary>
        public static BindableProperty ItemTemplateProperty =
            BindableProperty.Create(
                "ItemTemplate", typeof(DataTemplate), typeof(BindableStackLayout), default(DataTemplate),
                BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
                    OnItemsSourceChanged(bindable, null, ((BindableStackLayout)bindable).ItemsSource));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Handles both properties. The old value is ignored because every rebuild starts by
        /// clearing the children.
        /// </summary>
        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var list = newValue as IEnumerable;
            var stackLayout = bindable as BindableStackLayout;

            // A null source clears the children; a source set before ItemTemplate is shown once the
            // template is set.
            if (list != null && stackLayout != null && stackLayout.ItemTemplate != null)
            {
                // Clearing first keeps a rebuild from appending to the children of an earlier
                // source.
                stackLayout.Children.Clear();

                foreach (var item in list)
                {
                    // The template must produce a View; any other content makes this cast throw.
                    var view = (View)stackLayout.ItemTemplate.CreateContent();
                    view.BindingContext = item;
                    stackLayout.Children.Add(view);
                }
            }
            else if (stackLayout != null)
            {
                stackLayout.Children.Clear();
            }
            else
            {
                // Reached only when the bindable object is not a BindableStackLayout.
                throw new NotSupportedException("unsupported data source or item template");
            }
        }
    }
}
