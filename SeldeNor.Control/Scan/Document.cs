/*
 * Represents a scanned document as an ordered list of pages stored on disk, with one subfolder per
 * page inside a per-document folder. The path constructor rebuilds the list: it asks
 * ScanFileManager for the document folder and orders the subfolders using a saved index file. It
 * then keeps each subfolder whose page image exists and deletes the rest. Callers change the list
 * with AddPage and RemovePage, then persist the order with SaveSortIndex. SaveSortIndex writes the
 * '|'-separated ID format that GetSortDirectoryInfo reads on the next load. The page list stays
 * null until a successful load or the first AddPage; PagesCount, GetPagesPath, IsExistPage,
 * RemovePage and SaveSortIndex treat that null as no pages.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SeldeNor.Control.Scan
{
    /// <summary>
    /// 关于扫描文档的数据类型
    /// </summary>
    public class Document
    { 
        /// <summary>
        /// 初始化
        /// </summary>
        public Document()
        {
            // 初始化
            this.documentName = "";
        }

        /// <summary>
        /// 以路径为参数初始化
        /// </summary>
        /// <param name="documentPath"></param>
        public Document(string documentPath)
        {
            // 初始化
            this.documentName = "";

            // The name is kept exactly as given and reused as the key for every folder, index and
            // image path requested from ScanFileManager.
            this.documentName = documentPath;
            string _documentPath = ScanFileManager.GetDocumentPath(this.documentName);
            if (!ScanFileManager.CreateFolder(_documentPath))
            {
                // If the folder cannot be created, pageList stays null and the document behaves as
                // empty.
                return;
            }
            // The order of the loaded pages comes from GetSortDirectoryInfo, not from the order
            // GetDirectories returns.
            DirectoryInfo[] _directoryInfo = GetSortDirectoryInfo((new DirectoryInfo(_documentPath)).GetDirectories());
            this.pageList = new List<Page>(100);
            foreach (DirectoryInfo _temp in _directoryInfo)
            {
                // Each subfolder's name becomes the page ID, and the subfolder is kept only when
                // its image file exists.
                if (System.IO.File.Exists(ScanFileManager.GetPageImagePath(this.documentName, _temp.Name)))
                {
                    this.pageList.Add(new Page(this.documentName, _temp.Name));
                }
                else
                {
                    // A page folder without an image is removed so later loads no longer see it.
                    _temp.Delete();
                }
            }
        }
        /// <summary>
        /// 增加置文档页
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public bool AddPage(Page page)
        {
            // There is no duplicate check here, so callers wanting unique IDs should test
            // IsExistPage first; the result is always true.
            bool _isOk = false;
            if (pageList == null)
			{
				pageList = new List<Page>(100);
			}
            pageList.Add(page);
            _isOk = true;
            return _isOk;
        }

        /// <summary>
        /// 获得所有文档页的路径集合
        /// </summary>
        /// <returns></returns>
        public string[] GetPagesPath()
        {
            // Paths follow list order, so after reordering pageList they match the order
            // SaveSortIndex would write.
            string[] _temp = new string[pageList == null ? 0 : pageList.Count];
            for (int _index = 0; _index < _temp.Length; _index++)
            {
                _temp[_index] = ScanFileManager.GetPageImagePath(this.documentName, pageList[_index].ID);
            }
            return _temp;
        }

        /// <summary>
        /// 判断是否存在相同的文档页
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public bool IsExistPage(Page page)
        {
            bool _exist = false;
            if (pageList != null)
            {
                foreach (Page _temp in pageList)
                {
                    // Pages match by ID here, while RemovePage relies on List.Remove's equality
                    // for Page objects.
                    if (page.ID == _temp.ID)
                    {
                        _exist = true;
                        break;
                    }
                }
            }
            return _exist;
        }

        /// <summary>
        /// 根据文件夹创建时间排序
        /// </summary>
        /// <param name="directoryInfo"></param>
        /// <returns></returns>
        private DirectoryInfo[] GetSortDirectoryInfo(DirectoryInfo[] directoryInfo)
        {
            // The input array is modified, because claimed entries are set to null, so it must be
            // a throwaway array such as a fresh GetDirectories result.
            if (directoryInfo == null)
            {
                return directoryInfo;
            }
            DirectoryInfo[] _directoryInfo = new DirectoryInfo[directoryInfo.Length];

            try
            {
                string _docIndex = ScanFileManager.GetDocumentIndexPath(this.documentName);
                if (File.Exists(_docIndex))
                {
                    string _indexStr = null;
                    using (StreamReader sr = new StreamReader(_docIndex))
                    {
                        _indexStr = sr.ReadToEnd();
                        sr.Close();
                    }
                    if (string.IsNullOrEmpty(_indexStr))
                    {
                        // An empty index file leaves the filesystem order unchanged.
                        return directoryInfo;
                    }
                    string[] _indexArray = _indexStr.Split('|');
                    int _place = 0;
                    for (int _index = 0; _index < _indexArray.Length; _index++)
                    {
                        for (int _temp = 0; _temp < directoryInfo.Length; _temp++)
                        {
                            // Each index name claims the first unclaimed folder with that name,
                            // and a repeated name finds nothing. For example, index "b|a|" with
                            // folders [a, c, b] gives b then a at this stage.
                            bool _check = directoryInfo[_temp] != null && _indexArray[_index] == directoryInfo[_temp].Name;
                            if (_check)
                            {
                                _directoryInfo[_place++] = directoryInfo[_temp];
                                directoryInfo[_temp] = null;
                                break;
                            }
                        }
                    }

                    // Folders not named in the index are appended in their original order, so the
                    // example above ends as [b, a, c].
                    int _dirLength = directoryInfo.Length;

                    for (int _index = 0; _index < _dirLength; _index++)
                    {
                        if (directoryInfo[_index] != null)
                        {
                            _directoryInfo[_place++] = directoryInfo[_index];
                        }
                    }

                    directoryInfo = _directoryInfo;
                }
                else
                {
                    _directoryInfo = directoryInfo;
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception whose message carries the class
                // name and the original message.
                throw new Exception("类" + this.GetType().FullName + "的方法GetSortDirectoryInfo异常：" + ex.Message);
            }
            return directoryInfo;
        }
        /// <summary>
        /// 从文档中移除文档页
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public bool RemovePage(Page page)
        {
            bool _isOk = false;//删除成功
            if (pageList != null)
            {
                _isOk = pageList.Remove(page);
            }
            return _isOk;
        }
        /// <summary>
        /// 文档页排序
        /// </summary>
        public void SaveSortIndex()
        {
            if (pageList == null)
            {
                return;
            }

            try
            {
                string _docIndex = ScanFileManager.GetDocumentIndexPath(this.documentName);
                // The old index file is deleted before the new order is written.
                ScanFileManager.DeleteFile(_docIndex);
                #region 覆盖文档的序列文件，排序
                string _temp = "";
                int _index = 0;
                while (_index < pageList.Count)
                {
                    // Every ID is followed by '|', including the last one. WriteLine also adds a
                    // newline, so the final split piece matches no folder name when read back.
                    _temp = _temp + pageList[_index].ID + "|";
                    _index++;
                }
                using (StreamWriter _sw = new StreamWriter(_docIndex))
                {
                    _sw.WriteLine(_temp);
                    _sw.Flush();
                    _sw.Close();
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw new Exception("排序序列文件出错：" + ex.Message);
            }
        }

        /// <summary>
        /// The setter replaces the stored list reference, including with null, which then reads as
        /// zero pages.
        /// </summary>
        public List<Page> PageList
        {
            get
            {
                return pageList;
            }
            set
            {
                pageList = value;
            }
        }
        /// <summary>
        /// 文档名
        /// </summary>
        public string DocumentName
        {
            get
            {
                return this.documentName;
            }
        }

        private List<Page> pageList;

        private string documentName;

        /// <summary>
        /// 文档页数
        /// </summary>
        public int PagesCount
        {
            get
            {
                if (this.pageList == null)
                {
                    return 0;
                }
                return this.pageList.Count;
            }
        }
        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Page this[int index]
        {
            get
            {
                // A null pageList or an index outside 0..PagesCount-1 makes this getter throw.
                return pageList[index];
            }
        }
    }
}
