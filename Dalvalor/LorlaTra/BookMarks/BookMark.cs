/*
 * Keeps a set of marked line numbers in insertion order, with Add acting as a toggle and a soft
 * size cap. Callers read entries by position through the indexer or BookmarkCount, and may rewrite
 * one in place with Update.
 */
using System;
using System.Collections.Generic;
namespace Dalvalor.LorlaTra.BookMarks
{
    /// <summary>
    /// 书签
    /// </summary>
    public class BookMark
    {
        /// <summary>
        /// 标签存储
        /// </summary>
        private System.Collections.ArrayList _bookMarkLine;


        /// <summary>
        /// 构造函数
        /// </summary>
        public BookMark()
        {
            _bookMarkLine = new System.Collections.ArrayList();
        }

        /// <summary>
        /// 添加书签
        /// </summary>
        public void Add(int line)
        {
            // Add toggles: a line already marked is removed instead of being added twice.
            if (!_bookMarkLine.Contains(line))
            {
                // The cap is checked before adding, so a count of 20 still admits one more; with
                // 21 stored, new lines are silently ignored.
                if (_bookMarkLine.Count <= 20)
                {
                    _bookMarkLine.Add(line);
                }
            }
            else
            {
                Remove(line);
            }
        }

        /// <summary>
        /// 书签的移除
        /// </summary>
        public void Remove(int line)
        {
            try
            {
                // An unmarked line leaves the list unchanged; values are matched by boxed int
                // equality.
                _bookMarkLine.Remove(line);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 判断行是否存在标签
        /// </summary>
        public bool isBookmark(int line)
        {
            return _bookMarkLine.Contains(line);
        }

        /// <summary>
        /// 清空书签
        /// </summary>
        public void Clear()
        {
            _bookMarkLine.Clear();
        }


        /// <summary>
        /// 更新书签
        /// </summary>
        public void Update(int idx, int value)
        {
            // idx is a position in the list, not a line number; out-of-range positions are
            // ignored.
            if (idx < 0 || idx >= _bookMarkLine.Count) return;

            _bookMarkLine[idx] = value;
        }

        /// <summary>
        /// 属性:获得书签数量
        /// </summary>
        public int BookmarkCount
        {
            get
            {
                return _bookMarkLine.Count;
            }
        }

        /// <summary>
        /// 索引器
        /// </summary>
        public int this[int i]
        {
            get
            {
                if (i < 0 || i > _bookMarkLine.Count){ throw new ArgumentOutOfRangeException(); }
                return (int)_bookMarkLine[i];
            }
        }


        /// <summary>
        /// 属性:返回存储
        /// </summary>
        public System.Collections.ArrayList BookmarkList
        {
            // Exposes the live list, so edits through it change this bookmark set and skip Add's
            // cap.
            get { return _bookMarkLine; }
        }




    }
}
