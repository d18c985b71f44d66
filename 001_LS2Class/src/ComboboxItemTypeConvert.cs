using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace LS2.Class
{
    /// <summary>
    /// PropertyGrid converter that shows a stored value as a system string of the current
    /// language. _hash maps each stored value to a position in Pub.systemstringdefine1, and the
    /// subclass fills it in GetConvertHash.
    /// </summary>
    public abstract class ComboboxItemTypeConvert : TypeConverter
    {
        protected Hashtable _hash = new Hashtable();

        public ComboboxItemTypeConvert()
        {
            GetConvertHash();
        }

        public abstract void GetConvertHash();

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList keys = new ArrayList(_hash.Keys);
            keys.Sort();
            return new StandardValuesCollection(keys);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// A value with no entry, or whose string is not loaded, shows as itself.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && _hash.ContainsKey(value))
            {
                int pos = (int)_hash[value];
                if (pos >= 0 && pos < Pub.systemstringdefine1.Count) return Pub.systemstringdefine1[pos].Text;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Turns a shown text back into the stored value whose string it is.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                foreach (DictionaryEntry e in _hash)
                {
                    int pos = (int)e.Value;
                    if (pos >= 0 && pos < Pub.systemstringdefine1.Count && Pub.systemstringdefine1[pos].Text == (string)value) return e.Key;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
