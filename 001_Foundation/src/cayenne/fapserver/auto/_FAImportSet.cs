/*
 * Abstract base for an import-set record: it keeps nine string attributes in indexed slots of the
 * base object and caches three to-many relationships, customers, font files and fonts. Each
 * attribute property reads or writes its slot through storedValueForIndex and
 * takeStoredValueForIndex, with a slot index that is looked up by name in the shared static
 * metadata on first use and then kept. Each relationship holds two caches, a DRADETECArray loaded
 * lazily through joinWithName_ and an ObservableCollection copied from it. The add and remove
 * methods update whichever caches are loaded and then pass the same objects to the join methods,
 * while set and reset only replace or drop the caches.
 */
using System.Collections.ObjectModel;
using dradetec.foundation;
using dradetec.eof;


namespace cayenne.fapserver.auto {
public abstract class _FAImportSet : IDDEOBase
{
    public _FAImportSet( ) : base( _metaInfo ) {}

    public override DRADETECMetaInfo metaInfo( ) { return _metaInfo; }

    /// <summary>
    /// Built from the full name of _FAImportSet itself rather than the runtime type, so every
    /// instance of every subclass shares this one metadata object, and the index fields below are
    /// resolved against it.
    /// </summary>
    protected static DRADETECMetaInfo _metaInfo =  new DRADETECMetaInfo(typeof(_FAImportSet).FullName);

    /// <summary>
    /// 999 acts as the marker for an index that has not been resolved yet; the field is static, so
    /// the lookup result is shared by all instances.
    /// </summary>
    protected static int _FAImportSet_byteLengthColumnIndex = 999;
    /// <summary>
    /// Resolves the slot index for "byteLength" on the first call and returns the stored value
    /// afterwards; each attribute below follows the same pattern with its own field and name.
    /// </summary>
    public static int FAImportSet_byteLengthColumnIndex( )
    {
        if( _FAImportSet_byteLengthColumnIndex == 999 )
        {
            _FAImportSet_byteLengthColumnIndex = _metaInfo.iVarIndex( @"byteLength" );
        }
        return _FAImportSet_byteLengthColumnIndex;
    }
    public string byteLength {
        get { 
            // The cast lets a null slot come back as null, but a stored value of any type other
            // than string throws InvalidCastException here.
            return (string)storedValueForIndex( FAImportSet_byteLengthColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAImportSet_byteLengthColumnIndex() );
        }
    }

    protected static int _FAImportSet_clientGIDColumnIndex = 999;
    public static int FAImportSet_clientGIDColumnIndex( )
    {
        if( _FAImportSet_clientGIDColumnIndex == 999 )
        {
            _FAImportSet_clientGIDColumnIndex = _metaInfo.iVarIndex( @"clientGID" );
        }
        return _FAImportSet_clientGIDColumnIndex;
    }
    public string clientGID {
        get { 
            return (string)storedValueForIndex( FAImportSet_clientGIDColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAImportSet_clientGIDColumnIndex() );
        }
    }

    protected static int _FAImportSet_createdColumnIndex = 999;
    public static int FAImportSet_createdColumnIndex( )
    {
        if( _FAImportSet_createdColumnIndex == 999 )
        {
            _FAImportSet_createdColumnIndex = _metaInfo.iVarIndex( @"created" );
        }
        return _FAImportSet_createdColumnIndex;
    }
    public string created {
        get { 
            return (string)storedValueForIndex( FAImportSet_createdColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAImportSet_createdColumnIndex() );
        }
    }

    protected static int _FAImportSet_fontCountColumnIndex = 999;
    public static int FAImportSet_fontCountColumnIndex( )
    {
        if( _FAImportSet_fontCountColumnIndex == 999 )
        {
            _FAImportSet_fontCountColumnIndex = _metaInfo.iVarIndex( @"fontCount" );
        }
        return _FAImportSet_fontCountColumnIndex;
    }
    public string fontCount {
        get { 
            return (string)storedValueForIndex( FAImportSet_fontCountColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAImportSet_fontCountColumnIndex() );
        }
    }

    protected static int _FAImportSet_gidColumnIndex = 999;
    public static int FAImportSet_gidColumnIndex( )
    {
        if( _FAImportSet_gidColumnIndex == 999 )
        {
            _FAImportSet_gidColumnIndex = _metaInfo.iVarIndex( @"gid" );
        }
        return _FAImportSet_gidColumnIndex;
    }
    public string gid {
        get { 
            return (string)storedValueForIndex( FAImportSet_gidColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAImportSet_gidColumnIndex() );
        }
    }

    protected static int _FAImportSet_itemDescriptionColumnIndex = 999;
    public static int FAImportSet_itemDescriptionColumnIndex( )
    {
        if( _FAImportSet_itemDescriptionColumnIndex == 999 )
        {
            _FAImportSet_itemDescriptionColumnIndex = _metaInfo.iVarIndex( @"itemDescription" );
        }
        return _FAImportSet_itemDescriptionColumnIndex;
    }
    public string itemDescription {
        get { 
            return (string)storedValueForIndex( FAImportSet_itemDescriptionColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAImportSet_itemDescriptionColumnIndex() );
        }
    }

    protected static int _FAImportSet_itemDisplayNameColumnIndex = 999;
    public static int FAImportSet_itemDisplayNameColumnIndex( )
    {
        if( _FAImportSet_itemDisplayNameColumnIndex == 999 )
        {
            _FAImportSet_itemDisplayNameColumnIndex = _metaInfo.iVarIndex( @"itemDisplayName" );
        }
        return _FAImportSet_itemDisplayNameColumnIndex;
    }
    public string itemDisplayName {
        get { 
            return (string)storedValueForIndex( FAImportSet_itemDisplayNameColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAImportSet_itemDisplayNameColumnIndex() );
        }
    }

    protected static int _FAImportSet_itemFlagsColumnIndex = 999;
    public static int FAImportSet_itemFlagsColumnIndex( )
    {
        if( _FAImportSet_itemFlagsColumnIndex == 999 )
        {
            _FAImportSet_itemFlagsColumnIndex = _metaInfo.iVarIndex( @"itemFlags" );
        }
        return _FAImportSet_itemFlagsColumnIndex;
    }
    public string itemFlags {
        get { 
            return (string)storedValueForIndex( FAImportSet_itemFlagsColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAImportSet_itemFlagsColumnIndex() );
        }
    }

    protected static int _FAImportSet_lastModifiedColumnIndex = 999;
    public static int FAImportSet_lastModifiedColumnIndex( )
    {
        if( _FAImportSet_lastModifiedColumnIndex == 999 )
        {
            _FAImportSet_lastModifiedColumnIndex = _metaInfo.iVarIndex( @"lastModified" );
        }
        return _FAImportSet_lastModifiedColumnIndex;
    }
    public string lastModified {
        get { 
            return (string)storedValueForIndex( FAImportSet_lastModifiedColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAImportSet_lastModifiedColumnIndex() );
        }
    }

    /// <summary>
    /// Cached customers array: null means not loaded yet, and getCustomers fills it from the
    /// "customers" join.
    /// </summary>
    protected DRADETECArray _customers;
    protected ObservableCollection < FACustomer > _customersCollection;
    /// <summary>
    /// Copies the array's elements into a new list; because of the "as" cast, an element that is
    /// not an FACustomer is added as null rather than throwing. The objects argument must not be
    /// null, since count() is called on it at once.
    /// </summary>
    private ObservableCollection < FACustomer > createCustomersCollection( DRADETECArray objects )
    {
        ObservableCollection < FACustomer > list = new ObservableCollection < FACustomer > ();
        for( int i = 0; i < objects.count(); i++ )
            list.Add( objects.objectAtIndex( i ) as FACustomer );
        return list;
    }	
    /// <summary>
    /// Built once from getCustomers and then reused. The list is a separate copy, so adding to or
    /// removing from it directly changes neither _customers nor the join; use addToCustomers and
    /// removeFromCustomers instead.
    /// </summary>
    public ObservableCollection < FACustomer > Customers {
        get{
            if( _customersCollection == null )
            {
                _customersCollection = createCustomersCollection( getCustomers() );
            }
            return _customersCollection;
        }
    }
    /// <summary>
    /// Loads the array first, so the new objects are appended to the full relationship rather than
    /// to an empty cache. Example: with two customers cached and no collection yet, adding one
    /// gives an array of three, and the collection is then built from all three; had the collection
    /// already held two, only the one new item is appended, again giving three.
    /// </summary>
    public void addToCustomers( DRADETECArray objects )
    {
        if( _customers == null )
            _customers = getCustomers();
        _customers.addObjectsFromArray( objects );

        // The array already contains the new objects at this point, so building from it must not
        // be followed by the append loop, or they would appear twice.
        if( _customersCollection == null )
        {
            _customersCollection = createCustomersCollection( _customers );
        }
        else
        for( int i = 0; i < objects.count(); i++ )
            _customersCollection.Add( objects.objectAtIndex( i ) as FACustomer );
        // Runs after both caches are updated and receives only the added objects.
        insertObjects_toJoinWithName_( objects, @"customers" );

    }
    public void addToCustomers( FACustomer obj )
    {
        addToCustomers( DRADETECArray.arrayWithObject( obj ) );
    }
    /// <summary>
    /// Caches that were never loaded are left null, so only the join call sees the removal.
    /// ObservableCollection.Remove takes out the first matching item and simply returns false when
    /// the item is absent.
    /// </summary>
    public void removeFromCustomers( DRADETECArray objects )
    {
        if( _customers != null )
        {
            _customers.removeObjectsFromArray( objects );
        }
        if( _customersCollection != null )
        {
            for( int i = 0; i < objects.count(); i++ )
                _customersCollection.Remove( objects.objectAtIndex( i ) as FACustomer );
        }
        
    	removeObjects_fromJoinWithName_( objects, @"customers" );
        
    }
    public void removeFromCustomers( FACustomer obj )
    {
        removeFromCustomers( DRADETECArray.arrayWithObject( obj ) );
    }
    /// <summary>
    /// Never returns null: when the join gives nothing, an empty array is cached, so later calls do
    /// not ask the join again.
    /// </summary>
    public DRADETECArray getCustomers( )
    {
    	if( _customers == null )
    	{
    		_customers = joinWithName_( @"customers" );
    		if( _customers == null )
    			_customers = new DRADETECArray();
    	}
    	return _customers;
    }
    /// <summary>
    /// Replaces both caches and rebuilds the collection immediately, so aValue must be non-null.
    /// Nothing is passed to the join methods here.
    /// </summary>
    public void setCustomers( DRADETECArray aValue )
    {
    	_customers = aValue;
        _customersCollection = null;
        _customersCollection = createCustomersCollection( aValue );
    }
    /// <summary>
    /// Drops both caches; the next getCustomers or Customers access reloads from the "customers"
    /// join.
    /// </summary>
    public void resetCustomers( )
    {
        _customers = null;
        _customersCollection = null;
    }
    
        /// <summary>
        /// Font-file relationship, handled exactly like customers but under the join name
        /// "fontFiles" with elements cast to FAFontFile.
        /// </summary>
        protected DRADETECArray _fontFiles;
    protected ObservableCollection < FAFontFile > _fontFilesCollection;
    private ObservableCollection < FAFontFile > createFontFilesCollection( DRADETECArray objects )
    {
        ObservableCollection < FAFontFile > list = new ObservableCollection < FAFontFile > ();
        for( int i = 0; i < objects.count(); i++ )
            list.Add( objects.objectAtIndex( i ) as FAFontFile );
        return list;
    }	
    public ObservableCollection < FAFontFile > FontFiles {
        get{
            if( _fontFilesCollection == null )
            {
                _fontFilesCollection = createFontFilesCollection( getFontFiles() );
            }
            return _fontFilesCollection;
        }
    }
    /// <summary>
    /// As with customers, the array is updated before the collection, and the join call comes last
    /// with only the added objects.
    /// </summary>
    public void addToFontFiles( DRADETECArray objects )
    {
        if( _fontFiles == null )
            _fontFiles = getFontFiles();
        _fontFiles.addObjectsFromArray( objects );

        if( _fontFilesCollection == null )
        {
            _fontFilesCollection = createFontFilesCollection( _fontFiles );
        }
        else
        for( int i = 0; i < objects.count(); i++ )
            _fontFilesCollection.Add( objects.objectAtIndex( i ) as FAFontFile );
        insertObjects_toJoinWithName_( objects, @"fontFiles" );

    }
    public void addToFontFiles( FAFontFile obj )
    {
        addToFontFiles( DRADETECArray.arrayWithObject( obj ) );
    }
    public void removeFromFontFiles( DRADETECArray objects )
    {
        if( _fontFiles != null )
        {
            _fontFiles.removeObjectsFromArray( objects );
        }
        if( _fontFilesCollection != null )
        {
            for( int i = 0; i < objects.count(); i++ )
                _fontFilesCollection.Remove( objects.objectAtIndex( i ) as FAFontFile );
        }
        
    	removeObjects_fromJoinWithName_( objects, @"fontFiles" );
        
    }
    public void removeFromFontFiles( FAFontFile obj )
    {
        removeFromFontFiles( DRADETECArray.arrayWithObject( obj ) );
    }
    public DRADETECArray getFontFiles( )
    {
    	if( _fontFiles == null )
    	{
    		_fontFiles = joinWithName_( @"fontFiles" );
    		if( _fontFiles == null )
    			_fontFiles = new DRADETECArray();
    	}
    	return _fontFiles;
    }
    public void setFontFiles( DRADETECArray aValue )
    {
    	_fontFiles = aValue;
        _fontFilesCollection = null;
        _fontFilesCollection = createFontFilesCollection( aValue );
    }
    public void resetFontFiles( )
    {
        _fontFiles = null;
        _fontFilesCollection = null;
    }
    
        /// <summary>
        /// Font relationship, handled like customers under the join name "fonts" with elements cast
        /// to FAFont.
        /// </summary>
        protected DRADETECArray _fonts;
    protected ObservableCollection < FAFont > _fontsCollection;
    private ObservableCollection < FAFont > createFontsCollection( DRADETECArray objects )
    {
        ObservableCollection < FAFont > list = new ObservableCollection < FAFont > ();
        for( int i = 0; i < objects.count(); i++ )
            list.Add( objects.objectAtIndex( i ) as FAFont );
        return list;
    }	
    public ObservableCollection < FAFont > Fonts {
        get{
            if( _fontsCollection == null )
            {
                _fontsCollection = createFontsCollection( getFonts() );
            }
            return _fontsCollection;
        }
    }
    public void addToFonts( DRADETECArray objects )
    {
        if( _fonts == null )
            _fonts = getFonts();
        _fonts.addObjectsFromArray( objects );

        if( _fontsCollection == null )
        {
            _fontsCollection = createFontsCollection( _fonts );
        }
        else
        for( int i = 0; i < objects.count(); i++ )
            _fontsCollection.Add( objects.objectAtIndex( i ) as FAFont );
        insertObjects_toJoinWithName_( objects, @"fonts" );

    }
    public void addToFonts( FAFont obj )
    {
        addToFonts( DRADETECArray.arrayWithObject( obj ) );
    }
    public void removeFromFonts( DRADETECArray objects )
    {
        if( _fonts != null )
        {
            _fonts.removeObjectsFromArray( objects );
        }
        if( _fontsCollection != null )
        {
            for( int i = 0; i < objects.count(); i++ )
                _fontsCollection.Remove( objects.objectAtIndex( i ) as FAFont );
        }
        
    	removeObjects_fromJoinWithName_( objects, @"fonts" );
        
    }
    public void removeFromFonts( FAFont obj )
    {
        removeFromFonts( DRADETECArray.arrayWithObject( obj ) );
    }
    public DRADETECArray getFonts( )
    {
    	if( _fonts == null )
    	{
    		_fonts = joinWithName_( @"fonts" );
    		if( _fonts == null )
    			_fonts = new DRADETECArray();
    	}
    	return _fonts;
    }
    /// <summary>
    /// Rebuilds the collection from aValue at once; other holders of the old collection keep that
    /// stale copy.
    /// </summary>
    public void setFonts( DRADETECArray aValue )
    {
    	_fonts = aValue;
        _fontsCollection = null;
        _fontsCollection = createFontsCollection( aValue );
    }
    /// <summary>
    /// The next getFonts or Fonts access reloads both caches from the "fonts" join.
    /// </summary>
    public void resetFonts( )
    {
        _fonts = null;
        _fontsCollection = null;
    }
    
}

}
