/*
 * Accumulates SQL text in a StringBuilder together with the ordered parameter values the text
 * refers to. Expressions append to Builder directly and pass values to AddParameter, which writes
 * a numbered placeholder and stores the value at that index. ToString shows both.
 */
using System;
using System.Collections;
using System.Text;

namespace abstraction.tattva.sql
{
    [Serializable]
    public class QueryBuilder
    {
        private IList mParameters = new ArrayList();
        private StringBuilder mBuilder = new StringBuilder();

        public IList Parameters
        {
            get
            {
                return mParameters;
            }
        }

        public StringBuilder Builder
        {
            get
            {
                return mBuilder;
            }
        }

        /// <summary>
        /// The number is the count before adding, so the first value is ?0 and the next ?1; the
        /// spaces keep it apart from neighbouring tokens.
        /// </summary>
        public void AddParameter(object pObject)
        {
            mBuilder.Append(Constants.Value.Space);
            mBuilder.Append(Constants.Value.Parameter);
            mBuilder.Append(Parameters.Count);
            Parameters.Add(GetSupportedObject(pObject));
            mBuilder.Append(Constants.Value.Space);
        }
        /// <summary>
        /// Text is stored as its string; anything else, null included, is stored unchanged.
        /// </summary>
        public object GetSupportedObject(object pObject)
        {
            object result = pObject;
            if (pObject != null && pObject.GetType().Equals(typeof(Text)))
            {
                result = ((Text)pObject).TextValue;
            }
            return result;
        }
        
        public override string ToString()
        {
            StringBuilder lDesc = new StringBuilder();
            lDesc.Append("QUERY: ");
            lDesc.Append(mBuilder);
            lDesc.Append("\nParameters: ");

            foreach (object lObj in Parameters)
            {
                lDesc.Append("[" + lObj + "]");
            }
            return lDesc.ToString();
        }
    }
}
