// The phone's display: the page on screen, then its open dialogs and requests, as numbered text lines. A line
// answers a tap as a touch on it would: its own view's, else that of the row or tap gesture around it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Acr.UserDialogs;
using FFImageLoading.Forms;
using Plugin.Media;
using Plugin.Permissions;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace Phone
{
    /// <summary>A line on the phone's screen.</summary>
    public sealed class Line
    {
        public int Number { get; internal set; }
        public int Depth { get; internal set; }
        public string Text { get; internal set; }
        public bool Disabled { get; internal set; }
        /// <summary>The element drawn on this line (null for dialogs and requests).</summary>
        public Element Element { get; internal set; }
        internal Action Tap { get; set; }
        internal Action<string> Type { get; set; }

        public override string ToString() => $"{Number,3} {new string(' ', Depth * 2)}{Text}{(Disabled ? " (disabled)" : "")}";
    }

    internal sealed class Display
    {
        private readonly List<Line> _lines = new List<Line>();
        private int _depth;
        private Action _tap;
        private bool _disabled;

        /// <summary>The number of lines drawn for the page; the lines after them are dialogs and requests.</summary>
        public int PageLines { get; private set; }

        public IReadOnlyList<Line> Lines => _lines;

        /// <summary>The page a user sees: the open flyout, else the current page inside the containers.</summary>
        public static Page Shown(Page page)
        {
            while (true)
            {
                var inner = page is FlyoutPage flyout ? (flyout.IsPresented ? flyout.Flyout : flyout.Detail) : (page as IPageContainer<Page>)?.CurrentPage;
                if (inner == null)
                    return page;
                page = inner;
            }
        }

        public static Display Draw(Android.App.Activity activity, IEnumerable<string> notes)
        {
            var screen = new Display();
            if (activity == null)
                screen.Add("(the app is not running)");
            else if (activity is Xamarin.Forms.Platform.Android.FormsAppCompatActivity forms && forms.ShownPages.Count > 0)
                screen.DrawPage(forms.ShownPages[0]);
            else
                screen.Add("activity: " + activity.GetType().Name);
            screen.PageLines = screen._lines.Count;
            screen.DrawRequests();
            foreach (var note in notes)
                screen.Add(note);
            return screen;
        }

        private void Add(string text, Element element = null, Action tap = null, Action<string> type = null, bool disabled = false)
        {
            _lines.Add(new Line
            {
                Number = _lines.Count + 1,
                Depth = _depth,
                Text = Regex.Replace(text, @"\s*[\r\n]+\s*", " "),
                Disabled = disabled || _disabled,
                Element = element,
                Tap = tap ?? _tap,
                Type = type
            });
        }

        private void DrawPage(Page root)
        {
            var page = Shown(root);
            var chain = new List<Page>();
            for (Element e = page; e != null && e != root.Parent; e = e.Parent)
            {
                if (e is Page p)
                    chain.Insert(0, p);
            }
            var navigation = chain.OfType<NavigationPage>().LastOrDefault();
            var flyout = chain.OfType<FlyoutPage>().FirstOrDefault();
            var mark = flyout?.IsPresented == true ? " (menu open)"
                : navigation?.StackDepth > 1 && NavigationPage.GetHasBackButton(page) ? " (back)"
                : flyout != null ? " (menu)" : "";
            Add($"page: {page.Title}{mark}", page);
            if (navigation != null && NavigationPage.GetHasNavigationBar(page))
            {
                foreach (var item in chain.SelectMany(p => p.ToolbarItems))
                    Add("toolbar: " + (item.Text ?? Describe(item.IconImageSource)), item, ((IMenuItemController)item).Activate, disabled: !item.IsEnabled);
            }
            foreach (var child in ((IElementController)page).LogicalChildren)
                Draw(child);
        }

        private void Draw(Element element)
        {
            var visual = element as VisualElement;
            if (visual?.IsVisible == false)
                return;
            var (outerTap, outerDisabled, first) = (_tap, _disabled, _lines.Count);
            var view = element as View;
            var taps = view?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
            if (taps?.Count > 0)
                _tap = () => taps.ForEach(t => t.SendTapped(view));
            var disabled = visual?.IsEnabled == false;
            switch (element)
            {
                case Label label:
                    Add("label: " + Glyphs(label.FormattedText?.ToString() ?? label.Text), label, disabled: disabled);
                    break;
                case Button button:
                    Add("button: " + (button.Text ?? Describe(button.ImageSource)), button, button.SendClicked, disabled: disabled);
                    break;
                case ImageButton imageButton:
                    Add("button: " + Describe(imageButton.Source), imageButton, imageButton.SendClicked, disabled: disabled);
                    break;
                case InputView input:
                    var text = input is Entry { IsPassword: true } ? new string('*', input.Text?.Length ?? 0) : input.Text;
                    // Typing sets the whole text at once and then raises Completed. A real
                    // keyboard changes the text one character at a time and raises Completed only
                    // when the user presses return.
                    Add($"entry: \"{text}\" ({input.Placeholder})", input, disabled: disabled, type: t =>
                    {
                        input.Text = t;
                        (input as Entry)?.SendCompleted();
                        (input as Editor)?.SendCompleted();
                    });
                    break;
                case Switch toggle:
                    Add("switch: " + OnOff(toggle.IsToggled), toggle, () => toggle.IsToggled = !toggle.IsToggled, disabled: disabled);
                    break;
                case CheckBox check:
                    Add("check: " + OnOff(check.IsChecked), check, () => check.IsChecked = !check.IsChecked, disabled: disabled);
                    break;
                case Picker picker:
                    Add($"picker: {picker.SelectedItem} ({picker.Title}) [{string.Join(", ", picker.Items)}]", picker, disabled: disabled, type: t =>
                        picker.SelectedIndex = picker.Items.Contains(t) ? picker.Items.IndexOf(t) : int.Parse(t));
                    break;
                case DatePicker date:
                    Add($"date: {date.Date:yyyy-MM-dd}", date, disabled: disabled, type: t => date.Date = DateTime.ParseExact(t, "yyyy-MM-dd", null));
                    break;
                case Image image:
                    Add("image: " + Describe(image.Source), image);
                    break;
                case CachedImage cached:
                    Add("image: " + (cached.ImageBytes != null ? "loaded" : cached.LoadError != null ? "failed" : cached.IsLoading ? "loading" : "none"), cached);
                    break;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning)
                        Add("busy", indicator);
                    break;
                case WebView web:
                    Add("web: " + ((web.Source as UrlWebViewSource)?.Url ?? (web.Source != null ? "(html)" : "")), web);
                    break;
                case ZXingScannerView scanner:
                    Add("scanner: " + (scanner.IsScanning ? "scanning" : "stopped"), scanner);
                    break;
                case ListView list:
                    DrawList(list);
                    break;
                case TableView table:
                    DrawTable(table);
                    break;
                default:
                    _disabled |= disabled;
                    foreach (var child in ((IElementController)element).LogicalChildren)
                        Draw(child);
                    // A view of another kind shows its text or source; one that answers taps shows at least its name.
                    var own = element.GetType().GetProperty("Text")?.GetValue(element) as string ?? element.GetType().GetProperty("Source")?.GetValue(element) as string;
                    if (_lines.Count == first && (own != null || taps?.Count > 0))
                        Add($"{element.GetType().Name}: {Glyphs(own)}", element);
                    break;
            }
            (_tap, _disabled) = (outerTap, outerDisabled);
        }

        private void DrawList(ListView list)
        {
            var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (list.HeaderElement != null)
                Draw(list.HeaderElement);
            Add($"list: {rows.Count} rows", list, disabled: !list.IsEnabled);
            _depth++;
            for (var i = 0; i < rows.Count; i++)
            {
                var (index, cell) = (i, rows[i]);
                DrawCell(cell, () => list.NotifyRowTapped(index, cell), !list.IsEnabled);
            }
            _depth--;
            if (list.FooterElement != null)
                Draw(list.FooterElement);
        }

        private void DrawTable(TableView table)
        {
            var model = ((ITableViewController)table).Model;
            for (var s = 0; s < model.GetSectionCount(); s++)
            {
                Add("section: " + model.GetSectionTitle(s), table);
                _depth++;
                for (var r = 0; r < model.GetRowCount(s); r++)
                {
                    var (section, row) = (s, r);
                    DrawCell(model.GetCell(s, r), () => model.RowSelected(section, row), !table.IsEnabled);
                }
                _depth--;
            }
        }

        private void DrawCell(Cell cell, Action tap, bool disabled)
        {
            var (outerTap, outerDisabled) = (_tap, _disabled);
            (_tap, _disabled) = (tap, _disabled || disabled || !cell.IsEnabled);
            switch (cell)
            {
                case SwitchCell toggle:
                    Add($"switch: {toggle.Text} {OnOff(toggle.On)}", toggle, () => toggle.On = !toggle.On);
                    break;
                case EntryCell entry:
                    // As for an entry, typing sets the cell's text at once and raises Completed
                    // straight after.
                    Add($"entry: \"{entry.Text}\" ({entry.Label})", entry, type: t =>
                    {
                        entry.Text = t;
                        entry.SendCompleted();
                    });
                    break;
                case TextCell text:
                    Add("row: " + string.Join(" | ", new[] { text.Text, text.Detail }.Where(t => !string.IsNullOrEmpty(t))), text);
                    break;
                default:
                    Add("row", cell);
                    _depth++;
                    if (cell is ViewCell viewCell && viewCell.View != null)
                        Draw(viewCell.View);
                    _depth--;
                    break;
            }
            _depth++;
            foreach (var action in cell.ContextActions)
                Add("action: " + action.Text, action, ((IMenuItemController)action).Activate, disabled: !action.IsEnabled);
            _depth--;
            (_tap, _disabled) = (outerTap, outerDisabled);
        }

        private void DrawRequests()
        {
            foreach (var dialog in UserDialogs.Open)
            {
                var words = string.Join(": ", new[] { dialog.Title, dialog.Message }.Where(t => !string.IsNullOrEmpty(t)));
                Add(dialog.Kind == DialogKind.Loading ? "loading: " + words : "dialog: " + words);
                _depth++;
                for (var i = 0; i < dialog.Buttons.Count; i++)
                {
                    var index = i;
                    Add("button: " + dialog.Buttons[i], tap: () => dialog.Answer(index));
                }
                _depth--;
            }
            foreach (var (code, names) in PermissionsImplementation.Current.Pending)
                Add($"permission: {string.Join(", ", names)} (request {code})");
            if (CrossMedia.Current.Pending != null)
                Add((CrossMedia.Current.Pending.Camera != null ? "camera" : "gallery") + ": waiting for a photo");
        }

        private static string OnOff(bool on) => on ? "on" : "off";

        private static string Describe(ImageSource source) => source switch
        {
            null => "none",
            FileImageSource file => file.File,
            UriImageSource uri => uri.Uri?.ToString(),
            _ => source.GetType().Name
        };

        /// <summary>Icon font glyphs (private use characters) show as their code.</summary>
        private static string Glyphs(string text) => text == null ? "" : Regex.Replace(text, "[\uE000-\uF8FF]", m => $"\\u{(int)m.Value[0]:x4}");
    }
}
