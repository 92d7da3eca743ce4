/*
 * Adapts the inherited set data to ISet. Display name and description map onto inherited fields,
 * and font membership goes through the inherited array-based methods. On/off options are kept as
 * '0' or '1' characters in the itemFlags string.
 */
using System;
using System.Collections.Generic;
using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;
using DataContextInterfaces;


namespace cayenne.fapserver
{
    public class FASet : cayenne.fapserver.auto._FASet, ISet
    {
        public FASet()
        {
        }
        
        /// <summary>
        /// These five properties are auto-properties of this class, held apart from the inherited
        /// fields.
        /// </summary>
        public bool IsServerSet { get; set; }
        public bool IsExpanded { get;set;}
        public bool IsImportSet { get; set; }
        public bool IsSmartSet { get; set; }
        public string ParentId { get; set; }

        #region ISet Members

        public override string DisplayName{ get { return itemDisplayName; } set { itemDisplayName = value; } }
        public string Description { get { return itemDescription; } set { itemDescription = value; } }

        /// <summary>
        /// Stored as the character at position 4 of itemFlags; setting it also raises a change
        /// notification named IsStartup.
        /// </summary>
        public bool IsStartup { 
            get { return FlagAtIndex(4); }
            set { SetFlagAtIndex(value, 4); NotifyPropertyChanged("IsStartup"); }
        }

        public string ItemFlags { 
            get{return itemFlags;}
            set{itemFlags = value;}
        }

        /// <summary>
        /// Only a '1' at that position gives true; a null or empty string, an index at or past its
        /// end, or any other character gives false.
        /// </summary>
        public bool FlagAtIndex(int flag)
        {
            bool booleanValue = false;

            if (!String.IsNullOrEmpty(itemFlags) && flag < itemFlags.Length)
            {
                String charValue = itemFlags.Substring(flag, 1);
                booleanValue = (charValue == "1" ? true : false);
            }

            return booleanValue;
        }

        /// <summary>
        /// A null, empty or shorter-than-32 itemFlags is first replaced by 32 '0' characters,
        /// dropping any shorter existing flags, and index must be below the string's length. For
        /// example, SetFlagAtIndex(true, 4) on null gives 00001 followed by 27 zeros.
        /// </summary>
        public void SetFlagAtIndex(bool value, int index)
        {
            if (String.IsNullOrEmpty(itemFlags) || itemFlags.Length < 32)
            {
                itemFlags = String.Format("{0:D32}", 0);
            }

            // convert string to char array, set the bit, and turn it back to string    
            char[] chars = itemFlags.ToCharArray();
            chars[index] = value ? '1' : '0';
            itemFlags = new String(chars);
        }

        public void RemoveFromFonts(IFont font)
        {
            removeFromFonts(DRADETECArray.arrayWithObject(font));
        }

        public void AddToFonts(IFont font)
        {
            addToFonts(DRADETECArray.arrayWithObject(font));
        }

        public string SetSearchDesc { get; set; }
        #endregion
    }
}
