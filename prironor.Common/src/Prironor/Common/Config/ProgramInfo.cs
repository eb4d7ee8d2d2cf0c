/*
 * Describes one program's configuration for XML persistence: names, version, program type, a list
 * of layouts, the current layout name and a menu element. Clone and Update both copy the layouts
 * and the menu through their own Clone methods, so the result holds no LayoutInfo or MenuObj
 * instance in common with the source. GetLayout returns the current or a named layout and falls
 * back to the first layout when the name is not found.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Prironor.Common.Config
{
    public class ProgramInfo : IVersion
    {
        /// <summary>
        /// 程序中文名称
        /// </summary>
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>
        /// 程序英文名称
        /// </summary>
        [XmlAttribute("EnName")]
        public string EnName { get; set; }

        /// <summary>
        /// 配置版本号
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// 布局名称
        /// </summary>
        public string LayoutName { get; set; }

        /// <summary>
        /// 程序类型
        /// </summary>
        public ProgramType ProgramType { get; set; }

        /// <summary>
        /// 布局配置信息
        /// </summary>
        public System.Collections.Generic.List<LayoutInfo> Layouts { get; set; }

        [XmlElement(ElementName = "MenuConfig")]
        public MenuObj MenuObj { get; set; }

        /// <summary>
        /// Layouts starts as an empty list, so a new instance can be cloned and searched at once.
        /// </summary>
        public ProgramInfo()
        {
            Layouts = new System.Collections.Generic.List<LayoutInfo>();
        }

        /// <summary>
        /// 实现克隆接口
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            var cloneProgram = new ProgramInfo();
            cloneProgram.Name = Name;
            cloneProgram.EnName = EnName;
            // Unlike the other Clone methods in this folder, this one copies Version directly.
            cloneProgram.Version = this.Version;
            cloneProgram.LayoutName = this.LayoutName;
            cloneProgram.ProgramType = this.ProgramType;
            // A null Layouts leaves the clone with its empty list rather than null.
            if (this.Layouts != null)
            {
                foreach (var layout in Layouts)
                {
                    var cloneLayout = (LayoutInfo)layout.Clone();
                    cloneProgram.Layouts.Add(cloneLayout);
                }
            }
            cloneProgram.MenuObj = (MenuObj)this.MenuObj?.Clone();

            return cloneProgram;
        }

        /// <summary>
        /// 获取当前布局对象
        /// </summary>
        /// <returns></returns>
        public LayoutInfo GetLayout()
        {
            return GetLayout(LayoutName);
        }

        /// <summary>
        /// 获取指定布局对象
        /// </summary>
        /// <returns></returns>
        public LayoutInfo GetLayout(string layoutName)
        {
            // Example: with layouts A and B, a layoutName of C returns A. With no layouts at all,
            // the result is null.
            var layout = Layouts.FirstOrDefault(x => x.Name == layoutName);
            if (layout == null)
            {
                layout = Layouts.FirstOrDefault();
            }

            return layout;
        }

        /// <summary>
        /// 更新配置
        /// </summary>
        public void Update(ProgramInfo src)
        {
            // Changes this instance in place instead of replacing it, so existing references to it
            // see the new values.
            Version = src.Version;
            LayoutName = src.LayoutName;
            Name = src.Name;
            EnName = src.EnName;
            ProgramType = src.ProgramType;
            // A new list is assigned rather than the old one being cleared, so anyone holding the
            // previous Layouts list keeps its old contents.
            this.Layouts = new System.Collections.Generic.List<LayoutInfo>();
            foreach (var he in src.Layouts)
            {
                var layout = (LayoutInfo)he.Clone();
                Layouts.Add(layout);
            }
            this.MenuObj = (MenuObj)src.MenuObj?.Clone();

        }
    }
}
