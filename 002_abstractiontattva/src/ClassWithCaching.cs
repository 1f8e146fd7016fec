/*
 * Keeps one static dictionary for each pair of key and value types; subclasses fill sCache, and
 * callers read it through Cache.
 */
namespace abstraction.tattva
{
    using System.Collections.Generic;

    public class ClassWithCaching<CacheKey, CachedObject>
    {
        public static Dictionary<CacheKey, CachedObject> Cache
        {
            get
            {
                return sCache;
            }
        }

        protected static Dictionary<CacheKey, CachedObject> sCache =
            new Dictionary<CacheKey, CachedObject>();
    }
}
