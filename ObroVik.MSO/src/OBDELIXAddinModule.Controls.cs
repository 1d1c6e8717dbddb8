/*
 * Places the add-in's command bar controls in an Office host and keeps them in step with state
 * stored under the current user's registry. That state lives in a Controls key below the add-in's
 * registry path, with one subkey per control tag. InternalAddControl looks for a live control with
 * the same tag or Id and replaces it when its Id no longer matches. It skips controls the registry
 * marks as sent to deletion, and otherwise adds a new one at the index from GetControlPosition. It
 * then binds the live object back to the component through AddinModule, ControlObj and
 * SetProperties. Popups clear stale children with ClearPopup and then call InternalAddControl
 * again for each child; most failures end in DoError, while failed Add calls are absorbed by empty
 * catch blocks.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Configuration.Install;
using Extensibility;
using System.Drawing.Design;
using System.Reflection;
using Microsoft.Win32;

namespace ObroVik.MSO
{
    public partial class OBDELIXAddinModule : System.Configuration.Install.Installer, Extensibility.IDTExtensibility2, UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints
    {
        /// <summary>
        /// Adds or refreshes one control component on commandBar, or inside commandBarPopup when
        /// that is not null. The branch depends on _ControlType: null means a built-in control
        /// chosen only by _Id; the other branches cover buttons, the edit-like kinds, popups and
        /// custom controls. checkRegistry lets an existing registry subkey for the tag stop the
        /// control from being re-added. forceUpdate is only passed on to SetProperties. Popups call
        /// this method again for each child, passing themselves as commandBarPopup and the same
        /// commandBar.
        /// </summary>
        internal void InternalAddControl(OBDELIXCommandBarControl control, OBDELIXCommandBar commandBar, OBDELIXCommandBarPopup commandBarPopup, bool checkRegistry, bool forceUpdate)
        {
            // The MapPoint check runs before the try block, so this exception reaches the caller
            // directly instead of going through DoError.
            if (applicationType == OBDELIXOfficeHostApp.ohaMapPoint)
            {
                throw new Exception("Can't add a control to MS MapPoint.");
            }
            // With no bar component or no live bar object there is nothing to attach to, so the
            // call ends quietly without touching the registry or DoError.
            if (commandBar == null || commandBar.CommandBarObj == null)
            {
                return;
            }

            // The as-cast gives null if the live bar object is not an ICommandBar; the branches
            // below still pass cmdBar to FindControlObj and read its Controls.
            ICommandBar cmdBar = commandBar.CommandBarObj as ICommandBar;

            try
            {
                // A component with no control type stands for a built-in Office control known only
                // by its _Id. It is matched in the host by tag, and the method returns at the end
                // of this block without reaching the switch.
                if (control._ControlType == null)
                {
                    ICommandBarControl cmdControl = null;

                    try
                    {
                        // Only an Id above 1 leads to a control being found, replaced or added.
                        // For an _Id of 1 or less, the else branch below only removes whatever
                        // live control still carries the tag.
                        if (control._Id > 1)
                        {
                            // Position and prnt stay 0 and null unless a stale control is replaced
                            // just below. In that case they record where the old control sat, so
                            // the new one can take the same slot.
                            int Position = 0;
                            ICommandBar prnt = null;

                            // The target bar is searched first. The fallback searches every bar,
                            // so a control with this tag that sits on another bar is still found.
                            cmdControl = FindControlObj(cmdBar, Type.Missing, control._ControlTag) as ICommandBarControl;
                            if (cmdControl == null)
                            {
                                cmdControl = FindControlObj(Type.Missing, control._ControlTag) as ICommandBarControl;
                            }
                            if (cmdControl != null)
                            {
                                RegistryKey key = null;
                                // The tag matches but the Id does not. For example, the component
                                // now asks for Id 3 while the live control reports Id 5. The old
                                // control and its registry subkey are removed, and its parent and
                                // index are kept for re-adding.
                                if (control._Id != cmdControl.Id)
                                {
                                    try
                                    {
                                        // CreateSubKey opens the Controls key and makes it if it
                                        // is absent. DeleteSubKey with false does not throw when
                                        // the tag subkey is missing. A registry failure only
                                        // closes the key, and the replacement below goes ahead
                                        // anyway.
                                        key = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\Controls");
                                        if (key != null)
                                        {
                                            key.DeleteSubKey(control._ControlTag, false);
                                            key.Close();
                                        }
                                    }
                                    catch
                                    {
                                        if (key != null) key.Close();
                                    }

                                    // Parent and Index are read before Delete because the live
                                    // control no longer exists afterwards.
                                    prnt = cmdControl.Parent;
                                    Position = cmdControl.Index;
                                    cmdControl.Delete(false);
                                    cmdControl = null;
                                }
                                else
                                {
                                    // With the same Id the live control is normally kept as it is.
                                    // The exception is Publisher, where an InPublisherPresent
                                    // value of 0 in the tag's subkey removes it so that it goes
                                    // through the re-add logic below.
                                    if (applicationType == OBDELIXOfficeHostApp.ohaPublisher)
                                    {
                                        try
                                        {
                                            // CreateSubKey on the tag path creates the subkey when
                                            // it is missing, and the GetValue default of 1 then
                                            // keeps the control. If the stored value is not an
                                            // int, the cast throws and the catch only closes the
                                            // key.
                                            key = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\Controls\\" + control._ControlTag);
                                            if (key != null)
                                            {
                                                if ((int)key.GetValue("InPublisherPresent", 1) == 0)
                                                {
                                                    cmdControl.Delete(false);
                                                    cmdControl = null;
                                                }
                                                key.Close();
                                            }
                                        }
                                        catch
                                        {
                                            if (key != null) key.Close();
                                        }
                                    }
                                }
                            }
                            // Reached when no live control exists or when the one found was just
                            // deleted above.
                            if (cmdControl == null)
                            {
                                bool SentToDeletion = false;
                                // Without checkRegistry the control is always re-added here. With
                                // it, an existing subkey for the tag under Controls marks the
                                // control as sent to deletion, and it is not added again.
                                if (checkRegistry)
                                {
                                    RegistryKey keyControlS = null;
                                    RegistryKey keyControl = null;
                                    try
                                    {
                                        // The parent key is created if needed, but the tag subkey
                                        // is only opened read-only, so this check never creates an
                                        // entry for the tag.
                                        keyControlS = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\Controls");
                                        if (keyControlS != null)
                                        {
                                            keyControl = keyControlS.OpenSubKey(control._ControlTag, false);
                                            if (keyControl != null)
                                            {
                                                SentToDeletion = true;
                                                // In Publisher a subkey alone is not enough. An
                                                // InPublisherPresent value of 1, or no value at all
                                                // (which defaults to 1), clears the flag again. Only
                                                // a stored value other than 1 keeps the control out.
                                                if (applicationType == OBDELIXOfficeHostApp.ohaPublisher)
                                                {
                                                    if ((int)keyControl.GetValue("InPublisherPresent", 1) == 1)
                                                    {
                                                        SentToDeletion = false;
                                                    }
                                                }
                                                keyControl.Close();
                                                keyControl = null;
                                            }
                                            keyControlS.Close();
                                        }
                                    }
                                    catch
                                    {
                                        // An exception leaves SentToDeletion as it was set so far.
                                        // For example, a non-int InPublisherPresent value throws
                                        // after the flag became true, so the control is treated as
                                        // sent to deletion.
                                        if (keyControl != null) keyControl.Close();
                                        if (keyControlS != null) keyControlS.Close();
                                    }
                                }

                                if (!SentToDeletion)
                                {
                                    // A replaced control goes back to its old parent at its old
                                    // index. Position holds that non-zero index here, so it is
                                    // always passed to Add as the Before argument.
                                    if (prnt != null && Position != 0)
                                    {
                                        try
                                        {
                                            if (prnt.Controls != null)
                                            {
                                                try
                                                {
                                                    // The positional arguments of Controls.Add are Type,
                                                    // Id, Parameter, Before and Temporary. Leaving Type
                                                    // missing and passing only the Id asks Office for a
                                                    // copy of that built-in control.
                                                    cmdControl = prnt.Controls.Add(Type.Missing,
                                                        control._Id, control._Parameter,
                                                        Position == 0 ? Type.Missing : (object)Position, control.Temporary);
                                                }
                                                catch (System.Exception ex)
                                                {
                                                    // This wrapped exception is caught by the empty
                                                    // catch around it. A failed Add therefore leaves
                                                    // cmdControl null, and nothing is reported or bound.
                                                    throw new System.Exception("The built-in control with Id=" + control._Id.ToString() + " can not be added to command bar: " + ex.Message);
                                                }

                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // Position is reset so the new control is placed by the
                                        // component's own Before, BeforeID or AfterID settings
                                        // rather than by an old index.
                                        Position = 0;
                                        if (commandBarPopup != null)
                                        {
                                            try
                                            {
                                                // The as-cast gives null if the parent component's
                                                // live object is not a popup. The
                                                // NullReferenceException that follows is absorbed by
                                                // the empty catch, and nothing is added.
                                                ICommandBarPopup bcPopup = commandBarPopup.ControlObj as ICommandBarPopup;
                                                if (bcPopup.Controls != null)
                                                {
                                                    try
                                                    {
                                                        // GetControlPosition is given the popup's own
                                                        // command bar, so BeforeID and AfterID are looked up
                                                        // among the popup's items. A result of 0 becomes
                                                        // Type.Missing, and Office then places the control
                                                        // at the end.
                                                        Position = GetControlPosition(bcPopup.CommandBar, control);
                                                        cmdControl = bcPopup.Controls.Add(Type.Missing,
                                                            control._Id, control._Parameter,
                                                            Position == 0 ? Type.Missing : (object)Position, control.Temporary);
                                                    }
                                                    catch (System.Exception ex)
                                                    {
                                                        throw new System.Exception("The built-in control with Id=" + control._Id.ToString() + " can not be added to a popup: " + ex.Message);
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // Top-level case: with no parent popup the control
                                                // goes straight onto the target bar.
                                                if (cmdBar.Controls != null)
                                                {
                                                    try
                                                    {
                                                        Position = GetControlPosition(cmdBar, control);
                                                        cmdControl = cmdBar.Controls.Add(Type.Missing,
                                                            control._Id, control._Parameter,
                                                            Position == 0 ? Type.Missing : (object)Position, control.Temporary);
                                                    }
                                                    catch (System.Exception ex)
                                                    {
                                                        throw new System.Exception("The built-in control with Id=" + control._Id.ToString() + " can not be added to a command bar: " + ex.Message);
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                            // Only a live control that was found, kept or added above is bound. A
                            // control that was sent to deletion, or whose Add failed, stays
                            // unbound, and its component gets no AddinModule or ControlObj from
                            // this call.
                            if (cmdControl != null)
                            {
                                control.AddinModule = this;
                                control.ControlObj = cmdControl;
                                control.SetProperties(GetRegKey(applicationType, progID), forceUpdate);
                            }
                        }
                        else
                        {
                            // For an _Id of 1 or less no built-in control is added. Any live
                            // control still carrying the tag on any bar is deleted, together with
                            // its registry subkey.
                            cmdControl = FindControlObj(Type.Missing, control._ControlTag) as ICommandBarControl;
                            if (cmdControl != null)
                            {
                                RegistryKey key = null;
                                try
                                {
                                    key = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\Controls");
                                    if (key != null)
                                    {
                                        key.DeleteSubKey(control._ControlTag, false);
                                        key.Close();
                                    }
                                }
                                catch
                                {
                                    if (key != null) key.Close();
                                }
                                cmdControl.Delete(false);
                                cmdControl = null;
                            }
                        }
                    }
                    finally
                    {
                        // The local reference is cleared whether the block ends normally or by an
                        // exception that then goes on to the outer catch.
                        cmdControl = null;
                    }
                    // The switch below is only for components with a control type, so the
                    // null-type path stops here.
                    return;
                }

                // The cast assumes _ControlType holds an MsoControlType value. The case chosen
                // also decides which live interface the added object must implement.
                MsoControlType msoCType = (MsoControlType)control._ControlType;
                switch (msoCType)
                {
                    case MsoControlType.msoControlCustom:
                        // The as-cast assumes every msoControlCustom item is a
                        // OBDELIXCommandBarAdvancedControl. Any other type gives a
                        // NullReferenceException, which then goes to DoError.
                        if (ControlAdapterClass != null && 
                            ((control as ObroVik.MSO.OBDELIXCommandBarAdvancedControl).Control != null))
                        {
                            // This exception is caught by the outer catch and reported through
                            // DoError, like the other exceptions not absorbed by an inner empty
                            // catch.
                            if (commandBar.BuiltIn)
                            {
                                throw new System.ApplicationException("The OBDELIXCommandBarAdvancedControl cannot be placed into the built-in commandbar.");
                            }

                            try
                            {
                                // The work for this kind is handed to UpdateControlObj with this
                                // module. Its failures are swallowed here, so DoError is not
                                // called for them.
                                control.UpdateControlObj(this);
                            }
                            catch
                            {
                            }
                        }
                        break;
                    case MsoControlType.msoControlButton:
                        {
                            // Buttons follow the same sequence as built-in controls above: find,
                            // then replace or keep, then check the registry, then add and bind.
                            // Two things differ: the search also filters by control type, and Add
                            // can create a custom control as well as copy a built-in one.
                            ICommandBarControl cmdControl = null;
                            
                            try
                            {
                                int Position = 0;
                                ICommandBar prnt = null;

                                // Passing _ControlType narrows the search to controls of that kind
                                // with this tag, first on the target bar and then on any bar.
                                cmdControl = FindControlObj(cmdBar, control._ControlType, control._ControlTag) as ICommandBarControl;
                                if (cmdControl == null)
                                {
                                    cmdControl = FindControlObj(control._ControlType, control._ControlTag) as ICommandBarControl;
                                }
                                if (cmdControl != null)
                                {
                                    RegistryKey key = null;
                                    
                                    // A live button whose Id differs from _Id is replaced. Its
                                    // registry subkey is deleted and its parent and index are
                                    // kept, so the new button takes the same slot.
                                    if (control._Id != cmdControl.Id)
                                    {
                                        try
                                        {
                                            key = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\Controls");
                                            if (key != null)
                                            {
                                                key.DeleteSubKey(control._ControlTag, false);
                                                key.Close();
                                            }
                                        }
                                        catch
                                        {
                                            if (key != null) key.Close();
                                        }

                                        prnt = cmdControl.Parent;
                                        Position = cmdControl.Index;
                                        cmdControl.Delete(false);
                                        cmdControl = null;
                                    }
                                    else
                                    {
                                        // As in the built-in path, Publisher can remove a matching
                                        // button when the tag's InPublisherPresent value is 0, so
                                        // it is re-evaluated below.
                                        if (applicationType == OBDELIXOfficeHostApp.ohaPublisher)
                                        {
                                            try
                                            {
                                                key = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\Controls\\" + control._ControlTag);
                                                if (key != null)
                                                {
                                                    if ((int)key.GetValue("InPublisherPresent", 1) == 0)
                                                    {
                                                        cmdControl.Delete(false);
                                                        cmdControl = null;
                                                    }
                                                    key.Close();
                                                }
                                            }
                                            catch
                                            {
                                                if (key != null) key.Close();
                                            }
                                        }
                                    }
                                }
                                if (cmdControl == null)
                                {
                                    bool SentToDeletion = false;
                                    // The same registry check as for built-in controls: an
                                    // existing tag subkey suppresses the add. In Publisher it does
                                    // so only when InPublisherPresent is not 1.
                                    if (checkRegistry)
                                    {
                                        RegistryKey keyControlS = null;
                                        RegistryKey keyControl = null;
                                        try
                                        {
                                            keyControlS = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\Controls");
                                            if (keyControlS != null)
                                            {
                                                keyControl = keyControlS.OpenSubKey(control._ControlTag, false);
                                                if (keyControl != null)
                                                {
                                                    SentToDeletion = true;
                                                    if (applicationType == OBDELIXOfficeHostApp.ohaPublisher)
                                                    {
                                                        if ((int)keyControl.GetValue("InPublisherPresent", 1) == 1)
                                                        {
                                                            SentToDeletion = false;
                                                        }
                                                    }
                                                    keyControl.Close();
                                                    keyControl = null;
                                                }
                                                keyControlS.Close();
                                            }
                                        }
                                        catch
                                        {
                                            if (keyControl != null) keyControl.Close();
                                            if (keyControlS != null) keyControlS.Close();
                                        }
                                    }

                                    if (!SentToDeletion)
                                    {
                                        // A button replaced because of an Id mismatch is put back
                                        // into its old parent at its old index. Otherwise the
                                        // target popup or bar is used.
                                        if (prnt != null && Position != 0)
                                        {
                                            try
                                            {
                                                if (prnt.Controls != null)
                                                {
                                                    try
                                                    {
                                                        // When _Id is above 1, Type is left missing and the
                                                        // Id is given, which copies a built-in control.
                                                        // Otherwise Type is given and Id is left missing,
                                                        // which creates a custom control of _ControlType.
                                                        // Example: _Id 3 gives Add(Missing, 3, ...), while
                                                        // _Id 1 gives Add(msoControlButton, Missing, ...).
                                                        cmdControl = prnt.Controls.Add(control._Id > 1 ? Type.Missing : control._ControlType,
                                                            control._Id > 1 ? control._Id : Type.Missing, control._Parameter,
                                                            Position == 0 ? Type.Missing : (object)Position, control.Temporary);
                                                    }
                                                    catch (System.Exception ex)
                                                    {
                                                        // The message names the Id for built-in controls and
                                                        // the tag for custom ones. Either way it is
                                                        // swallowed by the empty catch around this block.
                                                        if (control._Id > 1)
                                                        {
                                                            throw new System.Exception("The built-in control with Id=" + control._Id.ToString() + " can not be added to a command bar: " + ex.Message);
                                                        }
                                                        throw new System.Exception("The control with ControlTag=" + control._ControlTag + " can not be added to a command bar: " + ex.Message);
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        else
                                        {
                                            Position = 0;
                                            if (commandBarPopup != null)
                                            {
                                                try
                                                {
                                                    // A nested button is added to the parent popup's
                                                    // live Controls. A parent whose live object is not a
                                                    // popup makes this branch add nothing.
                                                    ICommandBarPopup bcPopup = commandBarPopup.ControlObj as ICommandBarPopup;
                                                    if (bcPopup.Controls != null)
                                                    {
                                                        try
                                                        {
                                                            // The index is computed within the popup's own bar,
                                                            // where BeforeID and AfterID must refer to items of
                                                            // that popup.
                                                            Position = GetControlPosition(bcPopup.CommandBar, control);
                                                            cmdControl = bcPopup.Controls.Add(control._Id > 1 ? Type.Missing : control._ControlType,
                                                                control._Id > 1 ? control._Id : Type.Missing, control._Parameter,
                                                                Position == 0 ? Type.Missing : (object)Position, control.Temporary);
                                                        }
                                                        catch (System.Exception ex)
                                                        {
                                                            if (control._Id > 1)
                                                            {
                                                                throw new System.Exception("The built-in control with Id=" + control._Id.ToString() + " can not be added to a popup: " + ex.Message);
                                                            }
                                                            throw new System.Exception("The control with ControlTag=" + control._ControlTag + " can not be added to a popup: " + ex.Message);
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    if (cmdBar.Controls != null)
                                                    {
                                                        try
                                                        {
                                                            // Top-level buttons are placed on cmdBar using the
                                                            // component's own position settings, or appended
                                                            // when GetControlPosition returns 0.
                                                            Position = GetControlPosition(cmdBar, control);
                                                            cmdControl = cmdBar.Controls.Add(control._Id > 1 ? Type.Missing : control._ControlType,
                                                                control._Id > 1 ? control._Id : Type.Missing, control._Parameter,
                                                                Position == 0 ? Type.Missing : (object)Position, control.Temporary);
                                                        }
                                                        catch (System.Exception ex)
                                                        {
                                                            if (control._Id > 1)
                                                            {
                                                                throw new System.Exception("The built-in control with Id=" + control._Id.ToString() + " can not be added to a command bar: " + ex.Message);
                                                            }
                                                            throw new System.Exception("The control with ControlTag=" + control._ControlTag + " can not be added to a command bar: " + ex.Message);
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                }

                                // Everything found or added above passes through this type check
                                // before it is bound.
                                if (cmdControl != null)
                                {
                                    // A built-in Id can resolve to a control that is not a button.
                                    // Such a control is deleted at once, and the exception goes to
                                    // DoError, which points the developer to the general control
                                    // component.
                                    if ((cmdControl is ICommandBarButton) == false)
                                    {
                                        cmdControl.Delete(false);
                                        throw new System.Exception("The control with Id=" + control._Id.ToString() + " is not a CommandBarButton object. Use the OBDELIXCommandBarControl component to add this control to a command bar.");
                                    }
                                    control.AddinModule = this;
                                    control.ControlObj = cmdControl;
                                    control.SetProperties(GetRegKey(applicationType, progID), forceUpdate);
                                }
                            }
                            finally
                            {
                                cmdControl = null;
                            }
                        }
                        break;
                    case MsoControlType.msoControlDropdown:
                    case MsoControlType.msoControlEdit:
                    case MsoControlType.msoControlComboBox:
                        {
                            // Dropdown, edit and combo box controls share one branch because the
                            // live object for all three is checked as ICommandBarComboBox.
                            ICommandBarControl cmdControl = null;

                            try
                            {
                                int Position = 0;
                                ICommandBar prnt = null;

                                // The search filters by the specific kind and tag, first on the
                                // target bar and then on all bars, just as for buttons.
                                cmdControl = FindControlObj(cmdBar, control._ControlType, control._ControlTag) as ICommandBarControl;
                                if (cmdControl == null)
                                {
                                    cmdControl = FindControlObj(control._ControlType, control._ControlTag) as ICommandBarControl;
                                }
                                if (cmdControl != null)
                                {
                                    RegistryKey key = null;
                                    // An Id mismatch replaces the live control at its old parent
                                    // and index, after removing the tag's registry subkey.
                                    if (control._Id != cmdControl.Id)
                                    {
                                        try
                                        {
                                            key = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\Controls");
                                            if (key != null)
                                            {
                                                key.DeleteSubKey(control._ControlTag, false);
                                                key.Close();
                                            }
                                        }
                                        catch
                                        {
                                            if (key != null) key.Close();
                                        }

                                        prnt = cmdControl.Parent;
                                        Position = cmdControl.Index;
                                        cmdControl.Delete(false);
                                        cmdControl = null;
                                    }
                                    else
                                    {
                                        // Publisher's InPublisherPresent value of 0 removes the
                                        // matching control so the registry check below decides
                                        // whether it comes back.
                                        if (applicationType == OBDELIXOfficeHostApp.ohaPublisher)
                                        {
                                            try
                                            {
                                                key = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\Controls\\" + control._ControlTag);
                                                if (key != null)
                                                {
                                                    if ((int)key.GetValue("InPublisherPresent", 1) == 0)
                                                    {
                                                        cmdControl.Delete(false);
                                                        cmdControl = null;
                                                    }
                                                    key.Close();
                                                }
                                            }
                                            catch
                                            {
                                                if (key != null) key.Close();
                                            }
                                        }
                                    }
                                }
                                if (cmdControl == null)
                                {
                                    bool SentToDeletion = false;
                                    // An existing tag subkey marks the control as sent to
                                    // deletion, except in Publisher when InPublisherPresent is 1
                                    // or missing.
                                    if (checkRegistry)
                                    {
                                        RegistryKey keyControlS = null;
                                        RegistryKey keyControl = null;
                                        try
                                        {
                                            keyControlS = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\Controls");
                                            if (keyControlS != null)
                                            {
                                                keyControl = keyControlS.OpenSubKey(control._ControlTag, false);
                                                if (keyControl != null)
                                                {
                                                    SentToDeletion = true;
                                                    if (applicationType == OBDELIXOfficeHostApp.ohaPublisher)
                                                    {
                                                        if ((int)keyControl.GetValue("InPublisherPresent", 1) == 1)
                                                        {
                                                            SentToDeletion = false;
                                                        }
                                                    }
                                                    keyControl.Close();
                                                    keyControl = null;
                                                }
                                                keyControlS.Close();
                                            }
                                        }
                                        catch
                                        {
                                            if (keyControl != null) keyControl.Close();
                                            if (keyControlS != null) keyControlS.Close();
                                        }
                                    }

                                    if (!SentToDeletion)
                                    {
                                        if (prnt != null && Position != 0)
                                        {
                                            try
                                            {
                                                if (prnt.Controls != null)
                                                {
                                                    try
                                                    {
                                                        // As for buttons, an _Id above 1 copies a built-in
                                                        // control, and any other Id creates a custom control
                                                        // of the requested kind at the remembered index.
                                                        cmdControl = prnt.Controls.Add(control._Id > 1 ? Type.Missing : control._ControlType,
                                                            control._Id > 1 ? control._Id : Type.Missing, control._Parameter,
                                                            Position == 0 ? Type.Missing : (object)Position, control.Temporary);
                                                    }
                                                    catch (System.Exception ex)
                                                    {
                                                        if (control._Id > 1)
                                                        {
                                                            throw new System.Exception("The built-in control with Id=" + control._Id.ToString() + " can not be added to a command bar: " + ex.Message);
                                                        }
                                                        throw new System.Exception("The control with ControlTag=" + control._ControlTag + " can not be added to a command bar: " + ex.Message);
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        else
                                        {
                                            Position = 0;
                                            if (commandBarPopup != null)
                                            {
                                                try
                                                {
                                                    ICommandBarPopup bcPopup = commandBarPopup.ControlObj as ICommandBarPopup;
                                                    if (bcPopup.Controls != null)
                                                    {
                                                        try
                                                        {
                                                            // Position is taken from the parent popup's bar. A
                                                            // result of 0 lets Office append the control to the
                                                            // popup.
                                                            Position = GetControlPosition(bcPopup.CommandBar, control);
                                                            cmdControl = bcPopup.Controls.Add(control._Id > 1 ? Type.Missing : control._ControlType,
                                                                control._Id > 1 ? control._Id : Type.Missing, control._Parameter,
                                                                Position == 0 ? Type.Missing : (object)Position, control.Temporary);
                                                        }
                                                        catch (System.Exception ex)
                                                        {
                                                            if (control._Id > 1)
                                                            {
                                                                throw new System.Exception("The built-in control with Id=" + control._Id.ToString() + " can not be added to a popup: " + ex.Message);
                                                            }
                                                            throw new System.Exception("The control with ControlTag=" + control._ControlTag + " can not be added to a popup: " + ex.Message);
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    if (cmdBar.Controls != null)
                                                    {
                                                        try
                                                        {
                                                            Position = GetControlPosition(cmdBar, control);
                                                            // Top-level edit-like controls go directly onto
                                                            // cmdBar.
                                                            cmdControl = cmdBar.Controls.Add(control._Id > 1 ? Type.Missing : control._ControlType,
                                                                control._Id > 1 ? control._Id : Type.Missing, control._Parameter,
                                                                Position == 0 ? Type.Missing : (object)Position, control.Temporary);
                                                        }
                                                        catch (System.Exception ex)
                                                        {
                                                            if (control._Id > 1)
                                                            {
                                                                throw new System.Exception("The built-in control with Id=" + control._Id.ToString() + " can not be added to a command bar: " + ex.Message);
                                                            }
                                                            throw new System.Exception("The control with ControlTag=" + control._ControlTag + " can not be added to a command bar: " + ex.Message);
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                                if (cmdControl != null)
                                {
                                    // A built-in Id that yields a control without the combo box
                                    // interface is deleted again, and DoError reports it instead
                                    // of the control being bound.
                                    if ((cmdControl is ICommandBarComboBox) == false)
                                    {
                                        cmdControl.Delete(false);
                                        throw new System.Exception("The control with Id=" + control._Id.ToString() + " is not a CommandBarComboBox object. Use the OBDELIXCommandBarControl component to add this control to a command bar.");
                                    }
                                    control.AddinModule = this;
                                    control.ControlObj = cmdControl;
                                    control.SetProperties(GetRegKey(applicationType, progID), forceUpdate);
                                }
                            }
                            finally
                            {
                                cmdControl = null;
                            }
                        }
                        break;
                    case MsoControlType.msoControlPopup:
                        {
                            // Popups differ from the other kinds. An Id other than 1 only binds an
                            // existing built-in popup, an Id of 1 may create a custom popup, and
                            // both clear stale registry state before their children are added.
                            ICommandBarPopup cmdControl = null;

                            try
                            {
                                // bcPopup is null if a component reports msoControlPopup without
                                // being an OBDELIXCommandBarPopup. The next line then throws into
                                // DoError.
                                OBDELIXCommandBarPopup bcPopup = control as OBDELIXCommandBarPopup;
                                // An _Id other than 1 names a built-in popup and is looked up by
                                // Id. An _Id of 1 is the custom popup, which the else branch looks
                                // up by tag and may add.
                                if (bcPopup._Id != 1) //for id equal 1 - skip the old popup delete process
                                {
                                    // Uses the FindControlObj overload that takes an int Id: the
                                    // target bar first, then any bar. This search is the only way
                                    // this branch gets a live popup, because nothing is added when
                                    // it finds none.
                                    cmdControl = FindControlObj(cmdBar, MsoControlType.msoControlPopup, bcPopup._Id) as ICommandBarPopup;
                                    if (cmdControl == null)
                                    {
                                        cmdControl = FindControlObj(MsoControlType.msoControlPopup, bcPopup._Id) as ICommandBarPopup;
                                    }

                                    RegistryKey keyControlS = null;
                                    RegistryKey keyControl = null;
                                    try
                                    {
                                        ICommandBarPopup cmdControlOld = null;
                                        ICommandBarControl cmdControlChild = null;

                                        // The Controls key is opened writable with OpenSubKey
                                        // rather than CreateSubKey. If the key is absent, no
                                        // cleanup happens.
                                        keyControlS = Registry.CurrentUser.OpenSubKey(GetRegKey(applicationType, progID) + "\\Controls", true);
                                        if (keyControlS != null)
                                        {
                                            keyControl = keyControlS.OpenSubKey(bcPopup._ControlTag, false);
                                            if (keyControl != null)
                                            {
                                                // The tag subkey's "Id" value holds an Id for this
                                                // popup. A missing value defaults to the current _Id
                                                // and so counts as unchanged.
                                                int currentId =
                                                    (int)keyControl.GetValue("Id", bcPopup._Id);
                                                keyControl.Close();
                                                keyControl = null;
                                                // Example: the stored Id is 1 and the component's
                                                // _Id is now 5. The subkey is removed, and the old
                                                // custom popup and its children are cleared before
                                                // the built-in popup is bound.
                                                if (currentId != bcPopup._Id)
                                                {
                                                    keyControlS.DeleteSubKey(bcPopup._ControlTag, false);

                                                    if (commandBarPopup != null)
                                                    {
                                                        // A stored Id of 1 means the old popup was custom,
                                                        // so it is looked up by tag; any other stored Id is
                                                        // looked up by that Id. A nested popup is searched
                                                        // in its parent popup's bar, a top-level one in
                                                        // cmdBar.
                                                        if (currentId == 1)
                                                        {
                                                            cmdControlOld = FindControlObj((commandBarPopup.ControlObj as ICommandBarPopup).CommandBar,
                                                                bcPopup._ControlType, bcPopup._ControlTag) as ICommandBarPopup;
                                                        }
                                                        else
                                                        {
                                                            cmdControlOld = FindControlObj((commandBarPopup.ControlObj as ICommandBarPopup).CommandBar,
                                                                bcPopup._ControlType, currentId) as ICommandBarPopup;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (currentId == 1)
                                                        {
                                                            cmdControlOld = FindControlObj(cmdBar, bcPopup._ControlType, bcPopup._ControlTag) as ICommandBarPopup;
                                                        }
                                                        else
                                                        {
                                                            cmdControlOld = FindControlObj(cmdBar, bcPopup._ControlType, currentId) as ICommandBarPopup;
                                                        }
                                                    }
                                                    
                                                    // If the old popup is not found where this popup
                                                    // belongs, it is searched for on every bar.
                                                    if (cmdControlOld == null)
                                                    {
                                                        if (currentId == 1)
                                                        {
                                                            cmdControlOld = FindControlObj(bcPopup._ControlType, bcPopup._ControlTag) as ICommandBarPopup;
                                                        }
                                                        else
                                                        {
                                                            cmdControlOld = FindControlObj(bcPopup._ControlType, currentId) as ICommandBarPopup;
                                                        }
                                                    }

                                                    // Children are matched through the component's
                                                    // current child list, not by walking the old popup's
                                                    // items. Each child is searched in the old popup's
                                                    // bar first, then anywhere.
                                                    foreach (OBDELIXCommandBarControl ci in bcPopup.Controls)
                                                    {
                                                        cmdControlChild = null;
                                                        // Nested popups with an Id above 1 are built-in and
                                                        // are found by Id. All other children, including
                                                        // custom popups, are found by tag.
                                                        if (ci is OBDELIXCommandBarPopup && (ci as OBDELIXCommandBarPopup)._Id > 1)
                                                        {
                                                            if (cmdControlOld != null)
                                                            {
                                                                cmdControlChild = 
                                                                    FindControlObj(cmdControlOld.CommandBar, ci._ControlType, (ci as OBDELIXCommandBarPopup)._Id) as ICommandBarControl;
                                                            }
                                                            if (cmdControlChild == null)
                                                            {
                                                                cmdControlChild =
                                                                    FindControlObj(ci._ControlType, (ci as OBDELIXCommandBarPopup)._Id) as ICommandBarControl;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (cmdControlOld != null)
                                                            {
                                                                cmdControlChild = 
                                                                    FindControlObj(cmdControlOld.CommandBar, ci._ControlType, ci._ControlTag) as ICommandBarControl;
                                                            }
                                                            if (cmdControlChild == null)
                                                            {
                                                                cmdControlChild = 
                                                                    FindControlObj(ci._ControlType, ci._ControlTag) as ICommandBarControl;
                                                            }
                                                        }
                                                        // Nested popups are cleared recursively, which also
                                                        // deletes their subkeys. Leaf children lose both
                                                        // their subkey and their live control.
                                                        if (ci is OBDELIXCommandBarPopup)
                                                        {
                                                            ClearPopup(keyControlS, ci as OBDELIXCommandBarPopup, cmdControlChild as ICommandBarPopup);
                                                        }
                                                        else
                                                        {
                                                            keyControlS.DeleteSubKey(ci._ControlTag, false);
                                                            if (cmdControlChild != null)
                                                            {
                                                                cmdControlChild.Delete(false);
                                                            }
                                                        }
                                                    }
                                                    // The old popup itself is removed through
                                                    // DeletePopup only when it is custom (Id 1). A
                                                    // built-in old popup stays in the host once its
                                                    // children are handled.
                                                    if (cmdControlOld != null && cmdControlOld.Id == 1)
                                                    {
                                                        DeletePopup(cmdControlOld as ICommandBarPopup);
                                                    }
                                                }
                                            }
                                            // If any step throws, the catch only closes the keys,
                                            // and the deletions already made remain.
                                            keyControlS.Close();
                                        }
                                    }
                                    catch
                                    {
                                        if (keyControl != null) keyControl.Close();
                                        if (keyControlS != null) keyControlS.Close();
                                    }
                                }
                                else
                                {
                                    // Custom popup path: every bar is searched by tag with the
                                    // popup type. Unlike the other kinds, there is no first search
                                    // limited to cmdBar.
                                    cmdControl = FindControlObj(MsoControlType.msoControlPopup, bcPopup._ControlTag) as ICommandBarPopup;

                                    // When Publisher's flag is 0, DeletePopupInPublisher is given
                                    // the component and the live popup before the popup is
                                    // deleted. The popup comes back below only if the registry
                                    // check does not mark it as sent to deletion.
                                    if (cmdControl != null && applicationType == OBDELIXOfficeHostApp.ohaPublisher)
                                    {
                                        RegistryKey keyControl = null;
                                        try
                                        {
                                            // CreateSubKey creates the tag subkey if it is
                                            // missing. The default of 1 then keeps the popup.
                                            keyControl = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\Controls\\" + control._ControlTag);
                                            if (keyControl != null)
                                            {
                                                if ((int)keyControl.GetValue("InPublisherPresent", 1) == 0)
                                                {
                                                    DeletePopupInPublisher(bcPopup, cmdControl);
                                                    cmdControl.Delete(false);
                                                    cmdControl = null;
                                                }
                                                keyControl.Close();
                                            }

                                        }
                                        catch
                                        {
                                            if (keyControl != null) keyControl.Close();
                                        }
                                    }
                                    if (cmdControl == null)
                                    {
                                        bool SentToDeletion = false;
                                        if (checkRegistry)
                                        {
                                            RegistryKey keyControlS = null;
                                            RegistryKey keyControl = null;

                                            try
                                            {
                                                keyControlS = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\Controls");
                                                if (keyControlS != null)
                                                {
                                                    keyControl = keyControlS.OpenSubKey(control._ControlTag, false);
                                                    if (keyControl != null)
                                                    {
                                                        // Here _Id is 1, and the default of -1 never equals
                                                        // it. A subkey without an "Id" value therefore does
                                                        // not mark the popup as sent to deletion; only a
                                                        // stored Id equal to _Id does.
                                                        int currentId =
                                                            (int)keyControl.GetValue("Id", -1);
                                                        if (currentId == bcPopup._Id)
                                                        {
                                                            SentToDeletion = true;
                                                            if (applicationType == OBDELIXOfficeHostApp.ohaPublisher)
                                                            {
                                                                if ((int)keyControl.GetValue("InPublisherPresent", 1) == 1)
                                                                {
                                                                    SentToDeletion = false;
                                                                }
                                                            }
                                                        }
                                                        keyControl.Close();
                                                        keyControl = null;
                                                    }
                                                    keyControlS.Close();
                                                }
                                            }
                                            catch
                                            {
                                                if (keyControl != null) keyControl.Close();
                                                if (keyControlS != null) keyControlS.Close();
                                            }
                                        }

                                        if (!SentToDeletion)
                                        {
                                            // Popups do not reuse an old slot the way other kinds
                                            // do. Their position always comes from
                                            // GetControlPosition.
                                            int Position = 0;
                                            if (commandBarPopup != null)
                                            {
                                                try
                                                {
                                                    // The parent popup's live object supplies both the
                                                    // Controls collection and the bar used to resolve
                                                    // BeforeID and AfterID.
                                                    ICommandBarPopup bcPopup2 = commandBarPopup.ControlObj as ICommandBarPopup;
                                                    if (bcPopup2.Controls != null)
                                                    {
                                                        try
                                                        {
                                                            Position = GetControlPosition(bcPopup2.CommandBar, control as OBDELIXCommandBarPopup);
                                                            // A popup is always created as a custom control: the
                                                            // type is msoControlPopup and the Id is missing,
                                                            // whatever bcPopup._Id holds.
                                                            cmdControl = bcPopup2.Controls.Add(MsoControlType.msoControlPopup,
                                                                Type.Missing, bcPopup._Parameter,
                                                                Position == 0 ? Type.Missing : (object)Position, bcPopup.Temporary) as ICommandBarPopup;
                                                        }
                                                        catch (System.Exception ex)
                                                        {
                                                            // This message is swallowed by the surrounding empty
                                                            // catch, leaving cmdControl null so that no binding
                                                            // or child adding follows.
                                                            throw new System.Exception("The control with ControlTag=" + control._ControlTag + " can not be added to a popup: " + ex.Message);
                                                        }
                                                        
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    if (cmdBar.Controls != null)
                                                    {
                                                        try
                                                        {
                                                            Position = GetControlPosition(cmdBar, control as OBDELIXCommandBarPopup);
                                                            // Top-level custom popups are added to cmdBar. The
                                                            // result is cast to ICommandBarPopup, so any other
                                                            // object leaves cmdControl null.
                                                            cmdControl = cmdBar.Controls.Add(MsoControlType.msoControlPopup,
                                                                Type.Missing, bcPopup._Parameter,
                                                                Position == 0 ? Type.Missing : (object)Position, bcPopup.Temporary) as ICommandBarPopup;
                                                        }
                                                        catch (System.Exception ex)
                                                        {
                                                            throw new System.Exception("The control with ControlTag=" + control._ControlTag + " can not be added to a command bar: " + ex.Message);
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                                // Both paths meet here with a found built-in popup, a found custom
                                // popup or a newly added one. ControlObj must be set before the
                                // child loop, because each child call reads this component's
                                // ControlObj as its parent popup.
                                if (cmdControl != null)
                                {
                                    control.AddinModule = this;
                                    control.ControlObj = cmdControl;
                                    RegistryKey keyControlS = null;
                                    RegistryKey keyControl = null;
                                    try
                                    {
                                        // A second registry pass. For the custom path it is the
                                        // first look at the stored Id. For the built-in path, the
                                        // subkey was already deleted above whenever the Id
                                        // differed, so this pass changes nothing unless the first
                                        // one stopped part-way.
                                        keyControlS = Registry.CurrentUser.OpenSubKey(GetRegKey(applicationType, progID) + "\\Controls", true);
                                        if (keyControlS != null)
                                        {
                                            keyControl = keyControlS.OpenSubKey(bcPopup._ControlTag, false);
                                            if (keyControl != null)
                                            {
                                                int currentId =
                                                    (int)keyControl.GetValue("Id", bcPopup._Id);
                                                keyControl.Close();
                                                keyControl = null;
                                                // Example: the custom popup (_Id 1) finds a stored
                                                // Id of 5. The old popup with Id 5 is looked up and
                                                // its children are cleared, but that old popup
                                                // itself is not deleted here.
                                                if (currentId != bcPopup._Id)
                                                {
                                                    keyControlS.DeleteSubKey(bcPopup._ControlTag, false);

                                                    ICommandBarPopup cmdControlOld = null;

                                                    // A nested popup looks for the old popup in its
                                                    // parent popup's bar, a top-level one in cmdBar, and
                                                    // both fall back to every bar.
                                                    if (commandBarPopup != null)
                                                    {
                                                        cmdControlOld = FindControlObj((commandBarPopup.ControlObj as ICommandBarPopup).CommandBar,
                                                            bcPopup._ControlType, currentId) as ICommandBarPopup;
                                                    }
                                                    else
                                                    {
                                                        cmdControlOld = FindControlObj(cmdBar, bcPopup._ControlType, currentId) as ICommandBarPopup;
                                                    }
                                                    if (cmdControlOld == null)
                                                    {
                                                        cmdControlOld = FindControlObj(bcPopup._ControlType, currentId) as ICommandBarPopup;
                                                    }
                                                    ICommandBarControl cmdControlChild = null;
                                                    // The children are matched and cleared exactly as in
                                                    // the first pass: nested built-in popups by Id,
                                                    // everything else by tag.
                                                    foreach (OBDELIXCommandBarControl ci in bcPopup.Controls)
                                                    {
                                                        cmdControlChild = null;
                                                        if (ci is OBDELIXCommandBarPopup && (ci as OBDELIXCommandBarPopup)._Id > 1)
                                                        {
                                                            if (cmdControlOld != null)
                                                            {
                                                                cmdControlChild =
                                                                    FindControlObj(cmdControlOld.CommandBar, ci._ControlType, (ci as OBDELIXCommandBarPopup)._Id) as ICommandBarControl;
                                                            }
                                                            if (cmdControlChild == null)
                                                            {
                                                                cmdControlChild =
                                                                    FindControlObj(ci._ControlType, (ci as OBDELIXCommandBarPopup)._Id) as ICommandBarControl;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (cmdControlOld != null)
                                                            {
                                                                cmdControlChild =
                                                                    FindControlObj(cmdControlOld.CommandBar, ci._ControlType, ci._ControlTag) as ICommandBarControl;
                                                            }
                                                            if (cmdControlChild == null)
                                                            {
                                                                cmdControlChild =
                                                                    FindControlObj(ci._ControlType, ci._ControlTag) as ICommandBarControl;
                                                            }
                                                        }
                                                        if (ci is OBDELIXCommandBarPopup)
                                                        {
                                                            ClearPopup(keyControlS, ci as OBDELIXCommandBarPopup, cmdControlChild as ICommandBarPopup);
                                                        }
                                                        else
                                                        {
                                                            keyControlS.DeleteSubKey(ci._ControlTag, false);
                                                            if (cmdControlChild != null)
                                                            {
                                                                cmdControlChild.Delete(false);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            keyControlS.Close();
                                        }
                                    }
                                    catch
                                    {
                                        if (keyControl != null) keyControl.Close();
                                        if (keyControlS != null) keyControlS.Close();
                                    }
                                    // SetProperties runs after the registry cleanup and before any
                                    // child is added.
                                    bcPopup.SetProperties(GetRegKey(applicationType, progID), forceUpdate);
                                    //add subcontrols
                                    for (int i = 0; i < bcPopup.Controls.Count; i++)
                                    {
                                        // Children are added in list order, each placed by its own
                                        // settings, with the same checkRegistry and forceUpdate.
                                        // Each child call handles its own errors through DoError,
                                        // so one failing child does not stop the loop.
                                        InternalAddControl(bcPopup.Controls[i], commandBar,
                                            bcPopup, checkRegistry, forceUpdate);
                                    }
                                }
                            }
                            finally
                            {
                                cmdControl = null;
                            }
                        }
                        break;
                    // Any other control kind throws here, and the outer catch reports it through
                    // DoError.
                    default:
                        throw new Exception(String.Format("Can't create a control. The {0} type control does not supported.",
                            control._ControlType.ToString()));
                }
                cmdBar = null;
            }
            catch (System.Exception ex)
            {
                // DoError receives the module and the exception. Nothing is rethrown, so the
                // caller sees no exception for these failures.
                DoError(this, ex);
            }
        }

        /// <summary>
        /// Returns the value for the Before argument of Controls.Add, or 0 for no preference. A
        /// positive Before is returned as is. Otherwise BeforeID is resolved to that control's
        /// index on cmdBar, and AfterID is used only when BeforeID is not positive.
        /// </summary>
        private int GetControlPosition(ICommandBar cmdBar, OBDELIXCommandBarControl control)
        {
            if (control.Before > 0)
            {
                return control.Before;
            }
            // A BeforeID that is set but not found on this bar returns 0. Because of the else-if,
            // AfterID is not tried as a fallback.
            if (control.BeforeID > 0)
            {
                // The FindControl arguments are Type, Id, Tag, Visible and Recursive. Recursive
                // false limits the search to this bar's own items and skips nested popups.
                ICommandBarControl cmdTmp = cmdBar.FindControl(System.Type.Missing, control.BeforeID, System.Type.Missing, System.Type.Missing, false);
                if (cmdTmp != null)
                {
                    return cmdTmp.Index;
                }
            }
            else if (control.AfterID > 0)
            {
                ICommandBarControl cmdTmp = cmdBar.FindControl(System.Type.Missing, control.AfterID, System.Type.Missing, System.Type.Missing, false);
                if (cmdTmp != null)
                {
                    // Example: the AfterID control sits at index 4, so 5 is returned and the new
                    // control lands right after it.
                    return cmdTmp.Index + 1;
                }
            }
            // A result of 0 tells the callers to pass Type.Missing, which leaves placement to
            // Office.
            return 0;
        }

        /// <summary>
        /// Recursively removes a popup component's tree from the registry and from the host. key
        /// must be the writable Controls key, popup is the component whose children drive the walk,
        /// and popupObj is its live popup or null. Children are matched the same way as in
        /// InternalAddControl's cleanup. Only custom popups (Id 1) are deleted themselves; built-in
        /// ones keep their place.
        /// </summary>
        private void ClearPopup(RegistryKey key, OBDELIXCommandBarPopup popup, ICommandBarPopup popupObj)
        {
            ICommandBarControl cmdChildControl = null;
            foreach (OBDELIXCommandBarControl ci in popup.Controls)
            {
                cmdChildControl = null;
                // Nested built-in popups (Id above 1) are found by Id; leaf controls and custom
                // popups are found by tag.
                if (ci is OBDELIXCommandBarPopup && (ci as OBDELIXCommandBarPopup)._Id > 1)
                {
                    if (popupObj != null)
                    {
                        cmdChildControl = FindControlObj(popupObj.CommandBar,
                            ci._ControlType, (ci as OBDELIXCommandBarPopup)._Id) as ICommandBarControl;
                    }
                    // If there is no live parent or the child is not inside it, every bar is
                    // searched.
                    if (cmdChildControl == null)
                    {
                        cmdChildControl = FindControlObj(ci._ControlType, (ci as OBDELIXCommandBarPopup)._Id) as ICommandBarControl;
                    }
                }
                else
                {
                    if (popupObj != null)
                    {
                        cmdChildControl = FindControlObj(popupObj.CommandBar,
                            ci._ControlType, ci._ControlTag) as ICommandBarControl;
                    }
                    if (cmdChildControl == null)
                    {
                        cmdChildControl = FindControlObj(ci._ControlType, ci._ControlTag) as ICommandBarControl;
                    }
                }
                if (ci is OBDELIXCommandBarPopup)
                {
                    // A nested popup with no live match passes null as popupObj. Its own children
                    // are then searched across all bars.
                    ClearPopup(key, ci as OBDELIXCommandBarPopup, cmdChildControl as ICommandBarPopup);
                }
                else
                {
                    // Leaf children lose their subkey, and their live control is deleted if one
                    // was found.
                    key.DeleteSubKey(ci._ControlTag, false);
                    if (cmdChildControl != null)
                    {
                        cmdChildControl.Delete(false);
                    }
                }
            }
            // The popup's own subkey is deleted after its children's, so the registry is cleared
            // bottom-up.
            key.DeleteSubKey(popup._ControlTag, false);
            // Id 1 marks a custom popup, which is deleted. Built-in popups are left in the host
            // once their children are gone.
            if (popupObj != null && popupObj.Id == 1)
            {
                popupObj.Delete(false);
            }
        }
    }
}
