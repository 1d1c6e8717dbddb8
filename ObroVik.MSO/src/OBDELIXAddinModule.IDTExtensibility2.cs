using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Runtime.InteropServices;

namespace ObroVik.MSO {
	public partial class OBDELIXAddinModule : Installer, Extensibility.IDTExtensibility2, UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints {
		#region IDTExtensibility2 Members

		/// <summary>
		/// Keeps what the host hands over. Hosts call OnStartupComplete only for add-ins loaded
		/// while they start, so an add-in connected after startup is started from here, and so is
		/// Excel; Excel's own later OnStartupComplete call returns early because SetHostApplication
		/// has named the host "Excel" by then.
		/// </summary>
		void Extensibility.IDTExtensibility2.OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref Array custom) {
			this.applicationObject = application;
			this.progID = this.GetProgID();
			this.connectMode = (OBDELIXConnectMode)connectMode;
			this.obdelixComponents = this.GetContainer();
			this.comAddinObj = addInInst as ICOMAddIn;
			object appName = null;
			try {
				appName = this.applicationObject.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.applicationObject, null);
			}
			catch {
			}
			if(connectMode == Extensibility.ext_ConnectMode.ext_cm_AfterStartup || (appName != null && Globals.IndexOfOBDELIXString(Convert.ToString(appName), "Excel") >= 0)) {
				((Extensibility.IDTExtensibility2)this).OnStartupComplete(ref custom);
			}
		}

		/// <summary>
		/// Stops the host events, raises AddinFinalize, takes the command bars off the host (their
		/// host objects are deleted only when the user closed the add-in) and releases everything
		/// through Dispose.
		/// </summary>
		void Extensibility.IDTExtensibility2.OnDisconnection(Extensibility.ext_DisconnectMode removeMode, ref Array custom) {
			this.disconnectMode = (OBDELIXDisconnectMode)removeMode;
			if(this.outlookEvents != null)
				this.outlookEvents.RemoveConnection();
			if(this.nameSpaceEvents != null)
				this.nameSpaceEvents.RemoveConnection();
			if(this.explorersEvents != null)
				this.explorersEvents.RemoveConnection();
			if(this.inspectorsEvents != null)
				this.inspectorsEvents.RemoveConnection();
			if(this.wordEvents != null)
				this.wordEvents.RemoveConnection();
			if(this.excelEvents != null)
				this.excelEvents.RemoveConnection();
			if(this.projectEvents != null)
				this.projectEvents.RemoveConnection();
			if(this.pptEvents != null)
				this.pptEvents.RemoveConnection();
			if(this.visioEvents != null)
				this.visioEvents.RemoveConnection();
			if(this.mpEvents != null)
				this.mpEvents.RemoveConnection();
			if(this.publisherEvents != null)
				this.publisherEvents.RemoveConnection();
			if(this.fpEvents != null)
				this.fpEvents.RemoveConnection();
			if(this.addinFinalize != null) {
				try {
					this.addinFinalize(this, EventArgs.Empty);
				}
				catch(Exception ex) {
					this.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
			this.DoExtensionEvent(Consts.OBDELIXExtensionsID, "AddinFinalize", new object[2] { this, System.EventArgs.Empty });
			// Only bars and built-in controls that were set up for this host are taken off.
			if(this.obdelixComponents != null && this.applicationType != OBDELIXOfficeHostApp.ohaUnknown) {
				for(int i = 0; i < this.CommandBarsCount; i++) {
					if(this.CommandBars(i).AddinModule == this && (this.CommandBars(i).SupportedApps & this.applicationType) == this.applicationType)
						this.CommandBars(i).Uninstall();
				}
				foreach(IComponent icb in this.builtInByTag.GetValueList()) {
					if(icb is OBDELIXBuiltInControl && (icb as OBDELIXBuiltInControl).IsConnected)
						(icb as OBDELIXBuiltInControl).Uninstall();
				}
			}
			this.Dispose();
		}
		#endregion
	}
}
