// Shows Ralmero.Forms controls on the headless Forms platform: an avatar, a code entry and a dynamic table.
using System;
using System.Linq;
using Android.OS;
using Ralmero.Forms.Controls.AvatarView;
using Ralmero.Forms.Controls.CodeView;
using Ralmero.Forms.Controls.InitialsView;
using Ralmero.Forms.Controls.Table;
using Xamarin.Forms;

// A null activity skips the scan of the app's assemblies for [assembly: Dependency] types, so only
// the headless platform is set up.
Forms.Init(null, null);

var avatar = new AvatarImage { Initials = "Ada Lovelace", WidthRequest = 64, HeightRequest = 64, HorizontalOptions = LayoutOptions.Start };
var code = new CodeView();
var table = new DynamicTableView { Root = new TableRoot { new TableSection("Fridges") { new TextCell { Text = "+ Add fridge" } } } };
table.SetValue(DynamicTableView.ItemTemplateProperty, new DataTemplate(() =>
{
    var cell = new TextCell();
    cell.SetBinding(TextCell.TextProperty, ".");
    return cell;
}));
table.SetValue(DynamicTableView.SourceProperty, new[] { "Kitchen", "Cellar" });
var page = new ContentPage { Content = new StackLayout { Children = { avatar, code, table } } };
// Boxes are found by their names inside CodeView; a name it lacks gives a null entry here.
var boxes = new[] { "FirstPinEntry", "SecondPinEntry", "ThirdPinEntry", "FourthPinEntry" }.Select(code.FindByName<Entry>).ToArray();

// Posting and then running the looper until idle sets the boxes on the main thread and lets
// bindings settle before Text and IsValid are read. firstBox plus the digit count must stay within
// the four boxes.
void Type(string digits, int firstBox)
{
    Looper.MainLooper.Post(() =>
    {
        for (var i = 0; i < digits.Length; i++)
            boxes[firstBox + i].Text = digits[i].ToString();
    });
    Looper.MainLooper.RunUntilIdle();
    Console.WriteLine($"CodeView: {string.Join(" ", boxes.Select(b => $"[{b.Text}]"))} -> Text \"{code.Text}\", IsValid {code.IsValid}");
}

Looper.MainLooper.Post(() => Forms.Render(page));
Looper.MainLooper.RunUntilIdle();

var initials = avatar.FindByName<InitialsView>("InitialsView");
var circle = initials.Snapshot;
Console.WriteLine($"AvatarImage: shows {avatar.State}: \"{initials.Text}\" in {initials.TextColor.ToHex()} on a {circle.Width}x{circle.Height} circle of {circle.GetPixel(circle.Width / 2, 2)}");
// "47" fills boxes 0 and 1, and then "11" fills boxes 2 and 3, so the second line shows all four
// digits.
Type("47", 0);
Type("11", 2);
foreach (var section in table.Root)
{
    Console.WriteLine($"DynamicTableView, section \"{section.Title}\":");
    foreach (TextCell cell in section)
        Console.WriteLine($"  {cell.Text}");
}
