using System;
using System.Collections.Generic;

namespace LS2.Class
{
    /// <summary>
    /// The groups of the label-field catalogue. Their numbers key the group captions in the
    /// language file's [Elements] section.
    /// </summary>
    public enum ElementLabelType
    {
        eltBarcode = 1,
        eltWeight = 2,
        eltPrice = 3,
        eltDate = 4,
        eltTime = 5,
        eltNumber = 6,
        eltText = 7,
        eltMltOther = 8,
        eltImage = 9,
        eltNutrition = 10,
        eltTextCode = 11,
        eltHardwareInfo = 12,
        eltOLDLabel1 = 13,
        eltOLDLabel2 = 14,
        eltOLDLabel3 = 15,
        eltOLDLabel4 = 16,
        eltOLDLabel5 = 17,
        eltOLDLabel6 = 18,
    }

    public enum LabelVersion
    {
        lvM3Label = 0,
        lvOLDLabel = 1,
    }

    /// <summary>
    /// What a field holds besides plain data: free text or an image.
    /// </summary>
    public enum LabelDataOption
    {
        ldoNULL = 0,
        ldoText = 1,
        ldoImage = 2,
    }

    /// <summary>
    /// Field data codes; the image fields use code 8.
    /// </summary>
    public enum OptionD
    {
        termsImage = 8,
    }

    public enum TimeFormatOption
    {
        NULL = 0,
        hhmm = 1,
    }

    public enum DateFormatOption
    {
        NULL = 0,
        YYYYMMDD = 1,
    }

    /// <summary>
    /// One property bar per group type, in the order of ElementLabelType; IndexOf gives a type's
    /// bar.
    /// </summary>
    public class PropertyPeriodBars : List<ElementLabelType>
    {
        public PropertyPeriodBars()
        {
            AddRange((ElementLabelType[])Enum.GetValues(typeof(ElementLabelType)));
        }
    }

    /// <summary>
    /// One label field of the catalogue.
    /// </summary>
    public class ElementItem
    {
        public int Id;
        /// <summary>
        /// The field's data code on the scale, such as 1 for a barcode or 8 for an image.
        /// </summary>
        public int Code;
        public int Index;
        public string Caption;
        public string Value;
        public FontOption Font;
        public int PropertyIndex;
        public bool AutoSize;
        public int Width;
        public int Height;
        public LabelDataOption DataOption;
        public bool Visible;
        public bool ShowUnit;
        public TimeFormatOption TimeFormat;
        public DateFormatOption DateFormat;
    }

    /// <summary>
    /// One group of the catalogue and its place in the editor's field list.
    /// </summary>
    public class ElementItems : List<ElementItem>
    {
        public ElementLabelType Type;
        public string Caption;
        public int Row;
        public int Index;
        public int X;
        public int Y;
        public LabelVersion LVersion;

        public ElementItems(ElementLabelType type, string caption, int row, int index)
        {
            Type = type;
            Caption = caption;
            Row = row;
            Index = index;
        }

        public ElementItem Add(int id, int code, int index, string caption, string value, int font, int propertyindex)
        {
            return Add(id, code, index, caption, value, font, propertyindex, true, 50, 30);
        }

        public ElementItem Add(int id, int code, int index, string caption, string value, int font, int propertyindex, bool autosize, int width, int height)
        {
            return Add(id, code, index, caption, value, font, propertyindex, autosize, width, height, LabelDataOption.ldoNULL, true);
        }

        public ElementItem Add(int id, int code, int index, string caption, string value, int font, int propertyindex, bool autosize, int width, int height, LabelDataOption dataoption, bool visible)
        {
            ElementItem item = new ElementItem();
            item.Id = id;
            item.Code = code;
            item.Index = index;
            item.Caption = caption;
            item.Value = value;
            item.Font = (FontOption)font;
            item.PropertyIndex = propertyindex;
            item.AutoSize = autosize;
            item.Width = width;
            item.Height = height;
            item.DataOption = dataoption;
            item.Visible = visible;
            base.Add(item);
            return item;
        }

        /// <summary>
        /// Sets the unit switch and the time and date formats of every field of the group.
        /// </summary>
        public void InitProperty(bool showunit, TimeFormatOption timeformat = TimeFormatOption.NULL, DateFormatOption dateformat = DateFormatOption.NULL)
        {
            foreach (ElementItem item in this)
            {
                item.ShowUnit = showunit;
                item.TimeFormat = timeformat;
                item.DateFormat = dateformat;
            }
        }
    }
}
