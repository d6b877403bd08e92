using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;
using Xunit;

// The tests share BaseClass, the database file and the stand-in server.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KeyWord.Tests
{
    static class Helpers
    {
        private static readonly string StubsDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs");

        private static bool serving;

        // Mono's Windows Forms keeps to the thread that first used it, so every test runs on one.
        private static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();

        static Helpers()
        {
            // Each run starts from the empty database that ships with the program.
            File.Copy(Path.Combine(StubsDir, "..", "src", "KeyWords.xml"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KeyWords.xml"), true);
            Thread ui = new Thread(() =>
            {
                foreach (Action work in uiWork.GetConsumingEnumerable()) work();
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public static void OnUiThread(Action test)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            uiWork.Add(() =>
            {
                try
                {
                    test();
                }
                catch (Exception ex)
                {
                    error = ex is TargetInvocationException ? ex.InnerException : ex;
                }
                done.Set();
            });
            if (!done.Wait(TimeSpan.FromMinutes(1))) throw new TimeoutException("The test's forms did not answer.");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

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

        // Fills the list with rows of "keyword,competition[,auto name]".
        public static ListView ListOf(MainForm form, params string[] rows)
        {
            ListView list = Get<ListView>(form, "listKeyWord");
            // Mono sorts a list only once its handle exists.
            IntPtr handle = list.Handle;
            Call(form, "InitListView");
            foreach (string row in rows)
            {
                list.Items.Add(new ListViewItem(((list.Items.Count + 1) + "," + row).Split(',')));
            }
            return list;
        }

        // Runs answer on the last shown open form of type T while a modal dialog waits.
        public static void WhenShown<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                T shown = null;
                foreach (Form open in Application.OpenForms)
                {
                    if (open is T && open.Visible) shown = (T)open;
                }
                if (shown != null)
                {
                    timer.Stop();
                    answer(shown);
                }
            };
            timer.Start();
        }
    }
}
