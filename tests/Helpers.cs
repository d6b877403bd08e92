using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share BaseClass, the database file and the stand-in server.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KeyWord.Tests
{
    static class Helpers
    {
        public static readonly string StubsDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs");

        private static bool serving;

        // The stand-in server of stubs/, at the address that App.config names.
        public static void StartStandIns()
        {
            if (serving) return;
            Uri login = new Uri(ConfigurationManager.AppSettings["LoginUrl"]);
            Stubs.StubServer.Start(login.GetLeftPart(UriPartial.Authority) + "/", StubsDir);
            serving = true;
        }

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        // A main form behind the licence: the level is set by the test's own call.
        public static MainForm Limited(int level)
        {
            BaseClass.SetUser("test", level, string.Empty);
            MainForm form = new MainForm();
            Call(form, "InnitLimit");
            return form;
        }

        // Runs answer on the first open form of type T while a modal dialog waits.
        public static void WhenShown<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is T && open.Visible)
                    {
                        timer.Stop();
                        answer((T)open);
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
