/*
 * Looks up the DataAttribute of a property through Utilities.AttributeExtract once, then serves it
 * from the static dictionary keyed by PropertyInfo. A null result is never stored, so a property
 * without the attribute is searched again on every call.
 */
namespace abstraction.tattva
{
    using System;
    using System.Reflection;

    using Attr = abstraction.tattva.DataAttribute;

    public class DataAttributeCache : ClassWithCaching<PropertyInfo, Attr>
    {
        public static Attr Instantiate(PropertyInfo lProp)
        {
            Attr lDataAttr = null;

            if (!sCache.TryGetValue(lProp, out lDataAttr))
            {
                lDataAttr = (Attr) Utilities.AttributeExtract(lProp, Attr.Type, true);
                if (lDataAttr != null)
                {
                    sCache[lProp] = lDataAttr;
                }
            }

            return lDataAttr;
        }
    }
}
