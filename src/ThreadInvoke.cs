/*
 * Extension methods that run an action on a control's UI thread, or call it directly when already
 * there.
 */
using System;
using System.Windows.Forms;

namespace zlib
{
    public static class ThreadInvoke
    {
        public static void UIThreadBeginInvoke(this Control control, Action code)
        {
            if (control.InvokeRequired)
            {
                // Queues the action and returns at once.
                control.BeginInvoke(code);
            }
            else
                code();
        }

        public static void UIThreadInvoke(this Control control, Action code)
        {
            if (control.InvokeRequired)
            {
                // Blocks until the UI thread has run the action.
                control.Invoke(code);
            }
            else
                code();
        }
    }
}
