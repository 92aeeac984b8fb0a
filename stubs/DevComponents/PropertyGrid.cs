// Stand-in for the DevComponents control suite (DotNetBar AdvPropertyGrid): a property grid that
// shows its SelectedObject through a WinForms PropertyGrid. PropertySettings (display name,
// description, read-only, hidden, UITypeEditor, ValueEditor) are applied through a type-descriptor
// wrapper around the selected object, and the grid's events take part where the real one raises
// them: ConvertPropertyValueToString / ConvertFromStringToPropertyValue / ProvidePropertyValueList
// through a type converter, ProvideUITypeEditor when an editor is asked for, and
// ValidatePropertyValue / PropertyValueChanging / PropertyValueChanged when a value is set.
// A PropertyValueEditor (the inline editors the Studio derives) is shown in the value's drop-down.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevComponents.DotNetBar
{
    /// <summary>An editor control the grid hosts for a value (implemented by controls).</summary>
    public interface IPropertyValueEditor
    {
        Font EditorFont { get; set; }
        bool IsEditorFocused { get; }
        void FocusEditor();
        object EditValue { get; set; }
        event EventHandler EditValueChanged;
    }

    /// <summary>Makes the editor control for a property value.</summary>
    public abstract class PropertyValueEditor
    {
        /// <summary>Creates the editor used to edit the value of the property on the target object.</summary>
        public abstract IPropertyValueEditor CreateEditor(PropertyDescriptor propertyDescriptor, object targetObject);
    }

    /// <summary>Integer value editor (an up-down box, optionally bounded).</summary>
    public class PropertyIntegerEditor : PropertyValueEditor
    {
        public PropertyIntegerEditor() { }
        public PropertyIntegerEditor(bool showUpDown) { ShowUpDown = showUpDown; }
        public PropertyIntegerEditor(int minValue, int maxValue) { MinValue = minValue; MaxValue = maxValue; }
        public bool ShowUpDown { get; set; } = true;
        public int MinValue { get; set; } = int.MinValue;
        public int MaxValue { get; set; } = int.MaxValue;
        public override IPropertyValueEditor CreateEditor(PropertyDescriptor propertyDescriptor, object targetObject)
        {
            return new IntegerValueEditor { Minimum = MinValue, Maximum = MaxValue, Width = 120 };
        }
        private sealed class IntegerValueEditor : NumericUpDown, IPropertyValueEditor
        {
            public Font EditorFont { get { return Font; } set { Font = value; } }
            public bool IsEditorFocused { get { return Focused; } }
            public void FocusEditor() { Focus(); }
            public object EditValue
            {
                get { return (int)Value; }
                set { decimal d = value == null ? 0 : Convert.ToDecimal(value); Value = Math.Max(Minimum, Math.Min(Maximum, d)); }
            }
            public event EventHandler EditValueChanged;
            protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); var h = EditValueChanged; if (h != null) h(this, e); }
        }
    }

    /// <summary>Date/time value editor.</summary>
    public class PropertyDateTimeEditor : PropertyValueEditor
    {
        public PropertyDateTimeEditor() { }
        public PropertyDateTimeEditor(Editors.eDateTimePickerFormat format) { Format = format; }
        public Editors.eDateTimePickerFormat Format { get; set; } = Editors.eDateTimePickerFormat.Short;
        public string CustomFormat { get; set; }
        public bool ShowUpDown { get; set; }
        public override IPropertyValueEditor CreateEditor(PropertyDescriptor propertyDescriptor, object targetObject)
        {
            var e = new DateValueEditor { Width = 160 };
            e.Format = Format;
            e.CustomFormat = CustomFormat;
            e.ShowUpDown = ShowUpDown;
            return e;
        }
        private sealed class DateValueEditor : Editors.DateTimeAdv.DateTimeInput, IPropertyValueEditor
        {
            public Font EditorFont { get { return Font; } set { Font = value; } }
            public bool IsEditorFocused { get { return Focused; } }
            public void FocusEditor() { Focus(); }
            public object EditValue
            {
                get { return Value; }
                set { if (value is DateTime) Value = (DateTime)value; else if (value != null) { DateTime d; if (DateTime.TryParse(value.ToString(), out d)) Value = d; } }
            }
            public event EventHandler EditValueChanged;
            protected override void OnValueChanged(EventArgs eventargs) { base.OnValueChanged(eventargs); var h = EditValueChanged; if (h != null) h(this, eventargs); }
        }
    }

    /// <summary>Slider value editor for integers.</summary>
    public class PropertySliderEditor : PropertyValueEditor
    {
        public PropertySliderEditor() { }
        public PropertySliderEditor(int minValue, int maxValue) { MinValue = minValue; MaxValue = maxValue; }
        public PropertySliderEditor(int minValue, int maxValue, bool labelVisible, int step) : this(minValue, maxValue) { LabelVisible = labelVisible; Step = step; }
        public int MinValue { get; set; }
        public int MaxValue { get; set; } = 100;
        internal bool LabelVisible { get; set; } = true;
        public int Step { get; set; } = 1;
        public override IPropertyValueEditor CreateEditor(PropertyDescriptor propertyDescriptor, object targetObject)
        {
            return new SliderValueEditor(this);
        }
        private sealed class SliderValueEditor : Panel, IPropertyValueEditor
        {
            private readonly TrackBar _bar;
            private readonly Label _label;
            public SliderValueEditor(PropertySliderEditor owner)
            {
                Size = new Size(220, 28);
                _bar = new TrackBar { Minimum = owner.MinValue, Maximum = Math.Max(owner.MinValue, owner.MaxValue), SmallChange = Math.Max(1, owner.Step), LargeChange = Math.Max(1, owner.Step * 10), TickStyle = TickStyle.None, Dock = DockStyle.Fill, AutoSize = false };
                _label = new Label { Dock = DockStyle.Right, Width = 50, TextAlign = ContentAlignment.MiddleRight, Visible = owner.LabelVisible };
                _bar.ValueChanged += (s, e) => { _label.Text = _bar.Value.ToString(); var h = EditValueChanged; if (h != null) h(this, e); };
                Controls.Add(_bar); Controls.Add(_label);
                _label.Text = _bar.Value.ToString();
            }
            public Font EditorFont { get { return Font; } set { Font = value; } }
            public bool IsEditorFocused { get { return _bar.Focused; } }
            public void FocusEditor() { _bar.Focus(); }
            public object EditValue
            {
                get { return _bar.Value; }
                set { int v = value == null ? _bar.Minimum : Convert.ToInt32(value); _bar.Value = Math.Max(_bar.Minimum, Math.Min(_bar.Maximum, v)); }
            }
            public event EventHandler EditValueChanged;
        }
    }

    /// <summary>How the grid treats one property.</summary>
    public class PropertySettings
    {
        public PropertySettings() { }
        public PropertySettings(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public bool ReadOnly { get; set; }
        public bool Visible { get; set; } = true;
        public ElementStyle Style { get; set; }
        public ElementStyle ReadOnlyStyle { get; set; }
        public UITypeEditor UITypeEditor { get; set; }
        public PropertyValueEditor ValueEditor { get; set; }
        public TypeConverter TypeConverter { get; set; }
        public PropertyDescriptor PropertyDescriptor { get; set; }
        public object Tag { get; set; }
        public override string ToString() { return PropertyName; }
    }

    /// <summary>The settings of a grid; entries are matched by property name.</summary>
    public class PropertySettingsCollection : CollectionBase
    {
        public PropertySettings this[int index] { get { return (PropertySettings)List[index]; } set { List[index] = value; } }
        /// <summary>The last setting added for the property, or null.</summary>
        public PropertySettings this[string propertyName]
        {
            get { for (int i = Count - 1; i >= 0; i--) if (this[i].PropertyName == propertyName) return this[i]; return null; }
        }
        public int Add(PropertySettings settings) { return List.Add(settings); }
        public void AddRange(PropertySettings[] settings) { foreach (var s in settings) Add(s); }
        public void Insert(int index, PropertySettings settings) { List.Insert(index, settings); }
        public void Remove(PropertySettings settings) { int i = IndexOf(settings); if (i >= 0) RemoveAt(i); }
        /// <summary>True when a setting for the same property name is held.</summary>
        public bool Contains(PropertySettings settings) { return IndexOf(settings) >= 0; }
        /// <summary>Index of the setting itself, else of the first setting for the same property name.</summary>
        public int IndexOf(PropertySettings settings)
        {
            if (settings == null) return -1;
            int i = List.IndexOf(settings);
            if (i >= 0) return i;
            for (int j = 0; j < Count; j++) if (this[j].PropertyName == settings.PropertyName) return j;
            return -1;
        }
        public bool Contains(string propertyName) { return this[propertyName] != null; }
    }

    public delegate void ConvertValueEventHandler(object sender, ConvertValueEventArgs e);
    public class ConvertValueEventArgs : EventArgs
    {
        public ConvertValueEventArgs(string stringValue, object typedValue, string propertyName, object targetObject, PropertyDescriptor propertyDescriptor)
        {
            StringValue = stringValue; TypedValue = typedValue; PropertyName = propertyName; TargetObject = targetObject; PropertyDescriptor = propertyDescriptor;
        }
        public string StringValue { get; set; }
        public object TypedValue { get; set; }
        public bool IsConverted { get; set; }
        public string PropertyName { get; private set; }
        public object TargetObject { get; private set; }
        public PropertyDescriptor PropertyDescriptor { get; private set; }
    }

    public delegate void PropertyValueListEventHandler(object sender, PropertyValueListEventArgs e);
    public class PropertyValueListEventArgs : EventArgs
    {
        public PropertyValueListEventArgs(string propertyName, object targetObject, PropertyDescriptor propertyDescriptor)
        {
            PropertyName = propertyName; TargetObject = targetObject; PropertyDescriptor = propertyDescriptor;
        }
        public List<string> ValueList { get; set; }
        public bool IsListValid { get; set; }
        public string PropertyName { get; private set; }
        public object TargetObject { get; private set; }
        public PropertyDescriptor PropertyDescriptor { get; private set; }
    }

    public delegate void ProvideUITypeEditorEventHandler(object sender, ProvideUITypeEditorEventArgs e);
    public class ProvideUITypeEditorEventArgs : EventArgs
    {
        public ProvideUITypeEditorEventArgs(string propertyName, PropertyDescriptor propertyDescriptor, UITypeEditor editor)
        {
            PropertyName = propertyName; PropertyDescriptor = propertyDescriptor; UITypeEditor = editor;
        }
        public string PropertyName { get; private set; }
        public PropertyDescriptor PropertyDescriptor { get; private set; }
        public UITypeEditor UITypeEditor { get; set; }
        public bool EditorSpecified { get; set; }
    }

    public delegate void ValidatePropertyValueEventHandler(object sender, ValidatePropertyValueEventArgs e);
    public class ValidatePropertyValueEventArgs : CancelEventArgs
    {
        public ValidatePropertyValueEventArgs(string propertyName, object newValue, object targetObject, PropertyDescriptor propertyDescriptor)
        {
            PropertyName = propertyName; NewValue = newValue; TargetObject = targetObject; PropertyDescriptor = propertyDescriptor;
        }
        public string PropertyName { get; private set; }
        public object NewValue { get; private set; }
        public object TargetObject { get; private set; }
        public PropertyDescriptor PropertyDescriptor { get; private set; }
        public string Message { get; set; }
    }

    public delegate void PropertyValueChangingEventHandler(object sender, PropertyValueChangingEventArgs e);
    public class PropertyValueChangingEventArgs : EventArgs
    {
        public PropertyValueChangingEventArgs(string propertyName, object newValue, object targetObject, PropertyDescriptor propertyDescriptor)
        {
            PropertyName = propertyName; NewValue = newValue; TargetObject = targetObject; PropertyDescriptor = propertyDescriptor;
        }
        public string PropertyName { get; private set; }
        public object NewValue { get; private set; }
        public object TargetObject { get; private set; }
        public PropertyDescriptor PropertyDescriptor { get; private set; }
        /// <summary>Set by a handler that stored the value itself; the grid then does not set it.</summary>
        public bool Handled { get; set; }
    }

    /// <summary>A property row of the grid (kept in PropertyTree).</summary>
    public class PropertyNode : AdvTree.Node
    {
        private readonly AdvPropertyGrid _grid;
        internal PropertyNode(AdvPropertyGrid grid, PropertyDescriptor pd) : base(pd.DisplayName)
        {
            _grid = grid; PropertyDescriptor = pd; Name = pd.Name;
        }
        public PropertyDescriptor PropertyDescriptor { get; private set; }
        public string PropertyName { get { return PropertyDescriptor.Name; } }
        public bool IsReadOnly { get { return PropertyDescriptor.IsReadOnly; } }
        /// <summary>Selects the property in the grid so it stands out.</summary>
        public void StartHighlight() { StartHighlight(Color.Empty); }
        public void StartHighlight(Color color) { _grid.SelectGridItem(PropertyDescriptor.Name); }
    }

    /// <summary>The advanced property grid.</summary>
    [ToolboxItem(true)]
    public class AdvPropertyGrid : UserControl, ISupportInitialize
    {
        private readonly InnerGrid _grid;
        private readonly Bar _toolbar;
        private readonly AdvTree.AdvTree _propertyTree = new AdvTree.AdvTree();
        private object _selected;
        private ePropertyGridHelpType _helpType = ePropertyGridHelpType.Panel;

        public AdvPropertyGrid()
        {
            _grid = new InnerGrid(this) { Dock = DockStyle.Fill, ToolbarVisible = false, PropertySort = PropertySort.Alphabetical };
            _toolbar = new Bar { Dock = DockStyle.Top, Visible = false };
            Controls.Add(_grid);
            Controls.Add(_toolbar);
            _toolbar.ItemsChanged += (s, e) => UpdateToolbar();
        }

        public event ConvertValueEventHandler ConvertPropertyValueToString;
        public event ConvertValueEventHandler ConvertFromStringToPropertyValue;
        public event PropertyValueListEventHandler ProvidePropertyValueList;
        public event ProvideUITypeEditorEventHandler ProvideUITypeEditor;
        public event ValidatePropertyValueEventHandler ValidatePropertyValue;
        public event PropertyValueChangingEventHandler PropertyValueChanging;
        public event PropertyChangedEventHandler PropertyValueChanged;
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler PropertiesLoaded;

        public PropertySettingsCollection PropertySettings { get; } = new PropertySettingsCollection();
        /// <summary>The toolbar above the grid (shown when it has items).</summary>
        public Bar Toolbar { get { return _toolbar; } }
        public bool ToolbarVisible { get; set; } = true;
        /// <summary>One node per shown property (rebuilt when the selected object is set).</summary>
        public AdvTree.AdvTree PropertyTree { get { return _propertyTree; } }
        public bool SearchBoxVisible { get; set; } = true;
        public Color GridLinesColor { get; set; }
        public string LicenseKey { get; set; }
        public ePropertyGridHelpType HelpType
        {
            get { return _helpType; }
            set { _helpType = value; _grid.HelpVisible = value == ePropertyGridHelpType.HelpText || value == ePropertyGridHelpType.Panel; }
        }
        internal string[] IgnoredProperties { get; set; }

        /// <summary>The object whose properties are shown.</summary>
        public object SelectedObject
        {
            get { return _selected; }
            set
            {
                _selected = value;
                _grid.SelectedObject = value == null ? null : new GridObject(this, value);
                RebuildPropertyTree();
                UpdateToolbar();
                var h = PropertiesLoaded; if (h != null) h(this, EventArgs.Empty);
            }
        }
        public object[] SelectedObjects
        {
            get { return _selected == null ? new object[0] : new[] { _selected }; }
            set { SelectedObject = value == null || value.Length == 0 ? null : value[0]; }
        }

        public override void Refresh() { _grid.Refresh(); base.Refresh(); }

        /// <summary>
        /// Mono's PropertyGrid keeps the object its descriptors' owner names (the selected object, not
        /// this grid's wrapper) and selects that again on Refresh, which it also runs whenever it is
        /// enabled or disabled (around every modal dialog): the wrapper is selected again instead, so
        /// the settings and events stay in force, and the selected row is kept.
        /// </summary>
        private sealed class InnerGrid : PropertyGrid
        {
            private readonly AdvPropertyGrid _owner;
            public InnerGrid(AdvPropertyGrid owner) { _owner = owner; }
            public override void Refresh()
            {
                var item = SelectedGridItem;
                string name = item != null && item.PropertyDescriptor != null ? item.PropertyDescriptor.Name : null;
                SelectedObject = _owner._selected == null ? null : new GridObject(_owner, _owner._selected);
                if (name != null) _owner.SelectGridItem(name);
                Invalidate(true);
                Update();
            }
        }

        /// <summary>The node of the property with the given name, or null.</summary>
        public PropertyNode GetPropertyNode(string propertyName)
        {
            return _propertyTree.Nodes.ToArray().OfType<PropertyNode>().FirstOrDefault(n => n.PropertyName == propertyName);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { UpdateToolbar(); }

        internal void SelectGridItem(string propertyName)
        {
            try
            {
                var root = _grid.SelectedGridItem;
                while (root != null && root.Parent != null) root = root.Parent;
                var item = root == null ? null : Find(root, propertyName);
                if (item != null) _grid.SelectedGridItem = item;
            }
            catch (Exception) { }
        }
        // Nearest the top first, so a property of the selection is found before a property of the same
        // name in one of its expanded properties.
        private static GridItem Find(GridItem root, string name)
        {
            var items = new Queue<GridItem>();
            items.Enqueue(root);
            while (items.Count > 0)
            {
                var item = items.Dequeue();
                if (item.PropertyDescriptor != null && item.PropertyDescriptor.Name == name) return item;
                foreach (GridItem c in item.GridItems) items.Enqueue(c);
            }
            return null;
        }

        private void RebuildPropertyTree()
        {
            _propertyTree.Nodes.Clear();
            if (_selected == null) return;
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(new GridObject(this, _selected)))
            {
                if (!pd.IsBrowsable) continue;
                _propertyTree.Nodes.Add(new PropertyNode(this, pd));
                // The grid shows every value as it loads the properties, so ConvertPropertyValueToString
                // is raised for each (Mono's grid converts no string value itself).
                try { pd.Converter.ConvertToString(pd.GetValue(_selected)); }
                catch (Exception) { }
            }
        }

        private void UpdateToolbar()
        {
            _toolbar.Visible = ToolbarVisible && _toolbar.Items.Count > 0;
        }

        protected override void OnLoad(EventArgs e) { base.OnLoad(e); UpdateToolbar(); }
        protected override void OnLayout(LayoutEventArgs e) { bool v = ToolbarVisible && _toolbar.Items.Count > 0; if (_toolbar.Visible != v) _toolbar.Visible = v; base.OnLayout(e); }

        #region hooks used by the descriptor wrapper
        internal PropertySettings SettingsFor(string name) { return PropertySettings[name]; }

        internal UITypeEditor GetEditor(PropertyDescriptor inner)
        {
            var s = SettingsFor(inner.Name);
            if (s != null && s.UITypeEditor != null) return s.UITypeEditor;
            var h = ProvideUITypeEditor;
            if (h != null)
            {
                var args = new ProvideUITypeEditorEventArgs(inner.Name, inner, null);
                h(this, args);
                if (args.EditorSpecified && args.UITypeEditor != null) return args.UITypeEditor;
            }
            if (s != null && s.ValueEditor != null) return new ValueEditorAdapter(s.ValueEditor, inner);
            return null;
        }

        internal bool TryToString(PropertyDescriptor inner, object component, object value, out string text)
        {
            text = null;
            var h = ConvertPropertyValueToString;
            if (h == null) return false;
            var args = new ConvertValueEventArgs(value == null ? "" : value.ToString(), value, inner.Name, component, inner);
            h(this, args);
            if (!args.IsConverted) return false;
            text = args.StringValue;
            return true;
        }

        internal bool TryFromString(PropertyDescriptor inner, object component, string text, out object value)
        {
            value = null;
            var h = ConvertFromStringToPropertyValue;
            if (h == null) return false;
            var args = new ConvertValueEventArgs(text, null, inner.Name, component, inner);
            h(this, args);
            if (!args.IsConverted) return false;
            value = args.TypedValue;
            return true;
        }

        internal List<string> GetValueList(PropertyDescriptor inner, object component)
        {
            var h = ProvidePropertyValueList;
            if (h == null) return null;
            var args = new PropertyValueListEventArgs(inner.Name, component, inner);
            h(this, args);
            return args.IsListValid ? args.ValueList : null;
        }

        /// <summary>Validates, announces and sets a new value (unless a handler stored it).</summary>
        internal void SetValue(PropertyDescriptor inner, object component, object value)
        {
            var v = ValidatePropertyValue;
            if (v != null)
            {
                var args = new ValidatePropertyValueEventArgs(inner.Name, value, component, inner);
                v(this, args);
                if (args.Cancel) throw new ArgumentException(string.IsNullOrEmpty(args.Message) ? "The value is not valid for " + inner.DisplayName + "." : args.Message);
            }
            var c = PropertyValueChanging;
            bool handled = false;
            if (c != null)
            {
                var args = new PropertyValueChangingEventArgs(inner.Name, value, component, inner);
                c(this, args);
                handled = args.Handled;
            }
            if (!handled) inner.SetValue(component, value);
            var changed = PropertyValueChanged; if (changed != null) changed(this, new PropertyChangedEventArgs(inner.Name));
            var pc = PropertyChanged; if (pc != null) pc(this, new PropertyChangedEventArgs(inner.Name));
        }
        #endregion

        /// <summary>The selected object as the PropertyGrid sees it: its properties with the settings applied.</summary>
        private sealed class GridObject : ICustomTypeDescriptor
        {
            private readonly AdvPropertyGrid _owner;
            private readonly object _target;
            public GridObject(AdvPropertyGrid owner, object target) { _owner = owner; _target = target; }
            public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(_target); }
            public string GetClassName() { return TypeDescriptor.GetClassName(_target); }
            public string GetComponentName() { return TypeDescriptor.GetComponentName(_target); }
            public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(_target); }
            public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(_target); }
            public PropertyDescriptor GetDefaultProperty() { return null; }
            public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(_target, editorBaseType); }
            public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(_target); }
            public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(_target, attributes); }
            public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
            public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                var inner = attributes == null ? TypeDescriptor.GetProperties(_target) : TypeDescriptor.GetProperties(_target, attributes);
                var list = new List<PropertyDescriptor>();
                foreach (PropertyDescriptor pd in inner)
                {
                    if (pd == null) continue;
                    var s = _owner.SettingsFor(pd.Name);
                    if (s != null && !s.Visible) continue;
                    if (_owner.IgnoredProperties != null && _owner.IgnoredProperties.Contains(pd.Name)) continue;
                    list.Add(new GridPropertyDescriptor(_owner, pd));
                }
                return new PropertyDescriptorCollection(list.ToArray());
            }
            public object GetPropertyOwner(PropertyDescriptor pd) { return _target; }
        }

        private sealed class GridPropertyDescriptor : PropertyDescriptor
        {
            private readonly AdvPropertyGrid _owner;
            private readonly PropertyDescriptor _inner;
            public GridPropertyDescriptor(AdvPropertyGrid owner, PropertyDescriptor inner) : base(inner) { _owner = owner; _inner = inner; }
            private PropertySettings S { get { return _owner.SettingsFor(_inner.Name); } }
            public override string DisplayName { get { var s = S; return s != null && !string.IsNullOrEmpty(s.DisplayName) ? s.DisplayName : _inner.DisplayName; } }
            public override string Description { get { var s = S; return s != null && s.Description != null ? s.Description : _inner.Description; } }
            public override string Category { get { var s = S; return s != null && !string.IsNullOrEmpty(s.Category) ? s.Category : _inner.Category; } }
            public override bool IsReadOnly { get { var s = S; return (s != null && s.ReadOnly) || _inner.IsReadOnly || _inner.Attributes.Contains(ReadOnlyAttribute.Yes); } }
            public override bool IsBrowsable { get { return _inner.IsBrowsable; } }
            public override Type ComponentType { get { return _inner.ComponentType; } }
            public override Type PropertyType { get { return _inner.PropertyType; } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return true; }
            public override object GetValue(object component) { return _inner.GetValue(Unwrap(component)); }
            public override void SetValue(object component, object value) { _owner.SetValue(_inner, Unwrap(component), value); }
            public override object GetEditor(Type editorBaseType)
            {
                if (editorBaseType == typeof(UITypeEditor))
                {
                    var e = _owner.GetEditor(_inner);
                    if (e != null) return e;
                }
                return _inner.GetEditor(editorBaseType);
            }
            public override TypeConverter Converter
            {
                get
                {
                    var s = S;
                    var baseConverter = s != null && s.TypeConverter != null ? s.TypeConverter : _inner.Converter;
                    return new EventConverter(_owner, _inner, baseConverter);
                }
            }
            private static object Unwrap(object component)
            {
                var g = component as GridObject;
                return g == null ? component : g.GetPropertyOwner(null);
            }
        }

        /// <summary>Converts values through the grid's conversion and value-list events, else the property's converter.</summary>
        private sealed class EventConverter : TypeConverter
        {
            private readonly AdvPropertyGrid _owner;
            private readonly PropertyDescriptor _pd;
            private readonly TypeConverter _base;
            public EventConverter(AdvPropertyGrid owner, PropertyDescriptor pd, TypeConverter baseConverter) { _owner = owner; _pd = pd; _base = baseConverter ?? new TypeConverter(); }
            private object Target(ITypeDescriptorContext context) { return context == null ? _owner.SelectedObject : (context.Instance is ICustomTypeDescriptor ? ((ICustomTypeDescriptor)context.Instance).GetPropertyOwner(_pd) : context.Instance); }

            // Any value is taken: a UITypeEditor's own value (say a DropDownListProperty for a
            // property typed List<string>) is set as the editor returns it, as the real grid sets it.
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                return true;
            }
            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            {
                return destinationType == typeof(string) || _base.CanConvertTo(context, destinationType);
            }
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                var text = value as string;
                if (text != null)
                {
                    object typed;
                    if (_owner.TryFromString(_pd, Target(context), text, out typed)) return typed;
                    if (_pd.PropertyType == typeof(string)) return text;
                }
                else if (value != null && !_base.CanConvertFrom(context, value.GetType())) return value;
                return _base.ConvertFrom(context, culture, value);
            }
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string))
                {
                    string s;
                    if (_owner.TryToString(_pd, Target(context), value, out s)) return s;
                }
                return _base.ConvertTo(context, culture, value, destinationType);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return _owner.GetValueList(_pd, Target(context)) != null || _base.GetStandardValuesSupported(context);
            }
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return _owner.GetValueList(_pd, Target(context)) != null || _base.GetStandardValuesExclusive(context);
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var list = _owner.GetValueList(_pd, Target(context));
                if (list == null) return _base.GetStandardValues(context);
                var values = new ArrayList();
                foreach (var s in list)
                {
                    object typed;
                    values.Add(_owner.TryFromString(_pd, Target(context), s, out typed) ? typed : s);
                }
                return new StandardValuesCollection(values);
            }
            public override bool GetPropertiesSupported(ITypeDescriptorContext context) { return _base.GetPropertiesSupported(context); }
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) { return _base.GetProperties(context, value, attributes); }
            public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) { return _base.GetCreateInstanceSupported(context); }
            public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues) { return _base.CreateInstance(context, propertyValues); }
            public override bool IsValid(ITypeDescriptorContext context, object value) { return _base.IsValid(context, value); }
        }

        /// <summary>Shows a PropertyValueEditor's control in the value's drop-down.</summary>
        private sealed class ValueEditorAdapter : UITypeEditor
        {
            private readonly PropertyValueEditor _editor;
            private readonly PropertyDescriptor _pd;
            public ValueEditorAdapter(PropertyValueEditor editor, PropertyDescriptor pd) { _editor = editor; _pd = pd; }
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) { return UITypeEditorEditStyle.DropDown; }
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                var svc = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                object target = context == null ? null : context.Instance;
                var gobj = target as ICustomTypeDescriptor;
                if (gobj != null) target = gobj.GetPropertyOwner(_pd);
                var editor = _editor.CreateEditor(_pd, target);
                var control = editor as Control;
                if (svc == null || control == null) return value;
                try { editor.EditValue = value; } catch (Exception) { }
                svc.DropDownControl(control);
                object result;
                try { result = editor.EditValue; } catch (Exception) { result = value; }
                control.Dispose();
                return result;
            }
        }
    }
}
