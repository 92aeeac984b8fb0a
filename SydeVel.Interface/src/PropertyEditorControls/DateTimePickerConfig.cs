using System;

namespace SydeVel.Interface.PropertyEditorControls
{
    /// <summary>
    /// Settings of a date/time picker custom property. The Studio's property wizard writes it, through
    /// SydeVel.IO.Serialization.Serialize (XmlSerializer), into the property's InputMask; the object type
    /// editor and the properties editor read it back with Deserialize and set up their DateTimeInput
    /// from it. XmlSerializer needs the public parameterless constructor and public read/write
    /// properties.
    /// </summary>
    [Serializable]
    public class DateTimePickerConfig
    {
        private DateTimeTypes _DateTimeType;
        private string _CustomFormat;
        private bool _ShowUpDown;
        private bool _ShowButtonDropDown;
        private bool _ShowButtonClear;

        /// <summary>
        /// Starts as a plain short date picker with its drop-down button, as a new DateTimeInput shows.
        /// </summary>
        public DateTimePickerConfig()
        {
            _DateTimeType = DateTimeTypes.SHORT_DATE_TIME;
            _CustomFormat = "";
            _ShowUpDown = false;
            _ShowButtonDropDown = true;
            _ShowButtonClear = false;
        }

        /// <summary>
        /// Display format; the callers cast it by number to DevComponents' eDateTimePickerFormat.
        /// </summary>
        public DateTimeTypes DateTimeType
        {
            get { return _DateTimeType; }
            set { _DateTimeType = value; }
        }

        /// <summary>
        /// Format pattern used when DateTimeType is CUSTOM.
        /// </summary>
        public string CustomFormat
        {
            get { return _CustomFormat; }
            set { _CustomFormat = value; }
        }

        public bool ShowUpDown
        {
            get { return _ShowUpDown; }
            set { _ShowUpDown = value; }
        }

        public bool ShowButtonDropDown
        {
            get { return _ShowButtonDropDown; }
            set { _ShowButtonDropDown = value; }
        }

        public bool ShowButtonClear
        {
            get { return _ShowButtonClear; }
            set { _ShowButtonClear = value; }
        }
    }
}
