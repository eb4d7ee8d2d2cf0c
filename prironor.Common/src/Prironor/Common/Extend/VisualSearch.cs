/*
 * Walks the WPF visual tree through VisualTreeHelper to find elements by type and, optionally, by
 * Name. The two child searches go downward depth-first and return the first match. The parent
 * searches climb from the element's parent toward the root, returning either the nearest match or
 * every match. GetChildObject and GetParentObject are instance methods and need a VisualSearch
 * object, while the others are static.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using System.Windows.Documents;


namespace Prironor.Common.Extend
{
    public class VisualSearch
    {
        /// <summary>
        /// Search the visual child by type
        /// </summary>
        /// <typeparam name="T">search object</typeparam>
        /// <param name="parent">search parent visual object</param>
        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            // Stays null when the parent has no visual children, so a leaf element yields null.
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
           
            for (int i = 0; i < numVisuals; i++)
            {
                Visual visual = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = visual as T;
                if (child == null)
                {
                    // Recursing before the next sibling makes the search depth-first, so a match
                    // deep under the first child wins over a direct match in a later child.
                    child = GetVisualChild<T>(visual);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        /// <summary>
        /// 查找父元素
        /// </summary>
        /// <typeparam name="T">父元素的类型</typeparam>
        /// <param name="obj">查找子元素的引用</param>
        public static T GetVisualParent<T>(DependencyObject obj) where T : FrameworkElement
        {
            // The search starts at the parent, so obj itself is never returned even when it is of
            // type T.
            DependencyObject parent = VisualTreeHelper.GetParent(obj);
            while (parent != null)
            {
                if (parent is T)
                {
                    return (T)parent;
                }
                parent = VisualTreeHelper.GetParent(parent);
            }
            return null;
        }


        /// <summary>
        /// 查找所有父元素
        /// </summary>
        /// <typeparam name="T">父元素的类型</typeparam>
        /// <param name="obj">查找子元素的引用</param>
        public static List<T> GetVisualParents<T>(DependencyObject obj) where T : FrameworkElement
        {
            // The list is filled from the nearest ancestor outward to the root, and it is empty
            // when no ancestor is of type T.
            List<T> ret = new List<T>();

            DependencyObject parent = VisualTreeHelper.GetParent(obj);
            while (parent != null)
            {
                if (parent is T)
                {
                    ret.Add((T)parent);
                }
                parent = VisualTreeHelper.GetParent(parent);
            }

            return ret;
        }

        /// <summary>
        /// 在子元素中查找指定的子元素
        /// </summary>
        /// <typeparam name="T">子元素的类型</typeparam>
        /// <param name="obj">父元素</param>
        /// <param name="name">子元素的名称</param>
        public T GetChildObject<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            DependencyObject child = null;
            T grandChild = null;

            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(obj) - 1; i++)
            {
                child = VisualTreeHelper.GetChild(obj, i);
                // An empty or null name matches any element of type T; otherwise Name must equal
                // it exactly.
                if (child is T && (((T)child).Name == name | string.IsNullOrEmpty(name)))
                {
                    return (T)child;
                }
                else
                {
                    // A child of type T whose name differs is still searched below, so a nested
                    // element with the right name can be found under it.
                    grandChild = GetChildObject<T>(child, name);
                    if (grandChild != null)
                        return grandChild;
                }
            }
            return null;
        }

        /// <summary>
        /// 在父元素中查找父元素
        /// </summary>
        /// <typeparam name="T">指定的父元素类型</typeparam>
        /// <param name="obj">子元素</param>
        /// <param name="name">指定父元素的名称</param>
        public T GetParentObject<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            // Like GetVisualParent, this starts above obj and returns the nearest qualifying
            // ancestor, or null at the root.
            DependencyObject parent = VisualTreeHelper.GetParent(obj);

            while (parent != null)
            {
                if (parent is T && (((T)parent).Name == name | string.IsNullOrEmpty(name)))
                {
                    return (T)parent;
                }

                parent = VisualTreeHelper.GetParent(parent);
            }

            return null;
        }
    }


}
