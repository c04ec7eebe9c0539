/*
 * Drives the whole app through the console launcher against a local copy of the service, checking
 * the exact text of each screen. The static constructor starts the service once for the class, and
 * each instance constructor opens the splash. Taps and backs go through Launcher.Input, and Shown
 * waits for replies that are read off the UI thread.
 */
using System;
using System.IO;
using System.Threading;
using Android.App;
using Android.Util;
using Xunit;

namespace FixativeFront.Tests
{
    // The launcher is static, so the app's tests run one at a time, each from the splash.
    public class AppTests
    {
        static AppTests()
        {
            Constants.RestUrl = "http://127.0.0.1:5091/api/Fixative/";
            new FixativeService(Constants.RestUrl, Path.Combine(AppContext.BaseDirectory, "fixatives.json"));
        }

        public AppTests()
        {
            Launcher.Open(typeof(SplashActivity));
        }

        // Waits for the reads off the UI thread to show a screen that holds text.
        static string Shown(string text)
        {
            // Polls every 100 ms for about ten seconds. On timeout it returns whatever screen is
            // shown, so the next assertion fails and reports that text.
            for (int i = 0; i < 100 && Launcher.Screen?.Contains(text) != true; i++)
                Thread.Sleep(100);
            return Launcher.Screen;
        }

        [Fact]
        public void SplashChecksTheServiceThenMainListsTheCriteria()
        {
            Assert.Equal("--- Fixatives\n1. Surface\n2. Finish\n3. Odour\n", Shown("Surface"));
            Assert.Contains("D/X:SplashActivity: Service status: 1", Log.Lines);
            Launcher.Input("back");
            Assert.Equal("(app closed)\n", Launcher.Screen);
        }

        [Fact]
        public void BrowsesFromACriterionToAProductSheetAndBackOut()
        {
            Shown("Surface");
            // Odour has no options, so MainActivity shows an empty list at once, with no read to
            // wait for.
            Launcher.Input("3");
            Assert.Equal("--- Fixatives\n", Launcher.Screen);
            Launcher.Input("back");
            Launcher.Input("1");
            Assert.Equal("--- Fixatives\n1. Paper\n2. Canvas\n", Launcher.Screen);
            Launcher.Input("1");
            Assert.Equal("--- Fixatives\n1. Workable Spray\n2. Pastel Fixative\n", Shown("Workable"));
            Launcher.Input("1");
            string sheet = Shown("pH: 7");
            Assert.Contains("vendorName: Studio Supply\n", sheet);
            Launcher.Input("back");
            Launcher.Input("2");
            Assert.DoesNotContain("vendorName", Shown("pH: 8"));
            // Three backs pop the product, option and criteria lists off MainActivity's stack. The
            // fourth finds the stack empty and finishes the activity.
            for (int i = 0; i < 4; i++)
                Launcher.Input("back");
            Assert.Equal("(app closed)\n", Launcher.Screen);
        }
    }
}
