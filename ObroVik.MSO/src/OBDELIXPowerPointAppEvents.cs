namespace ObroVik.MSO {
  /// <summary>
  /// This class is used in a PowerPoint add-in project
  /// to intercept the application events raised by PowerPoint.
  /// </summary>
  [System.ComponentModel.ToolboxItem(false)]
  [System.Runtime.InteropServices.ComVisible(false)]
  [System.Drawing.ToolboxBitmap(typeof(OBDELIXPowerPointAppEvents), "PowerPoint.bmp")]
  [System.ComponentModel.DesignTimeVisible(true)]
  public class OBDELIXPowerPointAppEvents : ObroVik.MSO.OBDELIXBaseAppEvents {
    /// <summary>
    /// This container is created by InitializeComponent. Nothing in this class adds items to it.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// The class constructor
    /// </summary>
    /// <param name="container">A container instance</param>
    public OBDELIXPowerPointAppEvents(System.ComponentModel.IContainer container) {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);
      // The component registers itself with the designer container before creating its own inner
      // container.
      InitializeComponent();
    }

    /// <summary>
    /// The class constructor
    /// </summary>
    public OBDELIXPowerPointAppEvents() {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      InitializeComponent();
    }

    /// <summary>
    /// Creates the component's own container every time, so both constructors leave components
    /// non-null.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
    }

    #region Events
    /// <summary>
    /// Occurs when the selection of the ActiveWindow changes. The selection can be any object.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler WindowSelectionChange;
    /// <summary>
    /// Occurs when one of the Objects has been right-clicked.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostBeforeAction_EventHandler WindowBeforeRightClick;
    /// <summary>
    /// Occurs when one of the Objects has been double-clicked.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostBeforeAction_EventHandler WindowBeforeDoubleClick;
    /// <summary>
    /// Occurs when a document is closed.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler PresentationClose;
    /// <summary>
    /// Occurs when the presentation is saved.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler PresentationSave;
    /// <summary>
    /// Occurs when a presentation is opened.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler PresentationOpen;
    /// <summary>
    /// Occurs after a presentation is created.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler NewPresentation;
    /// <summary>
    /// Occurs when a new slide is added.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler PresentationNewSlide;
    /// <summary>
    /// Occurs when the document window is activated.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostWindow_EventHandler WindowActivate;
    /// <summary>
    /// Occurs when the document window is deactivated.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostWindow_EventHandler WindowDeactivate;
    /// <summary>
    /// Occurs when a slide show begins.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler SlideShowBegin;
    /// <summary>
    /// Occurs when all effects on a slide are complete.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler SlideShowNextBuild;
    /// <summary>
    /// Occurs when a slide show proceeds to the next slide.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler SlideShowNextSlide;
    /// <summary>
    /// Occurs when a slide show ends, either by Microsoft PowerPoint reaching the end of the slide show or by terminating the slide show (for example, by pressing the ESC key).
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler SlideShowEnd;
    /// <summary>
    /// Occurs after a document is printed.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler PresentationPrint;
    /// <summary>
    /// Occurs when a slide is selected (in normal or slide-show view).
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler SlideSelectionChanged;
    /// <summary>
    /// Occurs when the color scheme for a slide is changed.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler ColorSchemeChanged;
    /// <summary>
    /// Occurs when a document is saved. This event occurs before the document is saved.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostBeforeAction_EventHandler PresentationBeforeSave;
    /// <summary>
    /// Occurs when the next click is found in a slide show or when all effects on a slide are complete.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXPowerPointSlideShowNextClick_EventHandler SlideShowNextClick;
    /// <summary>
    /// Occurs after a presentation is created.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler AfterNewPresentation;
    /// <summary>
    /// Occurs after a presentation is opened.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler AfterPresentationOpen;
    /// <summary>
    /// Occurs when the user opens, saves, or closes a presentation, or when Microsoft PowerPoint is quit.
    /// </summary>
    [System.ComponentModel.Category("Application")]
    public event ObroVik.MSO.OBDELIXPowerPointPresentationSync_EventHandler PresentationSync;
    #endregion

    /// <summary>
    /// Hidden from the designer's property grid because it is a fixed, read-only label.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override string ClassName {
      // This override returns a constant display name for this event source, the same for every
      // instance.
      get { return "Microsoft PowerPoint Events"; }
    }

    #region Event handlers
    /// <summary>
    /// Called from within the assembly when the host's selection changes. The selection can be any
    /// object type, so subscribers must check it before casting.
    /// </summary>
    internal void DoWindowSelectionChange(object selection)
    {
      // Events with no subscribers are skipped. Every Do method below follows this same
      // check-then-invoke pattern, so a new event should copy it, including the catch.
      if (WindowSelectionChange != null) {
        try {
          // The delegate is invoked directly on the field after the null check. That is fine only
          // while subscription and raising happen on the same thread.
          WindowSelectionChange(this, selection);
        }
        catch (System.Exception ex) {
          // A subscriber's exception is wrapped and sent to the add-in's error handling instead of
          // going back into the host's event call. If more than one handler is attached, an
          // exception stops the later ones from running for this event.
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoWindowBeforeRightClick(object selection, ref bool cancel)
    {
      if (WindowBeforeRightClick != null) {
        try {
          // Args are built only when someone is subscribed. With no subscribers, cancel passes
          // through unchanged.
          ObroVik.MSO.OBDELIXHostBeforeActionEventArgs args = new ObroVik.MSO.OBDELIXHostBeforeActionEventArgs(selection, cancel);
          WindowBeforeRightClick(this, args);
          // Copy the handler's answer back to the host's ref flag, so a subscriber can cancel the
          // right-click. If a handler throws, this line never runs, and cancel keeps the value it
          // came in with.
          cancel = args.Cancel;
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoWindowBeforeDoubleClick(object selection, ref bool cancel)
    {
      if (WindowBeforeDoubleClick != null) {
        try {
          ObroVik.MSO.OBDELIXHostBeforeActionEventArgs args = new ObroVik.MSO.OBDELIXHostBeforeActionEventArgs(selection, cancel);
          WindowBeforeDoubleClick(this, args);
          // As with the right-click, only a normal return from the handlers copies the cancel
          // choice back. An exception leaves cancel untouched.
          cancel = args.Cancel;
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoPresentationClose(object presentation)
    {
      if (PresentationClose != null) {
        try {
          PresentationClose(this, presentation);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoPresentationSave(object presentation)
    {
      if (PresentationSave != null) {
        try {
          PresentationSave(this, presentation);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoPresentationOpen(object presentation)
    {
      if (PresentationOpen != null) {
        try {
          PresentationOpen(this, presentation);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoNewPresentation(object presentation)
    {
      if (NewPresentation != null) {
        try {
          NewPresentation(this, presentation);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoPresentationNewSlide(object slide)
    {
      if (PresentationNewSlide != null) {
        try {
          PresentationNewSlide(this, slide);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    /// <summary>
    /// Activation and deactivation pass both the presentation and its document window, unlike the
    /// single-object events.
    /// </summary>
    internal void DoWindowActivate(object presentation, object documentWindow)
    {
      if (WindowActivate != null) {
        try {
          WindowActivate(this, presentation, documentWindow);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoWindowDeactivate(object presentation, object documentWindow)
    {
      if (WindowDeactivate != null) {
        try {
          WindowDeactivate(this, presentation, documentWindow);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoSlideShowBegin(object slideShowWindow)
    {
      if (SlideShowBegin != null) {
        try {
          SlideShowBegin(this, slideShowWindow);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoSlideShowNextBuild(object slideShowWindow)
    {
      if (SlideShowNextBuild != null) {
        try {
          SlideShowNextBuild(this, slideShowWindow);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoSlideShowNextSlide(object slideShowWindow)
    {
      if (SlideShowNextSlide != null) {
        try {
          SlideShowNextSlide(this, slideShowWindow);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoSlideShowEnd(object presentation)
    {
      if (SlideShowEnd != null) {
        try {
          SlideShowEnd(this, presentation);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoPresentationPrint(object presentation)
    {
      if (PresentationPrint != null) {
        try {
          PresentationPrint(this, presentation);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    /// <summary>
    /// slideRange is forwarded as-is. An empty selection reaches subscribers in whatever form the
    /// host gives it.
    /// </summary>
    internal void DoSlideSelectionChanged(object slideRange)
    {
      if (SlideSelectionChanged != null) {
        try {
          SlideSelectionChanged(this, slideRange);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoColorSchemeChanged(object slideRange)
    {
      if (ColorSchemeChanged != null) {
        try {
          ColorSchemeChanged(this, slideRange);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoPresentationBeforeSave(object presentation, ref bool cancel)
    {
      if (PresentationBeforeSave != null) {
        try {
          // The args carry the host's incoming cancel value, so a subscriber sees whether an
          // earlier step has already cancelled the save. Handlers can set it as well as clear it.
          ObroVik.MSO.OBDELIXHostBeforeActionEventArgs args = new ObroVik.MSO.OBDELIXHostBeforeActionEventArgs(presentation, cancel);
          PresentationBeforeSave(this, args);
          // Copying args.Cancel back is what lets a subscriber stop the save. If a handler throws
          // first, the catch skips this line and the original cancel value goes back to the host.
          cancel = args.Cancel;
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoSlideShowNextClick(object slideShowWindow, object effect)
    {
      if (SlideShowNextClick != null) {
        try {
          // Both the slide-show window and the effect are passed on unchanged, and either may be
          // whatever the host supplied.
          SlideShowNextClick(this, slideShowWindow, effect);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoAfterNewPresentation(object presentation)
    {
      if (AfterNewPresentation != null) {
        try {
          AfterNewPresentation(this, presentation);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoAfterPresentationOpen(object presentation)
    {
      if (AfterPresentationOpen != null) {
        try {
          AfterPresentationOpen(this, presentation);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		
    internal void DoPresentationSync(object presentation, object syncEventType)
    {
      if (PresentationSync != null) {
        try {
          // syncEventType is passed on as an untyped object. Subscribers must cast it themselves.
          PresentationSync(this, presentation, syncEventType);
        }
        catch (System.Exception ex) {
          AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(ex));
        }
      }
    }
		#endregion
	}
}
