/*
 * Applies the notifications the user ticked for installation to the local client database, and
 * answers the pre-checks that decide whether that may start. Run takes the selected list from the
 * owning SynchronizationViewModel and splits it by notification type. It then applies removals,
 * then additions, then updates within an open ClientContext database, downloading font files for
 * libraries along the way. Progress lines go to the shared progress bar. The three CanProcess
 * methods re-read the selection on each call and leave the rule checks to ClientContext.
 */
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using Xceed.Wpf.Toolkit;
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.Events;
using FAPServerAdmin.Common.Models;
using FAPServerAdmin.Common.Services;
using FAPSyncModule.Views;
using FAPLibrarian;
using cayenne;
using cayenne.fapserver;
using dradetec.eof;
using dradetec.foundation;
using log4net;
using Microsoft.Practices.Unity;
using System;
using FAPSyncModule.ViewModels;

using ViewModel = FAPServerAdmin.Common.ViewModels.ViewModel;

namespace FAPSyncModule
{
public class ProcessSelectedNotifications
{
  // ----- private static -----
  protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

  // ----- private constants -----
  private readonly SynchronizationViewModel model;
  /// <summary>
  /// Filled by Run from the view model's current selection; the CanProcess methods use their own
  /// local copy.
  /// </summary>
  private DRADETECArray notifications;
  /// <summary>
  /// Maximum number of font files fetched per server download in downloadFontFiles.
  /// </summary>
  private readonly int fileChunkSize = 10;

  // ----- private -----
  private readonly ProgressReporter progressReporter = new ProgressReporter();


  // ----- constructors ----- 
  public ProcessSelectedNotifications(SynchronizationViewModel model) {
    this.model = model;
  }

  // ----- Public Instance Methods -----
  public void Run() {
    // The view model starts Run inside a Task, so an exception here faults that Task; it is logged
    // and rethrown so the Task's continuation can show the message.
    try {
      notifications = model.SelectedNotifications();
      ReportProgress("Processing " + DRADETECUtil.countSentence(notifications.count(), "selected notification") + ".");
      // Every change below goes through this open database; the finally block closes it whether or
      // not processing succeeds.
      model.ClientContext.OpenDB();

      DRADETECArray removedNotifications = FAPNotification.notificationsOfType(notifications, FAPNotification.FAPNotificationType.FAPServerRemovedType);
      DRADETECArray addedNotifications = FAPNotification.notificationsOfType(notifications, FAPNotification.FAPNotificationType.FAPServerAddedType);
      DRADETECArray updatedNotifications = FAPNotification.notificationsOfType(notifications, FAPNotification.FAPNotificationType.FAPServerUpdatedType);

      for (int i = 0; i < removedNotifications.count(); ++i) {
        FAPNotification notification = (FAPNotification)removedNotifications.objectAtIndex(i);
        ReportProgress(notification.removingObjectMessage());
        model.ClientContext.removeServerObject(notification.baseEO());
      }

      // Added libraries get their own pass before added sets, so every library in the batch has
      // its font files downloaded and is stored before any set is added.
      for (int i = 0; i < addedNotifications.count(); ++i) {
        FAPNotification notification = (FAPNotification)addedNotifications.objectAtIndex(i);
        IDDEOBase baseEO = notification.baseEO();
        if (baseEO is FALibrary) {
          downloadFontFiles(notification, (FALibrary) baseEO);
          ReportProgress(notification.addingObjectMessage());
          model.ClientContext.addServerObject(baseEO);
        }
      }

      for (int i = 0; i < addedNotifications.count(); ++i) {
        FAPNotification notification = (FAPNotification)addedNotifications.objectAtIndex(i);
        IDDEOBase baseEO = notification.baseEO();
        if (baseEO is FASet ) {
          ReportProgress(notification.addingObjectMessage());
          model.ClientContext.addServerObject(baseEO);
        }
      }

      // Updates run in four passes: the removed side of sets, then of libraries, then the added
      // side of libraries with their downloads, then of sets. Each pass scans the whole update
      // list and acts only on its own object type.
      for (int i = 0; i < updatedNotifications.count(); ++i) {
        FAPNotification notification = (FAPNotification)updatedNotifications.objectAtIndex(i);
        IDDEOBase baseEO = notification.baseEO();
        if (baseEO is FASet) {
          ReportProgress(notification.addingObjectMessage());
          model.ClientContext.updateRemovedServerObject(baseEO);
        }
      }

      for (int i = 0; i < updatedNotifications.count(); ++i) {
        FAPNotification notification = (FAPNotification)updatedNotifications.objectAtIndex(i);
        IDDEOBase baseEO = notification.baseEO();
        if (baseEO is FALibrary) {
          ReportProgress(notification.addingObjectMessage());
          model.ClientContext.updateRemovedServerObject(baseEO);
        }
      }

      for (int i = 0; i < updatedNotifications.count(); ++i) {
        FAPNotification notification = (FAPNotification)updatedNotifications.objectAtIndex(i);
        IDDEOBase baseEO = notification.baseEO();
        if (baseEO is FALibrary) {
          downloadFontFiles(notification, (FALibrary) baseEO);
          ReportProgress(notification.addingObjectMessage());
          model.ClientContext.updateAddedServerObject(baseEO);
        }
      }

      for (int i = 0; i < updatedNotifications.count(); ++i) {
        FAPNotification notification = (FAPNotification)updatedNotifications.objectAtIndex(i);
        IDDEOBase baseEO = notification.baseEO();
        if (baseEO is FASet) {
          ReportProgress(notification.addingObjectMessage());
          model.ClientContext.updateAddedServerObject(baseEO);
        }
      }

      // Called once, after every add, remove and update has been applied.
      model.ClientContext.removeEmptyServerSets();

    } catch (Exception e) {
      model.ClientContext.CloseDB();
      logger.Error(e.Message);
      logger.Error(e.StackTrace);
      throw;
    }
    finally {
      model.ClientContext.CloseDB();
    }
  }

  /// <summary>
  /// Keeps only the library's font files that pass both FACLibrary filters, downloads them in
  /// chunks of fileChunkSize, and writes each chunk to the library's temporary path right after it
  /// arrives.
  /// </summary>
  private void downloadFontFiles(FAPNotification notification, FALibrary baseEO) {
    logger.Info(baseEO.objectURL());
    DRADETECArray fontFiles = baseEO.getFontFiles();
    DRADETECArray fafontFiles = FACLibrary.compatiblePlatformFAFontFiles(fontFiles);
    DRADETECArray filteredFAFontFiles = FACLibrary.filterOutExistingFAFontFiles(baseEO, fafontFiles);
    // Nothing is downloaded or reported when the filters leave no files.
    if (filteredFAFontFiles.count() > 0) {
      DRADETECArray chunkedFonts = filteredFAFontFiles.toArraysOfSize(fileChunkSize);
      for (int chunk = 0; chunk < chunkedFonts.count(); ++chunk) {
        // With 23 remaining files there are three chunks, reported as 1 thru 10, 11 thru 20 and 21
        // thru 23 of 23; chunkEnd is clamped to the total for the last chunk.
        var  chunkStart = chunk*fileChunkSize;
        var  chunkEnd = (chunk+1)*fileChunkSize;
        if (chunkEnd > filteredFAFontFiles.count()) {
          chunkEnd = filteredFAFontFiles.count();
        }
        var msg = "Downloading " + (chunkStart+1).ToString() + " thru " + chunkEnd.ToString() + " of " + filteredFAFontFiles.count().ToString();
        logger.Debug(msg);
        ReportProgress(msg);
        DRADETECArray ffs = (DRADETECArray)chunkedFonts.objectAtIndex(chunk);
        model.Context.downloadFontFiles(ffs, baseEO.objectURL());
        ((FACLibrary)baseEO).writeFontFilesToTmpPath(ffs);
      }
    }
  }

  /// <summary>
  /// Filters the current selection to removed and updated notifications and lets ClientContext
  /// decide. OnSynchronize calls this with the database open and treats a thrown exception as
  /// failure.
  /// </summary>
  public bool CanProcessFontRemoves() {
    DRADETECArray notifications = model.SelectedNotifications();
    DRADETECArray removedNotifications = FAPNotification.notificationsOfType(notifications, FAPNotification.FAPNotificationType.FAPServerRemovedType);
    DRADETECArray updatedNotifications = FAPNotification.notificationsOfType(notifications, FAPNotification.FAPNotificationType.FAPServerUpdatedType);
    return model.ClientContext.canProcessFontRemoves(removedNotifications, updatedNotifications);
  }

  /// <summary>
  /// Same pattern as CanProcessFontRemoves, using added and updated notifications.
  /// </summary>
  public bool CanProcessFontAdds() {
    DRADETECArray notifications = model.SelectedNotifications();
    DRADETECArray addedNotifications = FAPNotification.notificationsOfType(notifications, FAPNotification.FAPNotificationType.FAPServerAddedType);
    DRADETECArray updatedNotifications = FAPNotification.notificationsOfType(notifications, FAPNotification.FAPNotificationType.FAPServerUpdatedType);
    return model.ClientContext.canProcessFontAdds(addedNotifications, updatedNotifications);
  }

  /// <summary>
  /// Passes ClientContext the fonts the selection links, adds and removes, plus the server's
  /// libraries from model.Context.
  /// </summary>
  public bool CanProcessFontLinks() {
    DRADETECArray notifications = model.SelectedNotifications();
    DRADETECArray linkedFonts = FAPNotification.linkedFonts(notifications);
    DRADETECArray addedFonts = FAPNotification.addedFonts(notifications);
    DRADETECArray removedFonts = FAPNotification.removedFonts(notifications);
    return model.ClientContext.canProcessFontLinks(linkedFonts, addedFonts, removedFonts, model.Context.getLibraries());
  }

  /// <summary>
  /// Hands ProgressReporter an action that sets the progress bar's busy text instead of setting it
  /// directly, since Run executes on a worker Task.
  /// </summary>
  private void ReportProgress(string progress) {
    progressReporter.ReportProgress(() => { FapProgressBar.Instance.BusyContent = progress; });
  }
}
}
