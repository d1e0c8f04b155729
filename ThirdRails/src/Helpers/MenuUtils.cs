/*
 * Fills DevExpress bar sub-menus from string lists and trims them. Plain entries become numbered
 * buttons whose Tag keeps the unnumbered text. Check entries share one group index and one integer
 * tag, and every entry equal to a given string starts checked. Each created item is wired to the
 * caller's click handler.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace ThirdRails.Helpers
{
    public static class MenuUtils
    {
        private static BarItemLink CreateBarItemLink(BarSubItem barSubItem, BarManager barManager, string description,
            ItemClickEventHandler menuItemClickEventHandler, int number)
        {
            // The caption shows the position, as in "3. Route A", while Tag holds "Route A" for
            // the handler.
            var link = barSubItem.AddItem(barManager.Items.CreateButton($"{number}. {description}"));
            link.Item.Tag = description;
            link.Item.ItemClick += menuItemClickEventHandler;
            return link;
        }

        public static void AddToBarSubItem(BarSubItem barSubItem, BarManager barManager, List<string> strings,
            ItemClickEventHandler menuItemClickEventHandler)
        {
            var i = 1;
            foreach (var str in strings)
            {
                CreateBarItemLink(barSubItem, barManager, str, menuItemClickEventHandler, i);
                ++i;
            }
        }

        public static void ClearItemLinks(BarSubItem barSubItem, int fromIndex = 0)
        {
            if (fromIndex == 0)
            {
                barSubItem.ClearLinks();
            }
            else
            {
                var linksToDelete = new List<BarItemLink>();
                var i = 0;
                foreach (BarItemLink bi in barSubItem.Links)
                {
                    // Links after position fromIndex are removed and positions 0 through fromIndex
                    // are kept: with five links and fromIndex 2, the last two go. They are
                    // collected first because removing links during the foreach over Links would
                    // change the collection being enumerated.
                    if (i > fromIndex)
                    {
                        linksToDelete.Add(bi);
                    }

                    i++;
                }

                foreach (var bl in linksToDelete)
                {
                    barSubItem.RemoveLink(bl);
                }
            }
        }

        private static BarItemLink CreateBarCheckItemLink(BarSubItem barSubItem, BarManager barManager, string description,
            bool ischecked, int groupIndex, int tag, ItemClickEventHandler menuItemClickEventHandler)

        {
            var bi = barManager.Items.CreateCheckItem(description, ischecked);
            bi.GroupIndex = groupIndex;
            var link = barSubItem.AddItem(bi);
            link.Item.Tag = tag;
            link.Item.ItemClick += menuItemClickEventHandler;
            return link;
        }

        public static void AddCheckItemsToBarSubItem(BarSubItem barSubItem, BarManager barManager, List<string> strings, string checkedItem, int groupIndex, int tag,
            ItemClickEventHandler menuItemClickEventHandler)
        {
            foreach (var str in strings)
            {
                // Every string equal to checkedItem starts checked, and because all items share
                // the same Tag, a handler must tell them apart by caption.
                CreateBarCheckItemLink(barSubItem, barManager, str, str == checkedItem, groupIndex, tag, menuItemClickEventHandler);
            }
        }
    }
}
