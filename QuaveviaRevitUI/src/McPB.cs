/*
 * Drives a WPF progress window and the Windows taskbar progress from static state shared by every
 * caller. ShowProgWindow builds the window, signals _progressWindowWaitHandle once its dispatcher
 * starts, and blocks in that dispatcher's loop until the window closes, so it suits a thread of
 * its own while the work runs elsewhere. The UpdateProgress overloads push values into the bar
 * through that dispatcher. The BreakProcess methods check IsExitInProgressBar so that a loop can
 * stop, reset the taskbar, close the window and roll back Revit changes.
 */
using Autodesk.Revit.DB;
using Microsoft.WindowsAPICodePack.Taskbar;
using Quavevia.Revit.UI.Forms;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Quavevia.Revit.UI
{
    public static class McPB
    {
        public static ProgressBarThread progWindow;
        public static int iCount;
        /// <summary>
        /// Must be created before ShowProgWindow runs, which sets it once the window's dispatcher
        /// starts processing.
        /// </summary>
        public static EventWaitHandle _progressWindowWaitHandle;
        /// <summary>
        /// Read by the BreakProcess methods; when true they close everything and return true.
        /// </summary>
        public static bool IsExitInProgressBar = false;
        public static bool isRedProgressBar = false;
        private delegate void ProgressBarDelegate();
        public static TaskbarManager taskbar = TaskbarManager.Instance;

        public static void UpdateProgress()
        {
            // Touches the bar without the dispatcher, so it only works when called on the window's
            // own thread.
            progWindow.pbStatus.Value += 1;
        }

        public static void UpdateProgress(string message, double current, int total)
        {

            // Invoke waits until the window thread applies the values; for example, current 37
            // with total 100 sets Maximum to 100 and Value to 37.
            progWindow.Dispatcher.Invoke(
                (Action<string, double, int>)((m, v, t) =>
                {
                    progWindow.pbStatus.Maximum = Convert.ToDouble(t);
                    progWindow.pbStatus.Value = v;
                }), DispatcherPriority.Background, message, current, total);

        }

        public static void ShowProgWindow(string title)
        {
            progWindow = new ProgressBarThread();
            System.Windows.Point location = new System.Windows.Point { X = 20, Y = 50 };
            progWindow.Left = location.X;
            progWindow.Top = location.Y;
            progWindow.Title = title;
            progWindow.Show();
            // Closing the window shuts its dispatcher down, which ends Dispatcher.Run below and
            // lets this method return.
            progWindow.Closed += new EventHandler(progWindow_Closed);

            // Queued rather than set at once, so waiting threads resume only after the dispatcher
            // loop is running.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Func<bool>(_progressWindowWaitHandle.Set));
            Dispatcher.Run();
        }

        public static void progWindow_Closed(object sender, EventArgs e)
        {
            ((ProgressBarThread)sender).Dispatcher.BeginInvokeShutdown(DispatcherPriority.Normal);
        }

        public static bool BreakProcess()
        {
            if (IsExitInProgressBar)
            {
                // Errors from the taskbar and from closing the window are ignored, so cancelling
                // still returns true.
                try
                {
                    taskbar.SetProgressValue(0, 100);
                }
                catch (Exception)
                {
                }

                try
                {
                    progWindow.Dispatcher.Invoke(new Action(progWindow.Close));
                }
                catch (Exception)
                {
                }
                return true;
            }

            return false;
        }

        public static bool BreakProcessTG(TransactionGroup tGroup)
        {
            if (IsExitInProgressBar)
            {
                try
                {
                    taskbar.SetProgressValue(0, 100);
                }
                catch (Exception)
                {
                }

                try
                {
                    progWindow.Dispatcher.Invoke(new Action(progWindow.Close));
                }
                catch (Exception)
                {
                }
                // Undoes everything grouped since the group started, then releases it; the caller
                // must not use tGroup after a true result.
                tGroup.RollBack();
                tGroup.Dispose();
                return true;
            }

            return false;
        }

        public static bool BreakProcessTG(Transaction tGroup)
        {
            if (IsExitInProgressBar)
            {
                try
                {
                    taskbar.SetProgressValue(0, 100);
                }
                catch (Exception)
                {
                }

                try
                {
                    progWindow.Dispatcher.Invoke(new Action(progWindow.Close));
                }
                catch (Exception)
                {
                }
                // Null or unstarted transactions are skipped, since they hold nothing to roll
                // back.
                if (tGroup != null && tGroup.HasStarted())
                {
                    tGroup.RollBack();
                    tGroup.Dispose();
                }
                return true;
            }

            return false;
        }

        public static void UpdateProgress(double percent, ref int percentShown)
        {
            // Convert.ToInt32 rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
            int percentRounded = Convert.ToInt32(percent);
            // Refreshes only after a gain of one whole unit. With percentShown 3, percent 3.4 rounds
            // to 3 and is skipped; 4.6 rounds to 5 and sets percentShown to 5.
            if (percentRounded - percentShown >= 1)
            {
                percentShown = percentRounded;
                UpdateProgress("Item " + percentRounded.ToString(), Convert.ToDouble(percentRounded), 100);
                // The taskbar is skipped once the rounded value passes 100, but the window bar is
                // still updated.
                if (percentRounded < 101)
                {
                    try
                    {
                        taskbar.SetProgressValue(Convert.ToInt32(percent), 100);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        public static void UpdateProgressDelta(double percent, ref int percentShown, double delta)
        {
            // delta is the minimum rise, in whole percent, between refreshes.
            int percentRounded = Convert.ToInt32(percent);
            // With delta 5 and percentShown 10, percent 14.7 rounds to 15 and triggers a refresh.
            if (percentRounded - percentShown >= delta)
            {
                percentShown = percentRounded;
                UpdateProgress("Item " + percentRounded.ToString(), Convert.ToDouble(percentRounded), 100);
                if (percentRounded < 101)
                {
                    try
                    {
                        taskbar.SetProgressValue(Convert.ToInt32(percent), 100);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

    }
}
