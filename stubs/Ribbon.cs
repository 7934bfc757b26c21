/*
 * Stand-in for the VSTO ribbon runtime (Microsoft.Office.Tools.Ribbon), which no registry serves:
 * the controls with the properties the ribbon sets, and one public way each for the host's part,
 * PerformClick and PerformLoad. Excel lays a ribbon out itself, so the layout calls do nothing.
 */
namespace Microsoft.Office.Tools.Ribbon
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Microsoft.Office.Core;

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class RibbonComponent : Component
    {
        public RibbonComponent()
        {
            this.Enabled = true;
            this.Visible = true;
        }

        public event EventHandler<RibbonControlEventArgs> Click;

        public string Name { get; set; }

        public string Label { get; set; }

        public bool Enabled { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// A user's click on the control, as the host passes it on.
        /// </summary>
        public virtual void PerformClick()
        {
            this.Click?.Invoke(this, new RibbonControlEventArgs());
        }

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class RibbonButton : RibbonComponent
    {
        public RibbonControlSize ControlSize { get; set; }

        public string OfficeImageId { get; set; }

        public string ScreenTip { get; set; }

        public string SuperTip { get; set; }

        public bool ShowImage { get; set; }
    }

    public class RibbonCheckBox : RibbonComponent
    {
        public bool Checked { get; set; }

        /// <summary>
        /// A click flips the box before the handlers run, so they read the new state.
        /// </summary>
        public override void PerformClick()
        {
            this.Checked = !this.Checked;
            base.PerformClick();
        }
    }

    public class RibbonLabel : RibbonComponent
    {
        public bool ShowLabel { get; set; }
    }

    public class RibbonSeparator : RibbonComponent
    {
    }

    public class RibbonMenu : RibbonComponent
    {
        public IList<RibbonComponent> Items { get; } = new List<RibbonComponent>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonComponent> Items { get; } = new List<RibbonComponent>();
    }

    public class RibbonTab : RibbonComponent
    {
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class OfficeRibbon : RibbonComponent
    {
        public event EventHandler<RibbonUIEventArgs> Load;

        public string RibbonType { get; set; }

        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        /// <summary>
        /// The host loading the ribbon.
        /// </summary>
        public void PerformLoad()
        {
            this.Load?.Invoke(this, new RibbonUIEventArgs());
        }
    }

    /// <summary>
    /// The ribbons an add-in has handed to the host, one of each type.
    /// </summary>
    public class RibbonReadOnlyCollection
    {
        private readonly Dictionary<Type, OfficeRibbon> ribbons = new Dictionary<Type, OfficeRibbon>();

        public void Register(OfficeRibbon ribbon)
        {
            this.ribbons[ribbon.GetType()] = ribbon;
        }

        public T GetRibbon<T>() where T : OfficeRibbon
        {
            OfficeRibbon ribbon;
            this.ribbons.TryGetValue(typeof(T), out ribbon);
            return (T)ribbon;
        }
    }
}
