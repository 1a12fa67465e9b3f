/*
 * Maps each StringIDs value to an English UI string held in one static dictionary shared by the
 * whole process. InitializeDictionary must run before any GetLangString call, because the
 * dictionary starts empty. It assigns through the indexer, so calling it again, as every test Host
 * does, overwrites the entries instead of throwing on duplicate keys.
 */
using System;
using System.Collections.Generic;

namespace AVFunnySpace
{
    /// <summary>
    /// Each member has exactly one assignment in InitializeDictionary, so a member added here needs
    /// a matching entry or GetLangString throws for it.
    /// </summary>
    public enum StringIDs
    {
        IDS_AVFS_BACK,
        IDS_AVFS_CHALLIT,
        IDS_AVFS_CHKALL,
        IDS_AVFS_CHKSEL,
        IDS_AVFS_CLMEDLS,
        IDS_AVFS_CLPSNODES,
        IDS_AVFS_CLRLS,
        IDS_AVFS_CLRRSSLS,
        IDS_AVFS_DELIT,
        IDS_AVFS_DELITS,
        IDS_AVFS_DESELALL,
        IDS_AVFS_DWNLCH,
        IDS_AVFS_DWNLF,
        IDS_AVFS_EXPOPML,
        IDS_AVFS_FORWARD,
        IDS_AVFS_FSCAPTION,
        IDS_AVFS_HOME,
        IDS_AVFS_INVALID,
        IDS_AVFS_INVSEL,
        IDS_AVFS_M3UPLS,
        IDS_AVFS_MSG_DATATYPE,
        IDS_AVFS_MSG_YMCI,
        IDS_AVFS_MSG_YSAOE,
        IDS_AVFS_OPMLFLS,
        IDS_AVFS_PROCRSS,
        IDS_AVFS_REFRESH,
        IDS_AVFS_RSSLNK,
        IDS_AVFS_SAVM3U,
        IDS_AVFS_SELALL,
        IDS_AVFS_STOP,
        IDS_AVFS_STOPDW,
        IDS_AVFS_UNCHKALL
    }

    /// <summary>
    /// Localized strings of the control
    /// </summary>
    public static class LanguageSettings
    {
        /// <summary>
        /// Empty until InitializeDictionary fills it.
        /// </summary>
        static Dictionary<StringIDs, string> dictionary = new Dictionary<StringIDs, string>();

        public static void InitializeDictionary()
        {
            dictionary[StringIDs.IDS_AVFS_BACK] = "Back";
            dictionary[StringIDs.IDS_AVFS_CHALLIT] = "Check All Items";
            dictionary[StringIDs.IDS_AVFS_CHKALL] = "Show/Hide RSS Control Panel";
            dictionary[StringIDs.IDS_AVFS_CHKSEL] = "Check Selected";
            dictionary[StringIDs.IDS_AVFS_CLMEDLS] = "Clear Media List";
            dictionary[StringIDs.IDS_AVFS_CLPSNODES] = "Collapse All Nodes";
            dictionary[StringIDs.IDS_AVFS_CLRLS] = "Clear List";
            dictionary[StringIDs.IDS_AVFS_CLRRSSLS] = "Clear RSS List";
            dictionary[StringIDs.IDS_AVFS_DELIT] = "Delete Item";
            dictionary[StringIDs.IDS_AVFS_DELITS] = "Delete Items";
            dictionary[StringIDs.IDS_AVFS_DESELALL] = "Deselect All Items";
            dictionary[StringIDs.IDS_AVFS_DWNLCH] = "Download checked";
            dictionary[StringIDs.IDS_AVFS_DWNLF] = "Downloading a file...";
            dictionary[StringIDs.IDS_AVFS_EXPOPML] = "Export to OPML";
            dictionary[StringIDs.IDS_AVFS_FORWARD] = "Forward";
            dictionary[StringIDs.IDS_AVFS_FSCAPTION] = "AV Funny Space";
            dictionary[StringIDs.IDS_AVFS_HOME] = "Home";
            dictionary[StringIDs.IDS_AVFS_INVALID] = "The dropped link is not a valid RSS channel.";
            dictionary[StringIDs.IDS_AVFS_INVSEL] = "Invert Selection";
            // File dialog filter format: the description, a bar, then the pattern, so this shows
            // M3U Playlists and lists *.m3u files.
            dictionary[StringIDs.IDS_AVFS_M3UPLS] = "M3U Playlists|*.m3u";
            // The embedded line break splits this message over two lines.
            dictionary[StringIDs.IDS_AVFS_MSG_DATATYPE] = "Click here to choose data type \r\nyou want to get from news channel";
            dictionary[StringIDs.IDS_AVFS_MSG_YMCI] = "You must check at least one item.";
            dictionary[StringIDs.IDS_AVFS_MSG_YSAOE] = "The media list is empty: add channels and proceed them first.";
            dictionary[StringIDs.IDS_AVFS_OPMLFLS] = "OPML Files|*.opml";
            dictionary[StringIDs.IDS_AVFS_PROCRSS] = "Proceed RSS";
            dictionary[StringIDs.IDS_AVFS_REFRESH] = "Refresh";
            dictionary[StringIDs.IDS_AVFS_RSSLNK] = "RSSLink";
            dictionary[StringIDs.IDS_AVFS_SAVM3U] = "Save M3U playlist as";
            dictionary[StringIDs.IDS_AVFS_SELALL] = "Select All Items";
            dictionary[StringIDs.IDS_AVFS_STOP] = "Stop";
            dictionary[StringIDs.IDS_AVFS_STOPDW] = "Stop downloading";
            dictionary[StringIDs.IDS_AVFS_UNCHKALL] = "UnCheck All Items";
        }

        /// <summary>
        /// Looks up by indexer, so an id with no entry raises KeyNotFoundException rather than
        /// returning null. That includes every id before InitializeDictionary has run.
        /// </summary>
        public static string GetLangString(StringIDs id)
        {
            return dictionary[id];
        }
    }
}
