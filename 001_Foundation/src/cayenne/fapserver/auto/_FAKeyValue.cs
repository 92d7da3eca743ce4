/*
 * Abstract base for a key/value record: it stores five string attributes in indexed slots of the
 * base object and caches one to-many customers relationship. Attribute properties resolve their
 * slot index by name in the shared static metadata on first use, keep it in a static field, and
 * then read or write through storedValueForIndex and takeStoredValueForIndex. The customers
 * relationship keeps a lazily loaded DRADETECArray and a copied ObservableCollection in step, and
 * add and remove forward their objects to the join methods after updating whichever caches are
 * loaded.
 */
using System.Collections.ObjectModel;
using dradetec.foundation;
using dradetec.eof;


namespace cayenne.fapserver.auto {
public abstract class _FAKeyValue : IDDEOBase
{
    public _FAKeyValue( ) : base( _metaInfo ) {}

    public override DRADETECMetaInfo metaInfo( ) { return _metaInfo; }

    /// <summary>
    /// Named after _FAKeyValue itself, so all subclasses share this single metadata object and the
    /// index fields resolved from it.
    /// </summary>
    protected static DRADETECMetaInfo _metaInfo =  new DRADETECMetaInfo(typeof(_FAKeyValue).FullName);

    /// <summary>
    /// 999 marks an index not yet looked up; once FAKeyValue_createdColumnIndex resolves "created",
    /// the value is kept for every instance.
    /// </summary>
    protected static int _FAKeyValue_createdColumnIndex = 999;
    public static int FAKeyValue_createdColumnIndex( )
    {
        if( _FAKeyValue_createdColumnIndex == 999 )
        {
            _FAKeyValue_createdColumnIndex = _metaInfo.iVarIndex( @"created" );
        }
        return _FAKeyValue_createdColumnIndex;
    }
    public string created {
        get { 
            return (string)storedValueForIndex( FAKeyValue_createdColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAKeyValue_createdColumnIndex() );
        }
    }

    protected static int _FAKeyValue_gidColumnIndex = 999;
    public static int FAKeyValue_gidColumnIndex( )
    {
        if( _FAKeyValue_gidColumnIndex == 999 )
        {
            _FAKeyValue_gidColumnIndex = _metaInfo.iVarIndex( @"gid" );
        }
        return _FAKeyValue_gidColumnIndex;
    }
    public string gid {
        get { 
            return (string)storedValueForIndex( FAKeyValue_gidColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAKeyValue_gidColumnIndex() );
        }
    }

    protected static int _FAKeyValue_keyNameColumnIndex = 999;
    public static int FAKeyValue_keyNameColumnIndex( )
    {
        if( _FAKeyValue_keyNameColumnIndex == 999 )
        {
            _FAKeyValue_keyNameColumnIndex = _metaInfo.iVarIndex( @"keyName" );
        }
        return _FAKeyValue_keyNameColumnIndex;
    }
    public string keyName {
        get { 
            return (string)storedValueForIndex( FAKeyValue_keyNameColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAKeyValue_keyNameColumnIndex() );
        }
    }

    protected static int _FAKeyValue_keyValueColumnIndex = 999;
    public static int FAKeyValue_keyValueColumnIndex( )
    {
        if( _FAKeyValue_keyValueColumnIndex == 999 )
        {
            _FAKeyValue_keyValueColumnIndex = _metaInfo.iVarIndex( @"keyValue" );
        }
        return _FAKeyValue_keyValueColumnIndex;
    }
    /// <summary>
    /// A stored value that is not a string makes this cast throw; a null slot is returned as null.
    /// </summary>
    public string keyValue {
        get { 
            return (string)storedValueForIndex( FAKeyValue_keyValueColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAKeyValue_keyValueColumnIndex() );
        }
    }

    protected static int _FAKeyValue_lastModifiedColumnIndex = 999;
    public static int FAKeyValue_lastModifiedColumnIndex( )
    {
        if( _FAKeyValue_lastModifiedColumnIndex == 999 )
        {
            _FAKeyValue_lastModifiedColumnIndex = _metaInfo.iVarIndex( @"lastModified" );
        }
        return _FAKeyValue_lastModifiedColumnIndex;
    }
    public string lastModified {
        get { 
            return (string)storedValueForIndex( FAKeyValue_lastModifiedColumnIndex() );
        }
        set { 
            takeStoredValueForIndex( value, FAKeyValue_lastModifiedColumnIndex() );
        }
    }

    /// <summary>
    /// Null until getCustomers loads it from the "customers" join or setCustomers assigns it.
    /// </summary>
    protected DRADETECArray _customers;
    protected ObservableCollection < FACustomer > _customersCollection;
    private ObservableCollection < FACustomer > createCustomersCollection( DRADETECArray objects )
    {
        ObservableCollection < FACustomer > list = new ObservableCollection < FACustomer > ();
        for( int i = 0; i < objects.count(); i++ )
            list.Add( objects.objectAtIndex( i ) as FACustomer );
        return list;
    }	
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
    /// When the collection is still null it is built from the already extended array; otherwise
    /// only the new objects are appended, so each added customer appears once.
    /// </summary>
    public void addToCustomers( DRADETECArray objects )
    {
        if( _customers == null )
            _customers = getCustomers();
        _customers.addObjectsFromArray( objects );

        if( _customersCollection == null )
        {
            _customersCollection = createCustomersCollection( _customers );
        }
        else
        for( int i = 0; i < objects.count(); i++ )
            _customersCollection.Add( objects.objectAtIndex( i ) as FACustomer );
        insertObjects_toJoinWithName_( objects, @"customers" );

    }
    public void addToCustomers( FACustomer obj )
    {
        addToCustomers( DRADETECArray.arrayWithObject( obj ) );
    }
    /// <summary>
    /// Unloaded caches stay null, and the removal then reaches only
    /// removeObjects_fromJoinWithName_.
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
    /// Changes only the in-memory caches; aValue must be non-null because the collection is rebuilt
    /// from it at once.
    /// </summary>
    public void setCustomers( DRADETECArray aValue )
    {
    	_customers = aValue;
        _customersCollection = null;
        _customersCollection = createCustomersCollection( aValue );
    }
    /// <summary>
    /// After this, the next access queries joinWithName_ again.
    /// </summary>
    public void resetCustomers( )
    {
        _customers = null;
        _customersCollection = null;
    }
    
}

}
