/*
 * Runs an EventHandler on the thread that owns the wrapped control. From another thread it
 * marshals the call with Invoke, and on the owning thread it calls the handler directly.
 */
using System;
using System.Windows.Forms;

namespace OLL.baseClass
{
    /// <summary>
    /// 在控件所属的界面线程中执行事件处理
    /// </summary>
    public class UISafeInvoker
    {
        private Control _control;

        public UISafeInvoker(Control control)
        {
            _control = control;
        }

        /// <summary>
        /// 在控件线程中执行处理方法
        /// </summary>
        public void Invoker(EventHandler handler, object sender, EventArgs e)
        {
            if (_control.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has finished running the
                // handler.
                _control.Invoke(handler, sender, e);
            }
            else
            {
                handler(sender, e);
            }
        }
    }
}
