/*
 * Presents the item list of a CoolCheckedListBox as a non-generic IList whose entries are meant to
 * be MsgUser objects. The collection holds no items of its own. Count, indexing, insertion,
 * removal, search, copying and enumeration are all forwarded to the owner's Items, so changes made
 * through either path are seen by both. Add and the indexer setter reject anything that is not a
 * MsgUser. Insert, Remove, Contains and IndexOf instead pass `value as MsgUser`, which turns any
 * other type into null before it reaches Items.
 */
using System;
using System.Collections;
using Entity;

namespace DdtView
{
    public class MsgUserCollection : IList
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="owner">所有者</param>
        public MsgUserCollection(CoolCheckedListBox owner)
        {
            // The owner is not checked, so with a null owner every member fails with a
            // NullReferenceException on its first use of Owner.
            _owner = owner;
        }

        #region 自己的成员接口
        /// <summary>
        ///  获取集合的所有者。
        /// </summary>
        internal CoolCheckedListBox Owner
        {
            get
            {
                return _owner;
            }
        }

        #endregion

        private CoolCheckedListBox _owner;

        #region IList Members

        /// <summary>
        /// 获取一个值，该值指示 System.Collections.IList 是否具有固定大小。
        /// </summary>
        public bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 获取系统中所有的下级节点是否是只读的。
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                // Mirrors the owner's list, so this wrapper is writable exactly when Items is.
                return Owner.Items.IsReadOnly;
            }
        }

        /// <summary>
        /// 获取或设置指定索引处的项。
        /// </summary>
        public object this[int index]
        {
            get
            {
                // An item of another type stored in Items through the owner directly reads back as
                // null here rather than throwing.
                return Owner.Items[index] as MsgUser;
            }
            set
            {
                // A null value fails this test too, since null is never an instance of MsgUser, so
                // it raises ArgumentException.
                if (!(value is MsgUser))
                {
                    throw new ArgumentException();
                }
                Owner.Items[index] = value;
            }
        }

        /// <summary>
        /// 在 System.Collections.IList 中的指定索引处插入一个项。
        /// </summary>
        public void Insert(int index, object value)
        {
            Owner.Items.Insert(index, value as MsgUser);
        }

        /// <summary>
        /// 从 System.Collections.IList 中移除特定对象的第一个匹配项。
        /// </summary>
        public void Remove(object value)
        {
            Owner.Items.Remove(value as MsgUser);
        }

        /// <summary>
        /// 移除指定索引处的项。
        /// </summary>
        public void RemoveAt(int index)
        {
            Owner.Items.RemoveAt(index);
        }

        /// <summary>
        /// 向 System.Collections.IList 添加一项。
        /// </summary>
        public int Add(object value)
        {
            if (!(value is MsgUser))
            {
                throw new System.ArgumentException();
            }
            return Owner.Items.Add(value as MsgUser);
        }

        /// <summary>
        /// 从 System.Collections.IList 移除所有项。
        /// </summary>
        public void Clear()
        {
            Owner.Items.Clear();
        }

        /// <summary>
        /// 确定 System.Collections.IList 是否包含特定值。
        /// </summary>
        public bool Contains(object value)
        {
            return Owner.Items.Contains(value as MsgUser);
        }

        /// <summary>
        /// 确定 System.Collections.IList 中特定项的索引。
        /// </summary>
        public int IndexOf(object value)
        {
            return Owner.Items.IndexOf(value as MsgUser);
        }

        #endregion
        #region ICollection Members

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 获取包含在 System.Collections.ICollection中的元素数。
        /// </summary>
        public int Count
        {
            get
            {
                return Owner.Items.Count;
            }
        }
        /// <summary>
        /// 获取一个对象，该对象可用于同步对 System.Collections.ICollection 的访问。
        /// </summary>
        public object SyncRoot
        {
            get
            {
                // Locking on SyncRoot locks this wrapper, not the owner's Items, so access made
                // straight through the owner is not covered by that lock.
                return this;
            }
        }

        /// <summary>
        /// 复制System.Collections.ICollection 的元素到一个数组的指定索引位置。
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            // The array must be castable to MsgUser[]; an object[] or other array type fails the
            // cast with InvalidCastException before anything is copied.
            Owner.Items.CopyTo((MsgUser[])array, index);
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// 返回一个循环访问集合的枚举数。
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return Owner.Items.GetEnumerator();
        }

        #endregion
    }
}
