/*
 * Shows a progress window on a separate STA background thread and moves it forward in equal steps.
 * Start hands McPB a wait handle and blocks until the window thread signals it; only then does it
 * set the step size. Step sends the running percentage to McPB. End and IsValid reach the window
 * through its own dispatcher.
 */
using Autodesk.Revit.UI;
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;

namespace Quavevia.Revit.UI
{
    public class ProgressBar
    {
        int iCount { get; set; }
        double percent { get; set; }
        double percentPerStep { get; set; }
        string title { get; set; }
        int percentShown = 0;
        public void Start()
        {

            AutoResetEvent @event = new AutoResetEvent(false);
            McPB._progressWindowWaitHandle = @event;
            using (@event)
            {
                Thread backgroundThread = new Thread(
               new ThreadStart(() => { McPB.ShowProgWindow(title); }));
                backgroundThread.SetApartmentState(ApartmentState.STA);
                backgroundThread.IsBackground = true;
                backgroundThread.Start();
                // Blocks until the window thread sets the event; the using block then disposes the
                // event.
                McPB._progressWindowWaitHandle.WaitOne();
            }
            // Each step is 100 divided by Count; with Count 4, successive Step calls pass 25, 50,
            // 75 and 100.
            percent = 100.0 / iCount;
            percentPerStep = percent;
        }
        public void Step()
        {
            // percent is the running percentage target; after the call it advances by one step.
            McPB.UpdateProgressDelta(percent, ref percentShown, 1.0);
            percent = percent + percentPerStep;
        }
        public void End()
        {
            try
            {
                // Any exception during closing is swallowed, including one raised when the window
                // is already gone.
                McPB.progWindow.Dispatcher.Invoke(new Action(McPB.progWindow.Close));
            }
            catch { }
        }
        public bool IsValid()
        {
            try
            {
               // The window lives on its own thread, so it is asked there.
               return McPB.progWindow.Dispatcher.Invoke(() => McPB.progWindow.IsVisible);
                
            }
            catch { }
            // Reached when the dispatcher call throws, so a missing window reads as not valid.
            return false;
        }
        public ProgressBar(string Title, int Count)
        {
            title = Title;
            iCount = Count;
        }
    }
}
