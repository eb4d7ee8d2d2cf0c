/*
 * Extension methods read an XmlAttribute value or an XmlNode's InnerText as int, double, string,
 * char or bool. None of them throws on bad input: a null attribute or node gives a default, and
 * text that fails to parse gives the default of the TryParse call it goes through.
 */
using System;
using System.Xml;

namespace Prironor.Common.Extend
{
    public static class XmlExtend
    {
        /// <summary>
        /// Xml属性值转换为有符号整数
        /// </summary> 
        /// <returns>有符号整数，失败返回0</returns>
        public static int XmlValueToInt(this XmlAttribute attribute)
        {
            if (attribute == null) return 0;

            int value = 0;
            // TryParse sets value to 0 on failure, so "12a" and "99999999999" both give 0.
            int.TryParse(attribute.Value, out value);
            return value;
        }

        /// <summary>
        /// Xml属性值转换为字符串
        /// </summary>
        /// <returns>字符串</returns>
        public static string XmlValueToString(this XmlAttribute attribute)
        {
            if (attribute == null) return string.Empty;

            return attribute.Value;
        }

        /// <summary>
        /// Xml属性值转换为Char
        /// </summary>
        /// <returns>Char,失败返回\0</returns>
        public static char XmlValueToChar(this XmlAttribute attribute)
        {
            // A null attribute gives a space, but a failed parse below gives '\0', because
            // char.TryParse resets its out value to '\0' on failure.
            if (attribute == null) return ' ';

            char ch = ' ';
            // Only text of exactly one character parses; for example "x" gives 'x', while "" and
            // "ab" give '\0'.
            char.TryParse(attribute.Value, out ch);
            return ch;
        }

        /// <summary>
        /// Xml属性值转换为布尔型
        /// </summary>
        /// <returns>True or False</returns>
        public static bool XmlValueToBool(this XmlAttribute attribute)
        {
            if (attribute == null) return false;

            bool bl = false;
            // Accepts "true" or "false" in any letter case; "1" or "yes" fail and give false.
            bool.TryParse(attribute.Value, out bl);
            return bl;
        }

        /// <summary>
        /// Xml节点值转换为整数
        /// </summary>
        /// <returns>有符号整数值,失败返回 0</returns>
        public static int XmlNodeToInt(this XmlNode node)
        {
            if (node == null) return 0;

            int value = 0;
            // InnerText joins the text of all descendant nodes, so a node with child elements is
            // parsed from their combined text.
            int.TryParse(node.InnerText, out value);
            return value;
        }

        /// <summary>
        /// Xml节点值装换为浮点
        /// </summary>
        /// <returns>浮点型数值,失败返回0</returns>
        public static double XmlNodeToDouble(this XmlNode node)
        {
            if (node == null) return 0.0;

            double value = 0.0;
            // Parsing uses the current culture, so whether "1,5" reads as a decimal depends on the
            // machine's settings, and failure gives 0.0.
            double.TryParse(node.InnerText, out value);
            return value;
        }
        /// <summary>
        /// Xml节点值转换为字符串
        /// </summary>
        /// <returns>节点值</returns>
        public static string XmlNodeToString(this XmlNode node)
        {
            if (node == null) return string.Empty;

            return node.InnerText;
        }

        /// <summary>
        /// Xml节点值转换为Char
        /// </summary>
        /// <returns>Char,失败返回\0</returns>
        public static char XmlNodeToChar(this XmlNode node)
        {
            if (node == null) return ' ';

            char ch = ' ';
            // As with attributes, a null node gives a space while unparseable text gives '\0'.
            char.TryParse(node.InnerText, out ch);
            return ch;
        }

        /// <summary>
        ///  Xml节点值转换为布尔型
        /// </summary>
        /// <returns>True or False</returns>
        public static bool XmlNodeToBool(this XmlNode node)
        {
            if (node == null) return false;

            bool bl = false;
            bool.TryParse(node.InnerText, out bl);
            return bl;
        }
    }
}
