/*
 * Shows a splash screen as the launcher activity, then does startup work and opens MainActivity.
 * Each time the activity resumes, OnResume starts a background task. After a one-second delay,
 * that task asks the REST service's CheckSQLConnection endpoint for a status and logs the ID from
 * the JSON reply. Then it starts MainActivity. Because of NoHistory, the splash screen does not
 * stay on the back stack.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Content;
using Android.Net;
using FixativeFront.Models;
using System.Json;
using System;
using Newtonsoft.Json;
using System.Net;
using System.Threading.Tasks;

namespace FixativeFront
{
    [Activity(Theme = "@style/MyTheme.Splash", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : Activity
    {
        /// <summary>
        /// Log tag made from the class name, with an "X:" prefix.
        /// </summary>
        static readonly string TAG = "X:" + typeof(SplashActivity).Name;
        public override void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            base.OnCreate(savedInstanceState, persistentState);


            Log.Debug(TAG, "SplashActivity.OnCreate");
        }

        // Launches the startup task
        protected override void OnResume()
        {
            base.OnResume();
            // The work runs off the UI thread. The synchronous download in CheckSQLConnection
            // would otherwise block the screen.
            Task startupWork = new Task(() => { SimulateStartup(); });
            startupWork.Start();
        }

        // Prevent the back button from canceling the startup process
        public override void OnBackPressed() { }

        /// <summary>
        /// async void gives the caller nothing to await. The wrapping Task finishes at the first
        /// await, not when startup is done.
        /// </summary>
        async void SimulateStartup()
        {
            Log.Debug(TAG, "Performing some startup work that takes a bit of time.");
            await Task.Delay(1000); // Simulate a bit of startup work.
            // This call blocks until the HTTP reply arrives, so MainActivity only starts after the
            // status has been read.
            Log.Debug(TAG, "Service status: " + CheckSQLConnection(Constants.RestUrl + "CheckSQLConnection"));
            Log.Debug(TAG, "Startup work is finished - starting MainActivity.");
            StartActivity(new Intent(Application.Context, typeof(MainActivity)));
        }

        private int CheckSQLConnection(string url)
        {
            int status;
            using (var client = new WebClient())
            {
                // DownloadString returns the whole response body as one string. When it is passed
                // on, that string is implicitly converted to a JsonValue.
                var json = client.DownloadString(url);
                status = PopulateMessage(json);
            }
            return status;
        }

        /// <summary>
        /// Reads the reply as an untyped JSON object and picks out its ID, Type and Message. Only
        /// the ID is returned; for example, a reply of {"ID":1,"Type":"Info","Message":"ok"}
        /// returns 1.
        /// </summary>
        private int PopulateMessage(JsonValue json)
        {
            // The cast turns the JsonValue back into the raw JSON text for Newtonsoft to parse.
            var objText = JsonConvert.DeserializeObject((String)json);
            APIMessage status = new APIMessage
            {
                ID = (int)((dynamic)objText).ID,
                Type = ((dynamic)objText).Type.ToString(),
                Message = ((dynamic)objText).Message.ToString()

            };

            return status.ID;
        }

    }
}
