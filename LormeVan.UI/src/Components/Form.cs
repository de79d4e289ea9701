/*
 * Two form bases, one themed and one a plain Form, share the same wait-screen helper. A subclass
 * calls ShowWaitForm before slow work, which shows WaitPlease. The next time the message loop goes
 * idle, the handler detaches itself and closes it.
 */
using System;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
    public class TeltaRexForm : ThemeForm
    {
        private int imgIndex;
        protected void ShowWaitForm(string message, int imgIndex = 0)
        {
            this.imgIndex = imgIndex;
            WaitPlease.ShowAsync(imgIndex,message);
            Application.Idle += OnLoaded;
        }

        private void OnLoaded(object sender, EventArgs e)
        {
            // Detaching first makes the close run only once for each ShowWaitForm call.
            Application.Idle -= OnLoaded;
            WaitPlease.Close();
        }
    }

    public class MiDaysFormFront : Form
    {
        private int imgIndex;
        protected void ShowWaitForm(string message, int imgIndex = 0)
        {
            this.imgIndex = imgIndex;
            WaitPlease.ShowAsync(imgIndex, message);
            Application.Idle += OnLoaded;
        }

        private void OnLoaded(object sender, EventArgs e)
        {
            Application.Idle -= OnLoaded;
            WaitPlease.Close();
        }
    }
}
