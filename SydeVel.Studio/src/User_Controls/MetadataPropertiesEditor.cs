/*
 * Shows one repository object, settings object or custom property in an advanced property grid,
 * and saves each edited value as soon as the grid validates it. A caller first sets Object,
 * MetadataObject or CustomProperty and then calls Initialize with a display type. Initialize
 * chooses what the grid selects, which rows are read-only, and hooks the change event. The grid's
 * conversion, value list and editor events control how values are displayed and which editor
 * opens. The validation handler then writes the accepted value back through a Repository, or to
 * the configuration file for the settings view. After a custom property is saved, it is reloaded
 * and passed to OnCustomPropertyPropertiesChanged.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.MetaModel;
using SydeVel.Studio.Security;
using SydeVel.Studio.User_Controls.UITypeEditors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Design;

#endregion

namespace SydeVel.Studio.User_Controls
{
    /// <summary>
    /// Property grid control that shows one kind of repository or settings object and saves each
    /// edit as it is validated. Read-only rules come from the security flags passed to Initialize.
    /// </summary>
    public class MetadataPropertiesEditor : UserControl
    {
        #region DomainPropertyTypesToDisplay enum

        /// <summary>
        /// Chooses both the object that Initialize places in the grid and the branch of the
        /// validation handler that saves an edit. PropertyProperties has no setup branch in
        /// Initialize, so for that value the grid keeps its previous selection, while edits are
        /// still saved as a Property.
        /// </summary>
        public enum DomainPropertyTypesToDisplay
        {
            ObjectProperties,
            PropertyProperties,
            SystemConfiguration,
            CategoryProperties,
            ObjectTypeProperties,
            ObjectTypePropertiesEditMode,
            MetadataSource,
            MetadataCatalog,
            Domain,
            SecurityGroup,
            SecurityLogin,
            CustomProperties
        }

        #endregion

        /// <summary>
        /// Shown in the grid in place of true and false for every bool property, in both the
        /// display conversion and the drop-down list.
        /// </summary>
        private const string Text_Yes = "Yes";
        private const string Text_No = "No";
        /// <summary>
        /// Backing field for Object. The grid is given this same instance, so the reflection writes
        /// in the save handler change the caller's object directly.
        /// </summary>
        private object _Object;

        /// <summary>
        /// The object shown for every display type other than object, custom property and system
        /// configuration.
        /// </summary>
        public object Object
        {
            get { return _Object; }
            set { _Object = value; }
        }

        /// <summary>
        /// The object for the ObjectProperties view. Its ID and ObjectTypeID choose which custom
        /// properties are loaded and locked. Edits to built-in properties are written straight into
        /// this instance before it is saved.
        /// </summary>
        public MetadataObject MetadataObject
        {
            get { return _MetadataObject; }
            set { _MetadataObject = value; }
        }

        /// <summary>
        /// The custom property for the CustomProperties view. The validation handler replaces it
        /// with a freshly loaded copy after each save, so a reference the caller kept earlier no
        /// longer matches what this getter returns.
        /// </summary>
        public CustomProperty CustomProperty
        {
            get { return _CustomProperty; }
            set { _CustomProperty = value; }
        }

        #region CustomPropertyPropertiesChanged delegate

        /// <summary>
        /// Raised after a custom property is saved, with the copy reloaded from the repository.
        /// </summary>
        public delegate void CustomPropertyPropertiesChanged(CustomProperty customProperty);

        #endregion

        /// <summary>
        /// Pointed at the same grid as advPropertyGrid_PropertyEditor on each Initialize. The code
        /// in this class reads and writes the grid through the public field.
        /// </summary>
        private DevComponents.DotNetBar.AdvPropertyGrid Editor;
        /// <summary>
        /// Created in InitializeComponent and wired there to the handlers below. All setup,
        /// settings and saving in this class go through this field.
        /// </summary>
        public AdvPropertyGrid advPropertyGrid_PropertyEditor;
        /// <summary>
        /// Flags from the last Initialize call. They are tested with HasFlag, so several locks can
        /// be combined in one value.
        /// </summary>
        private SecurityDisableFlags SecurityDisable;
        /// <summary>
        /// Replaced by a new Repository on each Initialize. Every save and every custom property
        /// lookup in this class uses the current instance.
        /// </summary>
        private Repository repository;
        /// <summary>
        /// Passed to every custom property lookup in this class, and created with ExcludeDeleted
        /// mode.
        /// </summary>
        private RepositoryQueryResultArgs _NavigatorRepositoryQueryResultArgs;
        /// <summary>
        /// Remembered from Initialize so the validation handler knows which save branch to take for
        /// the object now shown.
        /// </summary>
        private DomainPropertyTypesToDisplay _DisplayType;
        private IContainer components = null;
        private TextBoxX textBoxX1;
        /// <summary>
        /// Starts as an empty MetadataObject, so the object view has an instance to read if no
        /// caller has assigned one yet.
        /// </summary>
        private MetadataObject _MetadataObject = new MetadataObject();
        private CustomProperty _CustomProperty = new CustomProperty();
        /// <summary>
        /// Only the CustomProperties view raises this event, once for each accepted edit whose
        /// property name is found in the repository.
        /// </summary>
        public event CustomPropertyPropertiesChanged OnCustomPropertyPropertiesChanged;

        /// <summary>
        /// Builds the grid and wires its events. The grid has no selected object until Initialize
        /// runs.
        /// </summary>
        public MetadataPropertiesEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the grid for one display type and must run again after Object, MetadataObject or
        /// CustomProperty is set, because those are only read here. The defaults give the object
        /// view with no security limits. It always returns true; failures surface as exceptions.
        /// </summary>
        public bool Initialize(DomainPropertyTypesToDisplay DisplayType = DomainPropertyTypesToDisplay.ObjectProperties,
            SecurityDisableFlags securityDisableFlags = SecurityDisableFlags.none)
        {
            // Stored first because the branches below read it when deciding which rows to lock.
            SecurityDisable = securityDisableFlags;
            // Each call replaces the repository, so every later save and lookup uses this new
            // instance.
            repository = new Repository();
            Editor = advPropertyGrid_PropertyEditor;
            var PPS = new PropertySettings();
            // Built before the branches, so the object view's lookup here and the later saves use
            // the same deleted-item mode.
            _NavigatorRepositoryQueryResultArgs =
                new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted);
            // Saved before any branch runs. If a branch throws, this display type is still the one
            // the validation handler uses afterwards.
            _DisplayType = DisplayType;
            // Exactly one branch runs. A display type with no branch here, such as
            // PropertyProperties, leaves the grid's selection as it was but still gets the event
            // hookup at the end.
            if (DisplayType == DomainPropertyTypesToDisplay.SystemConfiguration)
            {
                // Selects Configuration.Settings itself, so the Object property plays no part in
                // this view.
                InitializeConfigurationProperties();
            }
            else if (DisplayType == DomainPropertyTypesToDisplay.CustomProperties)
            {
                // Custom property view wraps the current _CustomProperty. Assigning SelectedObject
                // again after hiding the search box makes the grid reload with that setting.
                var VirtualPropertiesObject1 = new VirtualPropertiesObject(_CustomProperty);
                advPropertyGrid_PropertyEditor.SelectedObject = VirtualPropertiesObject1;
                advPropertyGrid_PropertyEditor.SearchBoxVisible = false;
                advPropertyGrid_PropertyEditor.SelectedObject = VirtualPropertiesObject1;
            }
            else if (DisplayType == DomainPropertyTypesToDisplay.ObjectProperties)
            {
                // Previous settings are cleared so read-only flags from an earlier object do not
                // carry over to this one.
                advPropertyGrid_PropertyEditor.PropertySettings.Clear();
                // Wraps _MetadataObject together with the repository and the query mode. The grid
                // shows this wrapper, not the metadata object directly.
                var virtualPropertiesObject = new VirtualPropertiesObject(_MetadataObject, repository,
                    _NavigatorRepositoryQueryResultArgs);
                advPropertyGrid_PropertyEditor.SelectedObject = virtualPropertiesObject;
                advPropertyGrid_PropertyEditor.SearchBoxVisible = false;
                // Uses the same lookup as the save path, keyed on the object's ID and type ID, so
                // the locks cover the same custom properties that a save can match.
                CustomProperties Cps = repository.GetCustomProperties(_MetadataObject.ID, _MetadataObject.ObjectTypeID,
                    _NavigatorRepositoryQueryResultArgs);
                foreach (CustomProperty cpc in Cps)
                {
                    // A custom property is locked if it is disabled, read-only, or if security
                    // disables custom properties as a whole.
                    if (cpc.Disabled || cpc.ReadOnly || SecurityDisable.HasFlag(SecurityDisableFlags.CustomProperties))
                    {
                        // The key comes from CustomPropertyKey, the same mapping the save path
                        // compares with e.PropertyName, so a lock and a save refer to the same
                        // row.
                        var PropertySetting = new PropertySettings(VirtualPropertiesObject.CustomPropertyKey(cpc.Name));
                        PropertySetting.ReadOnly = true;
                        // Any matching setting is removed before adding, so each property ends up
                        // with a single setting.
                        if (advPropertyGrid_PropertyEditor.PropertySettings.Contains(PropertySetting))
                        {
                            advPropertyGrid_PropertyEditor.PropertySettings.RemoveAt(
                                advPropertyGrid_PropertyEditor.PropertySettings.IndexOf(PropertySetting));
                        }
                        advPropertyGrid_PropertyEditor.PropertySettings.Add(PropertySetting);
                    }
                }
                // Assigned again after the read-only settings are added, so the grid rebuilds and
                // applies them.
                advPropertyGrid_PropertyEditor.SelectedObject = virtualPropertiesObject;
            }
            else if (DisplayType == DomainPropertyTypesToDisplay.ObjectTypeProperties)
            {
                // Cleared so that locks from a previous object type or security setting are
                // dropped before the new ones are added.
                advPropertyGrid_PropertyEditor.PropertySettings.Clear();
                // With meta-model editing disabled by security, these object type fields become
                // read-only. Other fields stay editable.
                if (SecurityDisable.HasFlag(SecurityDisableFlags.MetaModelTypesEditing))
                {
                    CreatePropertySetting("Category", true);
                    CreatePropertySetting("CustomProperties", true);
                    CreatePropertySetting("ObjectTypeCategories", true);
                    CreatePropertySetting("MetadataDescription", true);
                    CreatePropertySetting("RuleSet", true);
                }
                // Selected after the settings are in place, so the grid loads with the locks
                // already present.
                advPropertyGrid_PropertyEditor.SelectedObject = _Object;
                advPropertyGrid_PropertyEditor.SearchBoxVisible = false;
            }
            else if (DisplayType == DomainPropertyTypesToDisplay.ObjectTypePropertiesEditMode)
            {
                // Edit mode adds no read-only settings and does not clear the ones already in the
                // grid's collection.
                advPropertyGrid_PropertyEditor.SelectedObject = _Object;
                advPropertyGrid_PropertyEditor.SearchBoxVisible = false;
            }
            else if (DisplayType == DomainPropertyTypesToDisplay.CategoryProperties)
            {
                // Categories get no locks in this view. Every edit goes to UpdateCategory through
                // the save handler.
                advPropertyGrid_PropertyEditor.SelectedObject = _Object;
                advPropertyGrid_PropertyEditor.SearchBoxVisible = false;
            }
            else if (DisplayType == DomainPropertyTypesToDisplay.MetadataSource)
            {
                // Categories and description/comments fields are locked separately, each by its
                // own security flag.
                if (SecurityDisable.HasFlag(SecurityDisableFlags.CategoriesEditing))
                {
                    CreatePropertySetting("MetadataSourceCategories", true);
                }
                if (SecurityDisable.HasFlag(SecurityDisableFlags.DescriptionComments))
                {
                    CreatePropertySetting("Description", true);
                    CreatePropertySetting("Comments", true);
                }
                // Selected after the flags are applied. This view does not clear settings first,
                // so locks added by an earlier Initialize call remain.
                advPropertyGrid_PropertyEditor.SelectedObject = _Object;
                advPropertyGrid_PropertyEditor.SearchBoxVisible = false;
            }
            else if (DisplayType == DomainPropertyTypesToDisplay.MetadataCatalog)
            {
                advPropertyGrid_PropertyEditor.SelectedObject = _Object;
                advPropertyGrid_PropertyEditor.SearchBoxVisible = false;
            }
            else if (DisplayType == DomainPropertyTypesToDisplay.Domain)
            {
                advPropertyGrid_PropertyEditor.SelectedObject = _Object;
                advPropertyGrid_PropertyEditor.SearchBoxVisible = false;
                // Domain is the only view that sets Enabled, which turns the grid back on if a
                // caller had disabled it.
                advPropertyGrid_PropertyEditor.Enabled = true;
            }
            else if (DisplayType == DomainPropertyTypesToDisplay.SecurityLogin)
            {
                // Login and group views only display the object. The save handler has no case for
                // them.
                advPropertyGrid_PropertyEditor.SelectedObject = _Object;
                advPropertyGrid_PropertyEditor.SearchBoxVisible = false;
            }
            else if (DisplayType == DomainPropertyTypesToDisplay.SecurityGroup)
            {
                advPropertyGrid_PropertyEditor.SelectedObject = _Object;
                advPropertyGrid_PropertyEditor.SearchBoxVisible = false;
            }
            // Hooked on every call to Initialize, in addition to the designer hookup.
            advPropertyGrid_PropertyEditor.PropertyValueChanging += advPropertyGrid_PropertyEditor_PropertyValueChanging;
            return true;
        }

        /// <summary>
        /// Adds a setting for one property name and replaces any matching setting already there.
        /// </summary>
        private void CreatePropertySetting(string PropertyName, bool ReadOnly)
        {
            // Whether a setting matches is decided by the grid collection's own Contains and
            // IndexOf, not by code in this class.
            var PropSetting = new PropertySettings(PropertyName);
            PropSetting.ReadOnly = ReadOnly;
            if (advPropertyGrid_PropertyEditor.PropertySettings.Contains(PropSetting))
            {
                advPropertyGrid_PropertyEditor.PropertySettings.RemoveAt(
                    advPropertyGrid_PropertyEditor.PropertySettings.IndexOf(PropSetting));
            }
            // Added after any removal, so the ReadOnly value given here is the one the grid holds
            // for this name.
            advPropertyGrid_PropertyEditor.PropertySettings.Add(PropSetting);
        }

        /// <summary>
        /// Bools are shown as Yes/No. This must stay in step with the reverse conversion and the
        /// value list below, which use the same two constants.
        /// </summary>
        private void advPropertyGrid_PropertyEditor_ConvertPropertyValueToString(object sender, ConvertValueEventArgs e)
        {
            // Called by the grid each time it needs display text for a value. The type checks
            // below are separate ifs, so a property can pass through more than one of them.
            if (e.PropertyDescriptor.PropertyType == typeof (bool))
            {
                if ((bool) e.TypedValue == true)
                {
                    e.StringValue = Text_Yes;
                }
                else
                {
                    e.StringValue = Text_No;
                }
                // IsConverted tells the grid to use StringValue in place of its own text
                // conversion.
                e.IsConverted = true;
            }
            // Editable int properties get an integer editor limited to 0 through 32767. Read-only
            // ones keep the default display.
            if (e.PropertyDescriptor.PropertyType == typeof (int) || e.PropertyDescriptor.PropertyType == typeof (int))
            {
                if (!e.PropertyDescriptor.IsReadOnly)
                {
                    // Attaches the integer editor to the row by its property name, through a
                    // settings entry added to the grid's collection.
                    PropertySettings PS = new PropertySettings(e.PropertyName);
                    PS.ValueEditor = new PropertyIntegerEditor(0, 32767);
                    advPropertyGrid_PropertyEditor.PropertySettings.Add(PS);
                    e.IsConverted = true;
                }
            }

            // Editable DateTime properties get a date picker in the same way. Read-only ones keep
            // the default display.
            if (e.PropertyDescriptor.PropertyType == typeof (DateTime))
            {
                if (!e.PropertyDescriptor.IsReadOnly)
                {
                    PropertySettings PS = new PropertySettings(e.PropertyName);
                    PS.ValueEditor = new PropertyDateTimeEditor();
                    // A picker already set for the property (the object type editor's configured one) stays.
                    if (!advPropertyGrid_PropertyEditor.PropertySettings.Contains(PS))
                        advPropertyGrid_PropertyEditor.PropertySettings.Add(PS);
                    e.IsConverted = true;
                }
            }
            // Properties tagged as numeric custom properties get a masked text editor.
            Attribute attr = new PropertyTypeAttribute(CustomPropertyTypes.TextPropertyWithMask);
            // AttributeCollection.Contains looks up the property's attribute of the same type and
            // compares it with Equals, so a row matches only when its type value matches.
            if (e.PropertyDescriptor.Attributes.Contains(attr))
            {
                PropertySettings PS = new PropertySettings(e.PropertyName);
                PS.ValueEditor = new MaskTextBox();
                advPropertyGrid_PropertyEditor.PropertySettings.Add(PS);
                e.IsConverted = true;
            }
        }

        /// <summary>
        /// Reverse of the display conversion, handling bool properties only. For every other type
        /// IsConverted stays false, so the grid parses the text itself.
        /// </summary>
        private void advPropertyGrid_PropertyEditor_ConvertFromStringToPropertyValue(object sender,
            ConvertValueEventArgs e)
        {
            if (e.PropertyDescriptor.PropertyType == typeof (bool))
            {
                // Only the exact text "Yes" maps to true. Any other string, including an empty
                // one, becomes false.
                if (e.StringValue == Text_Yes)
                {
                    e.TypedValue = true;
                }
                else
                {
                    e.TypedValue = false;
                }
                e.IsConverted = true;
            }
        }

        /// <summary>
        /// Supplies a fixed drop-down list for bool rows only. Other property types get no list
        /// from this handler.
        /// </summary>
        private void advPropertyGrid_PropertyEditor_ProvidePropertyValueList(object sender,
            PropertyValueListEventArgs e)
        {
            if (e.PropertyDescriptor.PropertyType == typeof (bool))
            {
                // Limits bool choices to the two display strings, so typed values match the
                // conversion above.
                e.ValueList = new List<string>(new string[] {Text_Yes, Text_No});
                e.IsListValid = true;
            }
        }

        private void advPropertyGrid_PropertyEditor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private void advPropertyGrid_PropertyEditor_PropertyValueChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Edits are saved to the repository or settings file from this validation event, one
        /// property per call, so each accepted value is written at once. Any exception in a branch,
        /// including a property name with no matching public property (GetProperty returns null),
        /// ends in the warning box below rather than leaving the control. The types not listed in
        /// the switch only display.
        /// </summary>
        private void advPropertyGrid_PropertyEditor_ValidatePropertyValue(object sender, ValidatePropertyValueEventArgs e)
        {
            // Used in two ways: in the object view it means the edit was already handled, and in
            // the custom property view it asks for a grid rebuild.
            bool found = false;
            try
            {
                // _DisplayType comes from the last Initialize call, so the branch taken matches
                // what is shown only if Initialize ran after the selection last changed.
                switch (_DisplayType)
                {
                    case DomainPropertyTypesToDisplay.ObjectProperties:
                        found = false;
                        // Body and Long Text Metadata are set directly on the object. An empty
                        // string is not written, but found is still set, so the fallback below
                        // does not run and the old value stays saved.
                        if ((e.PropertyName == "Body") || (e.PropertyName == "Long Text Metadata"))
                        {
                            // ToString on a null NewValue throws, and the catch below turns that
                            // into the warning box.
                            if (e.NewValue.ToString().Length > 0)
                            {
                                // GetProperty matches the row name case-sensitively against the
                                // public properties of MetadataObject.
                                var propertyInfo1 =
                                    typeof (MetadataObject).GetProperty(e.PropertyName);
                                propertyInfo1.SetValue(_MetadataObject, e.NewValue, null);
                                // Saves the shown object itself, not a clone, so the grid shows
                                // the stored value without a reload.
                                repository.UpdateObject(_MetadataObject);
                            }
                            found = true;
                        }
                        else
                        {
                            var Cps = new CustomProperties();
                            // Reloaded on every edit, so a custom property added since Initialize
                            // can still be matched.
                            Cps = repository.GetCustomProperties(_MetadataObject.ID, _MetadataObject.ObjectTypeID,
                                _NavigatorRepositoryQueryResultArgs);
                            // The edit goes through a clone whose property collection is emptied,
                            // so UpdateObject receives only the one custom property being changed.
                            // The shown object is left as it was.
                            var mo = _MetadataObject.Clone();
                            mo.PropertyCollection.Clear(); // we don't want to add ALL properties vs the custom ones
                            foreach (CustomProperty cp in Cps)
                            {
                                // For example, an edit to the row whose key is CustomPropertyKey
                                // of a property named Region matches that property here. A
                                // built-in row name matches none and falls through to the
                                // reflection path below.
                                if (VirtualPropertiesObject.CustomPropertyKey(cp.Name) == e.PropertyName)
                                {
                                    var p = new Property();
                                    p = cp.property;
                                    // The property is tied to the clone's ID and marked
                                    // UserDefined before it is added, and its value is stored as
                                    // text whatever its type.
                                    p.ParentObject = mo.ID;
                                    p.PropertyType = PropertyTypes.UserDefined;
                                    p.Name = cp.Name;
                                    p.Value = e.NewValue.ToString();
                                    mo.PropertyCollection.Add(p);
                                    found = true;
                                    // Saved inside the loop, and the break stops at the first name
                                    // match, so a later entry with the same name is ignored.
                                    repository.UpdateObject(mo);
                                    break;
                                }
                            }
                        }
                        // Reached only when the name matched no custom property. It is then
                        // treated as a built-in property of MetadataObject and set by reflection.
                        if (!found)
                        {
                            var propertyInfo =
                                typeof (MetadataObject).GetProperty(e.PropertyName);
                            propertyInfo.SetValue(_MetadataObject, e.NewValue, null);
                            repository.UpdateObject(_MetadataObject);
                        }
                        break;
                    case DomainPropertyTypesToDisplay.PropertyProperties:
                        // Casts the grid's selection to Property, so this view needs a Property
                        // selected. Any other object throws and shows the warning.
                        repository.UpdateMetadataProperty((Property) advPropertyGrid_PropertyEditor.SelectedObject,
                            true, true);
                        break;
                    case DomainPropertyTypesToDisplay.CustomProperties:
                        var Cprops = new CustomProperties();
                        // Custom properties are looked up by parent object type with object id 0,
                        // and the one to change is matched by name. If no name matches, nothing is
                        // saved and no event is raised.
                        Cprops = repository.GetCustomProperties(0, _CustomProperty.ParentObjectType,
                            _NavigatorRepositoryQueryResultArgs);
                        // Stays empty unless the edited row is DefaultValue, and it is only read
                        // in that case.
                        string STemp = string.Empty;
                        if (e.PropertyName == "DefaultValue")
                        {
                            // The stored text format follows the CustomPropertyType of the shown
                            // property, which decides how NewValue is turned into text.
                            switch (_CustomProperty.CustomPropertyType)
                            {
                                case CustomPropertyTypes.alpha:
                                    STemp = e.NewValue.ToString();
                                    break;
                                case CustomPropertyTypes.TextProperty:
                                    STemp = e.NewValue.ToString();
                                    break;
                                case CustomPropertyTypes.ValidValueListDropDown:
                                    STemp = e.NewValue.ToString();
                                    break;
                                case CustomPropertyTypes.eightring:
                                    STemp = e.NewValue.ToString();
                                    break;
                                case CustomPropertyTypes.email:
                                    STemp = e.NewValue.ToString();
                                    break;
                                case CustomPropertyTypes.BooleanCheckBox:
                                    // Flag defaults are stored as the text "1" or "0". Every other
                                    // type stores the value's ToString().
                                    STemp = (bool) e.NewValue == true ? "1" : "0";
                                    break;
                                case CustomPropertyTypes.TextPropertyWithMask:
                                    STemp = e.NewValue.ToString();
                                    break;
                                case CustomPropertyTypes.predefined:
                                    STemp = e.NewValue.ToString();
                                    break;
                                case CustomPropertyTypes.CategoryList:
                                    STemp = e.NewValue.ToString();
                                    break;
                                default:
                                    STemp = e.NewValue.ToString();
                                    break;
                            }
                        }
                        foreach (CustomProperty cp in Cprops)
                        {
                            if (cp.Name == _CustomProperty.Name)
                            {
                                if (e.PropertyName == "DefaultValue")
                                {
                                    cp.DefaultValue = STemp;
                                }
                                if (e.PropertyName == "Deleted")
                                {
                                    cp.Deleted = Convert.ToBoolean((bool) e.NewValue == true ? 1 : 0);
                                }
                                if (e.PropertyName == "Disabled")
                                {
                                    cp.Disabled = Convert.ToBoolean((bool) e.NewValue == true ? 1 : 0);
                                }
                                if (e.PropertyName == "MetadataDescription")
                                {
                                    cp.MetadataDescription = e.NewValue.ToString();
                                }
                                // A new input mask makes the old default value invalid, so the
                                // default is cleared. found triggers a grid rebuild so the cleared
                                // default shows.
                                if (e.PropertyName == "InputMask")
                                {
                                    cp.InputMask = e.NewValue.ToString();
                                    cp.DefaultValue = string.Empty;
                                    found = true;
                                }
                                if (e.PropertyName == "Ordinal")
                                {
                                    // The unboxing cast needs NewValue to be a boxed int. Any
                                    // other numeric type throws and ends in the warning box.
                                    cp.Ordinal = (int) e.NewValue;
                                }
                                if (e.PropertyName == "ReadOnly")
                                {
                                    cp.ReadOnly = Convert.ToBoolean((bool) e.NewValue == true ? 1 : 0);
                                }
                                if (e.PropertyName == "ValueRequired")
                                {
                                    cp.ValueRequired = Convert.ToBoolean((bool) e.NewValue == true ? 1 : 0);
                                }
                                // found asks for a full re-initialize after saving, so the grid
                                // reflects the new list of valid values.
                                if (e.PropertyName == "ValidValues")
                                {
                                    // The cast needs the grid to hand back a string array for
                                    // ValidValues.
                                    cp.ValidValues = (string[]) e.NewValue;
                                    found = true;
                                }
                                // Every matched edit saves the whole custom property, including
                                // the fields this edit did not change.
                                repository.UpdateObjectTypeProperty(cp);
                                // The property is read back from the repository after saving, so
                                // listeners and the rebuilt grid see stored values, not the edited
                                // copy.
                                _CustomProperty = repository.GetCustomProperty(_CustomProperty.Name,
                                    _CustomProperty.ParentObjectType);
                                // A handler must be attached. With none, this call throws and the
                                // user sees the warning box even though the save above already
                                // happened.
                                OnCustomPropertyPropertiesChanged(_CustomProperty);
                                if (found)
                                {
                                    // Rebuilds the custom property view from the reloaded
                                    // _CustomProperty.
                                    Initialize(DomainPropertyTypesToDisplay.CustomProperties); // reinitialize
                                }
                                // Stops at the first property whose name matches.
                                break;
                            }
                        }
                        break;
                    case DomainPropertyTypesToDisplay.SystemConfiguration:
                        // Configuration edits are written to the settings object by reflection and
                        // saved to Configuration.ConfigPath on every single change, not batched.
                        PropertyInfo P = typeof (ILConfiguration).GetProperty(e.PropertyName);
                        // Sets the value on the selected settings object, which is
                        // Configuration.Settings after InitializeConfigurationProperties has run.
                        P.SetValue((ILConfiguration) advPropertyGrid_PropertyEditor.SelectedObject, e.NewValue, null);
                        Configuration.SaveConfig((ILConfiguration) advPropertyGrid_PropertyEditor.SelectedObject,
                            Configuration.ConfigPath);
                        break;
                    // Categories, object types, sources and catalogs all follow the same pattern.
                    // Each sets the named property on the selection by reflection, then saves the
                    // whole object through its own repository update method.
                    case DomainPropertyTypesToDisplay.CategoryProperties:
                        P = typeof (Category).GetProperty(e.PropertyName);
                        P.SetValue((Category) advPropertyGrid_PropertyEditor.SelectedObject, e.NewValue, null);
                        repository.UpdateCategory((Category) advPropertyGrid_PropertyEditor.SelectedObject);
                        break;
                    case DomainPropertyTypesToDisplay.ObjectTypeProperties:
                        P = typeof (ObjectType).GetProperty(e.PropertyName);
                        P.SetValue((ObjectType) advPropertyGrid_PropertyEditor.SelectedObject, e.NewValue, null);
                        repository.UpdateObjectType((ObjectType) advPropertyGrid_PropertyEditor.SelectedObject);
                        break;
                    case DomainPropertyTypesToDisplay.ObjectTypePropertiesEditMode:
                        {
                            // Edit mode saves exactly as the normal object type view does. The two
                            // views differ only in the locks Initialize applies.
                            P = typeof (ObjectType).GetProperty(e.PropertyName);
                            P.SetValue((ObjectType) advPropertyGrid_PropertyEditor.SelectedObject, e.NewValue, null);
                            repository.UpdateObjectType((ObjectType) advPropertyGrid_PropertyEditor.SelectedObject);
                        }
                        break;
                    case DomainPropertyTypesToDisplay.MetadataSource:
                        P = typeof (MetadataSource).GetProperty(e.PropertyName);
                        P.SetValue((MetadataSource) advPropertyGrid_PropertyEditor.SelectedObject, e.NewValue, null);
                        repository.UpdateDataSource((MetadataSource) advPropertyGrid_PropertyEditor.SelectedObject);
                        break;
                    case DomainPropertyTypesToDisplay.MetadataCatalog:
                        P = typeof (Catalog).GetProperty(e.PropertyName);
                        P.SetValue((Catalog) advPropertyGrid_PropertyEditor.SelectedObject, e.NewValue, null);
                        repository.UpdateCatalog((Catalog) advPropertyGrid_PropertyEditor.SelectedObject);
                        break;
                }
            }
            catch (Exception)
            {
                // The message is generic and the exception itself is not shown. Any save that
                // finished before the failure stays in place.
                MessageBox.Show(this, "Cannot Set this value within this context", "SydeVel Properties Editor",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void advPropertyGrid_PropertyEditor_PropertyValueChanging(object sender,
            PropertyValueChangingEventArgs e)
        {
        }

        /// <summary>
        /// Highlights the DefaultValue row whenever properties load. When the row is absent,
        /// nothing happens.
        /// </summary>
        private void advPropertyGrid_PropertyEditor_PropertiesLoaded(object sender, EventArgs e)
        {
            PropertyNode Pn = advPropertyGrid_PropertyEditor.GetPropertyNode("DefaultValue");
            if (Pn != null)
            {
                // Runs on each properties load, so every rebuild of the custom property view
                // highlights the row again.
                Pn.StartHighlight(Color.Blue);
            }
        }

        /// <summary>
        /// Picks an editor per property by name or by its type attribute. The checks are not
        /// exclusive, so when several match, the last one assigned wins. For example, Description
        /// matches twice and ends with the later DescriptionCommentsEditor.
        /// </summary>
        private void advPropertyGrid_PropertyEditor_ProvideUITypeEditor(object sender, ProvideUITypeEditorEventArgs e)
        {
            // Name checks come first, and the attribute checks after them can override these for
            // the same row. For example, a CustomProperties row that also carried a CategoryList
            // attribute would end with CategoriesPickerUIEditor.
            if (e.PropertyName == "ObjectTypeCategories")
            {
                e.UITypeEditor = new CategoriesEditorDialog();
                e.EditorSpecified = true;
            }
            if (e.PropertyName == "MetadataSourceCategories")
            {
                e.UITypeEditor = new CategoriesEditorDialog();
                e.EditorSpecified = true;
            }
            if (e.PropertyName == "PropertiesCollection")
            {
                // PropertiesCollection opens a view-only editor, not an editable one.
                e.UITypeEditor = new ReadOnlyEditor();
                e.EditorSpecified = true;
            }
            if (e.PropertyName == "CustomProperties")
            {
                e.UITypeEditor = new ObjectTypeEditorDialog();
                e.EditorSpecified = true;
            }
            // Each attribute check builds a PropertyTypeAttribute for one type value, and a row
            // matches only when its own attribute carries that same value.
            Attribute attr = new PropertyTypeAttribute(CustomPropertyTypes.CategoryList);
            if (e.PropertyDescriptor.Attributes.Contains(attr))
            {
                e.UITypeEditor = new CategoriesPickerUIEditor();
                e.EditorSpecified = true;
            }
            attr = new PropertyTypeAttribute(CustomPropertyTypes.ValidValueListDropDown);
            if (e.PropertyDescriptor.Attributes.Contains(attr))
            {
                e.UITypeEditor = new DropDownListPropertyEditor();
                e.EditorSpecified = true;
            }

            attr = new PropertyTypeAttribute(CustomPropertyTypes.BooleanCheckBox);
            if (e.PropertyDescriptor.Attributes.Contains(attr))
            {
                e.UITypeEditor = new FlagEnumUIEditor();
                e.EditorSpecified = true;
            }

            attr = new PropertyTypeAttribute(CustomPropertyTypes.TextProperty);
            if (e.PropertyDescriptor.Attributes.Contains(attr))
            {
                // Disables the first node of the property tree whenever an alphanumeric property
                // asks for its editor.
                advPropertyGrid_PropertyEditor.PropertyTree.Nodes[0].Enabled = false;
                e.UITypeEditor = new TextMarkupUIEditor();
                e.EditorSpecified = true;
            }
            // Uses the PropertyTypes enum, not CustomPropertyTypes, inside the same attribute
            // type.
            attr = new PropertyTypeAttribute(PropertyTypes.file);
            if (e.PropertyDescriptor.Attributes.Contains(attr))
            {
                e.UITypeEditor = new FileNameEditor();
                e.EditorSpecified = true;
            }

            if (e.PropertyName == "Description")
            {
                e.UITypeEditor = new DescriptionCommentsEditor();
                e.EditorSpecified = true;
            }
            if (e.PropertyName == "Comments")
            {
                e.UITypeEditor = new DescriptionCommentsEditor();
                e.EditorSpecified = true;
            }
            if (e.PropertyName == "Body")
            {
                e.UITypeEditor = new CodeTextUIEditor();
                e.EditorSpecified = true;
            }
            if (e.PropertyName == "MetadataDescription" || e.PropertyName == "Description")
            {
                e.UITypeEditor = new DescriptionCommentsEditor();
                e.EditorSpecified = true;
            }
            if (e.PropertyName == "RuleSet")
            {
                e.UITypeEditor = new RuleSetEditor();
                e.EditorSpecified = true;
            }
            // InputMask gets a mask editor. When the mask is saved, the validation handler also
            // clears the stored default value.
            if (e.PropertyName == "InputMask")
            {
                e.UITypeEditor = new MaskedInputEditor();
                e.EditorSpecified = true;
            }
            // The error log path is picked as a file, while the three configured paths below are
            // picked as folders.
            if (e.PropertyName == "ApplicationErrorLogPath")
            {
                e.UITypeEditor = new FileNameEditor();
                e.EditorSpecified = true;
            }
            if (e.PropertyName == "ConfiguredDebugLogPath")
            {
                e.UITypeEditor = new FolderNameEditor();
                e.EditorSpecified = true;
            }
            if (e.PropertyName == "ConfiguredSystemLogPath")
            {
                e.UITypeEditor = new FolderNameEditor();
                e.EditorSpecified = true;
            }
            if (e.PropertyName == "ConfiguredAppSettingsRootPath")
            {
                e.UITypeEditor = new FolderNameEditor();
                e.EditorSpecified = true;
            }
            // ExtendedVersionInfo opens in a text viewer.
            if (e.PropertyName == "ExtendedVersionInfo")
            {
                e.UITypeEditor = new TextViewer();
                e.EditorSpecified = true;
            }
        }

        /// <summary>
        /// Builds the display names, styles and editors for the system settings before selecting
        /// Configuration.Settings. The settings must exist before the selection so the grid applies
        /// them when it loads. Names that match no settings property have no visible effect.
        /// </summary>
        public bool InitializeConfigurationProperties()
        {
            try
            {
                PropertySettings ps;
                // Each row follows the same steps: a new settings entry for a property name, then
                // the label and options, then Add. ps is reused, so each Add must come before the
                // next new entry.
                ps = new PropertySettings("ConnectionStatus");
                ps.DisplayName = "Connection Status";
                ps.ReadOnly = true;
                // The status color reflects the connection state at the time this runs: green if
                // connected, red if not. It does not update later.
                if (ConfigurationRunningValues.CurrentConnectionOk)
                {
                    var Es = new ElementStyle();
                    Es.TextColor = Color.Green;
                    ps.Style = Es;
                }
                else
                {
                    var Es = new ElementStyle();
                    Es.TextColor = Color.Red;
                    ps.Style = Es;
                }
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                // One bold style object is shared by several rows, so changing it changes all of
                // them.
                var Es2 = new ElementStyle();
                Es2.BackColor = Color.WhiteSmoke;
                Es2.BackColor2 = Color.WhiteSmoke;
                Es2.BackColorGradientAngle = 90;
                Es2.TextColor = Color.Black;
                // A bold copy of the control's font as it is when this method runs.
                Es2.Font = new Font(Font, FontStyle.Bold);
                ps = new PropertySettings("DatabaseName");
                ps.DisplayName = "Repository Database Name";
                ps.Style = Es2;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("ServerName");
                ps.DisplayName = "Repository Server Name";
                // The server name is bold but locked, while the database name above it stays
                // editable.
                ps.ReadOnly = true;
                ps.Style = Es2;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("UserName");
                ps.DisplayName = "Repository Login Id";
                ps.ReadOnly = true;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("Provider");
                ps.DisplayName = "Repository Provider";
                ps.ReadOnly = true;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("InstallPath");
                ps.DisplayName = "Installation Folder";
                ps.ReadOnly = true;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("LogRetentionDays");
                // Uses the single-argument integer editor, not the min and max form used by the
                // other numeric rows.
                ps.ValueEditor = new PropertyIntegerEditor(true);
                // Only Description is set, not DisplayName, so the row keeps its property name as
                // its label and this text appears in the help area.
                ps.Description = "Error Log Retention Days";
                ps.Style = Es2;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("DateInstalled");
                ps.DisplayName = "Installation Date";
                ps.ReadOnly = true;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("ExpirationTime");
                ps.DisplayName = "Expiration Time";
                ps.ReadOnly = true;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("NumProcessors");
                ps.DisplayName = "Number of Processors";
                ps.ReadOnly = true;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("PortalUsers");
                ps.DisplayName = "Concurrent Portal Users";
                ps.ReadOnly = true;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("ProductKey");
                ps.DisplayName = "Product Key";
                ps.ReadOnly = true;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("RegistrationCode");
                ps.DisplayName = "Registration Code";
                ps.ReadOnly = true;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("Version");
                ps.DisplayName = "Product Version";
                ps.ReadOnly = true;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("DebugLogPath");
                ps.DisplayName = "Debug Log Path";
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("ErrorLogPath");
                ps.Style = Es2;
                ps.DisplayName = "Error Log Path";
                ps.ValueEditor = new PropertyGridExtendedTextEditor();
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("LogPathRoot");
                ps.Style = Es2;
                ps.DisplayName = "Log Path Root";
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("PortalUrl");
                ps.DisplayName = "Portal URL";
                // PortalUrl gets its editor through this settings entry, not through the
                // ProvideUITypeEditor handler.
                ps.UITypeEditor = new PortalUIEditorInvoke();
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("CompanyName");
                ps.Style = Es2;
                ps.DisplayName = "Company Name";
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("PostalCode");
                ps.DisplayName = "Postal/Zip";
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("ConnectionString");
                // The connection string is hidden from the grid but stays on the settings object.
                ps.Visible = false;
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                // Limited to 0 through 32767, which in milliseconds allows at most about 32.8
                // seconds.
                ps = new PropertySettings("ENGINE_QUERY_TIMEOUT");
                ps.DisplayName = "Engine Query Timeout";
                ps.Description = "Engine Query Default Timeout in milliseconds";
                ps.ValueEditor = new PropertyIntegerEditor(0, 32767);
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("PROPERTY_STORAGE_CHUNKSIZE");
                ps.DisplayName = "Property Storage Chunksize";
                ps.Description = "Determines the chunk size for storing long text properties";
                // Limited to 0 through 8000, which caps the chunk size used for storing long text
                // properties.
                ps.ValueEditor = new PropertyIntegerEditor(0, 8000);
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("ReposDocUrlString");
                ps.DisplayName = "Document URL String";
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("ReposIndexString");
                ps.DisplayName = "Repository Index String";
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("Address");
                ps.DisplayName = "Customer Address";
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("City");
                ps.DisplayName = "Customer City";
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("State");
                ps.DisplayName = "Customer State";
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("Engine Query Timeout");
                ps.DisplayName = "Timout in milliseconds for queries";
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("PropertyStorageChunkSize");
                ps.DisplayName = "Metadata Properties Storage Chunksize in bytes";
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("REPOSITORY_TRANSACTION_COMMIT_BATCH_SIZE");
                ps.DisplayName = "Transaction Commit Batch Size";
                ps.Description = "Transactions Batch Size limiter";
                // Limited to 0 through 20000, the widest range among the integer editors in this
                // list.
                ps.ValueEditor = new PropertyIntegerEditor(0, 20000);
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("SnapShotAgeOff");
                ps.DisplayName = "Snapshot Age Off Days";
                ps.Description = "Number of days for automatic Snapshot Age off";
                ps.Style = Es2;
                ps.ValueEditor = new PropertyIntegerEditor(0, 32767);
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                ps = new PropertySettings("SnapshotBatchSize");
                ps.Style = Es2;
                ps.DisplayName = "Snapshot Batch Size";
                ps.Description = "Snapshot generation batch size";
                // Slider from 1000 to 32767 in steps of 50.
                ps.ValueEditor = new PropertySliderEditor(1000, 32767, true, 50);
                advPropertyGrid_PropertyEditor.PropertySettings.Add(ps);
                advPropertyGrid_PropertyEditor.SelectedObject = Configuration.Settings;
                // Help text is switched on here so the Description values set above show under the
                // grid.
                advPropertyGrid_PropertyEditor.HelpType = ePropertyGridHelpType.HelpText;
            }
            catch (Exception)
            {
                // Rethrown unchanged, so a failure reaches the caller, which for the
                // SystemConfiguration view is Initialize.
                throw;
            }
            return true;
        }

        /// <summary>
        /// Saves, reloads from disk, then rebuilds the grid, so the view shows what was actually
        /// persisted.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            // Called with no arguments here, unlike the per-edit save, which passes the selected
            // settings and Configuration.ConfigPath.
            Configuration.SaveConfig();
            Configuration.LoadConfig();
            InitializeConfigurationProperties();
        }

        private void MetadataPropertiesEditor_Validated(object sender, EventArgs e)
        {
        }

        private void advPropertyGrid_PropertyEditor_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Releases designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates the grid and a text box, docks the grid to fill the control, hides its search
        /// box, turns on help text, and wires the grid's conversion, value list, editor,
        /// validation, load, change and key handlers. BeginInit and SuspendLayout pair with EndInit
        /// and ResumeLayout at the end, so the grid is fully configured before it lays out.
        /// </summary>
        private void InitializeComponent()
        {
            this.advPropertyGrid_PropertyEditor = new DevComponents.DotNetBar.AdvPropertyGrid();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize) (this.advPropertyGrid_PropertyEditor)).BeginInit();
            this.advPropertyGrid_PropertyEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // advPropertyGrid_PropertyEditor
            // 
            this.advPropertyGrid_PropertyEditor.Controls.Add(this.textBoxX1);
            this.advPropertyGrid_PropertyEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advPropertyGrid_PropertyEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.advPropertyGrid_PropertyEditor.GridLinesColor = System.Drawing.Color.WhiteSmoke;
            this.advPropertyGrid_PropertyEditor.HelpType = DevComponents.DotNetBar.ePropertyGridHelpType.HelpText;
            this.advPropertyGrid_PropertyEditor.Location = new System.Drawing.Point(0, 0);
            this.advPropertyGrid_PropertyEditor.Margin = new System.Windows.Forms.Padding(4);
            this.advPropertyGrid_PropertyEditor.Name = "advPropertyGrid_PropertyEditor";
            this.advPropertyGrid_PropertyEditor.SearchBoxVisible = false;
            this.advPropertyGrid_PropertyEditor.Size = new System.Drawing.Size(712, 465);
            this.advPropertyGrid_PropertyEditor.TabIndex = 1;
            this.advPropertyGrid_PropertyEditor.TabStop = false;
            this.advPropertyGrid_PropertyEditor.Text = "advPropertyGrid1";
            this.advPropertyGrid_PropertyEditor.ConvertPropertyValueToString +=
                new DevComponents.DotNetBar.ConvertValueEventHandler(this.advPropertyGrid_PropertyEditor_ConvertPropertyValueToString);
            this.advPropertyGrid_PropertyEditor.ConvertFromStringToPropertyValue +=
                new DevComponents.DotNetBar.ConvertValueEventHandler(this.advPropertyGrid_PropertyEditor_ConvertFromStringToPropertyValue);
            this.advPropertyGrid_PropertyEditor.ProvidePropertyValueList +=
                new DevComponents.DotNetBar.PropertyValueListEventHandler(this.advPropertyGrid_PropertyEditor_ProvidePropertyValueList);
            this.advPropertyGrid_PropertyEditor.ProvideUITypeEditor +=
                new DevComponents.DotNetBar.ProvideUITypeEditorEventHandler(this.advPropertyGrid_PropertyEditor_ProvideUITypeEditor);
            this.advPropertyGrid_PropertyEditor.PropertyValueChanged +=
                new System.ComponentModel.PropertyChangedEventHandler(this.advPropertyGrid_PropertyEditor_PropertyValueChanged);
            this.advPropertyGrid_PropertyEditor.PropertyValueChanging +=
                new DevComponents.DotNetBar.PropertyValueChangingEventHandler(this.advPropertyGrid_PropertyEditor_PropertyValueChanging);
            this.advPropertyGrid_PropertyEditor.ValidatePropertyValue +=
                new DevComponents.DotNetBar.ValidatePropertyValueEventHandler(this.advPropertyGrid_PropertyEditor_ValidatePropertyValue);
            this.advPropertyGrid_PropertyEditor.PropertiesLoaded +=
                new System.EventHandler(this.advPropertyGrid_PropertyEditor_PropertiesLoaded);
            this.advPropertyGrid_PropertyEditor.PropertyChanged +=
                new System.ComponentModel.PropertyChangedEventHandler(this.advPropertyGrid_PropertyEditor_PropertyChanged);
            this.advPropertyGrid_PropertyEditor.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.advPropertyGrid_PropertyEditor_KeyDown);
            // 
            // textBoxX1
            // 
            this.textBoxX1.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxX1.Location = new System.Drawing.Point(65, 442);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.Size = new System.Drawing.Size(100, 23);
            this.textBoxX1.TabIndex = 4;
            // 
            // MetadataPropertiesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.advPropertyGrid_PropertyEditor);
            this.Name = "MetadataPropertiesEditor";
            this.Size = new System.Drawing.Size(712, 465);
            this.Validated += new System.EventHandler(this.MetadataPropertiesEditor_Validated);
            ((System.ComponentModel.ISupportInitialize) (this.advPropertyGrid_PropertyEditor)).EndInit();
            this.advPropertyGrid_PropertyEditor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
