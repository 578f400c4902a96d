/*
 * When a text box loses focus, shows the busy indicator and runs a two-second background job;
 * afterwards hides it and, half a second later, refocuses whichever element held keyboard focus
 * when the job started.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Threading;
using System.Windows.Input;

namespace RadBusyIndicator
{
    public partial class MainPage : UserControl
    {
        private object focusedElement;
        private BackgroundWorker worker = new BackgroundWorker();
        private System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();

        public MainPage()
        {
            InitializeComponent();
            worker.DoWork += WorkerDoWork;
            worker.RunWorkerCompleted += WorkerRunWorkerCompleted;
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // A lost focus during a run is ignored, so the saved element isn't overwritten and the
            // worker isn't started twice.
            if (!worker.IsBusy)
            {
                RadBusyIndicator.IsBusy = true;
                focusedElement = Keyboard.FocusedElement;
                worker.RunWorkerAsync();
            }
        }

        private void WorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread, so the page stays responsive meanwhile.
            Thread.Sleep(2000);
        }

        private void WorkerRunWorkerCompleted(object sender , RunWorkerCompletedEventArgs e)
        {
            RadBusyIndicator.IsBusy = false;
            // 5,000,000 ticks of 100 ns each is 0.5 seconds.
            timer.Interval = new System.TimeSpan(5000000);
            // The handler removes itself, so handlers don't pile up over repeated completions.
            System.EventHandler tick = null;
            tick = (s, args) => { 
                timer.Stop();
                timer.Tick -= tick;
                // Null or non-Control elements are skipped.
                Control control = focusedElement as Control;
                if (control != null)
                {
                    control.Focus();
                }
            };
            timer.Tick += tick;
            timer.Start();
        }
    }
}
