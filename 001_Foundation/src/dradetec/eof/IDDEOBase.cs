/*
 * Gives each generated entity its storage and key value coding: attribute values sit in an array
 * indexed by the meta info, join values are reached through get and set methods found by
 * reflection, and any other key falls into a side dictionary. Writes through an attribute slot
 * mark the object dirty and raise PropertyChanged with the attribute name, which is why the
 * decoder clears IsDirty after filling a fresh object. Pending join edits collect as
 * IDDEOBaseUpdate entries that objectDictionary writes out, and encodeObject writes attributes
 * plus any array fields.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;
using dradetec.foundation;
using dradetec.xml;
using DataContextInterfaces;
using log4net;

namespace dradetec.eof
{
    /// <summary>
    /// base of every generated entity: attributes stored by meta info index, joins through the DataContext,
    /// key value coding, pending join edits and the IDDXML form
    /// </summary>
    public abstract class IDDEOBase : IDDXML, IEntity, INotifyPropertyChanged
    {
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One slot per meta info attribute, in the meta info's ordinal order; sized once in the
        /// constructor.
        /// </summary>
        private Object[] _values;
        /// <summary>
        /// Holds keys that are neither attributes nor joins, such as itemDisplayName for the two
        /// generated classes shown.
        /// </summary>
        private Dictionary<string, Object> _extraValues = new Dictionary<string, object>();
        private bool _isDirty;
        private bool _isSelected;
        private bool? _isChecked = false;
        private bool _isEnabled = true;

        protected IDDEOBase(DRADETECMetaInfo metaInfo)
        {
            _values = new Object[metaInfo.attributes().Count];
        }

        public abstract DRADETECMetaInfo metaInfo();

        public Object storedValueForIndex(int index)
        {
            return index >= 0 ? _values[index] : null;
        }

        public void takeStoredValueForIndex(Object aValue, int index)
        {
            // A negative index, from a name the meta info does not know, is ignored; an equal
            // value changes nothing, so neither dirtiness nor a change event is raised.
            if(index >= 0 && !Equals(_values[index], aValue))
            {
                _values[index] = aValue;
                // IsDirty is set before the attribute notification, so listeners already see the
                // dirty flag raised.
                IsDirty = true;
                NotifyPropertyChanged(metaInfo().attributes()[index]);
            }
        }

        public DRADETECArray joinWithName_(string joinName)
        {
            DRADETECDataContext context = DataContext as DRADETECDataContext;
            // Without a DRADETECDataContext the join reads as null, and the insert and remove
            // calls below do nothing.
            return context != null ? context.joinWithName_forObject_(joinName, this) : null;
        }

        public void insertObjects_toJoinWithName_(DRADETECArray objects, string joinName)
        {
            DRADETECDataContext context = DataContext as DRADETECDataContext;
            if(context != null)
            {
                context.insertObjects_toJoinWithName_forObject_(objects, joinName, this);
            }
        }

        public void removeObjects_fromJoinWithName_(DRADETECArray objects, string joinName)
        {
            DRADETECDataContext context = DataContext as DRADETECDataContext;
            if(context != null)
            {
                context.removeObjects_fromJoinWithName_forObject_(objects, joinName, this);
            }
        }

        private MethodInfo joinMethod(string prefix, string joinName)
        {
            // Capitalises only the first letter, so join "items" maps to getItems or setItems; an
            // empty name makes Substring throw.
            string name = prefix + joinName.Substring(0, 1).ToUpper() + joinName.Substring(1);
            // Setters must take exactly one DRADETECArray; getters must take no parameters.
            return GetType().GetMethod(name, prefix == "set" ? new Type[] { typeof(DRADETECArray) } : Type.EmptyTypes);
        }

        /// <summary>
        /// Lookup order is attribute slot, then a get method returning DRADETECArray, then the side
        /// dictionary; a key found nowhere gives null.
        /// </summary>
        public Object valueForKey(string aKey)
        {
            int index = metaInfo().iVarIndex(aKey);
            if(index >= 0)
            {
                return storedValueForIndex(index);
            }
            MethodInfo getter = joinMethod("get", aKey);
            if(getter != null && getter.ReturnType == typeof(DRADETECArray))
            {
                return getter.Invoke(this, null);
            }
            Object result;
            _extraValues.TryGetValue(aKey, out result);
            return result;
        }

        public void setValueForKey(Object aValue, string aKey)
        {
            int index = metaInfo().iVarIndex(aKey);
            // The join setter is only looked up when the key is not an attribute.
            MethodInfo setter = index < 0 ? joinMethod("set", aKey) : null;
            if(index >= 0)
            {
                // Wrapped strings and numbers are unwrapped before storing, so the decoder's
                // DRADETECString children land in the slots as plain values.
                takeStoredValueForIndex(aValue is DRADETECString ? ((DRADETECString)aValue).value()
                    : aValue is DRADETECNumber ? ((DRADETECNumber)aValue).value() : aValue, index);
            }
            else if(setter != null && aValue is DRADETECArray)
            {
                // A join setter receives only a DRADETECArray; any other value for that key goes
                // to the side dictionary instead.
                setter.Invoke(this, new Object[] { aValue });
            }
            else
            {
                _extraValues[aKey] = aValue;
            }
        }

        public void removeValueForKey(string aKey)
        {
            _extraValues.Remove(aKey);
        }

        public virtual DRADETECDictionary objectURL()
        {
            DRADETECDictionary result = new DRADETECDictionary();
            result.setValueForKey(new DRADETECString(Gid), "objectGID");
            result.setValueForKey(new DRADETECString(metaInfo().entityName()), "objectClassName");
            return result;
        }

        public DRADETECDictionary objectDictionary()
        {
            // Starts from the objectURL so gid and entity name travel with the attributes.
            DRADETECDictionary result = objectURL();
            DRADETECDictionary attributes = new DRADETECDictionary();
            List<string> names = metaInfo().attributes();
            for(int i = 0; i < names.Count; i++)
            {
                // Empty slots are left out of the attributes dictionary; every stored value is
                // cast to string.
                if(_values[i] != null)
                {
                    attributes.setValueForKey(new DRADETECString((string)_values[i]), names[i]);
                }
            }
            result.setValueForKey(attributes, "attributes");
            DRADETECArray actions = new DRADETECArray();
            foreach(IDDEOBaseUpdate update in UpdateActions ?? new List<Object>())
            {
                DRADETECDictionary action = new DRADETECDictionary();
                action.setValueForKey(new DRADETECString(update.Action), "action");
                action.setValueForKey(new DRADETECString(update.JoinName), "joinName");
                // Each Argument must be an IDDEOBase, since only its objectURL is sent for the
                // joined member.
                action.setValueForKey(((IDDEOBase)update.Argument).objectURL(), "objectURL");
                actions.addObject(action);
            }
            result.setValueForKey(actions, "updateActions");
            return result;
        }

        public void addUpdateAction(IDDEOBaseUpdate update)
        {
            if(UpdateActions == null)
            {
                // Created on first use; objectDictionary treats a null list as no pending edits.
                UpdateActions = new List<Object>();
            }
            UpdateActions.Add(update);
        }

        public List<Object> UpdateActions { get; set; }

        public string Gid
        {
            // For the generated classes gid is an attribute, so this goes through the slot lookup
            // and, on set, marks the object dirty when the value changes.
            get { return (string)valueForKey("gid"); }
            set { setValueForKey(value, "gid"); }
        }

        public string LastModifiedDate
        {
            get { return (string)valueForKey("lastModified"); }
        }

        public virtual string DisplayName
        {
            get { return (string)valueForKey("itemDisplayName"); }
            set { setValueForKey(value, "itemDisplayName"); }
        }

        public IDataContext DataContext { get; set; }

        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; NotifyPropertyChanged("IsDirty"); }
        }

        public bool DeferSave { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; NotifyPropertyChanged("IsSelected"); }
        }

        public bool? IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; NotifyPropertyChanged("IsChecked"); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; NotifyPropertyChanged("IsEnabled"); }
        }

        public void NotifyPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if(handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        private static DateTime lastModified(IDDEOBase anObject)
        {
            DateTime result;
            // A missing object, a null date or unparsable text all become DateTime.MinValue, so
            // they compare as oldest.
            return anObject != null && DateTime.TryParse(anObject.LastModifiedDate, out result) ? result : DateTime.MinValue;
        }

        public static int CompareLastModified(IDDEOBase a, IDDEOBase b)
        {
            return lastModified(a).CompareTo(lastModified(b));
        }

        public static int CompareDRADETECString(DRADETECString a, DRADETECString b)
        {
            // Null values count as empty and both sides are upper-cased before an ordinal compare,
            // so "abc" and "ABC" compare equal.
            return string.CompareOrdinal((a.value() ?? "").ToUpper(), (b.value() ?? "").ToUpper());
        }

        public override bool Equals(Object obj)
        {
            IDDEOBase other = obj as IDDEOBase;
            // Two entities are equal by Gid once this one has a Gid; before that only the same
            // instance is equal, and GetHashCode follows the same split.
            if(other != null && Gid != null)
            {
                return Gid == other.Gid;
            }
            return ReferenceEquals(this, obj);
        }

        public override int GetHashCode()
        {
            return Gid != null ? Gid.GetHashCode() : base.GetHashCode();
        }

        public bool isBase64()
        {
            return false;
        }

        public void setIsBase64(bool aValue)
        {
        }

        public void encodeObject(DRADETECEncoder encoder, string ivarName, int shift)
        {
            // Past nesting depth 10 nothing at all is written for this object, which bounds how
            // deep nested entities and arrays are encoded.
            if(shift > 10)
            {
                return;
            }
            List<string> names = metaInfo().attributes();
            encoder.compoundClass(ivarName, metaInfo().entityName(), shift, true);
            for(int i = 0; i < names.Count; i++)
            {
                encoder.encodeValue(_values[i], names[i], shift + 1);
            }
            // Walks from the concrete class up to, but not including, IDDEOBase, writing every
            // non-null DRADETECArray field under its name without the first character, so a field
            // _items is written as items.
            for(Type type = GetType(); type != typeof(IDDEOBase); type = type.BaseType)
            {
                foreach(FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if(field.FieldType == typeof(DRADETECArray) && field.GetValue(this) != null)
                    {
                        encoder.encodeValue(field.GetValue(this), field.Name.Substring(1), shift + 1);
                    }
                }
            }
            encoder.compoundClassEnds(ivarName, shift);
        }

        /// <summary>
        /// The IDDXML gid is routed to Gid, so decoding and DRADETECArray gid lookups use the same
        /// attribute slot.
        /// </summary>
        string IDDXML.gid
        {
            get { return Gid; }
            set { Gid = value; }
        }

        public string toString()
        {
            return DRADETECEncoder.toString(this);
        }
    }
}
