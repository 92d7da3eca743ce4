/*
 * Base class giving view models change notification and Prism's IActiveAware hook. When a region
 * marks the view model active or inactive, IsActive calls the matching virtual Activate or
 * Deactivate, then raises IsActiveChanged.
 */
using System;
using System.ComponentModel;
using Microsoft.Practices.Prism;

namespace FAPServerAdmin.Common.ViewModels
{
    /// <summary>
    /// Base of the view models: property change notification, and Activate/Deactivate when the
    /// region that shows the view makes it active or inactive.
    /// </summary>
    public abstract class ViewModel : INotifyPropertyChanged, IActiveAware
    {
        private bool isActive;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler IsActiveChanged;

        public bool DisableSelection { get; set; }

        public bool IsActive
        {
            get { return isActive; }
            set
            {
                // Setting the current value again does nothing, so the hooks run only on a real
                // change and never twice in a row.
                if (isActive == value)
                {
                    return;
                }
                isActive = value;
                if (isActive)
                {
                    Activate();
                }
                else
                {
                    Deactivate();
                }
                IsActiveChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected virtual void Activate()
        {
        }

        protected virtual void Deactivate()
        {
        }

        /// <summary>
        /// Public and unchecked, so any code can raise a change for any name; a misspelled name
        /// updates no binding and gives no error.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
