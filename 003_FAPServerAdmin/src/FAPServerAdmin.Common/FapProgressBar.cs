/*
 * Holds busy-indicator state, reachable through a shared Instance, and raises PropertyChanged on
 * every set of its four properties, even when the value is unchanged. ShowIndeterminateProgressBar
 * sets the mode, progress and content before IsBusy, so a view that reacts to IsBusy already sees
 * the new text and a zero value. HideProgressBar clears only IsBusy; the content and mode stay
 * until the next show replaces them.
 */
using System.ComponentModel;

namespace FAPServerAdmin.Common
{
    /// <summary>the model of the shell's busy indicator</summary>
    public class FapProgressBar : INotifyPropertyChanged
    {
        private bool isBusy;
        private object busyContent;
        private bool isIndeterminate = true;
        private int progressValue;

        public static FapProgressBar Instance { get; } = new FapProgressBar();

        public event PropertyChangedEventHandler PropertyChanged;

        private void changed(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public bool IsBusy { get { return isBusy; } set { isBusy = value; changed("IsBusy"); } }
        public object BusyContent { get { return busyContent; } set { busyContent = value; changed("BusyContent"); } }
        public bool IsIndeterminate { get { return isIndeterminate; } set { isIndeterminate = value; changed("IsIndeterminate"); } }
        public int ProgressValue { get { return progressValue; } set { progressValue = value; changed("ProgressValue"); } }

        public void ShowIndeterminateProgressBar(string content)
        {
            IsIndeterminate = true;
            ProgressValue = 0;
            BusyContent = content;
            IsBusy = true;
        }

        public void HideProgressBar()
        {
            IsBusy = false;
        }
    }
}
