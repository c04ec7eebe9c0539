using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FixativeFront.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace FixativeFront
{
    /// <summary>
    /// Browses the data sheets: the criteria, a criterion's options, the products that match an
    /// option, then one product's sheet. Back returns to the list before.
    /// </summary>
    [Activity(Label = "Fixatives")]
    public class MainActivity : ListActivity
    {
        // The lists shown before the current one, for back.
        readonly Stack<IListAdapter> previous = new Stack<IListAdapter>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Read<List<Criteria>>(Constants.RestUrl + "Criteria", Show);
        }

        protected override void OnListItemClick(ListView l, View v, int position, long id)
        {
            switch (ListAdapter.GetItem(position))
            {
                case Criteria criteria:
                    Show(criteria.subCriteria?.ToList() ?? new List<SubCriteria>());
                    break;
                case SubCriteria option:
                    Read<List<FixativePreview>>(Constants.RestUrl + "Search/" + option.subCriteriaID, Show);
                    break;
                case FixativePreview preview:
                    Read<Fixative>(Constants.RestUrl + preview.productID, ShowSheet);
                    break;
            }
        }

        public override void OnBackPressed()
        {
            if (previous.Count > 0)
                ListAdapter = previous.Pop();
            else
                base.OnBackPressed();
        }

        // One line a property, as received, then the vendor's name, phone and website when there is one.
        void ShowSheet(Fixative fixative)
        {
            var lines = typeof(Fixative).GetProperties().Select(p => p.Name + ": " + p.GetValue(fixative)).ToList();
            if (fixative.vendor != null)
            {
                lines.Add("vendorName: " + fixative.vendor.vendorName);
                lines.Add("vendorPhone: " + fixative.vendor.vendorPhone);
                lines.Add("vendorWebsite: " + fixative.vendor.vendorWebsite);
            }
            Show(lines);
        }

        void Show<T>(IList<T> items)
        {
            if (ListAdapter != null)
                previous.Push(ListAdapter);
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
