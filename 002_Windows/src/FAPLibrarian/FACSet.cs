using System;
using log4net;
using FAPLibrarian;
using cayenne.fapserver;
using cayenne.fapserver.auto;
using dradetec.eof;
using dradetec.foundation;
using dradetec.xml;

namespace FAPLibrarian
{
    /// <summary>
    /// FACSet inherits from <c>FASet</c> and its methods for clarity, identification and
    /// local override intentions.
    /// </summary>
    [CLSCompliantAttribute(false)]
    public class FACSet : FASet
    {
        #region Class methods

        //
        // =============================================================
        /// <summary>
        /// Formts the message to make the library view show the command to add
        /// both font objects and font files for this set.
        /// </summary>
        //
        // -------------------------------------------------------------
        public override DRADETECDictionary objectURL()
        {
            DRADETECDictionary dict = new DRADETECDictionary();

            // The class name is written as "FASet" rather than this subclass's name, so the
            // dictionary names the same class a plain FASet would.
            dict.setValueForKey(new DRADETECString(gid), "objectGID");
            dict.setValueForKey(new DRADETECString("FASet"), "objectClassName");

            return (dict);
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to convert a FASet record to a FACSet object
	/// </summary>
	/// <param name="aValue">A reference to a FASet record.</param>
	/// <returns>An FACSet object</returns>
	// -------------------------------------------------------------
        //
        public static FACSet toFACSet(FASet aValue)
        {
            // Only the gid, display name, flags, description and fonts are copied. Font files and
            // the created value are not carried over. aValue must not be null.
            FACSet set = new FACSet();

            set.gid = aValue.gid;
            set.itemDisplayName = aValue.itemDisplayName;
            set.itemFlags = aValue.itemFlags;
            set.itemDescription = aValue.itemDescription;

            DRADETECArray fonts = aValue.getFonts();
            // A missing fonts array becomes an empty one, so the copy always has a fonts value and
            // the count below cannot fail.
            if (null == fonts)
                fonts = new DRADETECArray();
            set.setValueForKey(fonts, "fonts");

            logger.Debug("Cloned set with " + fonts.count() + "\" fonts");

            return (set);
        }

	//
	// =============================================================
	/// <summary>
	/// Method to convert a FASet to an FAWSet pseudo-class, or CString encapsulated version.
	/// The default values are provided for the isStartup member.  Font objects are not
	/// converted into this record, but can be using the toFAWFonts() method.
	/// </summary>
	/// <returns>A FAWSet.</returns>
	// -------------------------------------------------------------
        //
        public FAWSet toFAWSet()
        {
            FAWSet set = new FAWSet();

            set.gid = gid;
            set.name = itemDisplayName;
            //
            // 0x08 = FA_STARTUP from FATypes.h
            //
            if (IsStartup)
            {
                // The bit is only ever set here, never cleared. A non-startup set keeps whatever
                // attributes FAWSet starts with.
                set.attributes |= 0x08;
            }

            return (set);
        }

	//
	// =============================================================
	/// <summary>
	/// Method to convert the fonts stored in this FASet into FAWFonts.
	/// This also involves creating the names of the font file and assigning
	/// the library gid to each font.
	/// </summary>
	/// <returns>An array of FAWFont objects.</returns>
	// -------------------------------------------------------------
        //
        public FAWFont[] toFAWFonts()
        {
            // Every path is built under the temp fonts directory for this set's gid. getFonts()
            // must not be null here, unlike in toFACSet.
            string fontDir = DRADETECUtil.applicationTempFontsDir(gid);
            DRADETECArray serverFonts = getFonts();
            FAWFont[] winFonts = new FAWFont[serverFonts.count()];
            
            for (int i = 0; i < serverFonts.count(); i++)
            {
                FAFont fFont = (FAFont)serverFonts.objectAtIndex(i);
                
                FAWFont wFont = new FAWFont();
                wFont.fontName    = System.IO.Path.Combine(
                    fontDir, fFont.fontFileName);
                // A null or empty printer font name gives an empty printerName rather than a bare
                // directory path.
                wFont.printerName = (null != fFont.fontPrinterFontName && 0 < fFont.fontPrinterFontName.Length) ? System.IO.Path.Combine(
                    fontDir, fFont.fontPrinterFontName) : "";
                // Each font keeps its own libraryGID. It is not replaced by this set's gid.
                wFont.libraryGID = fFont.libraryGID;
                wFont.gid         = fFont.gid;
                // All leading '(' and trailing ')' characters are stripped, so "(X)" becomes "X".
                wFont.type        = fFont.fontType.TrimStart('(').TrimEnd(')');
                winFonts[i] = wFont;
            }

            return (winFonts);
        }
        #endregion
    }
}
