using System;
using System.Collections.Generic;
using log4net;
using FAPLibrarian;
using cayenne.fapserver;
using cayenne.fapserver.auto;
using dradetec.eof;
using dradetec.foundation;

namespace FAPLibrarian
{
    /// <summary>
    /// FACLibrary inherits from <c>FALibrary</c> with simple
    /// methods to return clarity for local override intentions.
    /// </summary>
    [CLSCompliantAttribute(false)]
    public class FACLibrary : FALibrary
    {
        #region Class methods

        //
        // =============================================================
        /// <summary>
        /// Formts the message to make the library view show the command to add
        /// both font objects and font files for this library.
        /// </summary>
        //
        // -------------------------------------------------------------
        public override DRADETECDictionary objectURL()
        {
            DRADETECDictionary dict = new DRADETECDictionary();

            // The class name sent is FALibrary, the base class, not this subclass.
            dict.setValueForKey(new DRADETECString(gid), "objectGID");
            dict.setValueForKey(new DRADETECString("FALibrary"), "objectClassName");

            return (dict);
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to convert a FALibrary record to a FACLibrary object
	/// </summary>
	/// <param name="aValue">A reference to a FALibrary record.</param>
	/// <returns>An FACLibrary object</returns>
	// -------------------------------------------------------------
        //
        public static FACLibrary toFACLibrary(FALibrary aValue)
        {
            FACLibrary lib = new FACLibrary();

            lib.gid          = aValue.gid;
            lib.itemDisplayName = aValue.itemDisplayName;
            lib.itemLocalPath   = aValue.itemLocalPath;
            lib.created      = aValue.created;

            // Null font or font-file arrays become empty ones, so the copy always has both keys
            // set.
            DRADETECArray fonts = aValue.getFonts();
            if (null == fonts)
                fonts = new DRADETECArray();
            lib.setValueForKey(fonts, "fonts");

            DRADETECArray fontFiles = aValue.getFontFiles();
            if (null == fontFiles)
                fontFiles = new DRADETECArray();
            lib.setValueForKey(fontFiles, "fontFiles");
            
            // The copied local path is always the library's temp font directory, created if
            // missing and ending in a separator, whatever the source held.
            lib.itemLocalPath = DRADETECUtil.applicationTempFontsDir(aValue.gid);
            
            logger.Debug("Cloned lib with " + fonts.count() + "\" fonts and " +
                fontFiles.count() + " font files");
            
            return (lib);
        }

	//
	// =============================================================
	/// <summary>
	/// Method to convert a FALibrary to an FAWLibrary object with the path
	/// and name.  The libraryGID is not assigned in this method and needs
	/// to be assigned outside with the library gid.  Font objects are not
	/// converted into this record, but can be using the toFAWFonts() method.
	/// </summary>
	/// <returns>A FAWLibrary</returns>
	// -------------------------------------------------------------
        //
        public FAWLibrary toFAWLibrary()
        {
            FAWLibrary lib = new FAWLibrary();
            lib.libraryPath = itemLocalPath;
            lib.name        = itemDisplayName;
            lib.gid         = gid;
            return (lib);
        }

	//
	// =============================================================
	/// <summary>
	/// Method to convert the fonts stored in this FALibrary into FAWFonts.
	/// This also involves creating the names of the font file and assigning
	/// the library gid to each font.
	/// </summary>
	/// <returns>An array of FAWFont objects.</returns>
	// -------------------------------------------------------------
        //
        public FAWFont[] toFAWFonts()
        {
            // Creates the library's font directory as a side effect.
            string fontDir = DRADETECUtil.applicationTempFontsDir(gid);
            
            DRADETECArray serverFonts = getFonts();
            FAWFont[] winFonts = new FAWFont[serverFonts.count()];
            
            for (int i = 0; i < serverFonts.count(); i++)
            {
                FAFont fFont = (FAFont)serverFonts.objectAtIndex(i);
                
                FAWFont wFont = new FAWFont();
                // Path.Combine returns fontFileName alone when it is a rooted path, ignoring
                // fontDir.
                wFont.fontName    = System.IO.Path.Combine(
                    fontDir, fFont.fontFileName);
                // A font with no printer font name gets "", never null.
                wFont.printerName = (null != fFont.fontPrinterFontName && 0 < fFont.fontPrinterFontName.Length) ? System.IO.Path.Combine(
                    fontDir, fFont.fontPrinterFontName) : "";
                // libraryGID comes from each font, not from this library.
                wFont.libraryGID = fFont.libraryGID;
                wFont.gid         = fFont.gid;
                // All leading '(' and trailing ')' characters are stripped; e.g. "(TrueType)"
                // gives "TrueType".
                wFont.type        = fFont.fontType.TrimStart('(').TrimEnd(')');
                winFonts[i] = wFont;
            }
            
            return (winFonts);
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to write FAFontFiles to the temporary fonts directory for this
	/// library.  This method will update the byte size of the resource once
	/// they are written to the file system and remove the byte stream in the
	/// object for storage space.  The directory is retrived with the library
	/// gid later when the font is activate.
	/// </summary>
	/// <returns>Nothing.</returns>
	// -------------------------------------------------------------
        //
        public void writeFontFilesToTmpPath(DRADETECArray loadedFontFiles)
        {
            DateTime   start = DateTime.Now;
            int        count = loadedFontFiles.count();
            string     fontDir = DRADETECUtil.applicationTempFontsDir(gid);

            // The number logged here is the count of files, not bytes.
            logger.Info("writing \""+loadedFontFiles.count()+"\" bytes to \"" + fontDir + "\"");

            for (int i = 0; i < count; i++)
            {
                FAFontFile fontFile = (FAFontFile)loadedFontFiles.objectAtIndex(i);

                string    fileName = fontFile.fileName;
                // Only the last segment of the server name is kept, splitting on either slash;
                // e.g. "a/b\c.otf" is written as "c.otf" directly in the library directory. Files
                // with the same last segment overwrite one another.
                string[] fileParts = fileName.Split('/', '\\');
                string localFile = fontDir + fileParts[fileParts.Length - 1];

                DRADETECData localFileBytes = (DRADETECData)fontFile.valueForKey("fileBytes");

                //
                // Write the contents to the directory
                //
                try
                {
                    // WriteAllBytes replaces any existing file of that name.
                    System.IO.File.WriteAllBytes(localFile, localFileBytes.value());
                    //
                    // Set empty data
                    //
                    fontFile.setValueForKey("", "fileBytes");				
                    // The bytes are cleared only after a successful write. A failed write is
                    // logged and rethrown, which stops the loop and leaves this file and the later
                    // ones unwritten, with their bytes still in place.
                    fontFile.setValueForKey("", "fileBytesBase64");
                }
                catch (System.Exception exc)
                {
                    logger.Error(DRADETECUtil.stackTrace(exc));
                    throw;
                }

                // The local reference, taken before clearing, still holds the bytes for this
                // count.
                logger.Info("wrote \"" + localFileBytes.value().Length +
                                "\" bytes to \"" + localFile + "\"");
            }

            logger.Info("wrote \"" + count + "\" font files in " +
                            DRADETECDate.elapsedString(start, 0));
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to select the compatible font files from an array of font files.
	/// If the font files is not compatible, it is not added to the resulting array.
	/// </summary>
	/// <param name="faFontFiles">An DRADETECArray of FAFontFiles.</param>
	/// <returns>An DRADETECArray of compatible FAFontFiles.</returns>
	// -------------------------------------------------------------
        public static DRADETECArray compatiblePlatformFAFontFiles(DRADETECArray faFontFiles)
        {
            // Keeps the input order and drops incompatible files; the input array is not changed.
            int count = faFontFiles.count();
            DRADETECArray filteredFontFiles = new DRADETECArray();
            
            for (int i = 0; i < count; i++)
            {
                FAFontFile fontFile = (FAFontFile)faFontFiles.objectAtIndex(i);
                if (fontFile.isCompatibleToPlatform())
                {
                    filteredFontFiles.addObject(fontFile);
                }
            }
            
            return (filteredFontFiles);
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to filter out font files, which already exist in the 
	/// fonts library directory.  An DRADETECArray of type FAFontFile is required
	/// for the <code>faFontFiles</code> argument.  An DRADETECArray of type FAFontFile is
	/// returned.
	/// </summary>
	/// <param name="faFontFiles">An array of FAFontFiles.</param>
	/// <returns>An array of FAFontFiles.</returns>
	// -------------------------------------------------------------
        //
        public static DRADETECArray filterOutExistingFAFontFiles(IDDEOBase library, DRADETECArray faFontFiles)
        {
            int count = faFontFiles.count();
            
            DRADETECArray filteredFontFiles = new DRADETECArray();
            
            string fontDir = DRADETECUtil.applicationTempFontsDir(library.Gid);
            
            logger.Info("looking on \"" + fontDir + "\", \"" + count + "\" files");
            
            for (int i = 0; i < count; i++)
            {
                FAFontFile fontFile = (FAFontFile)faFontFiles.objectAtIndex(i);
                // Only the file name part is checked in the library directory; any existing file
                // with that name counts as already there.
                string     aPath = fontDir + System.IO.Path.GetFileName(fontFile.fileName);
                
                if (!System.IO.File.Exists(aPath))
                {
                    filteredFontFiles.addObject(fontFile);
                }
            }

            // The difference between input and output counts is the number of files skipped.
            logger.Info("found \"" + (count - filteredFontFiles.count()) + "\" existing files");            
            
            return (filteredFontFiles);
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to select the compatible font files from an array of font files.
	/// DRADETECArray of FAFonts are used as an argment with this method, and an DRADETECArray
	/// of FAFonts is returned.  If the font is not compatible, it is not added to
	/// the resulting array.
	/// </summary>
	/// <param name="faFonts">An DRADETECArray of FAFonts.</param>
	/// <returns>An DRADETECArray of compatible FAFonts.</returns>
	// -------------------------------------------------------------
        public static DRADETECArray compatiblePlatformFAFonts(DRADETECArray faFonts)
        {
            return (platformFAFonts(faFonts, true));
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to select the incompatible font files from an array of font files.
	/// DRADETECArray of FAFonts are used as an argment with this method, and an DRADETECArray
	/// of FAFonts is returned.  If the font is not incompatible, it is not added to
	/// the resulting array.
	/// </summary>
	/// <param name="faFonts">An DRADETECArray of FAFonts.</param>
	/// <returns>An DRADETECArray of incompatible FAFonts.</returns>
	// -------------------------------------------------------------
        public static DRADETECArray incompatiblePlatformFAFonts(DRADETECArray faFonts)
        {
            return (platformFAFonts(faFonts, false));
        }
 
	//
	// =============================================================
	/// <summary>
	/// Method to return compatible platform fonts in a new array using an
	/// array of FAFonts to evaluate.  The resulting array contains compatible
	/// FAFonts as determined by the isCompatibleToPlatform method of the
	///	FAFont object.
	/// </summary>
	/// <param name="faFonts">An DRADETECArray of FAFonts.</param>
	/// <param name="includeCompatibleFonts">A bool value to include compatible
	/// fonts if true, or incompatible fonts if false in resulting array.</param>
	/// <returns>An array of the selected FAFonts.</returns>
	// -------------------------------------------------------------
        //
        private static DRADETECArray platformFAFonts(DRADETECArray faFonts, bool includeCompatibleFonts)
        {
            DRADETECArray filteredFonts = new DRADETECArray();
            
            // A null array gives an empty result instead of throwing.
            if (null != faFonts)
            {
                int count = faFonts.count();
                for (int i = 0; i < count; i++)
                {
                    FAFont font = (FAFont)faFonts.objectAtIndex(i);
                    
                    bool isCompatible = font.isCompatibleToPlatform();
                    if (includeCompatibleFonts)
                    {
                        if (isCompatible)
                            filteredFonts.addObject(font);
                    }
                    else
                    {
                        if (!isCompatible)
                            filteredFonts.addObject(font);
                    }
                }
            }
            
            return (filteredFonts);
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to search an array of FAWFonts to determines whether any
	/// of the have the FA_ACTIVE flag set in the flags member of the 
	/// FAWFont record.
	/// </summary>
	/// <param name="fonts">An array of FAWFont records</param>
	/// <returns>A bool true as soon as a single font with the
	/// FA_ACTIVE flag set is found, otherwise false if not found</returns>
	// -------------------------------------------------------------
        //
        public static bool hasActiveFAWFonts(List<FAWFont> fonts)
        {
            // A null or empty list gives false.
            if (null != fonts)
            {
                foreach (FAWFont font in fonts)
                {
                    // Tests the FA_ACTIVE bit of flags; other bits are ignored.
                    if (0 != (font.flags & ClientDataContext.FA_ACTIVE))
                    {
                        return(true);
                    }
                }
            }
            
            return (false);
        }
        
	#endregion
    }
}
