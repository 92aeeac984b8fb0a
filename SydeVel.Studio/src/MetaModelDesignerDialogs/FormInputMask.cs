/*
 * Collects a name, description, required flag and list of valid values for a custom property of
 * one object type, then saves it if that object type has no property of the same name. Load binds
 * the name, description and required controls to the current property object, Shown puts focus on
 * the name box, and Add (or Enter in the value box) grows the valid-values list within a
 * 512-character budget. Save copies the form into the property, checks for a duplicate key, writes
 * it through the repository, reports the result and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SydeVel.DataAccess;
using SydeVel.MetaModel;
using SydeVel.API;
using SydeVel.Studio.Wizards;

namespace SydeVel.Studio.MetaModelDesignerDialogs  {
  public partial class FormInputMask : Form {
    
    private ObjectType _ObjectType;
    public ObjectType ObjectType {
      get { return _ObjectType; }
      // Retitles the first tab, so it relies on InitializeComponent having run in the constructor;
      // for an object type named "Customer" the tab reads "Customer - Custom Property".
      set { _ObjectType = value; tabControl1.TabPages[0].Text = _ObjectType.Name + " - Custom Property"; }
    }

    private CustomProperty _Property = new CustomProperty();

    public CustomProperty Property {
      get { return _Property; }
      set { _Property = value; }
    }

    DataAccessLayer DAL = new DataAccessLayer();

    public FormInputMask() {
      InitializeComponent();
    }

    private void buttonOK_Click(object sender, EventArgs e) {
      // An empty name only shows a warning and leaves the dialog open.
      if (textBoxCustomPropertyName.Text.Length > 0) {
        // Set CustomProperty Values
        _Property.Name = textBoxCustomPropertyName.Text;
        _Property.MetadataDescription = textBoxCustomPropertyDescscription.Text;
        int i = 0;
        // The array is rebuilt from the list on every save; stored values are trimmed, while the
        // list items keep their spaces.
        _Property.ValidValues = new string[listBoxValidValues.Items.Count];
        foreach (string Item in listBoxValidValues.Items) {
          _Property.ValidValues[i] = Item.Trim(); 
          i++;
        }

        // ObjectType must be set before Save is clicked, since its ID is read here.
        _Property.ParentObjectType = ObjectType.ID;
        Repository R = new Repository();
        long k;
        k = new DataAccessLayer().FetchCustomPropertyKey(_Property.ParentObjectType, _Property.Name);

        // A key above zero means the name already exists for this object type; returning keeps the
        // dialog open so the user can rename.
        if (k > 0) {
          MessageBox.Show("This Property Already Exists for this Object Type!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }
        // Save new object to database
        k = 0;
        // Only a result above zero counts as success, and the dialog closes after either message.
        k = R.UpdateObjectTypeProperty(_Property);

        // Check for success
        if (k > 0) {
          MessageBox.Show("Custom Property Created Successfully!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        } else {
          MessageBox.Show("There was an problem creating Custom Property at this time! You may also check the logs for more information", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        this.Close();
      } else {
        MessageBox.Show("No Property Name Specified", "Create New Custom Property", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    private void buttonCanel_Click(object sender, EventArgs e) {
      this.Close();
    }

    private void buttonAdd_Click(object sender, EventArgs e) {
      // Check to see if adding any more Items would exceed max list length.
      int ListLength = 0;
      // Empty text or a value already in the list (exact, case-sensitive match) adds nothing.
      if (textBoxValidValue.Text.Length > 0 && !listBoxValidValues.Items.Contains(textBoxValidValue.Text)) {
        foreach (string Item in this.listBoxValidValues.Items) {
          // Each existing item counts its characters plus one for a separator: with "A" and "BC"
          // the total is 5, so adding "XYZ" checks 5 + 3 = 8 against 512.
          ListLength = ListLength + (Item.Length + 1);
        }
      } else {
        return;
      }
      // If max length not exceeded, then add current ValidValue to ValidValue list.
      if (ListLength + textBoxValidValue.Text.Length <= 512) {
        this.listBoxValidValues.Items.Add(textBoxValidValue.Text);
      } else {
        MessageBox.Show("Maximum Valid Values Byte Size of 512 Bytes has been reached!", "Create Property Valid Values.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    private void buttonRemove_Click(object sender, EventArgs e) {
      this.listBoxValidValues.Items.Remove(this.listBoxValidValues.SelectedItem);
    }

    private void PropertyBuilder_Load(object sender, EventArgs e) {
      // Bindings attach to the property object present at Load, so a caller replacing Property
      // must do so before the form is shown.
      textBoxCustomPropertyName.DataBindings.Add("Text", _Property, "Name");
      textBoxCustomPropertyDescscription.DataBindings.Add("Text", _Property, "MetadataDescription");
      checkBoxCustomPropertyRequired.DataBindings.Add("Checked", _Property, "ValueRequired");
    }

    private void textBoxValidValue_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Enter) {
        this.buttonAdd_Click(this, EventArgs.Empty);
      }
    }

    private void PropertyBuilder_Shown(object sender, EventArgs e) {
      textBoxCustomPropertyName.Focus();
    }

    private void buttonX1_Click(object sender, EventArgs e) {
      PropertyBuilderWizard P = new PropertyBuilderWizard();
      P.ObjectType = this.ObjectType;
      P.ShowDialog(this);
    }


  }
}
