// Stand-in for the VSTO runtime's ribbon (Microsoft.Office.Tools.Ribbon), with the hooks the host
// uses to load the ribbon and click its buttons; not the VSTO runtime.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public class RibbonUIEventArgs : EventArgs { }

    public class RibbonControlEventArgs : EventArgs { }

    public class RibbonBase
    {
        public event RibbonUIEventHandler Load;

        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        /// <summary>
        /// The host raises Load once it shows the ribbon.
        /// </summary>
        public void PerformLoad()
        {
            Load?.Invoke(this, new RibbonUIEventArgs());
        }

        /// <summary>
        /// The host clicks the button with this label, looked for through tabs, groups and menus.
        /// False when no button has it.
        /// </summary>
        public bool PerformClick(string label)
        {
            foreach (RibbonTab tab in Tabs)
            {
                foreach (RibbonGroup group in tab.Groups)
                {
                    RibbonButton button = Find(group.Items, label);
                    if (button != null)
                    {
                        button.PerformClick();
                        return true;
                    }
                }
            }
            return false;
        }

        static RibbonButton Find(List<RibbonControl> items, string label)
        {
            foreach (RibbonControl item in items)
            {
                RibbonButton button = item is RibbonMenu menu ? Find(menu.Items, label) : item as RibbonButton;
                if (button != null && button.Label == label)
                {
                    return button;
                }
            }
            return null;
        }
    }

    public class RibbonControl { }

    public class RibbonTab
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonMenu : RibbonControl
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonButton : RibbonControl
    {
        public string Label { get; set; }

        public event RibbonControlEventHandler Click;

        public void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonSplitButton : RibbonControl { }

    public class RibbonSeparator : RibbonControl { }

    public class RibbonEditBox : RibbonControl { }

    public class RibbonBox : RibbonControl { }
}
