using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools.Ribbon;

namespace ThreeD_Tools
{
    /// <summary>
    /// The add-in the host loads. It keeps the host's application for the ribbon to read.
    /// </summary>
    public class ThisAddIn
    {
        internal PowerPoint.Application Application;

        public ThisAddIn(PowerPoint.Application application)
        {
            Application = application;
            Globals.ThisAddIn = this;
        }

        /// <summary>
        /// The host asks for the ribbon once, then raises its Load.
        /// </summary>
        public RibbonBase CreateRibbon()
        {
            return new Ribbon1();
        }
    }

    internal static class Globals
    {
        internal static ThisAddIn ThisAddIn;
    }
}
