/*
 * Fills a user grid when the page loads, and runs service calls for button clicks. Each handler
 * queues its work on the thread pool and calls the two service clients synchronously there, so the
 * UI thread is never blocked. The result is then passed back through Dispatcher.BeginInvoke and
 * shown in dataGrid1 or a message box. The two client fields are shared by every handler.
 */
#region using

using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using Microsoft.Runtime.CompilerServices;
using TaskClient4.SystemService;
using TaskClient4.UserService;

#endregion

namespace TaskClient4
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Shared by all handlers and used from thread-pool threads, so overlapping clicks can call
        /// it from several threads at once.
        /// </summary>
        private readonly UserServiceClient _userServiceClient = new UserServiceClient();

        private readonly SystemServiceClient _systemServiceClient = new SystemServiceClient();


        public MainPage()
        {
            InitializeComponent();
            // The grid is filled from the Loaded event rather than from the constructor.
            Loaded += OnMainPageLoaded;
        }

        private void OnMainPageLoaded(object sender, RoutedEventArgs e)
        {
            // 开个后台线程
            ThreadPool.QueueUserWorkItem(s =>
            {
                // This blocking call runs on a pool thread; dataGrid1 is touched only inside
                // BeginInvoke, on the UI thread.
                var all = _userServiceClient.GetAll();
                //回主线程
                Dispatcher.BeginInvoke(() =>
                {
                    dataGrid1.ItemsSource = all;
                });
            });
        }

        private void OnGetTimeClick(object sender, RoutedEventArgs e)
        {
            // 开个后台线程
            ThreadPool.QueueUserWorkItem(s =>
            {
                var time = _systemServiceClient.GetSerivceTime();
                //回主线程
                Dispatcher.BeginInvoke(() => MessageBox.Show(time.ToString()));
            });
        }

        private void OnHiClick(object sender, RoutedEventArgs e)
        {
            // 开个后台线程
            ThreadPool.QueueUserWorkItem(s =>
            {
                var str = _systemServiceClient.SayHiTo("Tom");
                //回主线程
                Dispatcher.BeginInvoke(() => MessageBox.Show(str));
            });
        }

        private void OnException1Click(object sender, RoutedEventArgs e)
        {
            //开个后台线程
            ThreadPool.QueueUserWorkItem(s =>
            {

                // Nothing here catches a failure from this call; an exception would surface on the
                // pool thread.
                var str = _systemServiceClient.SayHiTo(null);
                //回主线程
                Dispatcher.BeginInvoke(() => MessageBox.Show(str));
            });
        }

        private void OnException2Click(object sender, RoutedEventArgs e)
        {
            //开个后台线程
            ThreadPool.QueueUserWorkItem(s =>
            {

                var num = _systemServiceClient.GetNum(0);
                //回主线程
                Dispatcher.BeginInvoke(() => MessageBox.Show(num.ToString()));
            });
        }

        private void OnMultiTaskClick(object sender, RoutedEventArgs e)
        {
            //开个后台线程
            var childWin = new TestChildWindow();
            // The child window is created here on the UI thread, before the work is queued, and
            // only ShowSync is called from the pool thread.
            ThreadPool.QueueUserWorkItem(s =>
            {
                var num = _systemServiceClient.GetNum(5);
                var str = _systemServiceClient.SayHiTo(num.ToString());
                // The steps run strictly in order, so the last two service calls start only after
                // ShowSync returns.
                var r = childWin.ShowSync();
                var time = _systemServiceClient.GetSerivceTime();
                var users = _userServiceClient.GetAll();
                // {0} is Environment.NewLine, so with num 5 the first line reads "Num:5," and each
                // later field starts on a new line.
                var msg = string.Format("Num:{1},{0}{2},{0}Time:{3},{0}UserCount:{4},{0}ChildWinResult:{5}",
                                        Environment.NewLine, num, str, time, users.Count, r);
                //回主线程
                Dispatcher.BeginInvoke(() => MessageBox.Show(msg));
            });
        }
    }
}
