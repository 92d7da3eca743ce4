/*
 * Exposes the saved settings through a shared Instance. The connection and login values are
 * read-only pass-throughs to Settings.Default, so a later change there shows on the next read but
 * raises no PropertyChanged here. LastSyncTime writes through and saves all settings on every set.
 * Caption and WindowState live only in this object and notify bound views; the child window starts
 * Closed.
 */
using System;
using System.ComponentModel;
using FAPServerAdmin.Common.Properties;
using Xceed.Wpf.Toolkit;

namespace FAPServerAdmin.Common
{
    /// <summary>
    /// The program's settings (server, credentials, local database, last synchronization) and the
    /// state of the child window that the choosers open.
    /// </summary>
    public class FapProperties : INotifyPropertyChanged
    {
        private string caption;
        private WindowState windowState = WindowState.Closed;

        public static FapProperties Instance { get; } = new FapProperties();

        public event PropertyChangedEventHandler PropertyChanged;

        public string ServerName { get { return Settings.Default.ServerName; } }
        public string User { get { return Settings.Default.User; } }
        public string Password { get { return Settings.Default.Password; } }
        public bool UseCloudServer { get { return Settings.Default.UseCloudServer; } }
        public string CloudId { get { return Settings.Default.CloudId; } }
        public bool AutoLogin { get { return Settings.Default.AutoLogin; } }
        /// <summary>
        /// Expansion runs on each read, so the default %LOCALAPPDATA%\FontAgent\FontAgent.db
        /// becomes a path under the current user's local application data folder; variables that
        /// are not defined stay as written.
        /// </summary>
        public string DatabasePath { get { return Environment.ExpandEnvironmentVariables(Settings.Default.DatabasePath); } }

        public string LastSyncTime
        {
            get { return Settings.Default.LastSyncTime; }
            set { Settings.Default.LastSyncTime = value; Settings.Default.Save(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Caption")); }
        }

        public WindowState WindowState
        {
            get { return windowState; }
            set { windowState = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("WindowState")); }
        }
    }
}
