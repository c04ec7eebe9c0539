// Stand-in for the Android API that the app calls (Mono.Android can't be had here): only the
// members the app uses. Activities run on the console through Launcher.
using System;
using System.Collections.Generic;

namespace Android.Content.PM { }

namespace Android.Net { }

namespace Android.OS
{
    public class Bundle { }
    public class PersistableBundle { }
}

namespace Android.Content
{
    public class Context { }

    public class Intent
    {
        internal readonly Type ActivityType;

        public Intent(Context context, Type type) => ActivityType = type;
    }
}

namespace Android.Util
{
    public static class Log
    {
        /// <summary>Every line logged, for tests.</summary>
        public static readonly List<string> Lines = new List<string>();

        public static void Debug(string tag, string message)
        {
            string line = "D/" + tag + ": " + message;
            lock (Lines) Lines.Add(line);
            Console.Error.WriteLine(line);
        }
    }
}

namespace Android.Views
{
    public class View { }
}

namespace Android.Widget
{
    public interface IListAdapter
    {
        int Count { get; }
        object GetItem(int position);
    }

    public class ListView : Views.View { }

    public class ArrayAdapter<T> : IListAdapter
    {
        readonly IList<T> objects;

        public ArrayAdapter(Content.Context context, int textViewResourceId, IList<T> objects) => this.objects = objects;

        public int Count => objects.Count;

        public object GetItem(int position) => objects[position];
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }
    }
}

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
    }

    public static class Application
    {
        public static Content.Context Context { get; } = new Content.Context();
    }

    public class Activity : Content.Context
    {
        protected virtual void OnCreate(OS.Bundle savedInstanceState) { }

        public virtual void OnCreate(OS.Bundle savedInstanceState, OS.PersistableBundle persistentState) { }

        protected virtual void OnResume() { }

        public virtual void OnBackPressed() => Finish();

        public void Finish() => Launcher.Close(this);

        public void StartActivity(Content.Intent intent) => Launcher.Open(intent.ActivityType);

        /// <summary>
        /// Runs the action at once on the calling thread while holding the launcher's lock, unlike
        /// Android, which posts it to the main thread's queue when it is called from another
        /// thread.
        /// </summary>
        public void RunOnUiThread(Action action)
        {
            lock (Launcher.UiThread)
                action();
        }

        internal void Start()
        {
            OnCreate(null);
            OnResume();
        }
    }

    public class ListActivity : Activity
    {
        Widget.IListAdapter adapter;

        public Widget.IListAdapter ListAdapter
        {
            get => adapter;
            set { adapter = value; Launcher.Show(this); }
        }

        protected virtual void OnListItemClick(Widget.ListView l, Views.View v, int position, long id) { }

        /// <summary>
        /// Passes null for the list view and the row view, where Android passes the real views.
        /// </summary>
        internal void Tap(int position) => OnListItemClick(null, null, position, position);
    }
}
