using System;
using System.Collections.Generic;
using log4net;
using FAPLibrarian;
using cayenne.fapserver;
using cayenne.fapserver.auto;
using dradetec.xml;
using dradetec.foundation;
using dradetec.eof;

namespace FAPLibrarian
{
    /// <summary>
    /// FACFont inherits from <c>FAFont</c> and its methods for clarity, identification and
    /// local override intentions.
    /// </summary>
    [CLSCompliantAttribute(false)]
    public class FACFont : FAFont
    {
	#region Class methods

	//
	// =============================================================
	/// <summary>
	/// Method to convert a FAWFont record to a FAFont object
	/// </summary>
	/// <param name="aValue">A reference to a FAWFont record.</param>
	/// <returns>An FAFont object</returns>
	// -------------------------------------------------------------
        //
        public static FAFont toFAFont(FAWFont aValue)
        {
            // Members not assigned here, such as fontPrinterFontName, keep their defaults.
            FAFont font = new FAFont();

            font.gid               = aValue.gid;
            font.familyDisplayName = aValue.fontFamily;
            font.libraryGID        = aValue.libraryGID;
            font.fontType          = aValue.type;
            font.itemDisplayName   = aValue.fontName;
            font.fontFoundry       = aValue.foundry;
            // Only the file name is kept, so "C:\Fonts\a.ttf" becomes "a.ttf"; toFAWFonts rebuilds
            // a full path by joining it to the library path.
            font.fontFileName      = System.IO.Path.GetFileName(aValue.fontFilePath);

            return (font);
        }

	//
	// =============================================================
	/// <summary>
	/// Method to convert a list of FAWFont records to an array of FAFonts
	/// </summary>
	/// <param name="fawFonts">A reference to an array of FAWFont records.</param>
	/// <returns>An array of FAFonts</returns>
	// -------------------------------------------------------------
        //
        public static DRADETECArray toFAFonts(FAWFont[] fawFonts)
        {
            DRADETECArray fonts = new DRADETECArray();

            // An empty array gives an empty DRADETECArray. A null array throws.
            for (int i = 0; i < fawFonts.Length; i++)
            {
                FAWFont wFont = fawFonts[i];
                
                fonts.addObject(toFAFont(wFont));
            }
            
            logger.Debug("Converted to FAFont \"" + fonts.count() + "\" objects");
            
            return (fonts);
        }

	//
	// =============================================================
	/// <summary>
	/// Method to convert a list of FAFonts to an array of list of FAWFonts
	/// </summary>
	/// <param name="serverFonts">A reference to the list of FAFonts.</param>
	/// <param name="fawLibraryName">The library name of the record.</param>
	/// <param name="fawLibraryPath">The library's path.</param>
	/// <returns>An array of FAWFonts</returns>
	// -------------------------------------------------------------
        //
        public static FAWFont[] toFAWFonts(
            DRADETECArray serverFonts, string fawLibraryName, string fawLibraryPath)
        {
            int    count = serverFonts.count();
            // Paths are built only when a library path is given. Otherwise every fontName and
            // printerName in the result stays an empty string.
            bool   pathsAvailable = (null != fawLibraryPath && 0 < fawLibraryPath.Length);
            FAWFont[] fonts = new FAWFont[count];
            
            for (int i = 0; i < count; i++)
            {
                // Every element must be an FAFont, or the cast throws InvalidCastException.
                FAFont fFont = (FAFont)serverFonts.objectAtIndex(i);
                string  fontFileName = fFont.fontFileName;
                string  fontFilePath = "";
                string  fontPrinterFontName = fFont.fontPrinterFontName;
                string  fontPrinterFilePath = "";
                string  fontType = fFont.fontType;

                if (pathsAvailable)
                {
                    if (null != fontFileName && 0 < fontFileName.Length)
                        fontFilePath = System.IO.Path.Combine(fawLibraryPath, fontFileName);

                    if (null != fontPrinterFontName && 0 < fontPrinterFontName.Length)
                        fontPrinterFilePath = System.IO.Path.Combine(
                            fawLibraryPath, fontPrinterFontName);
                 }

                FAWFont wFont = new FAWFont();

                wFont.gid         = fFont.gid;
                // fontName receives the combined file path rather than a display name. It is empty
                // when the path or the file name is missing.
                wFont.fontName    = fontFilePath;
                wFont.printerName = fontPrinterFilePath;
                // Strips surrounding parentheses, so "(TrueType)" becomes "TrueType". A null
                // fontType throws NullReferenceException.
                wFont.type        = fontType.TrimStart('(').TrimEnd(')');
                wFont.libraryGID  = fFont.libraryGID;

                fonts[i] = wFont;
            }

            return (fonts);
        }

	//
	// =============================================================
	/// <summary>
	/// Method to return a list of the local fonts, which are also loaded as server fonts
	/// </summary>
	/// <param name="localFonts">A reference to the list of local fonts.</param>
	/// <param name="serverFonts">A reference to the list of server fonts.</param>
	/// <returns>An list of FAWFonts</returns>
	// -------------------------------------------------------------
        //
        public static List<FAWFont> localFAWFontsForServerFAFonts(
            List<FAWFont> localFonts, DRADETECArray serverFonts)
        {
            List<FAWFont> librarianFonts = new List<FAWFont>();
            
            // A null serverFonts gives an empty list, never null.
            if (null != serverFonts)
            {
                //
                // For each local font, find if it is in the serverFonts
                //
                foreach (FAWFont localFont in localFonts)
                {
                    // Matching is by gid alone. When serverFonts is not null, a null localFonts
                    // throws.
                    FAFont serverFont = (FAFont)serverFonts.objectAtIndexOfObjectWithGID(localFont.gid);
                    if (null != serverFont)
                    {
                        librarianFonts.Add(localFont);
                    }
                }
                
                logger.Info("\"" + librarianFonts.Count + "\" local fonts from \"" +
                            serverFonts.count() + "\" server fonts");
            }
            
            return (librarianFonts);
        }

	#endregion
    }
}
