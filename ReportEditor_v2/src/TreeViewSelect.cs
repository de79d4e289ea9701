/*
 * Helpers for a WPF TreeView whose items are CatalogNode objects, searched two levels deep.
 * SelectNode expands each top-level container, matches a top-level item by reference, and matches
 * a child by reference or by the FilePath of its Item, ignoring case; the matched container is
 * selected and scrolled into view. FindVisualParent walks up the visual tree to the nearest
 * element of a given type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ReportEditor_v2
    {
    internal static class TreeViewSelect
        {
        public static void SelectNode(TreeView tree, CatalogNode? target)
            {
            if (tree == null || target == null) return;
            // Item containers exist only after layout has run, so the tree, and below each
            // expanded root, are laid out before containers are requested; an item without a
            // container is skipped.
            tree.UpdateLayout();
            foreach (var item in tree.Items)
                {
                if (tree.ItemContainerGenerator.ContainerFromItem(item) is not TreeViewItem root) continue;
                root.IsExpanded = true;
                root.UpdateLayout();
                if (item == target)
                    {
                    root.IsSelected = true;
                    root.BringIntoView();
                    return;
                    }
                foreach (var child in root.Items)
                    {
                    if (root.ItemContainerGenerator.ContainerFromItem(child) is not TreeViewItem childTv) continue;
                    bool match = child == target
                                 || (child is CatalogNode cn && target.Item != null && cn.Item != null
                                     && string.Equals(cn.Item.FilePath, target.Item.FilePath, StringComparison.OrdinalIgnoreCase));
                    // Children searched before the match are explicitly deselected; the search
                    // stops at the first match.
                    childTv.IsSelected = match;
                    if (match)
                        {
                        childTv.BringIntoView();
                        return;
                        }
                    }
                }
            }

        public static T? FindVisualParent<T>(DependencyObject? child) where T : DependencyObject
            {
            // The starting element itself is returned if it is already of type T; null is returned
            // when the root is reached without a match.
            var cur = child;
            while (cur != null)
                {
                if (cur is T t) return t;
                cur = VisualTreeHelper.GetParent(cur);
                }
            return null;
            }
        }
    }
