// Stand-in for the Android host: opens the app's activities on the console, shows list screens as
// numbered lines and reads taps from stdin: a number taps that item, "back" presses back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Android.App
{
    public static class Launcher
    {
        /// <summary>Held for all work on the UI thread.</summary>
        internal static readonly object UiThread = new object();
        static readonly List<Activity> stack = new List<Activity>();

        /// <summary>The text last shown, for tests.</summary>
        public static string Screen { get; private set; }

        public static void Main(string[] args)
        {
            if (args.Length > 0)
                FixativeFront.Constants.RestUrl = args[0];
            Open(typeof(Launcher).Assembly.GetTypes().First(t => Info(t)?.MainLauncher == true));
            for (string line; stack.Count > 0 && (line = Console.ReadLine()) != null;)
                Input(line);
        }

        public static void Open(Type type)
        {
            lock (UiThread)
            {
                if (stack.Count > 0 && Info(stack[^1].GetType())?.NoHistory == true)
                    stack.RemoveAt(stack.Count - 1);
                var activity = (Activity)Activator.CreateInstance(type);
                stack.Add(activity);
                // Starts the new activity at once, inside the caller's StartActivity, where
                // Android starts it later on the main thread after the call returns.
                activity.Start();
            }
        }

        public static void Input(string line)
        {
            lock (UiThread)
            {
                if (stack.Count == 0)
                    return;
                if (line.Trim() == "back")
                    stack[^1].OnBackPressed();
                else if (stack[^1] is ListActivity list && int.TryParse(line, out int n) && n >= 1 && n <= (list.ListAdapter?.Count ?? 0))
                    list.Tap(n - 1);
            }
        }

        internal static void Close(Activity activity)
        {
            lock (UiThread)
            {
                stack.Remove(activity);
                // Reshows the activity now on top without calling its OnResume, unlike Android,
                // which resumes the activity that comes back to the front.
                if (stack.Count == 0)
                    Print("(app closed)\n");
                else if (stack[^1] is ListActivity list && list.ListAdapter != null)
                    Show(list);
            }
        }

        internal static void Show(ListActivity screen)
        {
            var text = new StringBuilder("--- " + Info(screen.GetType())?.Label + "\n");
            for (int i = 0; i < screen.ListAdapter.Count; i++)
                text.Append(i + 1).Append(". ").Append(screen.ListAdapter.GetItem(i)).Append('\n');
            Print(text.ToString());
        }

        static void Print(string text)
        {
            Screen = text;
            Console.Write(text);
        }

        static ActivityAttribute Info(Type type) => type.GetCustomAttribute<ActivityAttribute>();
    }
}
