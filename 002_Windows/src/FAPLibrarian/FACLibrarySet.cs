using System;
using System.Reflection;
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
    /// FACLibrarySet creates a wrapper around either a defferred IDDEOBase FALibrary
    /// or an instance of a FACLibrary, which provides a data source for the
    /// SetView XML.
    /// </summary>
    [CLSCompliantAttribute(false)]
    public class FACLibrarySet : IDDXML
    {
        /*************************************************
         * Class members
         */
        private IDDEOBase           _baseEO;
        private bool                _isBase64;

	#region LogManager definition for class

        /// <summary>
        /// private instance of the type static variable used by
        /// the log4net singleton factory to create an instance
        /// of the logger file.
        /// </summary>
        protected static ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

    	#endregion

        #region Class initialization

	//
	// =============================================================
	/// <summary>
	/// Class initializer method which take a single argument.  The
	/// argument is an IDDEOBject, which is responsible for object
	/// representing the library.  This object instance can be referenced
	/// with the gid for the object.
	/// </summary>
	/// <param name="aValue">An IDDEOBase object.</param>
	// -------------------------------------------------------------
        public FACLibrarySet(IDDEOBase aValue)
        {
            // A value that is neither an FALibrary nor an FASet leaves _baseEO null, and every
            // message method then returns an empty string. aValue itself must not be null, because
            // DataContext is read from it below.
            if (aValue is FALibrary)
            {
                // An object that is already an FACLibrary is wrapped as it is. Any other FALibrary
                // goes through toFACLibrary so the wrapper always holds the FAC type.
                if (aValue is FACLibrary)
                    _baseEO = aValue;
                else
                    _baseEO = FACLibrary.toFACLibrary((FALibrary)aValue);
            }
            else if (aValue is FASet)
            {
                // The same rule applies to sets. A plain FASet is copied by toFACSet into a new
                // FACSet, which carries only the fields that method copies.
                if (aValue is FACSet)
                    _baseEO = aValue;
                else
                    _baseEO = FACSet.toFACSet((FASet)aValue);
            }
            
            // The context is taken from the argument but assigned to _baseEO. A converted copy
            // therefore joins the original's data context.
            if (null != aValue.DataContext)
                aValue.DataContext.AssignContext(_baseEO);
        }

        #endregion

        #region Class methods

        //
        // =============================================================
        /// <summary>
        /// Returns the IDDEOBase object wich is an instance of an FALibrary
        /// or a deferred object.
        /// </summary>
        /// <returns>The IDDEOBase object.</returns>
        //
        // -------------------------------------------------------------
        public IDDEOBase baseEO()
        {
            return (_baseEO);
        }

        //
        // =============================================================
        /// <summary>
        /// Getter to retrives the Gid of the delegated library which has been wrapped
        /// </summary>
        // -------------------------------------------------------------
        //
        public string gid
        {
            // Reads and writes go straight to the wrapped object, so setting gid changes that
            // object and needs a wrapped object to exist.
            get { return(baseEO().Gid); }
            set { baseEO().Gid = value; }
        }

	//
	// =============================================================
	/// <summary>
	/// Accesser method for an unnecessary key.
	/// </summary>
	/// <param name="aKey">An object.</param>
	/// <returns>Null.</returns>
	// -------------------------------------------------------------
        //
        public object valueForKey(string aKey)
        {
            // Every key answers null, whatever its name.
            return(null);
        }

	//
	// =============================================================
	/// <summary>
	/// Mutator method for an unnecessary key-value pair.
	/// </summary>
	/// <param name="aValue">The Object</param>
	/// <param name="aKey">The key name</param>
	/// <returns>Nothing</returns>
	// -------------------------------------------------------------
        //
        public void setValueForKey(object aValue, string aKey)
        {
            // The value is discarded and nothing is stored. Only the key is logged, and only at
            // debug level.
            if (logger.IsDebugEnabled)
                logger.Debug("key=\"" + aKey + "\"");
        }

	//
	// =============================================================
	/// <summary>
	/// Formts the message to make the library view show the command to add
	/// both font objects and font files for this library.
	/// </summary>
	/// <returns>A message string</returns>
	// -------------------------------------------------------------
        //
        public String addFontobjectAndFilesMessage()
        {
            if (null != _baseEO)
            {
                // A library reports both fonts and font files. A set reports fonts only, although
                // deepCopy shows sets also hold font files.
                if (_baseEO is FALibrary)
                {
                    FALibrary lib = (FALibrary)_baseEO;
                    return ("add "+DRADETECString.sentenceForCount(
                        lib.getFonts().count(), "font object")+" and "+DRADETECString.sentenceForCount(
                        lib.getFontFiles().count(), "font file"));
                }
                else if (_baseEO is FASet)
                {
                    FASet set = (FASet)_baseEO;
                    return ("add "+DRADETECString.sentenceForCount(
                        set.getFonts().count(), "font object"));
                }
            }
            
            return ("");
        }
        
	//
	// =============================================================
	/// <summary>
	/// Returns a short message for the resource type and its display name.
	/// </summary>
	/// <returns>A string.</returns>
	// -------------------------------------------------------------
        //
        public String shortMessage()
        {
            // This text is reused by the removing, adding, updating, downloading and writing
            // messages, so a change here changes all of them.
            if (null != _baseEO)
            {
                if (_baseEO is FALibrary)
                {
                    FALibrary lib = (FALibrary)_baseEO;
                    return ("Library \""+lib.itemDisplayName+"\"");
                }
                else if (_baseEO is FASet)
                {
                    FASet set = (FASet)_baseEO;
                    return ("Set \""+set.itemDisplayName+"\"");
                }
            }
            
            return ("");
        }
        
	//
	// =============================================================
	/// <summary>
	/// Metod to return an appropriate dateStr for the generic EOs, FALibrary
	/// and FAset which has an appropriate method to do this.
	/// </summary>
	/// <returns>A dateStr as a String.</returns>
	// -------------------------------------------------------------
        //
        public String created()
        {
            // Both branches parse the stored created string and format it with the same pattern,
            // so libraries and sets show their dates alike.
            if (null != _baseEO)
            {
                if (_baseEO is FALibrary)
                {
                    FALibrary lib = (FALibrary)_baseEO;
                    DateTime dateTime = DRADETECDate.dateFromString(lib.created);
                    return (DRADETECDate.stringFromDate(dateTime, "MMMMM d, yyyy"));
                }
                else if (_baseEO is FASet)
                {
                    FASet set = (FASet)_baseEO;
                    DateTime dateTime = DRADETECDate.dateFromString(set.created);
                    return (DRADETECDate.stringFromDate(dateTime, "MMMMM d, yyyy"));
                }
            }

            return ("");
        }
        
	//
	// =============================================================
	/// <summary>
	/// Returns a total size of the FAFontFiles for an FALibrary.  If the view object
	/// not an FALibrary or there are no FAFontFiles, zero is returned.
	/// </summary>
	/// <returns>The size of all the files.</returns>
	// -------------------------------------------------------------
        //
        public int size()
        {
            int value = 0;

            // Only libraries are summed. A set always reports 0 here, and so does an empty
            // wrapper.
            if (null != _baseEO && _baseEO is FALibrary)
            {
                FALibrary lib = (FALibrary)_baseEO;
                
                DRADETECArray fontFiles = lib.getFontFiles();
                // A null file list counts as 0. Otherwise the byteLength of every file is added
                // up, so files of 100 and 250 bytes give 350.
                value = (null == fontFiles)
                    ? 0 : fontFiles.sum_IntValueUsingKVC("byteLength");
            }
            
            return (value);
        }
        
	//
	// =============================================================
	/// <summary>
	/// Returns a size string from the size value returned from the <code>size</code>
	/// method.  If there are no bytes, the string "0 bytes" is returned.
	/// </summary>
	/// <returns>A sizeStr as a String.</returns>
	// -------------------------------------------------------------
        //
        public String sizeString()
        {
            int value = this.size();
            // Zero and any negative value both give the literal "0 bytes". Only positive sizes go
            // to compactStringFromSize.
            if (0 < value)
            {
                return (DRADETECString.compactStringFromSize(value));
            }
            else
            {
                return ("0 bytes");
            }
        }
        
	//
	// =============================================================
	/// <summary>
	/// Returns the details regarding this download operation
	/// </summary>
	/// <returns>A downloadDetails message string<c>String</c></returns>
	// -------------------------------------------------------------
        //
        public String downloadDetails()
        {
            if (null != _baseEO)
            {
                // The counts come straight from getFonts() and getFontFiles() without the null
                // checks used in localFetchDetails.
                if (_baseEO is FALibrary)
                {
                    FALibrary lib = (FALibrary)_baseEO;
                                    
                    return ("Downloaded information for Library \"" + lib.itemDisplayName +
                                    "\" with " + lib.getFonts().count() + " fonts and " +
                                    lib.getFontFiles().count() + " font files.");
                }
                else if (_baseEO is FASet)
                {
                    FASet set = (FASet)_baseEO;

                    return ("Downloaded information for Set \"" + set.itemDisplayName +
                                    "\" with " + set.getFonts().count() +
                                    " fonts.");
                }
            }
            
            return ("");
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to perform a deep copy of the EO
	/// </summary>
	/// <returns>Nothing</returns>
	// -------------------------------------------------------------
        //
        public void deepCopy()
        {
            if (null != _baseEO)
            {
                // Each collection is read through its getter and stored back under its key name.
                // Sets write both fonts and fontFiles here.
                if (_baseEO is FALibrary)
                {
                    FALibrary lib = (FALibrary)_baseEO;

                    lib.setValueForKey(lib.getFonts(), "fonts");
                    lib.setValueForKey(lib.getFontFiles(), "fontFiles");
                }
                else if (_baseEO is FASet)
                {
                    FASet set = (FASet)_baseEO;

                    set.setValueForKey(set.getFonts(), "fonts");
                    set.setValueForKey(set.getFontFiles(), "fontFiles");
                }
            }
        }
      
	//
	// =============================================================
	/// <summary>
	/// Method to show the current number of font objects and font files
	/// </summary>
	/// <returns>A message string</returns>
	// -------------------------------------------------------------
        //
        public string localFetchDetails()
        {
            if (null != _baseEO)
            {
                if (_baseEO is FALibrary)
                {
                    FALibrary lib = (FALibrary)_baseEO;
                                    
                    DRADETECArray fonts = lib.getFonts();
                    // A null collection is reported as 0 rather than skipped.
                    int fontCount = (null == fonts) ? 0 : fonts.count();
                    DRADETECArray fontFiles = lib.getFontFiles();
                    int fontFileCount = (null == fontFiles) ? 0 : fontFiles.count();
                    
                    return ("Fetching local information for Library \"" + lib.itemDisplayName +
                                    "\" with " + fontCount + " fonts and " +
                                    fontFileCount + " font files.");
                }
                else if (_baseEO is FASet)
                {
                    FASet set = (FASet)_baseEO;

                    DRADETECArray fonts = set.getFonts();
                    int fontCount = (null == fonts) ? 0 : fonts.count();

                    // The set count is wrapped in quotes, so three fonts read as with "3" fonts.
                    return ("Fetching local information for Set \"" + set.itemDisplayName +
                                    "\" with \"" + fontCount +
                                    "\" fonts.");
                }
            }
            
            return ("");
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to construct the removng message
	/// </summary>
	/// <returns>String</returns>
	// -------------------------------------------------------------
        //
        public string removingObjectMessage()
        {
            // With nothing wrapped shortMessage is empty, giving "Removing  from the local
            // database."
            return ("Removing " + shortMessage() + " from the local database.");
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to construct the adding message
	/// </summary>
	/// <returns>String</returns>
	// -------------------------------------------------------------
        //
        public string addingObjectMessage()
        {
            return ("Adding " + shortMessage() + " into the local database");
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to construct the updating message
	/// </summary>
	/// <returns>String</returns>
	// -------------------------------------------------------------
        //
        public string updatingObjectMessage()
        {
            return ("Updating " + shortMessage() + " into the local database");
        }
         
	//
	// =============================================================
	/// <summary>
	/// Method to construct the downloading message
	/// </summary>
	/// <returns>String</returns>
	// -------------------------------------------------------------
        //
        public string downloadingFontFilesMessage(int batch, int batchSize)
        {
            // batch is zero-based and the first number is the end of the current batch. Batch 0 of
            // size 50 with 120 files reads "Downloading 50/120 font files for ...". A wrapped
            // object is required, because valueForKey is called on it.
            DRADETECArray fonts = (DRADETECArray)_baseEO.valueForKey("fontFiles");
        
            return ("Downloading " + (batch+1)*batchSize +
                                    "/" + fonts.count() +
                                    " font files for " + shortMessage());
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to construct the written message
	/// </summary>
	/// <returns>String</returns>
	// -------------------------------------------------------------
        //
        public string writingFontFilesMessage(int batch, int batchSize)
        {
            // The counting is the same as in downloadingFontFilesMessage: batch 1 of size 50 with
            // 120 files reads "Writing 100/120".
            DRADETECArray fonts = (DRADETECArray)_baseEO.valueForKey("fontFiles");
            
            return ("Writing " + (batch+1)*batchSize + "/" + fonts.count() + " font files for " + shortMessage());
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to retun a the isBase64 value
	/// </summary>
	/// <returns>bool</returns>
	// -------------------------------------------------------------
        //
        public bool isBase64()
        {
            // The flag is only stored and returned here. Nothing else in this class reads it.
            return(this._isBase64);
        }
        
	//
	// =============================================================
	/// <summary>
	/// Method to assign a value for isBase64
	/// </summary>
	/// <param name="aValue">A bool value for the aValue argument.</param>
	/// <returns>Nothing</returns>
	// -------------------------------------------------------------
        //
        public void setIsBase64(bool aValue)
        {
            this._isBase64 = aValue;
        }
        
	//
	// =============================================================
	/// <summary>
	/// Interface method for DRADETECEncoderInterface defined in DRADETECFoundation
	/// libary.  This implementation only logs an error.
	/// </summary>
	/// <param name="encoder">An DRADETECEncoder instance.</param>
	/// <param name="ivarName">The string name of the instance variable being encoded.</param>
	/// <param name="shift">An integer value for inidenting encoded lines.</param>
	/// <returns>Nothing.</returns>
	// -------------------------------------------------------------
        //
        public void encodeObject(DRADETECEncoder encoder, string ivarName, int shift)
        {
            // Nothing is encoded. The call only writes an error-level log entry.
            logger.Error("this implementation does nothing ...");
        }

	//
	// =============================================================
	/// <summary>
	/// Interface method for DRADETECEncoderInterface defined in DRADETECFoundation
	/// libary
	/// </summary>
	/// <param name="aKey">An string name of an object key.</param>
	/// <returns>Nothing.</returns>
	// -------------------------------------------------------------
        //
        public void removeValueForKey(string aKey)
        {
            // No key is removed. The call only writes an error-level log entry.
            logger.Error("this implementation does nothing ...");
        }

	//
	// =============================================================
	/// <summary>
	/// Instance method to XML encode the instance
	/// </summary>
	/// <returns>An XML encoding of the object as a string.</returns>
	// -------------------------------------------------------------
        //
        public string toString()
        {
            return (DRADETECEncoder.toString(this));
        }
        #endregion
    }
}
