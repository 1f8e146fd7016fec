/*
 * Groups values under keys. Assigning through the indexer appends to that key's list and creates
 * the list on first use, so dic[k] = a; dic[k] = b; stores [a, b]. ToArray gathers the lists for
 * the given keys in key order, skips absent keys, and repeats a key's values if the key is passed
 * twice.
 */
using System.Collections.Generic;

namespace cyraVel.Common0708
{
    public class ListInDictionary<X, Y>
    {
        private Dictionary<X, List<Y>> mDic = new Dictionary<X, List<Y>>();
        public Dictionary<X, List<Y>> Dic
        {
            get { return mDic; }
        }
        public Y this[X pValue]
        {
            set
            {
                List<Y> lt = null;
                if (!mDic.TryGetValue(pValue, out lt))
                {
                    lt = new List<Y>();
                    mDic[pValue] = lt;
                }
                lt.Add(value);
            }

        }

        public Y[] ToArray(X[] pKeys)
        {
            List<Y> lt = new List<Y>();
            foreach (X k in pKeys)
            {
                if (mDic.ContainsKey(k))
                {
                    lt.AddRange(mDic[k]);
                }
            }
            return lt.ToArray();
        }
    }
}
