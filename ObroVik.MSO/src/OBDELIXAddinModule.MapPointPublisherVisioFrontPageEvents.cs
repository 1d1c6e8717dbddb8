/*
 * Three sink classes connect to the MapPoint, Publisher and FrontPage application objects through
 * COM connection points and pass the events they receive to handler objects; the Visio sink's
 * event methods also appear here. ConnectTo finds the connection point on the application by
 * interface ID, registers the sink with Advise and keeps the returned cookie. RemoveConnection
 * uses that cookie to Unadvise and then clears it, so the sink can be connected again later. While
 * connected, each incoming event calls the matching Do method on the handler when one is set, and
 * most events then pass their COM argument to Globals.ReleaseComObject. The cookie and
 * connection-point fields are the state that connecting, disconnecting and disposal share.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Configuration.Install;
using Extensibility;
using Microsoft.Win32;

namespace ObroVik.MSO
{
  /// <summary>
  ///   Add-in Module
  /// </summary>
  public partial class OBDELIXAddinModule : System.Configuration.Install.Installer, IDTExtensibility2, UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints
  {
    #region MapPointApplicationEvents_SinkHelper
    #region Type MapPointApplicationEvents_SinkHelper

    /// <summary>
    /// This sink receives MapPoint application events through a COM connection point and passes
    /// each one to the OBDELIXMapPointAppEvents handler given to ConnectTo. With
    /// ClassInterfaceType.None, COM sees only the implemented interfaces and no generated class
    /// interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class MapPointApplicationEvents_SinkHelper : IMapPointApplicationEvents, IDisposable 
    {
      /// <summary>
      /// Set on the first Dispose call, so the connection point goes to Globals.ReleaseComObject at
      /// most once, whether Dispose is called directly or from the finalizer.
      /// </summary>
      bool disposed = false;
      /// <summary>
      /// Filled by ConnectTo through FindConnectionPoint; it is null before connecting and again
      /// after RemoveConnection.
      /// </summary>
      System.Runtime.InteropServices.UCOMIConnectionPoint m_oConnectionPoint;
      /// <summary>
      /// Cookie returned by Advise. Zero means not connected: ConnectTo refuses to run while it is
      /// nonzero, and RemoveConnection resets it to zero.
      /// </summary>
      int m_Cookie;
      OBDELIXAddinModule owner;
      /// <summary>
      /// Stays null when ConnectTo receives an object of another type; each event method then does
      /// nothing except release its argument.
      /// </summary>
      OBDELIXMapPointAppEvents events = null;

      /// <summary>
      /// Starts unconnected, so the sink receives no events until ConnectTo succeeds.
      /// </summary>
      public MapPointApplicationEvents_SinkHelper(OBDELIXAddinModule owner)
      {
        m_oConnectionPoint = null;
        m_Cookie = 0;
        this.owner = owner;
      }

      /// <summary>
      /// Runs only if Dispose was never called, because Dispose suppresses finalization.
      /// </summary>
      ~MapPointApplicationEvents_SinkHelper()
      {
        Dispose();
      }

      #region IDisposable Members

      /// <summary>
      /// Releases the connection point on the first call only and does not call Unadvise, so
      /// RemoveConnection is what ends the subscription.
      /// </summary>
      public void Dispose()
      {
        if (!disposed)
        {
          disposed = true;
          if (m_oConnectionPoint != null)
          {
            Globals.ReleaseComObject(m_oConnectionPoint);
          }
        }
        // Called on every Dispose, including repeated calls after disposed is already true.
        GC.SuppressFinalize(this);
      }
      #endregion

      /// <summary>
      /// Returns true only when Advise gives a positive cookie. If the sink is already connected
      /// (cookie 5, say), it returns false at once and keeps its current handler. Any exception
      /// while looking up or advising also gives false.
      /// </summary>
      internal bool ConnectTo(object app, object events)
      {
        // This guard stops a second Advise from overwriting the cookie of a live connection.
        if (m_Cookie != 0)
          return false;

        // The handler changes only when the object has the expected type; any other object leaves
        // the previous handler, or null, in place.
        if (events is OBDELIXMapPointAppEvents)
          this.events = events as OBDELIXMapPointAppEvents;

        try
        {
          // Interface ID of the event source that FindConnectionPoint looks up on the application.
          Guid oGuid = new Guid("91848759-5033-4956-8E9C-B840F11C6045");
          // The cast throws when the application object is not a connection point container; the
          // catch below turns that into a false result.
          UCOMIConnectionPointContainer oCPC = (UCOMIConnectionPointContainer) app;	  
          // Uses the same lock as RemoveConnection, so looking up and advising never interleaves
          // with unadvising on another thread.
          lock(this)
          {
            oCPC.FindConnectionPoint(ref oGuid, out m_oConnectionPoint);
            // When no connection point is found, Advise is skipped, the cookie stays 0 and the
            // method returns false.
            if (m_oConnectionPoint != null)
              m_oConnectionPoint.Advise(this, out m_Cookie);
          }
          // Clears only the local variable; the application object passed in is not released here.
          oCPC = null;
        }
        catch { return false; }

        // A cookie of 0, left when Advise was skipped, gives false; any positive value gives true.
        return m_Cookie >0;
      }

      /// <summary>
      /// Can be called when never connected, because the check below skips all COM calls. Errors
      /// from Unadvise or the release are swallowed, and the fields are reset either way.
      /// </summary>
      internal void RemoveConnection()
      {
        lock (this)
        {
          try
          {
            if (m_Cookie != 0 && (m_oConnectionPoint != null))
            {
              m_oConnectionPoint.Unadvise(m_Cookie);
              Globals.ReleaseComObject(m_oConnectionPoint);
            }
          }
          catch
          {
          }
          finally
          {
            // Runs even if Unadvise threw, so afterwards the sink always counts as disconnected
            // and ConnectTo can run again.
            m_Cookie = 0;
            m_oConnectionPoint = null;
          }
        }
      }

      #region IMapPointApplicationEvents Members

      /// <summary>
      /// MapPoint events carry no COM object argument, so unlike the other sinks nothing is
      /// released after forwarding.
      /// </summary>
      void IMapPointApplicationEvents.New()
      {
         if (events != null)
            events.DoNew();
      }

      void IMapPointApplicationEvents.Open()
      {
         if (events != null)
            events.DoOpen();
      }

      void IMapPointApplicationEvents.Quit()
      {
         if (events != null)
            events.DoQuit();
      }

      /// <summary>
      /// Cancel is passed by reference, so the handler's choice goes back to MapPoint; with no
      /// handler, cancel keeps the value MapPoint passed in.
      /// </summary>
      void IMapPointApplicationEvents.BeforeSave(bool saveAsUI, ref bool cancel)
      {
         if (events != null)
            events.DoBeforeSave(saveAsUI, ref cancel);
      }

      /// <summary>
      /// Same by-reference flow as BeforeSave; the handler may set cancel to true.
      /// </summary>
      void IMapPointApplicationEvents.BeforeClose(ref bool cancel)
      {
         if (events != null)
            events.DoBeforeClose(ref cancel);
      }
      #endregion
    }
    #endregion
    #endregion

    #region PublisherApplicationEvents_SinkHelper
    #region Type PublisherApplicationEvents_SinkHelper

    /// <summary>
    /// This sink receives Publisher application events. It connects and disconnects exactly like
    /// the MapPoint sink and forwards each event to an OBDELIXPublisherAppEvents handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class PublisherApplicationEvents_SinkHelper : IPublisherApplicationEvents, IDisposable 
    {
      /// <summary>
      /// Same role as in the MapPoint sink: it guards the one-time release in Dispose.
      /// </summary>
      bool disposed = false;
      System.Runtime.InteropServices.UCOMIConnectionPoint m_oConnectionPoint;
      int m_Cookie;
      OBDELIXAddinModule owner;
      /// <summary>
      /// Null unless ConnectTo received an OBDELIXPublisherAppEvents instance.
      /// </summary>
      OBDELIXPublisherAppEvents events = null;

      public PublisherApplicationEvents_SinkHelper(OBDELIXAddinModule owner)
      {
        m_oConnectionPoint = null;
        m_Cookie = 0;
        this.owner = owner;
      }

      ~PublisherApplicationEvents_SinkHelper()
      {
        Dispose();
      }

      #region IDisposable Members

      /// <summary>
      /// Like the MapPoint sink, this releases the connection point once without unadvising.
      /// </summary>
      public void Dispose()
      {
        if (!disposed)
        {
          disposed = true;
          if (m_oConnectionPoint != null)
          {
            Globals.ReleaseComObject(m_oConnectionPoint);
          }
        }
        GC.SuppressFinalize(this);
      }
      #endregion

      /// <summary>
      /// Same steps and results as the MapPoint ConnectTo; only the handler type and the interface
      /// ID differ.
      /// </summary>
      internal bool ConnectTo(object app, object events)
      {
        if (m_Cookie != 0)
          return false;

        if (events is OBDELIXPublisherAppEvents)
          this.events = events as OBDELIXPublisherAppEvents;

        try
        {
          // Interface ID passed to FindConnectionPoint for the Publisher event source.
          Guid oGuid = new Guid("00021240-0000-0000-C000-000000000046");
          UCOMIConnectionPointContainer oCPC = (UCOMIConnectionPointContainer) app;	  
          lock(this)
          {
            oCPC.FindConnectionPoint(ref oGuid, out m_oConnectionPoint);
            if (m_oConnectionPoint != null)
              m_oConnectionPoint.Advise(this, out m_Cookie);
          }
          oCPC = null;
        }
        catch { return false; }

        return m_Cookie >0;
      }

      /// <summary>
      /// Identical to the MapPoint RemoveConnection: unadvise when connected, swallow errors, then
      /// always clear the cookie and the connection point.
      /// </summary>
      internal void RemoveConnection()
      {
        lock (this)
        {
          try
          {
            // Both values must be set. A failed ConnectTo can leave a connection point with cookie
            // 0, and then nothing is released here before the field is cleared.
            if (m_Cookie != 0 && (m_oConnectionPoint != null))
            {
              m_oConnectionPoint.Unadvise(m_Cookie);
              Globals.ReleaseComObject(m_oConnectionPoint);
            }
          }
          catch
          {
          }
          finally
          {
            m_Cookie = 0;
            m_oConnectionPoint = null;
          }
        }
      }

      #region IPublisherApplicationEvents Members

      /// <summary>
      /// The handler runs first and the window is released afterwards, even when no handler is set,
      /// so the handler gets the object only for the length of the call.
      /// </summary>
      void IPublisherApplicationEvents.WindowActivate(object window)
      {
         if (events != null)
            events.DoWindowActivate(window);
         Globals.ReleaseComObject(window);
      }
      
      void IPublisherApplicationEvents.WindowDeactivate(object window)
      {
         if (events != null)
            events.DoWindowDeactivate(window);
         Globals.ReleaseComObject(window);
      }
      
      void IPublisherApplicationEvents.WindowPageChange(object view)
      {
         if (events != null)
            events.DoWindowPageChange(view);
         Globals.ReleaseComObject(view);
      }

      /// <summary>
      /// Quit has no argument, so there is nothing to release.
      /// </summary>
      void IPublisherApplicationEvents.Quit()
      {
         if (events != null)
            events.DoQuit();
      }
      
      /// <summary>
      /// Document events follow the same order: forward to the handler, then pass the document to
      /// Globals.ReleaseComObject.
      /// </summary>
      void IPublisherApplicationEvents.NewDocument(object document)
      {
         if (events != null)
            events.DoNewDocument(document);
         Globals.ReleaseComObject(document);
      }
      
      void IPublisherApplicationEvents.DocumentOpen(object document)
      {
         if (events != null)
            events.DoDocumentOpen(document);
         Globals.ReleaseComObject(document);
      }
      
      /// <summary>
      /// Cancel goes back to Publisher through the reference after the handler runs; the document
      /// is released whatever the handler decides.
      /// </summary>
      void IPublisherApplicationEvents.DocumentBeforeClose(object document, ref bool cancel)
      {
         if (events != null)
            events.DoDocumentBeforeClose(document, ref cancel);
         Globals.ReleaseComObject(document);
      }

      void IPublisherApplicationEvents.MailMergeAfterMerge(object document)
      {
         if (events != null)
            events.DoMailMergeAfterMerge(document);
         Globals.ReleaseComObject(document);
      }
      
      void IPublisherApplicationEvents.MailMergeAfterRecordMerge(object document)
      {
         if (events != null)
            events.DoMailMergeAfterRecordMerge(document);
         Globals.ReleaseComObject(document);
      }
      
      /// <summary>
      /// The start and end record numbers are passed through unchanged; only cancel can be changed
      /// by the handler.
      /// </summary>
      void IPublisherApplicationEvents.MailMergeBeforeMerge(object document, long startRecord, long endRecord, ref bool cancel)
      {
         if (events != null)
            events.DoMailMergeBeforeMerge(document, startRecord, endRecord, ref cancel);
         Globals.ReleaseComObject(document);
      }
      
      /// <summary>
      /// Same order as the other cancellable events: the handler sets cancel, then the document is
      /// released.
      /// </summary>
      void IPublisherApplicationEvents.MailMergeBeforeRecordMerge(object document, ref bool cancel)
      {
         if (events != null)
            events.DoMailMergeBeforeRecordMerge(document, ref cancel);
         Globals.ReleaseComObject(document);
      }
      
      void IPublisherApplicationEvents.MailMergeDataSourceLoad(object document)
      {
         if (events != null)
            events.DoMailMergeDataSourceLoad(document);
         Globals.ReleaseComObject(document);
      }
      
      void IPublisherApplicationEvents.MailMergeWizardSendToCustom(object document)
      {
         if (events != null)
            events.DoMailMergeWizardSendToCustom(document);
         Globals.ReleaseComObject(document);
      }
      
      /// <summary>
      /// FromState is passed to the handler as received; only the document is released.
      /// </summary>
      void IPublisherApplicationEvents.MailMergeWizardStateChange(object document, int fromState)
      {
         if (events != null)
            events.DoMailMergeWizardStateChange(document, fromState);
         Globals.ReleaseComObject(document);
      }

      /// <summary>
      /// The handler reports through handled, which goes back to Publisher; with no handler, it
      /// keeps its incoming value.
      /// </summary>
      void IPublisherApplicationEvents.MailMergeDataSourceValidate(object document, ref bool handled)
      {
         if (events != null)
            events.DoMailMergeDataSourceValidate(document, ref handled);
         Globals.ReleaseComObject(document);
      }

      #endregion
    }
    #endregion
    #endregion

    #region VisioApplicationEvents_SinkHelper
    #region Type VisioApplicationEvents_SinkHelper

    public partial class VisioApplicationEvents_SinkHelper : IVisioApplicationEvents, IDisposable 
    {
      /// <summary>
      /// Every Visio event below has the same shape: call the matching Do method on events when it
      /// is set, then pass the event's object argument to Globals.ReleaseComObject.
      /// </summary>
      void IVisioApplicationEvents.BeforeWindowPageTurn(object window)
      {
        if (this.events != null)
          this.events.DoBeforeWindowPageTurn(window);
        Globals.ReleaseComObject(window);
      }
      
      void IVisioApplicationEvents.WindowTurnedToPage(object window)
      {
        if (this.events != null)
          this.events.DoWindowTurnedToPage(window);
        Globals.ReleaseComObject(window);
      }
      
      /// <summary>
      /// Document events forward the document and then release it, even when no handler is set.
      /// </summary>
      void IVisioApplicationEvents.DocumentOpened(object doc)
      {
        if (this.events != null)
          this.events.DoDocumentOpened(doc);
        Globals.ReleaseComObject(doc);
      }

      void IVisioApplicationEvents.DocumentCreated(object doc)
      {
        if (this.events != null)
          this.events.DoDocumentCreated(doc);
        Globals.ReleaseComObject(doc);
      }

      void IVisioApplicationEvents.DocumentSaved(object doc)
      {
        if (this.events != null)
          this.events.DoDocumentSaved(doc);
        Globals.ReleaseComObject(doc);
      }

      void IVisioApplicationEvents.DocumentSavedAs(object doc)
      {
        if (this.events != null)
          this.events.DoDocumentSavedAs(doc);
        Globals.ReleaseComObject(doc);
      }

      void IVisioApplicationEvents.DocumentChanged(object doc)
      {
        if (this.events != null)
          this.events.DoDocumentChanged(doc);
        Globals.ReleaseComObject(doc);
      }

      void IVisioApplicationEvents.BeforeDocumentClose(object doc)
      {
        if (this.events != null)
          this.events.DoBeforeDocumentClose(doc);
        Globals.ReleaseComObject(doc);
      }

      /// <summary>
      /// Style, master and page events below repeat the same forward-then-release order for their
      /// single object argument.
      /// </summary>
      void IVisioApplicationEvents.StyleAdded(object style)
      {
        if (this.events != null)
          this.events.DoStyleAdded(style);
        Globals.ReleaseComObject(style);
      }

      void IVisioApplicationEvents.StyleChanged(object style)
      {
        if (this.events != null)
          this.events.DoStyleChanged(style);
        Globals.ReleaseComObject(style);
      }

      void IVisioApplicationEvents.BeforeStyleDelete(object style)
      {
        if (this.events != null)
          this.events.DoBeforeStyleDelete(style);
        Globals.ReleaseComObject(style);
      }

      void IVisioApplicationEvents.MasterAdded(object master)
      {
        if (this.events != null)
          this.events.DoMasterAdded(master);
        Globals.ReleaseComObject(master);
      }

      void IVisioApplicationEvents.MasterChanged(object master)
      {
        if (this.events != null)
          this.events.DoMasterChanged(master);
        Globals.ReleaseComObject(master);
      }

      void IVisioApplicationEvents.BeforeMasterDelete(object master)
      {
        if (this.events != null)
          this.events.DoBeforeMasterDelete(master);
        Globals.ReleaseComObject(master);
      }

      void IVisioApplicationEvents.PageAdded(object page)
      {
        if (this.events != null)
          this.events.DoPageAdded(page);
        Globals.ReleaseComObject(page);
      }

      void IVisioApplicationEvents.PageChanged(object page)
      {
        if (this.events != null)
          this.events.DoPageChanged(page);
        Globals.ReleaseComObject(page);
      }

      void IVisioApplicationEvents.BeforePageDelete(object page)
      {
        if (this.events != null)
          this.events.DoBeforePageDelete(page);
        Globals.ReleaseComObject(page);
      }

      /// <summary>
      /// Shape, selection and text events use the same order. Any shape or selection the handler
      /// keeps has already been passed to Globals.ReleaseComObject by the time the call returns.
      /// </summary>
      void IVisioApplicationEvents.ShapeAdded(object shape)
      {
        if (this.events != null)
          this.events.DoShapeAdded(shape);
        Globals.ReleaseComObject(shape);
      }

      void IVisioApplicationEvents.BeforeSelectionDelete(object selection)
      {
        if (this.events != null)
          this.events.DoBeforeSelectionDelete(selection);
        Globals.ReleaseComObject(selection);
      }

      void IVisioApplicationEvents.ShapeChanged(object shape)
      {
        if (this.events != null)
          this.events.DoShapeChanged(shape);
        Globals.ReleaseComObject(shape);
      }

      void IVisioApplicationEvents.SelectionAdded(object selection)
      {
        if (this.events != null)
          this.events.DoSelectionAdded(selection);
        Globals.ReleaseComObject(selection);
      }

      void IVisioApplicationEvents.BeforeShapeDelete(object shape)
      {
        if (this.events != null)
          this.events.DoBeforeShapeDelete(shape);
        Globals.ReleaseComObject(shape);
      }

      void IVisioApplicationEvents.TextChanged(object shape)
      {
        if (this.events != null)
          this.events.DoTextChanged(shape);
        Globals.ReleaseComObject(shape);
      }

      /// <summary>
      /// Cell and formula events follow the same pattern; only the cell object is released.
      /// </summary>
      void IVisioApplicationEvents.CellChanged(object cell)
      {
        if (this.events != null)
          this.events.DoCellChanged(cell);
        Globals.ReleaseComObject(cell);
      }

      /// <summary>
      /// The sequence number and context string are passed through unchanged; only the application
      /// object is released.
      /// </summary>
      void IVisioApplicationEvents.MarkerEvent(object app, long sequenceNum, string contextString)
      {
        if (this.events != null)
          this.events.DoMarkerEvent(app, sequenceNum, contextString);
        Globals.ReleaseComObject(app);
      }

      /// <summary>
      /// The application-level notifications below each pass the application object to the handler
      /// and then release it.
      /// </summary>
      void IVisioApplicationEvents.NoEventsPending(object app)
      {
        if (this.events != null)
          this.events.DoNoEventsPending(app);
        Globals.ReleaseComObject(app);
      }

      void IVisioApplicationEvents.VisioIsIdle(object app)
      {
        if (this.events != null)
          this.events.DoVisioIsIdle(app);
        Globals.ReleaseComObject(app);
      }

      void IVisioApplicationEvents.MustFlushScopeBeginning(object app)
      {
        if (this.events != null)
          this.events.DoMustFlushScopeBeginning(app);
        Globals.ReleaseComObject(app);
      }

      void IVisioApplicationEvents.MustFlushScopeEnded(object app)
      {
        if (this.events != null)
          this.events.DoMustFlushScopeEnded(app);
        Globals.ReleaseComObject(app);
      }

      /// <summary>
      /// Run and design mode changes forward the document and then release it.
      /// </summary>
      void IVisioApplicationEvents.RunModeEntered(object doc)
      {
        if (this.events != null)
          this.events.DoRunModeEntered(doc);
        Globals.ReleaseComObject(doc);
      }

      void IVisioApplicationEvents.DesignModeEntered(object doc)
      {
        if (this.events != null)
          this.events.DoDesignModeEntered(doc);
        Globals.ReleaseComObject(doc);
      }

      void IVisioApplicationEvents.BeforeDocumentSave(object doc)
      {
        if (this.events != null)
          this.events.DoBeforeDocumentSave(doc);
        Globals.ReleaseComObject(doc);
      }

      void IVisioApplicationEvents.BeforeDocumentSaveAs(object doc)
      {
        if (this.events != null)
          this.events.DoBeforeDocumentSaveAs(doc);
        Globals.ReleaseComObject(doc);
      }

      void IVisioApplicationEvents.FormulaChanged(object cell)
      {
        if (this.events != null)
          this.events.DoFormulaChanged(cell);
        Globals.ReleaseComObject(cell);
      }

      /// <summary>
      /// The connects object is released after the handler returns, in the same way as the other
      /// arguments.
      /// </summary>
      void IVisioApplicationEvents.ConnectionsAdded(object connects)
      {
        if (this.events != null)
          this.events.DoConnectionsAdded(connects);
        Globals.ReleaseComObject(connects);
      }

      void IVisioApplicationEvents.ConnectionsDeleted(object connects)
      {
        if (this.events != null)
          this.events.DoConnectionsDeleted(connects);
        Globals.ReleaseComObject(connects);
      }

      /// <summary>
      /// The scope ID and description are passed through as received; only the application object
      /// is released.
      /// </summary>
      void IVisioApplicationEvents.EnterScope(object app, long nScopeID, string bstrDescription)
      {
        if (this.events != null)
          this.events.DoEnterScope(app, nScopeID, bstrDescription);
        Globals.ReleaseComObject(app);
      }

      /// <summary>
      /// The error-or-cancelled flag reaches the handler by value, so the handler can read it but
      /// not change it for Visio.
      /// </summary>
      void IVisioApplicationEvents.ExitScope(object app, long nScopeID, string bstrDescription, bool bErrOrCancelled)
      {
        if (this.events != null)
          this.events.DoExitScope(app, nScopeID, bstrDescription, bErrOrCancelled);
        Globals.ReleaseComObject(app);
      }

      /// <summary>
      /// lpboolRet is passed by reference, so the handler's answer goes back to Visio; with no
      /// handler, it keeps its incoming value.
      /// </summary>
      void IVisioApplicationEvents.QueryCancelQuit(object app, ref bool lpboolRet)
      {
        if (this.events != null)
          this.events.DoQueryCancelQuit(app, ref lpboolRet);
        Globals.ReleaseComObject(app);
      }

      void IVisioApplicationEvents.QuitCanceled(object app)
      {
        if (this.events != null)
          this.events.DoQuitCanceled(app);
        Globals.ReleaseComObject(app);
      }

      void IVisioApplicationEvents.WindowChanged(object window)
      {
        if (this.events != null)
          this.events.DoWindowChanged(window);
        Globals.ReleaseComObject(window);
      }

      void IVisioApplicationEvents.ViewChanged(object window)
      {
        if (this.events != null)
          this.events.DoViewChanged(window);
        Globals.ReleaseComObject(window);
      }

      /// <summary>
      /// Window, document, style, master, page, selection, ungroup and convert-to-group queries
      /// below all return the handler's answer through lpboolRet before the argument is released.
      /// </summary>
      void IVisioApplicationEvents.QueryCancelWindowClose(object window, ref bool lpboolRet)
      {
        if (this.events != null)
          this.events.DoQueryCancelWindowClose(window, ref lpboolRet);
        Globals.ReleaseComObject(window);
      }

      void IVisioApplicationEvents.WindowCloseCanceled(object window)
      {
        if (this.events != null)
          this.events.DoWindowCloseCanceled(window);
        Globals.ReleaseComObject(window);
      }

      void IVisioApplicationEvents.QueryCancelDocumentClose(object doc, ref bool lpboolRet)
      {
        if (this.events != null)
          this.events.DoQueryCancelDocumentClose(doc, ref lpboolRet);
        Globals.ReleaseComObject(doc);
      }

      void IVisioApplicationEvents.DocumentCloseCanceled(object doc)
      {
        if (this.events != null)
          this.events.DoDocumentCloseCanceled(doc);
        Globals.ReleaseComObject(doc);
      }

      void IVisioApplicationEvents.QueryCancelStyleDelete(object style, ref bool lpboolRet)
      {
        if (this.events != null)
          this.events.DoQueryCancelStyleDelete(style, ref lpboolRet);
        Globals.ReleaseComObject(style);
      }

      void IVisioApplicationEvents.StyleDeleteCanceled(object style)
      {
        if (this.events != null)
          this.events.DoStyleDeleteCanceled(style);
        Globals.ReleaseComObject(style);
      }

      void IVisioApplicationEvents.QueryCancelMasterDelete(object master, ref bool lpboolRet)
      {
        if (this.events != null)
          this.events.DoQueryCancelMasterDelete(master, ref lpboolRet);
        Globals.ReleaseComObject(master);
      }

      void IVisioApplicationEvents.MasterDeleteCanceled(object master)
      {
        if (this.events != null)
          this.events.DoMasterDeleteCanceled(master);
        Globals.ReleaseComObject(master);
      }

      void IVisioApplicationEvents.QueryCancelPageDelete(object page, ref bool lpboolRet)
      {
        if (this.events != null)
          this.events.DoQueryCancelPageDelete(page, ref lpboolRet);
        Globals.ReleaseComObject(page);
      }

      void IVisioApplicationEvents.PageDeleteCanceled(object page)
      {
        if (this.events != null)
          this.events.DoPageDeleteCanceled(page);
        Globals.ReleaseComObject(page);
      }

      void IVisioApplicationEvents.ShapeParentChanged(object shape)
      {
        if (this.events != null)
          this.events.DoShapeParentChanged(shape);
        Globals.ReleaseComObject(shape);
      }

      void IVisioApplicationEvents.BeforeShapeTextEdit(object shape)
      {
        if (this.events != null)
          this.events.DoBeforeShapeTextEdit(shape);
        Globals.ReleaseComObject(shape);
      }

      void IVisioApplicationEvents.ShapeExitedTextEdit(object shape)
      {
        if (this.events != null)
          this.events.DoShapeExitedTextEdit(shape);
        Globals.ReleaseComObject(shape);
      }

      void IVisioApplicationEvents.QueryCancelSelectionDelete(object selection, ref bool lpboolRet)
      {
        if (this.events != null)
          this.events.DoQueryCancelSelectionDelete(selection, ref lpboolRet);
        Globals.ReleaseComObject(selection);
      }

      void IVisioApplicationEvents.SelectionDeleteCanceled(object selection)
      {
        if (this.events != null)
          this.events.DoSelectionDeleteCanceled(selection);
        Globals.ReleaseComObject(selection);
      }

      void IVisioApplicationEvents.QueryCancelUngroup(object selection, ref bool lpboolRet)
      {
        if (this.events != null)
          this.events.DoQueryCancelUngroup(selection, ref lpboolRet);
        Globals.ReleaseComObject(selection);
      }

      void IVisioApplicationEvents.UngroupCanceled(object selection)
      {
        if (this.events != null)
          this.events.DoUngroupCanceled(selection);
        Globals.ReleaseComObject(selection);
      }

      void IVisioApplicationEvents.QueryCancelConvertToGroup(object selection, ref bool lpboolRet)
      {
        if (this.events != null)
          this.events.DoQueryCancelConvertToGroup(selection, ref lpboolRet);
        Globals.ReleaseComObject(selection);
      }

      void IVisioApplicationEvents.ConvertToGroupCanceled(object selection)
      {
        if (this.events != null)
          this.events.DoConvertToGroupCanceled(selection);
        Globals.ReleaseComObject(selection);
      }

      /// <summary>
      /// Suspend and resume events follow the same pattern and release the application object after
      /// the handler returns.
      /// </summary>
      void IVisioApplicationEvents.QueryCancelSuspend(object app, ref bool lpboolRet)
      {
        if (this.events != null)
          this.events.DoQueryCancelSuspend(app, ref lpboolRet);
        Globals.ReleaseComObject(app);
      }

      void IVisioApplicationEvents.SuspendCanceled(object app)
      {
        if (this.events != null)
          this.events.DoSuspendCanceled(app);
        Globals.ReleaseComObject(app);
      }

      void IVisioApplicationEvents.BeforeSuspend(object app)
      {
        if (this.events != null)
          this.events.DoBeforeSuspend(app);
        Globals.ReleaseComObject(app);
      }

      void IVisioApplicationEvents.AfterResume(object app)
      {
        if (this.events != null)
          this.events.DoAfterResume(app);
        Globals.ReleaseComObject(app);
      }

      /// <summary>
      /// The keystroke message object is released only after the handler has set lpboolRet.
      /// </summary>
      void IVisioApplicationEvents.OnKeystrokeMessageForAddon(object msg, ref bool lpboolRet)
      {
        if (this.events != null)
          this.events.DoOnKeystrokeMessageForAddon(msg, ref lpboolRet);
        Globals.ReleaseComObject(msg);
      }
    }
    #endregion
    #endregion

    #region FrontPageApplicationEvents_SinkHelper
    #region Type FrontPageApplicationEvents_SinkHelper

    /// <summary>
    /// This sink receives FrontPage application events. Its connection lifetime matches the
    /// MapPoint and Publisher sinks, and it forwards events to an OBDELIXFrontPageAppEvents handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class FrontPageApplicationEvents_SinkHelper : IFrontPageApplicationEvents, IDisposable 
    {
      /// <summary>
      /// Same role as in the other sinks: it limits the connection point release in Dispose to a
      /// single time.
      /// </summary>
      bool disposed = false;
      System.Runtime.InteropServices.UCOMIConnectionPoint m_oConnectionPoint;
      int m_Cookie;
      OBDELIXAddinModule owner;
      /// <summary>
      /// Null unless ConnectTo received an OBDELIXFrontPageAppEvents instance; events are then only
      /// released, not forwarded.
      /// </summary>
      OBDELIXFrontPageAppEvents events = null;

      public FrontPageApplicationEvents_SinkHelper(OBDELIXAddinModule owner)
      {
        m_oConnectionPoint = null;
        m_Cookie = 0;
        this.owner = owner;
      }

      ~FrontPageApplicationEvents_SinkHelper()
      {
        Dispose();
      }

      #region IDisposable Members

      public void Dispose()
      {
        if (!disposed)
        {
          disposed = true;
          if (m_oConnectionPoint != null)
          {
            Globals.ReleaseComObject(m_oConnectionPoint);
          }
        }
        GC.SuppressFinalize(this);
      }
      #endregion

      /// <summary>
      /// Follows the same steps as the MapPoint ConnectTo: refuse when a cookie exists, find the
      /// connection point, Advise, and report true only for a positive cookie.
      /// </summary>
      internal bool ConnectTo(object app, object events)
      {
        if (m_Cookie != 0)
          return false;

        if (events is OBDELIXFrontPageAppEvents)
          this.events = events as OBDELIXFrontPageAppEvents;

        try
        {
          // Interface ID passed to FindConnectionPoint for the FrontPage event source.
          Guid oGuid = new Guid("F5D15700-E9D8-11D1-B0DF-00C04FA30A8B");
          UCOMIConnectionPointContainer oCPC = (UCOMIConnectionPointContainer) app;	  
          lock(this)
          {
            oCPC.FindConnectionPoint(ref oGuid, out m_oConnectionPoint);
            if (m_oConnectionPoint != null)
              m_oConnectionPoint.Advise(this, out m_Cookie);
          }
          oCPC = null;
        }
        catch { return false; }

        return m_Cookie >0;
      }

      /// <summary>
      /// Same steps as the other sinks' RemoveConnection: unadvise when connected, swallow errors,
      /// then always clear the cookie and the connection point.
      /// </summary>
      internal void RemoveConnection()
      {
        lock (this)
        {
          try
          {
            if (m_Cookie != 0 && (m_oConnectionPoint != null))
            {
              m_oConnectionPoint.Unadvise(m_Cookie);
              Globals.ReleaseComObject(m_oConnectionPoint);
            }
          }
          catch
          {
          }
          finally
          {
            m_Cookie = 0;
            m_oConnectionPoint = null;
          }
        }
      }

      #region IFrontPageApplicationEvents Members

      /// <summary>
      /// Web and page events forward their object first, then pass it to Globals.ReleaseComObject
      /// whether or not a handler exists.
      /// </summary>
      void IFrontPageApplicationEvents.OnWebNew(object web)
      {
         if (events != null)
            events.DoOnWebNew(web);
         Globals.ReleaseComObject(web);
      }
     
      void IFrontPageApplicationEvents.OnWebOpen(object web)
      {
         if (events != null)
            events.DoOnWebOpen(web);
         Globals.ReleaseComObject(web);
      }
      
      /// <summary>
      /// Cancel goes back to FrontPage by reference, and the web is released afterwards.
      /// </summary>
      void IFrontPageApplicationEvents.OnWebClose(object web, ref bool cancel)
      {
         if (events != null)
            events.DoOnWebClose(web, ref cancel);
         Globals.ReleaseComObject(web);
      }
      
      /// <summary>
      /// The destination string goes to the handler unchanged; only cancel comes back.
      /// </summary>
      void IFrontPageApplicationEvents.OnBeforeWebPublish(object web, string destination, ref bool cancel)
      {
         if (events != null)
            events.DoOnBeforeWebPublish(web, destination, ref cancel);
         Globals.ReleaseComObject(web);
      }
      
      /// <summary>
      /// Success is passed by reference, so a handler can change the value FrontPage receives back.
      /// </summary>
      void IFrontPageApplicationEvents.OnAfterWebPublish(object web, ref bool success)
      {
         if (events != null)
            events.DoOnAfterWebPublish(web, ref success);
         Globals.ReleaseComObject(web);
      }
      
      void IFrontPageApplicationEvents.OnPageNew(object pageWindow)
      {
         if (events != null)
            events.DoOnPageNew(pageWindow);
         Globals.ReleaseComObject(pageWindow);
      }
      
      void IFrontPageApplicationEvents.OnPageOpen(object pageWindow)
      {
         if (events != null)
            events.DoOnPageOpen(pageWindow);
         Globals.ReleaseComObject(pageWindow);
      }
      
      void IFrontPageApplicationEvents.OnPageClose(object pageWindow, ref bool cancel)
      {
         if (events != null)
            events.DoOnPageClose(pageWindow, ref cancel);
         Globals.ReleaseComObject(pageWindow);
      }

      /// <summary>
      /// Both saveAsUI and cancel are references, so the handler can change either before the page
      /// window is released.
      /// </summary>
      void IFrontPageApplicationEvents.OnBeforePageSave(object pageWindow, ref bool saveAsUI, ref bool cancel)
      {
         if (events != null)
            events.DoOnBeforePageSave(pageWindow, ref saveAsUI, ref cancel);
         Globals.ReleaseComObject(pageWindow);
      }
      
      void IFrontPageApplicationEvents.OnAfterPageSave(object pageWindow, ref bool success)
      {
         if (events != null)
            events.DoOnAfterPageSave(pageWindow, ref success);
         Globals.ReleaseComObject(pageWindow);
      }
      
      /// <summary>
      /// Window activation events release the web window after the handler returns, the same as the
      /// page events.
      /// </summary>
      void IFrontPageApplicationEvents.WindowActivate(object webWindow)
      {
         if (events != null)
            events.DoWindowActivate(webWindow);
         Globals.ReleaseComObject(webWindow);
      }
      
      void IFrontPageApplicationEvents.WindowDeactivate(object webWindow)
      {
         if (events != null)
            events.DoWindowDeactivate(webWindow);
         Globals.ReleaseComObject(webWindow);
      }
      #endregion
    }
    #endregion
    #endregion
  }
}
