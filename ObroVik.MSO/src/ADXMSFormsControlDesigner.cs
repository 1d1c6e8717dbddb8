namespace ObroVik.MSO
{
    using System;
    using System.ComponentModel.Design;

    /// <summary>
    /// Designer for controls placed on a document module; it only accepts a design surface whose
    /// root component is a OBDELIXDocumentModule.
    /// </summary>
    internal class ADXMSFormsControlDesigner : ComponentDesigner
    {
        private OBDELIXDocumentModule tModule = null;

        public ADXMSFormsControlDesigner()
        {
        }

        public OBDELIXDocumentModule Module
        {
            get {return tModule;}
        }

        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);

            IDesignerHost tmpHost = GetService(typeof(IDesignerHost)) as IDesignerHost;

            // Throwing here rejects the drop onto any other root, so Module is never null after
            // Initialize succeeds.
            if (!(tmpHost.RootComponent is OBDELIXDocumentModule)) 
            {
                throw new Exception("It isn't possible to place the component here!");
            }

            tModule = tmpHost.RootComponent as OBDELIXDocumentModule;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
