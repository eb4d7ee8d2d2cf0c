/*
 * Plain data types for window position and size, named layouts and menu settings, in a form
 * XmlSerializer can persist within a program's configuration. Each type has a Clone that builds a
 * new object from its values. LayoutInfo.Clone also clones its MenuObj, so a copied layout holds
 * no MenuObj instance in common with its source. The MenuObj property is written under the element
 * name MenuConfig.
 */
using System.Xml.Serialization;

namespace Prironor.Common.Config
{
    /// <summary>
    /// 布局信息
    /// </summary>
    public class LocationInfo
    {
        /// <summary>
        /// Position and size values. They have no range checks and are copied as they are by Clone.
        /// </summary>
        private double _LocationTop;
        private double _LocationLeft;
        private double _LayoutWidth;
        private double _LayoutHeight;

        public double LocationTop
        {
            get { return _LocationTop; }
            set { _LocationTop = value; }
        }

        public double LocationLeft
        {
            get { return _LocationLeft; }
            set { _LocationLeft = value; }
        }
        public double LayoutWidth
        {
            get { return _LayoutWidth; }
            set { _LayoutWidth = value; }
        }
        public double LayoutHeight
        {
            get { return _LayoutHeight; }
            set { _LayoutHeight = value; }
        }

        /// <summary>
        /// Field-by-field copy. It returns object, so callers cast to LocationInfo.
        /// </summary>
        public object Clone()
        {
            return new LocationInfo()
            {
                LocationTop = LocationTop,
                LocationLeft = LocationLeft,
                LayoutWidth = LayoutWidth,
                LayoutHeight = LayoutHeight,
            };
        }
    }

    /// <summary>
    /// One selectable layout: display names, a file path, an image path, an optional menu and three
    /// display flags.
    /// </summary>
    public class LayoutInfo
    {
        private string _Name;

        private string _EnName;

        private string _FilePath;

        private string _ImagePath;

        private MenuObj _MenuObj;

        private bool _IsShowOrder;

        private bool _IsHideFundBar;

        private bool _IsHideAccount;

        public LayoutInfo()
        {
            this.IsShowOrder = false;
        }

        /// <summary>
        /// 布局名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// 布局英文名称
        /// </summary>
        public string EnName
        {
            get { return _EnName; }
            set { _EnName = value; }
        }

        public string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; }
        }

        public string ImagePath
        {
            get { return _ImagePath; }
            set { _ImagePath = value; }
        }

        /// <summary>
        /// Serialized as MenuConfig, the same element name ProgramInfo uses for its own MenuObj.
        /// </summary>
        [XmlElement(ElementName = "MenuConfig")]
        public MenuObj MenuObj
        {
            get { return _MenuObj; }
            set { _MenuObj = value; }
        }

        public bool IsShowOrder
        {
            get { return _IsShowOrder; }
            set { _IsShowOrder = value; }
        }

        public bool IsHideFundBar
        {
            get { return _IsHideFundBar; }
            set { _IsHideFundBar = value; }
        }

        public bool IsHideAccount
        {
            get { return _IsHideAccount; }
            set { _IsHideAccount = value; }
        }

        /// <summary>
        /// The null-conditional keeps MenuObj null in the copy when the source has none.
        /// </summary>
        public object Clone()
        {
            return new LayoutInfo()
            {
                Name = Name,
                EnName = EnName,
                FilePath = FilePath,
                ImagePath = ImagePath,
                IsShowOrder = IsShowOrder,
                IsHideFundBar = IsHideFundBar,
                IsHideAccount = IsHideAccount,
                MenuObj = (MenuObj)this.MenuObj?.Clone(),
            };
        }

    }

    /// <summary>
    /// Menu file path and rights string. Clone copies both references, and the copy is independent
    /// because strings cannot be changed.
    /// </summary>
    public class MenuObj
    {
        public string FilePath { get; set; }
        public string Rights { get; set; }

        public object Clone()
        {
            return new MenuObj() { FilePath = FilePath, Rights = Rights };
        }
    }
}
