using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.Table
{
    /// <summary>
    /// A TableView whose section TargetSectionIndex shows, before its own cells, the loading cell while IsLoading,
    /// else the placeholder cell when IsEmpty, else one ItemTemplate cell per Source item. The loading and placeholder
    /// cells bind to the table's binding context, the item cells to their items.
    /// </summary>
    public class DynamicTableView : TableView
    {
        public static readonly BindableProperty SourceProperty = Create("Source", typeof(IEnumerable), null);
        public static readonly BindableProperty ItemTemplateProperty = Create("ItemTemplate", typeof(DataTemplate), null);
        public static readonly BindableProperty PlaceholderTemplateProperty = Create("PlaceholderTemplate", typeof(DataTemplate), null);
        public static readonly BindableProperty LoadingTemplateProperty = Create("LoadingTemplate", typeof(DataTemplate), null);
        public static readonly BindableProperty IsEmptyProperty = Create("IsEmpty", typeof(bool), false);
        public static readonly BindableProperty IsLoadingProperty = Create("IsLoading", typeof(bool), false);
        public static readonly BindableProperty TargetSectionIndexProperty = Create("TargetSectionIndex", typeof(int), 0);

        /// <summary>
        /// The cells this view inserted, kept in order at the head of _section, so a rebuild
        /// removes only them.
        /// </summary>
        private readonly List<Cell> _dynamicCells = new List<Cell>();
        private TableSection _section;

        public int TargetSectionIndex
        {
            get => (int)GetValue(TargetSectionIndexProperty);
            set => SetValue(TargetSectionIndexProperty, value);
        }

        private static BindableProperty Create(string name, System.Type type, object defaultValue)
        {
            return BindableProperty.Create(name, type, typeof(DynamicTableView), defaultValue,
                propertyChanged: (bindable, oldValue, newValue) => ((DynamicTableView)bindable).Rebuild());
        }

        private void Rebuild()
        {
            // Removal uses the previous section, so changing TargetSectionIndex clears the old
            // section first. The list is empty on the first run, so _section is not used while
            // still null.
            foreach (var cell in _dynamicCells)
            {
                _section.Remove(cell);
            }
            _dynamicCells.Clear();

            var index = TargetSectionIndex;
            // Out of range leaves no dynamic cells in any section.
            if (index < 0 || index >= Root.Count)
                return;
            _section = Root[index];

            // Loading wins over IsEmpty, and IsEmpty wins over Source. A null Source adds nothing.
            if ((bool)GetValue(IsLoadingProperty))
            {
                AddCell(LoadingTemplateProperty);
            }
            else if ((bool)GetValue(IsEmptyProperty))
            {
                AddCell(PlaceholderTemplateProperty);
            }
            else if (GetValue(SourceProperty) is IEnumerable source)
            {
                foreach (var item in source)
                {
                    AddCell(ItemTemplateProperty, item);
                }
            }
        }

        private void AddCell(BindableProperty templateProperty, object item = null)
        {
            // The template for the chosen state must be set and must create a Cell.
            var cell = (Cell)((DataTemplate)GetValue(templateProperty)).CreateContent();
            // Loading and placeholder cells, and null items, keep the context inherited from the
            // table.
            if (item != null)
            {
                cell.BindingContext = item;
            }
            // Inserting at the count keeps the cells in Source order, ahead of the section's own
            // cells.
            _section.Insert(_dynamicCells.Count, cell);
            _dynamicCells.Add(cell);
        }
    }
}
