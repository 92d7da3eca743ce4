/*
 * Holds the text and progress bar state of the status bar, updated through two events:
 * ShowStatusEvent sets the message and AnimateProgressbarEvent shows or hides the progress bar.
 * Both subscriptions are made in the constructor with strong references and are not removed
 * anywhere here.
 */
namespace FAPServerAdminModule.ViewModels {
  using System;
  using System.Windows;
  using log4net;
  using Microsoft.Practices.Prism.PubSubEvents;
  using Events;
  using FAPServerAdmin.Common.ViewModels;

  public class StatusBarViewModel : ViewModel {
    protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IEventAggregator eventAggregator;

    private string _message;
    private bool _isIndeterminate;
    private Visibility _progressbarVisibility = Visibility.Hidden;

    public StatusBarViewModel(IEventAggregator eventAggregator) {
      if (eventAggregator == null) {
        throw new ArgumentNullException("eventAggregator");
      }

      this.eventAggregator = eventAggregator;
      this.eventAggregator.GetEvent<ShowStatusEvent>().Subscribe(this.ShowStatus, true);
      this.eventAggregator.GetEvent<AnimateProgressbarEvent>().Subscribe(this.AnimateProgressbar, true);

      // Nothing here changes IsIndeterminate afterwards; the events only toggle visibility.
      this.IsIndeterminate = true;
      this.ProgressbarVisibility = Visibility.Hidden;
    }

    public string Message {
      get {
        return _message;
      }
      set {
        this._message = value;
        this.NotifyPropertyChanged("Message");
      }
    }

    public bool IsIndeterminate {
      get {
        return _isIndeterminate;
      }
      set {
        this._isIndeterminate = value;
        this.NotifyPropertyChanged("IsIndeterminate");
      }
    }

    public Visibility ProgressbarVisibility {
      get {
        return _progressbarVisibility;
      }
      set {
        this._progressbarVisibility = value;
        this.NotifyPropertyChanged("ProgressbarVisibility");
      }
    }

    private void ShowStatus(string message) {
      this.Message = message;
    }

    private void AnimateProgressbar(bool start) {
      // Hidden rather than Collapsed, so the bar keeps its layout space when stopped.
      this.ProgressbarVisibility = start ? Visibility.Visible : Visibility.Hidden;
    }
  }
}
