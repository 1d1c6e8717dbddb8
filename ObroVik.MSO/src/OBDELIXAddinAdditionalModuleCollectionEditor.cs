/*
 * Customises the standard collection editor dialog for the property grid: it hides the help and
 * cancel buttons, relabels OK as Close and moves it, titles the member list "Modules" and gives
 * the form a sizable tool-window border. CreateCollectionForm builds the shared name-to-number
 * table in Globals.ControlNames on first use and switches on it for each control of the dialog.
 * EditValue checks the form saved by CreateCollectionForm to decide whether to edit itself or hand
 * off to a new editor.
 */
namespace ObroVik.MSO {
	internal class OBDELIXAddinAdditionalModuleCollectionEditor : System.ComponentModel.Design.CollectionEditor {
		private System.ComponentModel.Design.CollectionEditor.CollectionForm collectionForm = null;
		private System.Type collectionType = null;

		public OBDELIXAddinAdditionalModuleCollectionEditor(System.Type type) : base(type) {
			this.collectionType = type;
		}

		//need this to show multiple collection editor
		public override System.Object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, System.Object value) {
			// When this instance's form is still showing, a nested edit was started from inside
			// it, so a second editor for the same collection type builds and shows its own form.
			if (collectionForm != null && collectionForm.Visible) {
				OBDELIXAddinAdditionalModuleCollectionEditor editor = new OBDELIXAddinAdditionalModuleCollectionEditor(collectionType);
				return editor.EditValue(context, provider, value);
			}
			else{
				return base.EditValue(context, provider, value);
			}
		}

		protected override System.ComponentModel.Design.CollectionEditor.CollectionForm CreateCollectionForm() {
			// The table is filled once and then shared by all instances; only the numbers 0, 1, 2
			// and 12 drive a case below, so the other names change nothing.
			if (Globals.ControlNames == null) {
				Globals.ControlNames = new System.Collections.Hashtable(26, 0.5F);
				Globals.ControlNames.Add("helpButton", 0);
				Globals.ControlNames.Add("cancelButton", 1);
				Globals.ControlNames.Add("okButton", 2);
				Globals.ControlNames.Add("groupBox1", 3);
				Globals.ControlNames.Add("addDownButton", 4);
				Globals.ControlNames.Add("removeButton", 5);
				Globals.ControlNames.Add("addButton", 6);
				Globals.ControlNames.Add("propertyBrowser", 7);
				Globals.ControlNames.Add("propertiesLabel", 8);
				Globals.ControlNames.Add("downButton", 9);
				Globals.ControlNames.Add("upButton", 10);
				Globals.ControlNames.Add("listbox", 11);
				Globals.ControlNames.Add("membersLabel", 12);
			}

			ObroVik.MSO.OBDELIXAddinAdditionalModuleCollectionEditor.CollectionForm cf = base.CreateCollectionForm();
			// Kept so that EditValue can tell whether this dialog is still open.
			collectionForm = cf;
			System.Windows.Forms.Form form1 = cf as System.Windows.Forms.Form;
			form1.Text = "OBDELIXAddinAdditionalModule Collection Editor";
			foreach (System.Windows.Forms.Control ctl in form1.Controls) {
				// A control whose name is not in the table maps to -1, which matches no case and
				// is left as it is; for example "okButton" maps to 2, gets the text Close and
				// moves 130 pixels right.
				switch ( (Globals.ControlNames[ctl.Name] != null)? (int)Globals.ControlNames[ctl.Name] : -1 ) {
					case 0:
						ctl.Visible = false;
						break;
					case 1:
						ctl.Visible = false;
						break;
					case 2:
						ctl.Text = "Close";
						ctl.Left += 130;
						break;
					case 12:
						ctl.Text = "Modules";
						break;
				}
			}
			form1.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			return cf;
		}
	}
}
