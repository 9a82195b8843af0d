using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    ///     This class contains information about notification
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class NotificationInfo
    {
        /// <summary>
        ///     This property gets or sets whether the automatic check is set or not
        /// </summary>
        public bool AutomaticCheckEnabled { get; set; } = true;

        /// <summary>
        ///     This property gets or sets the interval time for the notification process
        /// </summary>
        public double CheckInterval { get; set; } = 10;

        /// <summary>
        ///     This property gets or sets whether normal notifications are also shown in the popup
        /// </summary>
        public bool IncludeNormalInPopup { get; set; }

        /// <summary>
        ///     This property contains the date of the last notification
        /// </summary>
        public string LastNotificationTime { get; set; }

        /// <summary>
        ///     This property contains the unmapped elements
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }
    }
}
