// Stand-in for the Office ribbon types (Microsoft.Office.Tools.Ribbon) that the add-ins build their
// tab from. Only the members the add-ins call; the host example (stubs/OfficeHost) raises Load,
// Close and the controls' clicks the way Office does. Not Microsoft's assembly.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonUIEventArgs : EventArgs { }

    public class RibbonControlEventArgs : EventArgs
    {
        public RibbonControlEventArgs(RibbonControl a_control) { Control = a_control; }
        public RibbonControl Control { get; private set; }
    }

    public class RibbonComponent : Component
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        public void SuspendLayout() { }
        public void ResumeLayout(bool a_bPerformLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonControl : RibbonComponent
    {
        bool m_bEnabled = true, m_bVisible = true;
        /// <summary>The control's id as the ribbon XML names it: its Name.</summary>
        public string Id { get { return Name; } }
        public string Label { get; set; }
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public bool Enabled { get { return m_bEnabled; } set { m_bEnabled = value; } }
        public bool Visible { get { return m_bVisible; } set { m_bVisible = value; } }
        public RibbonControlSize ControlSize { get; set; }
        public string OfficeImageId { get; set; }
    }

    public class RibbonSeparator : RibbonControl { }

    public class RibbonButton : RibbonControl
    {
        public string Description { get; set; }
        public event EventHandler<RibbonControlEventArgs> Click;
        /// <summary>What Office does when the user clicks the button.</summary>
        public void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs(this));
        }
    }

    public class RibbonDropDownItem : RibbonComponent
    {
        public string Label { get; set; }
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
        public Image Image { get; set; }
        public string OfficeImageId { get; set; }
    }

    public class RibbonGallery : RibbonControl
    {
        RibbonDropDownItem m_selected;
        public IList<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();
        public IList<RibbonButton> Buttons { get; } = new List<RibbonButton>();
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Size ItemImageSize { get; set; }
        public bool ShowItemSelection { get; set; }

        /// <summary>The chosen item; before any choice (or once it is removed), the first item.</summary>
        public RibbonDropDownItem SelectedItem
        {
            get { return m_selected != null && Items.Contains(m_selected) ? m_selected : (Items.Count > 0 ? Items[0] : null); }
            set { m_selected = value; }
        }

        public event EventHandler<RibbonControlEventArgs> Click;
        public event EventHandler<RibbonControlEventArgs> ButtonClick;

        /// <summary>What Office does when the user picks an item: selects it, then raises Click.</summary>
        public void PerformClick(RibbonDropDownItem a_item)
        {
            SelectedItem = a_item;
            Click?.Invoke(this, new RibbonControlEventArgs(this));
        }

        /// <summary>What Office does when the user clicks one of the gallery's buttons.</summary>
        public void PerformButtonClick(RibbonButton a_button)
        {
            ButtonClick?.Invoke(this, new RibbonControlEventArgs(a_button));
        }
    }

    public class RibbonDialogLauncher : RibbonComponent { }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
        public string Label { get; set; }
        public RibbonDialogLauncher DialogLauncher { get; set; }
    }

    public class RibbonPosition
    {
        public string OfficeId { get; private set; }
        public static RibbonPosition AfterOfficeId(string a_strOfficeId) { return new RibbonPosition { OfficeId = a_strOfficeId }; }
    }

    public class RibbonTab : RibbonComponent
    {
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
        public string Label { get; set; }
        public RibbonPosition Position { get; set; }
    }

    public class OfficeRibbon : Component
    {
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public void SuspendLayout() { }
        public void ResumeLayout(bool a_bPerformLayout) { }

        public event EventHandler<RibbonUIEventArgs> Load;
        public event EventHandler Close;

        /// <summary>Office raises Load once the ribbon is shown, and Close when the host shuts.</summary>
        public void RaiseLoad() { Load?.Invoke(this, new RibbonUIEventArgs()); }
        public void RaiseClose() { Close?.Invoke(this, EventArgs.Empty); }
    }
}
