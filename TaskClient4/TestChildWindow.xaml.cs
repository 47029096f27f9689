#region using

using System.Threading;
using System.Windows;
using System.Windows.Controls;

#endregion

namespace TaskClient4
{
    public partial class TestChildWindow : ChildWindow
    {
        public TestChildWindow()
        {
            InitializeComponent();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// Shows the window on the UI thread and blocks the calling (pool) thread until it closes.
        /// </summary>
        /// <returns>The window's DialogResult</returns>
        public bool? ShowSync()
        {
            bool? result = null;
            var closed = new ManualResetEvent(false);
            Closed += (s, e) =>
            {
                result = DialogResult;
                closed.Set();
            };
            Dispatcher.BeginInvoke(() => Show());
            closed.WaitOne();
            return result;
        }
    }
}
