using Android.App;
using Android.OS;
using Android.Widget;
using FixativeFront.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace FixativeFront
{
    /// <summary>
    /// Lists the criteria read from the web service.
    /// </summary>
    [Activity(Label = "Fixatives")]
    public class MainActivity : ListActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Read<List<Criteria>>(Constants.RestUrl + "Criteria", Show);
        }

        void Show<T>(IList<T> items)
        {
            ListAdapter = new ArrayAdapter<T>(this, Android.Resource.Layout.SimpleListItem1, items);
        }

        // Reads the JSON at url off the UI thread, then hands it to show on the UI thread.
        void Read<T>(string url, Action<T> show)
        {
            Task.Run(() =>
            {
                using (var client = new WebClient())
                {
                    T result = JsonConvert.DeserializeObject<T>(client.DownloadString(url));
                    RunOnUiThread(() => show(result));
                }
            });
        }
    }
}
