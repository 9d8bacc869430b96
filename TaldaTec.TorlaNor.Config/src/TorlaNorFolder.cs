/*
 * Interfaces for a folder model. An owner creates, finds, renames and deletes folders by name,
 * with a type argument giving the item type, and reports folder counts, item counts and sizes per
 * FolderItemType. Each folder holds items addressed by UID and offers paging, previous/next
 * navigation, substring search, copy, move, delete and attribute changes, most in both single-UID
 * and UID-list forms. Folders also expose nested Subfolders and an untyped Owner.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// Used by ITorlaNorFolder.SortDirection together with the SortBy name.
    /// </summary>
    public enum SortingDirection
    {
        Ascending,
        Descending
    }

    /// <summary>
    /// An entry held in an ITorlaNorFolder; folder members taking a UID string refer to this UID.
    /// </summary>
    public interface ITorlaNorFolderItem
    {
        string UID
        {
            get;
            set;
        }
        List<string> Categories
        {
            get;
            set;
        }
        /// <summary>
        /// Applies the given name/value pairs to this one item; the folder-level ChangeAttribute
        /// takes the same kind of collection for a list of UIDs.
        /// </summary>
        bool ChangeAttribute(NameValueCollection newValues);
    }

    public interface ITorlaNorFolder
    {
        object Owner
        {
            get;
            set;
        }
        bool IsPermanent { get; }
        int ItemsCount { get; }
        int ItemsUnread { get; }
        string Name
        {
            get;
            set;
        }
        ulong SizeInBytes { get; }
        string SortBy
        {
            get;
            set;
        }
        SortingDirection SortDirection
        {
            get;
            set;
        }
        string UID
        {
            get;
            set;
        }
        ReadOnlyCollection<ITorlaNorFolder> Subfolders
        {
            get;
        }
        string AddItem(ITorlaNorFolderItem item);
        List<string> AddItem(List<ITorlaNorFolderItem> items);

        bool ChangeAttribute(List<string> UIDs, NameValueCollection newValues);

        bool Clear();
        bool CopyItem(string UID, ITorlaNorFolder destination);

        bool CopyItem(List<string> UIDs, ITorlaNorFolder destination);
        bool DeleteItem(List<string> UIDs);
        bool DeleteItem(string UID);
        ITorlaNorFolderItem GetItem(string UID);

        /// <summary>
        /// GetItemSummary, GetNoOfPages and GetFileNames take the same pageNo and itemsPerPage
        /// pair. Page counts and page contents only line up when callers use one itemsPerPage value
        /// for all three.
        /// </summary>
        List<ITorlaNorFolderItem> GetItemSummary(int pageNo, int itemsPerPage);
        ITorlaNorFolderItem GetNextItem(string UID);
        int GetNoOfPages(int itemsPerPage);
        ITorlaNorFolderItem GetPreviousItem(string UID);
        bool MoveItem(List<string> UIDS, ITorlaNorFolder destination);
        bool MoveItem(string UID, ITorlaNorFolder destination);
        List<string> FindItem(string substring);
        string GetFileName(string UID);
        NameValueCollection GetFileNames(int pageNo, int itemsPerPage);

    }

    /// <summary>
    /// Folders are addressed by name; T selects the item type the folder holds and must implement
    /// ITorlaNorFolderItem.
    /// </summary>
    public interface ITorlaNorFolderOwner
    {
        ITorlaNorFolder AddFolder<T>(string folderName) where T : ITorlaNorFolderItem;
        bool DeleteFolder<T>(string folderName) where T : ITorlaNorFolderItem;
        ITorlaNorFolder GetFolder<T>(string folderName) where T : ITorlaNorFolderItem;
        /// <summary>
        /// Returns folder objects, not plain names, filtered by both item type and permanency.
        /// </summary>
        List<ITorlaNorFolder> GetFolderNames(
            TorlaNorFoldersManager.FolderItemType folderType,
            TorlaNorFoldersManager.FolderPermanencyType permanencyType);
        int GetFoldersCount(TorlaNorFoldersManager.FolderItemType folderType);
        int GetItemsCount(TorlaNorFoldersManager.FolderItemType folderType);
        ulong GetSizeInBytes(TorlaNorFoldersManager.FolderItemType folderType);
        bool RenameFolder<T>(string existingName, string newName) where T : ITorlaNorFolderItem;
    }
}
