// Stand-in for the CCR WinForms adapter: one UI thread for every window; RunForm creates and
// shows a form on it, FormInvoke runs a delegate on it.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Ccr.Core;

namespace Microsoft.Ccr.Adapters.WinForms
{
    public delegate Form FormHandler();
    public delegate void FormInvokeHandler();

    public class RunForm
    {
        internal readonly FormHandler Handler;
        public RunForm(FormHandler handler) { Handler = handler; }
        public SuccessFailurePort pResult = new SuccessFailurePort();
    }

    public class FormInvoke
    {
        internal readonly FormInvokeHandler Handler;
        public FormInvoke(FormInvokeHandler handler) { Handler = handler; }
        public PortSet<EmptyValue, Exception> ResultPort = new PortSet<EmptyValue, Exception>();
    }

    public class WinFormsServicePort
    {
        static Control _ui;
        static readonly object _sync = new object();
        readonly List<Form> _forms = new List<Form>();

        /// <summary>The control that owns the UI thread, started on first use.</summary>
        static Control UI
        {
            get
            {
                lock (_sync)
                {
                    if (_ui == null)
                    {
                        ManualResetEvent ready = new ManualResetEvent(false);
                        Thread thread = new Thread(delegate()
                        {
                            _ui = new Control();
                            _ui.CreateControl();
                            ready.Set();
                            Application.Run();
                        });
                        thread.IsBackground = true;
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.Start();
                        ready.WaitOne();
                    }
                    return _ui;
                }
            }
        }

        static void OnUIThread(Action action, Action<Exception> failed)
        {
            Control ui;
            try { ui = UI; }
            catch (Exception e) { failed(e); return; }
            ui.BeginInvoke((MethodInvoker)delegate
            {
                try { action(); }
                catch (Exception e) { failed(e); }
            });
        }

        public void Post(RunForm runForm)
        {
            OnUIThread(delegate
            {
                Form form = runForm.Handler();
                lock (_forms) _forms.Add(form);
                form.Show();
                runForm.pResult.Post(SuccessResult.Instance);
            }, delegate(Exception e) { runForm.pResult.Post(e); });
        }

        public void Post(FormInvoke formInvoke)
        {
            OnUIThread(delegate
            {
                formInvoke.Handler();
                formInvoke.ResultPort.Post(EmptyValue.SharedInstance);
            }, delegate(Exception e) { formInvoke.ResultPort.Post(e); });
        }

        public PortSet<EmptyValue, Exception> FormInvoke(FormInvokeHandler handler)
        {
            FormInvoke formInvoke = new FormInvoke(handler);
            Post(formInvoke);
            return formInvoke.ResultPort;
        }

        /// <summary>Closes the forms that this port opened.</summary>
        internal void CloseForms()
        {
            Form[] forms;
            lock (_forms) { forms = _forms.ToArray(); _forms.Clear(); }
            foreach (Form form in forms)
            {
                Form f = form;
                if (_ui != null) _ui.BeginInvoke((MethodInvoker)delegate { if (!f.IsDisposed) f.Close(); });
            }
        }
    }
}
