/*
 * Uploads fonts from the local client database, or caller-supplied fonts, to the server through
 * FAServerDataContext. It works in two phases. First, on the caller's thread, it builds
 * server-side library, font and font-file objects with fresh upper-case GUIDs and relative paths
 * of the form initial/family/foundry/file, and reads every font file's bytes. Then a
 * BackgroundWorker opens a long transaction and registers the fonts. It sends the files in groups
 * of five, each group as base64 text cut into numbered pieces, and reports progress. Completion
 * handlers hide the shared progress bar and either show the error or publish a completion event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using cayenne.fapserver;
using dradetec.foundation;
using FAPLibrarian;
using FAPServerAdmin.Common;
using FAPServerAdminModule.Events;
using Microsoft.Practices.Prism.PubSubEvents;
using DataContextInterfaces;


namespace FAPServerAdminModule
{
	public class FapTransporter
	{
        #region private fields
        /// <summary>
        /// Shared by every worker this class starts, so its methods are called from background
        /// threads.
        /// </summary>
        private readonly FAServerDataContext context;
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// Replaced by each upload call; the DoWork handlers take their worker from the sender
        /// argument instead.
        /// </summary>
        private BackgroundWorker worker;
        /// <summary>
        /// Maximum length, in characters, of one piece of base64 text sent to the server: 262,144.
        /// </summary>
        private readonly int kChunkSize = 1024 * 256;
        /// <summary>
        /// Built once per transporter from the configured database path; UploadLibraries opens it
        /// before reading local font records and closes it afterwards.
        /// </summary>
        private readonly ClientDataContext clientContext = new ClientDataContext(FapProperties.Instance.DatabasePath);
        #endregion

        [CLSCompliant(false)]
        public FapTransporter(FAServerDataContext context, IEventAggregator eventAggregator)
        {
            this.context = context;
            this.eventAggregator = eventAggregator;
        }

        /// <summary>
        /// For each local library, builds an FALibrary with a new GID and collects its fonts and
        /// font files, then starts one background upload per library. UploadLibrary returns as soon
        /// as its worker starts, so the loop goes on to the next library while earlier uploads may
        /// still be running.
        /// </summary>
        public void UploadLibraries(List<FAPLibrary> libraries)
        {
            clientContext.OpenDB();
            foreach(FAPLibrary localLibrary in libraries)
            {
                FALibrary library = new FALibrary();
                library.gid = Guid.NewGuid().ToString().ToUpper();
                library.itemDisplayName = localLibrary.DisplayName;

                List<FAWFont> fonts = clientContext.getFontsInLibraryByName(localLibrary.DisplayName);
                DRADETECArray uploadedFonts = new DRADETECArray();
                DRADETECArray uploadedFontFiles = new DRADETECArray();
                foreach(FAWFont font in fonts)
                {
                    // fontFilePath can hold several '|'-separated file paths, and the first one
                    // names the font itself. For example, family "Rondo", foundry "Lx" and paths
                    // "d:\f\r.pfb|d:\f\r.pfm" give "R/Rondo/Lx/r.pfb". Substring(0, 1) throws if
                    // the family name is empty.
                    string[] fontPaths = font.fontFilePath.Split('|');
                    string relativeLibraryPath = font.fontFamily.Substring(0, 1) + "/" + font.fontFamily + "/" + font.foundry + "/" + System.IO.Path.GetFileName(fontPaths[0]);

                    FAFont uploadedFont = new FAFont();
                    uploadedFont.gid = Guid.NewGuid().ToString().ToUpper();
                    uploadedFont.libraryGID = library.gid;
                    uploadedFont.libraryName = library.itemDisplayName;
                    uploadedFont.itemDisplayName = font.fontName;
                    uploadedFont.fontType = font.type;
                    uploadedFont.fontPrinterFontName = font.printerName;
                    uploadedFont.familyDisplayName = font.fontName;
                    // Takes the last segment of the relative path, which is the first source
                    // file's name.
                    uploadedFont.fontFileName = System.IO.Path.GetFileName(relativeLibraryPath);
                    uploadedFont.fontFoundry = font.foundry;
                    uploadedFont.relativeLibraryPath = relativeLibraryPath;
                    uploadedFonts.addObject(uploadedFont);

                    // Every path, the first included, becomes its own FAFontFile under the same
                    // initial/family/foundry folder, for example "R/Rondo/Lx/r.pfm" for the second
                    // path above.
                    foreach (string fontPath in fontPaths)
                    {
                        FAFontFile fontFile = new FAFontFile();
                        fontFile.fileName = font.fontFamily.Substring(0, 1) + "/" + font.fontFamily + "/" + font.foundry + "/" + System.IO.Path.GetFileName(fontPath);
                        fontFile.familyDisplayName = uploadedFont.familyDisplayName;
                        fontFile.gid = Guid.NewGuid().ToString().ToUpper();
                        fontFile.libraryGID = library.gid;
                        // The whole file is read into memory here, before the worker starts;
                        // byteLength is the same size written as a decimal string.
                        fontFile.FileBytes = File.ReadAllBytes(fontPath);
                        fontFile.byteLength = fontFile.FileBytes.Length.ToString();
                        uploadedFontFiles.addObject(fontFile);
                    }
                }

                UploadLibrary(library, uploadedFonts, uploadedFontFiles);
            }
            clientContext.CloseDB();
        }

        /// <summary>
        /// Runs on the worker thread. It expects the argument array to hold the library, its fonts
        /// and its font files, in that order. It inserts the library, adds the fonts, then uploads
        /// the files group by group, and returns the library as the result.
        /// </summary>
        private void DoUploadLibrary(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            Object[] arg = e.Argument as Object[];
            FALibrary library = arg[0] as FALibrary;
            DRADETECArray uploadedFonts = arg[1] as DRADETECArray;
            DRADETECArray uploadedFontFiles = arg[2] as DRADETECArray;

            // The finally block ends this transaction even when a step throws. The exception then
            // reaches Completed through e.Error.
            context.beginLongTransaction(library);
            try
            {
                context.insertObject(library);
                context.addFontsToLibrary(library, uploadedFonts);

                // Splits the files into groups of five. With 12 files the groups hold 5, 5 and 2,
                // and the first report is 0 with "1 through 5 of 12". That zero switches the bar
                // from indeterminate to determinate.
                DRADETECArray chunks = uploadedFontFiles.toArraysOfSize(5);
                int endindex = 5 > uploadedFontFiles.count() ? uploadedFontFiles.count() : 5;
                worker.ReportProgress(0, string.Format("Uploading {0} through {1} of {2}", 1, endindex, uploadedFontFiles.count()));
                for (int i = 0; i < chunks.count(); i++)
                {
                    endindex = (i + 1) * 5 > uploadedFontFiles.count() ? uploadedFontFiles.count() : (i + 1) * 5;
                    // Each group is reported before it is sent. With 3 groups: i=0 gives 33 and "1
                    // through 5", i=1 gives 66 and "6 through 10", i=2 gives 100 and "11 through
                    // 12 of 12".
                    worker.ReportProgress(((i + 1) * 100) / chunks.count(), string.Format("Uploading {0} through {1} of {2}", 5 * i + 1, endindex, uploadedFontFiles.count()));
                    DRADETECArray fontFiles = (DRADETECArray) chunks.objectAtIndex(i);
                    string base64EncodedData =
                        FAFontFile.serializeBase64FileBytes(fontFiles);
                    // A 600,000-character string gives 2 full pieces (j = 0 and 1, at offsets 0
                    // and 262,144) and a remainder of 75,712. The remainder starts at offset
                    // 524,288 and is sent as piece 2. Piece numbers restart at 0 for every group.
                    int numberOfChunks = base64EncodedData.Length / kChunkSize;
                    int remainder = base64EncodedData.Length % kChunkSize;

                    int j = 0;
                    for (; j < numberOfChunks; ++j)
                    {
                        int offset = j * kChunkSize;
                        string encodedChunk = base64EncodedData.Substring(offset, kChunkSize);
                        context.uploadFontFileBytes(encodedChunk, j);
                    }

                    if (remainder > 0)
                    {
                        string encodedChunk = base64EncodedData.Substring(base64EncodedData.Length - remainder, remainder);
                        context.uploadFontFileBytes(encodedChunk, j);
                    }
                    // The group's files are registered with the library only after all of that
                    // group's pieces have been sent.
                    context.addFontFiles(library, fontFiles);
               
                }
            }
            finally
            {
                context.completeLongTransaction(library);
            }
            e.Result = library;
        }

        /// <summary>
        /// Shows an indeterminate bar, wires a fresh worker to DoUploadLibrary and the shared
        /// progress and completion handlers, and starts it without waiting for it to finish.
        /// </summary>
        private void UploadLibrary(FALibrary library, DRADETECArray fonts, DRADETECArray fontFiles)
        {
            FapProgressBar.Instance.ShowIndeterminateProgressBar("Uploading Library");
            worker = new BackgroundWorker();
            worker.DoWork += DoUploadLibrary;
            worker.RunWorkerCompleted += Completed;
            worker.ProgressChanged += ProgressChanged;
            worker.WorkerReportsProgress = true;
            worker.RunWorkerAsync(new Object[] { library, fonts, fontFiles });
        }

        [CLSCompliant(false)]
        public void UploadFontsToLibrary(FALibrary library, DRADETECArray fonts)
        {
            FapProgressBar.Instance.ShowIndeterminateProgressBar("Uploading Fonts to Library");
            worker = new BackgroundWorker();
            worker.DoWork += DoUploadFonts;
            worker.RunWorkerCompleted += CompletedUploadFontsToLibrary;
            worker.ProgressChanged += ProgressChanged;
            worker.WorkerReportsProgress = true;

            DRADETECArray fontFilesInFonts = new DRADETECArray();

            for (int i = 0; i < fonts.count(); ++i)
            {
                FAFont font = fonts.objectAtIndex(i) as FAFont;
                string[] fontPaths = font.fontPath.Split('|');
				// Builds the path from familyDisplayName and fontFoundry, not from the local
				// fontFamily and foundry fields that UploadLibraries uses.
				string relativeLibraryPath = font.familyDisplayName.Substring(0, 1) + "/" + font.familyDisplayName + "/" + font.fontFoundry + "/" + System.IO.Path.GetFileName(fontPaths[0]);

				// Overwrites the GID, library link, file name and relative path on the caller's
				// own FAFont objects, which are then uploaded as they are.
				font.gid = Guid.NewGuid().ToString().ToUpper();
				font.libraryGID = library.gid;
                font.libraryName = library.itemDisplayName;
                font.fontFileName = System.IO.Path.GetFileName(relativeLibraryPath);
                font.relativeLibraryPath = relativeLibraryPath;
          
                foreach (string fontPath in fontPaths)
                {
                    FAFontFile fontFile = new FAFontFile();
					fontFile.fileName = font.familyDisplayName.Substring(0, 1) + "/" + font.familyDisplayName + "/" + font.fontFoundry + "/" + System.IO.Path.GetFileName(fontPath);
					fontFile.familyDisplayName = font.familyDisplayName;
					fontFile.gid = Guid.NewGuid().ToString().ToUpper();
                    fontFile.libraryGID = library.gid;
                    fontFile.FileBytes = File.ReadAllBytes(fontPath);
                    fontFile.byteLength = fontFile.FileBytes.Length.ToString();
                    
                    fontFilesInFonts.addObject(fontFile);
                }
            }

            // With no fonts the worker is never started: the bar is hidden at once and no
            // completion event is published.
            if (fonts.count() > 0)
                worker.RunWorkerAsync(new Object[] { library, fonts, fontFilesInFonts });
            else
                FapProgressBar.Instance.HideProgressBar();
        }

        /// <summary>
        /// Same grouped, chunked upload as DoUploadLibrary, except that the library already exists.
        /// It only adds fonts and files inside the transaction.
        /// </summary>
        private void DoUploadFonts(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            Object[] arg = e.Argument as Object[];
            FALibrary library = arg[0] as FALibrary;
            DRADETECArray fonts = arg[1] as DRADETECArray;
            DRADETECArray fontFiles = arg[2] as DRADETECArray;

            context.beginLongTransaction(library);
            try
            {
                context.addFontsToLibrary(library, fonts);

                DRADETECArray chunks = fontFiles.toArraysOfSize(5);
                int endindex = 5 > fontFiles.count() ? fontFiles.count() : 5;
                worker.ReportProgress(0, string.Format("Uploading {0} through {1} of {2}", 1, endindex, fontFiles.count()));
                for (int i = 0; i < chunks.count(); i++)
                {
                    endindex = (i + 1) * 5 > fontFiles.count() ? fontFiles.count() : (i + 1) * 5;
                    worker.ReportProgress(((i + 1) * 100) / chunks.count(), string.Format("Uploading {0} through {1} of {2}", 5 * i + 1, endindex, fontFiles.count()));
                    DRADETECArray fontFilesInChunk = (DRADETECArray)chunks.objectAtIndex(i);
                    string base64EncodedData =
                        FAFontFile.serializeBase64FileBytes(fontFilesInChunk);
                    int numberOfChunks = base64EncodedData.Length / kChunkSize;
                    int remainder = base64EncodedData.Length % kChunkSize;

                    int j = 0;
                    for (; j < numberOfChunks; ++j)
                    {
                        int offset = j * kChunkSize;
                        string encodedChunk = base64EncodedData.Substring(offset, kChunkSize);
                        context.uploadFontFileBytes(encodedChunk, j);
                    }

                    if (remainder > 0)
                    {
                        string encodedChunk = base64EncodedData.Substring(base64EncodedData.Length - remainder, remainder);
                        context.uploadFontFileBytes(encodedChunk, j);
                    }
                    context.addFontFiles(library, fontFilesInChunk);
                }
            }
            finally
            {
                context.completeLongTransaction(library);
            }
            e.Result = library;
        }

        /// <summary>
        /// Raised on the thread that started the worker, which is the UI thread when called from
        /// the UI. It copies the percentage and the "Uploading x through y of z" text to the
        /// progress bar singleton.
        /// </summary>
        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int progress = e.ProgressPercentage;
            if (progress == 0)
            {
                FapProgressBar.Instance.IsIndeterminate = false;
            }
            
            FapProgressBar.Instance.ProgressValue = progress;
            FapProgressBar.Instance.BusyContent = e.UserState.ToString();
        }
    
        /// <summary>
        /// Checks e.Error before reading e.Result, because Result throws when the work failed. On
        /// failure the user sees the message and no event is published.
        /// </summary>
        public void Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            FapProgressBar.Instance.HideProgressBar();
            if (e.Error != null)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Error.Message, "FontAgent Pro");
                return;
            }
            eventAggregator.GetEvent<UploadLibraryCompleteEvent>().Publish(e.Result as FALibrary);
        }

        /// <summary>
        /// Same as Completed, but publishes UploadFontsToLibraryCompleteEvent with the library
        /// returned by DoUploadFonts.
        /// </summary>
        public void CompletedUploadFontsToLibrary(object sender, RunWorkerCompletedEventArgs e)
        {
            FapProgressBar.Instance.HideProgressBar();
            if (e.Error != null)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Error.Message, "FontAgent Pro");
                return;
            }
            eventAggregator.GetEvent<UploadFontsToLibraryCompleteEvent>().Publish(e.Result as FALibrary);
        }
    }
}
