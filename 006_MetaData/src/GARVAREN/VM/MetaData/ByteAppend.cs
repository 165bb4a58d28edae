using System.Collections;
using System.Collections.Generic;

namespace GARVAREN.VM.MetaData
{
    /// <summary>
    /// Keeps added arrays by reference and joins them only in ToArray, so changing an added array
    /// afterward changes the result.
    /// </summary>
    public class ByteAppend<T> : IEnumerable<T>
    {
        // queue of full byte arrays
        private LinkedList<T[]> m_lstItems = new LinkedList<T[]>();

        // number of items in total
        private int m_nCount;

        // get count of items in total
        public int Count => m_nCount;

        // copy all the items into one 'continuous' array
        public T[] ToArray()
        {
            // Each index lookup walks the chunk list from the front.
            var t = new T[Count];
            for (int i = 0;i < Count;i++)
                t[i] = this[i];

            return t;
        }

        #region ------userinterface-------

        // append a new item at the end
        public void Add(T[] aItems)
        {
            // Null and empty arrays are dropped, so no stored chunk is ever empty.
            if (aItems == null)
                return;

            // special case: nothing to be added
            if (aItems.Length == 0)
                return;

            m_lstItems.AddLast(aItems);

            m_nCount += aItems.Length;
        }

        // used for identifying the desired item, given the index
        T[] GetItemIndex(int nRealIndex, out int nOffset)
        {
            // nOffset ends as the index of the returned chunk's first item. Example: with chunks
            // of 8 and 10, index 12 gives the second chunk and offset 8.
            nOffset = 0;

            int nCount = 0;

            foreach (T[] aTemp in m_lstItems)
            {
                nCount += aTemp.Length;
                if (nCount > nRealIndex)
                {
                    return aTemp;
                }

                nOffset = nCount;
            }

            // Reached when the index is at or past Count; the indexer then throws
            // NullReferenceException.
            return null;
        }
        #endregion
        #region ------external access------
        public T this[int nIndex]
        {
            // get an itm at the specified index
            get
            {
                int nOffset;
                T[] aItem = GetItemIndex(nIndex, out nOffset);
                return aItem[nIndex - nOffset];
            }

            // set an item at the specified index
            set
            {
                int nOffset;
                T[] aItem = GetItemIndex(nIndex, out nOffset);
                // Writes into the array that was passed to Add.
                aItem[nIndex - nOffset] = value;
            }
        }

        #endregion

        #region ------IEnumerable public------
        // return itm enumerator
        public IEnumerator<T> GetEnumerator()
        {
            foreach (T[] aItem in m_lstItems)
            {
                foreach (T b in aItem)
                    yield return b;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
