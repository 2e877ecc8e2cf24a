/*
 * Runs the app through Phone.Run with keys scripted in a string and checks the exit code and
 * screen text it gives back; one test instead builds an App by itself to check how navigation sets
 * RootVisual. Application.Current is static and set by every Application constructor, so each run
 * and that test replace the app before them.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using Microsoft.Phone;
using Xunit;

namespace ID520481.Tests
{
    /// <summary>
    /// Drives the app on the phone stand-in as stubs/Emulator does: keys in, screen text out.
    /// </summary>
    public class PhoneTests
    {
        private static (int Code, string Screen) Run(string keys)
        {
            var screen = new StringWriter();
            var code = Phone.Run(typeof(App).Assembly, new StringReader(keys), screen);
            return (code, screen.ToString());
        }

        [Fact]
        public void StartShowsTheTeamsPageAndBackCloses()
        {
            // The start screen is written before the first key is read, so "back" alone still
            // gives one screen, with the start page's text four spaces in, two nesting levels
            // deep.
            var (code, screen) = Run("back\n");

            Assert.Equal(0, code);
            Assert.Contains("    SLIDE VIEW\n    teams\n    slide 1 of 6\n", screen);
        }

        [Fact]
        public void FlicksShowTheSixTeamsInOrderAndStayAtEitherEnd()
        {
            // Eight screens come out: the start, previous held at slide 1, five nexts up to 6 and
            // a sixth held at 6, giving 1, 1, 2, 3, 4, 5, 6, 6.
            var (code, screen) = Run("previous\n" + string.Concat(Enumerable.Repeat("next\n", 6)) + "back\n");

            Assert.Equal(0, code);
            var shown = Regex.Matches(screen, @"slide (\d) of 6").Select(m => m.Groups[1].Value);
            Assert.Equal(new[] { "1", "1", "2", "3", "4", "5", "6", "6" }, shown);
            var teams = new[]
            {
                ("Arsenal", "English", "arsenal"), ("Barcelona", "Spanish", "barcelona"), ("Bayern", "German", "bayern"),
                ("Man Utd", "English", "manutd"), ("Milan", "Italian", "milan"), ("Real Madrid", "Spanish", "real")
            };
            var last = -1;
            for (var i = 0; i < teams.Length; i++)
            {
                var (team, country, picture) = teams[i];
                var slide = $"{team}\n          {country} soccer team\n        /Images/{picture}.png (picture found)\n          2011-2012\n          - {i + 1} -\n";
                // IndexOf finds each slide's first showing, so the first showings must come in the
                // list's order.
                Assert.True(screen.IndexOf(slide) > last, "slide " + (i + 1) + " missing or out of order");
                last = screen.IndexOf(slide);
            }
            Assert.DoesNotContain("missing", screen);
        }

        [Fact]
        public void RootVisualIsSetByTheFirstNavigationOnly()
        {
            var app = new App();
            Assert.Null(app.RootVisual);

            app.RootFrame.Navigate(new Uri("MainPage.xaml", UriKind.Relative));
            Assert.Same(app.RootFrame, app.RootVisual);

            // Clearing RootVisual and navigating again checks that a later navigation leaves it
            // unset.
            app.RootVisual = null;
            app.RootFrame.Navigate(new Uri("MainPage.xaml", UriKind.Relative));
            Assert.Null(app.RootVisual);
        }
    }
}
