/*
 * Shows FProcessView as a modal dialog on its own background STA thread so the caller keeps
 * running, and closes it from any thread. All state is guarded by _sync: _isOpening lasts from
 * start until FormClosed, _isFormReady is set once the handle exists, and _pendingClose records a
 * Close that arrived earlier, which the HandleCreated handler then carries out. While one form is
 * opening or open, a second Show starts nothing. FormClosed, or an exception on the dialog thread,
 * resets the state so the next Show can start.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace LormeVan
{
    public static class WaitPlease
    {
        /// <summary>
        /// Shared across calls: the one-argument ShowAsync reuses the last index stored by the
        /// two-argument overload, and the initial 0 means a random image.
        /// </summary>
        private static int imgIndex = 0;

        // Один общий lock
        private static readonly object _sync = new object();

        // Состояние формы ожидания:
        private static bool _isFormReady = false;
        private static bool _pendingClose = false;
        private static bool _isOpening = false; // когда стартуем форму, до завершения HandleCreated

        /// <summary>
        /// Written on the dialog thread and read by Close, always under _sync.
        /// </summary>
        private static FProcessView loadingForm;

        /// <summary>
        /// The form belongs to the dialog thread, so from any other thread the close is posted with
        /// BeginInvoke without waiting; any exception is swallowed.
        /// </summary>
        private static void CloseForm(FProcessView form)
        {
            if (form == null || form.IsDisposed) return;
            try
            {
                if (form.InvokeRequired)
                {
                    form.BeginInvoke(new Action(() => form.CloseLoadingForm()));
                }
                else
                {
                    form.CloseLoadingForm();
                }
            }
            catch { }
        }

        private static void StartShowOnStaThread(Func<FProcessView> createForm)
        {
            lock (_sync)
            {
                // The check and the setting of _isOpening share one lock, so two concurrent calls
                // cannot both start a thread.
                if (_isOpening || (loadingForm != null && !loadingForm.IsDisposed))
                {
                    // форма уже показывается
                    return;
                }

                _isFormReady = false;
                _pendingClose = false;
                _isOpening = true;
            }

            // ShowDialog runs its message loop on this thread; WinForms needs STA here, and a
            // background thread does not hold the process open.
            var th = new Thread(() =>
            {
                try
                {
                    var form = createForm();

                    lock (_sync)
                    {
                        loadingForm = form;
                    }

                    // HandleCreated — когда полностью готово к Invoke/Close
                    form.HandleCreated += (s, e) =>
                    {
                        bool needClose = false;
                        lock (_sync)
                        {
                            _isFormReady = true;

                            // если был Close() пока форма не была готова — делаем его сейчас
                            needClose = _pendingClose;
                            if (needClose) _pendingClose = false;
                        }

                        // The flag is taken under the lock but the close runs outside it. This
                        // handler runs on the form's own thread, so CloseForm calls
                        // CloseLoadingForm directly.
                        if (needClose)
                            CloseForm(form);
                    };

                    // Когда форма реально закрылась — чистим состояние
                    form.FormClosed += (s, e) =>
                    {
                        lock (_sync)
                        {
                            // State is cleared only while this form is still the current one.
                            if (ReferenceEquals(loadingForm, form))
                            {
                                loadingForm = null;
                                _isFormReady = false;
                                _pendingClose = false;
                                _isOpening = false;
                            }
                        }
                    };

                    form.ShowDialog();
                }
                catch
                {
                    lock (_sync)
                    {
                        loadingForm = null;
                        _isFormReady = false;
                        _pendingClose = false;
                        _isOpening = false;
                    }
                }
            });

            th.IsBackground = true;
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
        }

        public static async void ShowAsync(string message = "")
        {
            StartShowOnStaThread(() => new FProcessView(imgIndex, message));
        }

        public static async void ShowAsync(int imgIndex, string message)
        {
            WaitPlease.imgIndex = imgIndex;
            StartShowOnStaThread(() => new FProcessView(WaitPlease.imgIndex, message));
        }

        public static async void ShowWithDataAsync(string message, bool isSmallFont = false, bool hideButtonCancel = true)
        {
            // если форма уже существует — просто обновим текст
            GlobalEvent.UpdateProgress(message);

            StartShowOnStaThread(() => new FProcessView(message) { isSmallFont = isSmallFont });
        }

        public static void Close(bool isReturn = true)
        {
            Close();
        }

        /// <summary>
        /// Pumps the caller's queue, then takes one of three paths under the lock. With no form and
        /// nothing opening, nothing happens. With a form still opening or without a handle, the
        /// close is deferred through _pendingClose. With a ready form, the form is closed outside
        /// the lock.
        /// </summary>
        public static void Close()
        {
            try
            {
                Application.DoEvents();

                FProcessView form;
                lock (_sync)
                {
                    form = loadingForm;

                    if (form == null || form.IsDisposed)
                    {
                        // форма могла ещё только стартовать
                        // если мы сейчас открываемся — отложим закрытие на HandleCreated
                        if (_isOpening)
                            _pendingClose = true;
                        return;
                    }

                    // если форма есть, но HandleCreated ещё не наступил — отложим закрытие
                    if (!_isFormReady)
                    {
                        _pendingClose = true;
                        return;
                    }
                }

                CloseForm(form);

                // Даём сразу обработать закрытие
                Application.DoEvents();
            }
            catch { }
        }
    }
}
