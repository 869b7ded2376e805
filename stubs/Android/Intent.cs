// Stand-in for Android.Content.Intent and Android.Net.Uri: what an activity is started with (an explicit
// activity class, a VIEW link, or a chooser for content shared with other apps).
using System;
using System.Collections.Generic;

namespace Android.Net
{
    public sealed class Uri
    {
        private readonly string _text;

        private Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => _text;
    }
}

namespace Android.Content
{
    public class Intent
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        private readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri) : this(action)
        {
            Data = uri;
        }

        /// <summary>
        /// The context is ignored here; Android takes its package to name the component.
        /// </summary>
        public Intent(Context packageContext, System.Type type)
        {
            ActivityType = type;
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string DataString => Data?.ToString();

        public string Type { get; private set; }

        /// <summary>The activity class of an explicit intent (Android keeps its name in the component).</summary>
        public System.Type ActivityType { get; }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => _extras.TryGetValue(name, out var value) ? value as string : null;

        public object GetParcelableExtra(string name) => _extras.TryGetValue(name, out var value) ? value : null;

        /// <summary>The system's app chooser for target (e.g. a SEND of text).</summary>
        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser._extras[ExtraIntent] = target;
            chooser._extras[ExtraTitle] = title;
            return chooser;
        }
    }
}
