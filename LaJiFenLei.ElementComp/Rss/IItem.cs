/*
 * Exposes read-only title and description text for an RSS item.
 */
using System;

namespace LaJiFenLei.Rss
{
    public interface IItem
    {
        String Description
        {
            get;
        }

        String Title
        {
            get;
        }
    }
}
