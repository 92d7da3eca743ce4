/*
 * Compares the objects the server assigns to this client with those in the local client database,
 * and lists the differences as notifications the user can choose to install. On
 * AutoSynchronizeEvent, GetAssignedObjects starts a Task that deep-copies the assigned objects,
 * reads the local ones through GetLocalObjects, and computes the added, removed and updated
 * arrays. That Task's continuation turns the arrays into notifications, or closes the application
 * when there are none. The Synchronize command runs the ProcessSelectedNotifications checks, then
 * applies the selection on another Task and shuts down on success.
 */
using Microsoft.Practices.Prism.Commands;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Microsoft.Practices.Prism.PubSubEvents;
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.Events;
using FAPServerAdmin.Common.Models;
using FAPServerAdmin.Common.Services;
using ViewModel = FAPServerAdmin.Common.ViewModels.ViewModel;
using log4net;
using FAPLibrarian;
using cayenne.fapserver;
using dradetec.foundation;
using dradetec.eof;
using System.IO;
using cayenne;
using System.Threading.Tasks;
using System.Windows;
using Xceed.Wpf.Toolkit;

namespace FAPSyncModule.ViewModels
{
public class SynchronizationViewModel : ViewModel
{
  // ----- private static -----
  protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

  // ----- private types -----
  private ClientDataContext clientContext = new ClientDataContext(FapProperties.Instance.DatabasePath);
  /// <summary>
  /// Filled by PopulateNotifications; SelectedNotifications reads the Install flag of each entry.
  /// </summary>
  private ObservableCollection<FAPNotification> notificationCollection = new ObservableCollection<FAPNotification>();
  private Server server = null;
  /// <summary>
  /// Built in the constructor with this view model, so it reads the selection and both data
  /// contexts from here.
  /// </summary>
  private readonly ProcessSelectedNotifications processSelectedNotifications;

  private string body;
  private string title;
  private string version;
  private FAPNotification selectedNotification;

  // ----- services -----
  private readonly ISynchronizationService service;
  private readonly IEventAggregator eventAggregator;

  // ----- private -----
  private readonly ProgressReporter progressReporter = new ProgressReporter();

  // ----- public properties -----
  public FAServerDataContext Context { get; set; }

  [CLSCompliant(false)]
  public ClientDataContext ClientContext {
    get { return clientContext; }
    set { clientContext = value;}
  }

  public Server Server {
    get {
      return server;
    }
    // Setting a server also sets Context from its DataContext, so the value must not be null;
    // Context becomes null if that DataContext is not an FAServerDataContext.
    set {
      server = value;
      Context = server.DataContext as FAServerDataContext;
      NotifyPropertyChanged("Server");
    }
  }

  public string Body {
    get {
      return body;
    }
    set {
      body = value;
      NotifyPropertyChanged("Body");
    }
  }

  public string Title {
    get {
      return title;
    }
    set {
      title = value;
      NotifyPropertyChanged("Title");
    }
  }

  public string Version {
    get {
      return version;
    }
    set {
      version = value;
      NotifyPropertyChanged("Version");
    }
  }

  [CLSCompliant(false)]
  public FAPNotification SelectedNotification {
    get {
      return selectedNotification;
    }
    set {
      selectedNotification = value;
      NotifyPropertyChanged("SelectedNotification");
    }
  }

  public ObservableCollection<FAPNotification> NotificationCollection {
    get { return notificationCollection; }
    set { notificationCollection = value; }
  }

  // ----- commands -----
  public ICommand SynchronizeCommand { get; private set; }
  public ICommand CloseCommand { get; private set; }

  // ----- fap assigned objects -----
  [CLSCompliant(false)]
  public DRADETECArray AssignedObjects { get; set; }
  [CLSCompliant(false)]
  public DRADETECArray LocalObjects { get; set; }

  [CLSCompliant(false)]
  public DRADETECArray AddedObjects { get; set; }
  [CLSCompliant(false)]
  public DRADETECArray RemovedObjects { get; set; }
  [CLSCompliant(false)]
  public DRADETECArray UpdatedObjects { get; set; }






  // ----- Constructors -----
  public SynchronizationViewModel(ISynchronizationService service, IEventAggregator eventAggregator) {
    this.service = service;
    this.eventAggregator = eventAggregator;
    processSelectedNotifications = new ProcessSelectedNotifications(this);
    AddedObjects = new DRADETECArray();
    RemovedObjects = new DRADETECArray();
    UpdatedObjects = new DRADETECArray();
    SynchronizeCommand = new DelegateCommand(OnSynchronize);
    CloseCommand = new DelegateCommand(OnClose);
  }

  /// <summary>
  /// The handler runs on the UI thread and is held by a strong reference until Deactivate
  /// unsubscribes it.
  /// </summary>
  protected override void Activate() {
    // Subscriptions
    this.eventAggregator.GetEvent<AutoSynchronizeEvent>().Subscribe(OnAutoSynchronize, ThreadOption.UIThread, true);
  }

  protected override void Deactivate() {
    // unsubscriptions
    this.eventAggregator.GetEvent<AutoSynchronizeEvent>().Unsubscribe(OnAutoSynchronize);
  }

  private void OnAutoSynchronize(object ignore) {
    GetAssignedObjects();
  }


  // ----- Methods for synchronization -----

  public void GetAssignedObjects() {
    Title = "Checking for new fonts.";
    Body = "Checking for updates from the FAPServer on host \"" + Server.DisplayName + "\" as user \"" + Server.User + "\". This process might take a few seconds.";

    FapProgressBar.Instance.ShowIndeterminateProgressBar("Collecting details for...");
    DRADETECArray deepCopy = new DRADETECArray();
    // The whole chain, including GetLocalObjects and GetAddedRemovedUpdatedObjects, runs on this
    // Task. Only a failure while copying the assigned objects is rethrown and faults it; the later
    // steps log their own errors.
    Task taskSynLocal = Task.Factory.StartNew(() => {
      try {
        Version = Context.serverVersionString();
        DRADETECArray objs = (DRADETECArray) Context.assignedObjectsShallowCopy();
        ReportProgress("Collecting details for " + objs.count() + " local server objects.");
        for (int i = 0; i < objs.count(); ++i) {
          IDDEOBase obj = (IDDEOBase)objs.objectAtIndex(i);
          Context.AssignContext(obj);
          FAPLibrarian.FACLibrarySet faclset = new FAPLibrarian.FACLibrarySet(obj);
          // Each assigned object gets the server context, then is deep-copied through a
          // FACLibrarySet wrapper before its base object is kept.
          faclset.deepCopy();
          deepCopy.addObject(faclset.baseEO());
          ReportProgress(faclset.downloadDetails());
        }
      } catch (Exception e) {
        logger.Error(e.Message);
        throw;
      }
      AssignedObjects = deepCopy;
      GetLocalObjects();
    });
    // Runs after the Task ends: a fault shows the inner exception's message and stops; otherwise
    // the notifications are built and shown.
    progressReporter.RegisterContinuation(taskSynLocal, () => {
      FapProgressBar.Instance.HideProgressBar();
      if (taskSynLocal.IsFaulted) {
        Xceed.Wpf.Toolkit.MessageBox.Show(taskSynLocal.Exception.InnerException.Message, "FontAgent Pro", MessageBoxButton.OK, MessageBoxImage.None);
        return;
      }
      PopulateNotifications();
    });
  }

  /// <summary>
  /// Opens the client database only while reading, deep-copies each local object through
  /// clientContext, then starts the comparison. An exception ends the loop, is logged, and leaves
  /// LocalObjects with the objects copied so far.
  /// </summary>
  public void GetLocalObjects() {
    clientContext.OpenDB();
    DRADETECArray localObjs = new DRADETECArray();
    try {
      DRADETECArray localObjsShallowCopy = clientContext.localObjectsShallowCopy();
      ReportProgress("Collecting details for " + localObjsShallowCopy.count() + " local server objects.");
      for (int i = 0; i < localObjsShallowCopy.count(); ++i) {
        IDDEOBase baseEO = (IDDEOBase)localObjsShallowCopy.objectAtIndex(i);
        Context.AssignContext(baseEO);
        IDDEOBase dcopy = clientContext.deepCopyData(baseEO);
        FAPLibrarian.FACLibrarySet set = new FAPLibrarian.FACLibrarySet(dcopy);
        localObjs.addObject(set.baseEO());
        ReportProgress(set.localFetchDetails());
      }
    } catch (Exception e) {
      logger.Error(e.Message);
    }
    LocalObjects = localObjs;
    clientContext.CloseDB();

    GetAddedRemovedUpdatedObjects();
  }

  /// <summary>
  /// Compares by array membership as objectsNotInArray, containsObject and indexOfObject define it.
  /// For example, assigned {A, B, C} and local {B, C, D} give Added {A} and Removed {D}, while B
  /// and C go on to the font comparison below.
  /// </summary>
  public void GetAddedRemovedUpdatedObjects() {
    try {
      ReportProgress("Computing Added objects.");
      AddedObjects = AssignedObjects.objectsNotInArray(LocalObjects);
      // if we are adding an empty set, skip & remove from the list of objects to add
      for (int i = 0; i < AddedObjects.count(); ++i) {
        IDDEOBase baseEO = (IDDEOBase) AddedObjects.objectAtIndex(i);
        if (baseEO is FACSet) {
          FACSet set = (FACSet)baseEO;
          DRADETECArray fonts = set.getFonts();
          if (fonts.count() == 0) {
            // Stepping i back after a removal makes the loop check the element that moved into
            // slot i; without it that element would be skipped.
            AddedObjects.removeObjectAtIndex(i);
            --i;
          }
        }
      }

      ReportProgress("Computing Removed objects.");
      RemovedObjects = LocalObjects.objectsNotInArray(AssignedObjects);

      ReportProgress("Computing Merged objects.");
      for (int i = 0; i < LocalObjects.count(); ++i) {
        IDDEOBase baseEO = (IDDEOBase) LocalObjects.objectAtIndex(i);
        if (!RemovedObjects.containsObject(baseEO) && !AddedObjects.containsObject(baseEO)) {
          int index = AssignedObjects.indexOfObject(baseEO);
          if (index > -1) {
            // there are situations when the sets (i.e. assigned, and local) are the same and one of it has
            // changed its fonts, bu keeping the set name, ref. number and locked information same. To
            // identify and catch those sets, we must look into the contens of the fonts (of the sets), and
            // mark the local one as updated if there is any discrepancies in between the sets
            IDDEOBase assignedEO = (IDDEOBase) AssignedObjects.objectAtIndex(index);
            DRADETECArray serverAssignedFonts = (DRADETECArray)assignedEO.valueForKey("fonts");
            DRADETECArray localAssignedFonts = (DRADETECArray)baseEO.valueForKey("fonts");
            // Example: server fonts {f1, f2} and local fonts {f1, f3} give added {f2} and removed
            // {f3}. The local object then carries addedServerFonts {f2}, the font files matching
            // f2, removedServerFonts {f3}, and an empty fonts array.
            DRADETECArray addedServerAssignedFonts = serverAssignedFonts.objectsNotInArray(localAssignedFonts);
            DRADETECArray removedServerAssignedFonts = localAssignedFonts.objectsNotInArray(serverAssignedFonts);
            if (addedServerAssignedFonts.count() > 0 || removedServerAssignedFonts.count() > 0) {
              if (addedServerAssignedFonts.count() > 0) {
                baseEO.setValueForKey(addedServerAssignedFonts, "addedServerFonts");
                DRADETECArray serverAssignedFontFiles = (DRADETECArray)assignedEO.valueForKey("fontFiles");
                baseEO.setValueForKey(AddedServerFontFiles(serverAssignedFontFiles, addedServerAssignedFonts), "fontFiles");
              }
              if (removedServerAssignedFonts.count() > 0) {
                baseEO.setValueForKey(removedServerAssignedFonts, "removedServerFonts");
              }
              // Only objects whose fonts differ are emptied here and queued as updated; matching
              // objects are left untouched.
              baseEO.setValueForKey(new DRADETECArray(), "fonts");
              UpdatedObjects.addObject(baseEO);
            }
          }
        }
      }
    } catch (Exception e) {
      logger.Error(e.Message);
    }
  }


  /// <summary>
  /// Appends one notification per object: added first, then removed, then updated, so the list
  /// order follows that grouping.
  /// </summary>
  private void PopulateNotifications() {
    // Set up the notification collection for display
    int i = 0;
    for (i = 0; i < AddedObjects.count();++i) {
      IDDEOBase baseEO = (IDDEOBase) AddedObjects.objectAtIndex(i);
      NotificationCollection.Add(new FAPLibrarian.FAPNotification(baseEO, FAPLibrarian.FAPNotification.FAPNotificationType.FAPServerAddedType));
    }

    for (i = 0; i < RemovedObjects.count();++i) {
      IDDEOBase baseEO = (IDDEOBase) RemovedObjects.objectAtIndex(i);
      NotificationCollection.Add(new FAPLibrarian.FAPNotification(baseEO, FAPLibrarian.FAPNotification.FAPNotificationType.FAPServerRemovedType));
    }

    for (i = 0; i < UpdatedObjects.count();++i) {
      IDDEOBase baseEO = (IDDEOBase) UpdatedObjects.objectAtIndex(i);
      NotificationCollection.Add(new FAPLibrarian.FAPNotification(baseEO, FAPLibrarian.FAPNotification.FAPNotificationType.FAPServerUpdatedType));
    }

    // ***** Update the header panels
    DisplayNotifications();
  }

  private void DisplayNotifications() {
    // With no differences, the user is told so and the application closes straight away.
    if (AddedObjects.count() + RemovedObjects.count() + UpdatedObjects.count() == 0) {
      Xceed.Wpf.Toolkit.MessageBox.Show("No updates were found at this time.", "FontAgent Pro", MessageBoxButton.OK, MessageBoxImage.None);
      service.Close();
      Application.Current.Shutdown();
      return;
    }
    Version = Context.serverVersionString();
    Title = "New fonts are available for you.";
    Body = "If you are ready to install now click on the \"Synchronize\" button.";
  }

  /// <summary>
  /// Picks the server font files that belong to the newly added fonts. A file matches when its name
  /// without the directory equals the font's stored file name, or its printer font name if it has
  /// one. A file that matches several added fonts is included once per match.
  /// </summary>
  private DRADETECArray AddedServerFontFiles(DRADETECArray serverFontFiles, DRADETECArray addedServerFonts) {
    DRADETECArray addedFontFiles = new DRADETECArray();
    int fileNameColumn         = cayenne.fapserver.auto._FAFont.FAFont_fontFileNameColumnIndex();
    int printerFontNameColumn  = cayenne.fapserver.auto._FAFont.FAFont_fontPrinterFontNameColumnIndex();

    for (int i = 0; i < addedServerFonts.count(); ++i) {
      FAFont addedServerFont = (FAFont)addedServerFonts.objectAtIndex(i);
      string fileName		   	 = (string)addedServerFont.storedValueForIndex(fileNameColumn);
      string printerFontName = (string)addedServerFont.storedValueForIndex(printerFontNameColumn);
      bool hasPrinterFontName = printerFontName != null && printerFontName.Length > 0;
      if (serverFontFiles != null) {
        for (int j = 0; j < serverFontFiles.count(); ++j) {
          FAFontFile serverFontFile = (FAFontFile) serverFontFiles.objectAtIndex(j);
          var sfileName = Path.GetFileName(serverFontFile.fileName);
          if (sfileName.Equals(fileName) || (hasPrinterFontName && sfileName.Equals(printerFontName))) {
            addedFontFiles.addObject(serverFontFile);
          }
        }
      }
    }

    return addedFontFiles;
  }

  /// <summary>
  /// Each of the three checks runs in its own try, so every failing check adds its message; only
  /// exceptions block the update, and the returned values are not used. The database is open just
  /// for these checks.
  /// </summary>
  private void OnSynchronize() {
    string m = string.Empty;
    clientContext.OpenDB();
    clientContext.resetValidationIndex();
    try {
      processSelectedNotifications.CanProcessFontRemoves();
    } catch (Exception e) {
      m += e.Message;
    }

    try {
      processSelectedNotifications.CanProcessFontAdds();
    } catch (Exception e) {
      m += e.Message;
    }

    try {
      processSelectedNotifications.CanProcessFontLinks();
    } catch (Exception e) {
      m += e.Message;
    }
    clientContext.CloseDB();

    // Any collected message is shown under a header, and nothing is processed.
    if (m.Length > 0) {
      m = "To complete this update you need to correct the following errors.\n" + m;
      Xceed.Wpf.Toolkit.MessageBox.Show(m, "FontAgent Pro", MessageBoxButton.OK, MessageBoxImage.None);
      return;
    }

    FapProgressBar.Instance.ShowIndeterminateProgressBar("Processing " + DRADETECUtil.countSentence(NotificationCollection.Count, "selected notification") + ".");
    // The actual changes run on a Task. On success the tab closes and the application shuts down;
    // on failure the error is shown and the application stays open.
    Task task = Task.Factory.StartNew(() => {
      processSelectedNotifications.Run();
    });
    progressReporter.RegisterContinuation(task, () => {
      FapProgressBar.Instance.HideProgressBar();
      if (task.IsFaulted) {
        Xceed.Wpf.Toolkit.MessageBox.Show(task.Exception.InnerException.Message, "FontAgent Pro", MessageBoxButton.OK, MessageBoxImage.None);
        return;
      }
      service.Close();
      Application.Current.Shutdown();
    });
  }

  /// <summary>
  /// Returns the notifications whose Install flag is set, in display order, or an empty array when
  /// none is ticked.
  /// </summary>
  [CLSCompliant(false)]
  public DRADETECArray SelectedNotifications() {
    DRADETECArray notifications = new DRADETECArray();
    foreach (FAPNotification notification in NotificationCollection) {
      if (notification.Install) {
        notifications.addObject(notification);
      }
    }
    return notifications;
  }


  /// <summary>
  /// Closing without synchronizing still records the sync time through service.Close before
  /// shutting down.
  /// </summary>
  private void OnClose() {
    service.Close();
    Application.Current.Shutdown();
  }

  /// <summary>
  /// Status text goes through ProgressReporter because this is called from the background Task in
  /// GetAssignedObjects.
  /// </summary>
  private void ReportProgress(string progress) {
    progressReporter.ReportProgress(() => { FapProgressBar.Instance.BusyContent = progress; } );
  }
}
}
