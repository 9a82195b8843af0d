// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    /// <summary>What one alert shows.</summary>
    public class AlertInfo
    {
        public AlertInfo(string caption, string text, string hotTrackedText, Image image, object tag)
        {
            Caption = caption;
            Text = text;
            HotTrackedText = hotTrackedText;
            Image = image;
            Tag = tag;
        }

        public string Caption { get; }

        public string Text { get; }

        public string HotTrackedText { get; }

        public Image Image { get; }

        public object Tag { get; }
    }

    /// <summary>Shows small alert windows; remembers the alerts it has shown.</summary>
    public class AlertControl : Component
    {
        public AlertControl()
        {
        }

        public AlertControl(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>How long an alert stays, in milliseconds.</summary>
        public int AutoFormDelay { get; set; } = 7000;

        public List<AlertInfo> Alerts { get; } = new List<AlertInfo>();

        public event AlertClickEventHandler AlertClick;

        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image, object tag, bool autoHeight)
        {
            Alerts.Add(new AlertInfo(caption, text, hotTrackedText, image, tag));
        }

        /// <summary>Clicks a shown alert.</summary>
        public void PerformClick(AlertInfo info) => AlertClick?.Invoke(this, new AlertClickEventArgs(info));
    }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertInfo info)
        {
            Info = info;
        }

        public AlertInfo Info { get; }
    }
}
