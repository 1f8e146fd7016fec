/*
 * Wraps a constant value as an expression that reaches the query as a parameter, with an optional
 * expression name.
 */
using System;

namespace abstraction.tattva.sql
{
        [Serializable]
        public class Literal : iTypeExpression
        {
                private object mObject;

                /// <summary>
                /// Both shorter constructors pass string.Empty as the name; the parameterless one
                /// also stores a null value.
                /// </summary>
                public Literal() : this (null, string.Empty) { }
                public Literal(object pObject) : this(pObject, string.Empty) {}

                private string mExprName = string.Empty;

                public Literal(object pObject, string pExprName)
                {
                        // Only the name is checked; pObject is stored as given and may be null.
                        Utilities.CheckNullArgument(pExprName, "pExprName");

                        mExprName = pExprName;
                        mObject = pObject;
                }

                public void Expression(QueryBuilder pQuery)
                {
                        // The value goes through AddParameter instead of being appended to the SQL
                        // text.
                        pQuery.AddParameter(mObject);
                }

                public Type ExpressionType
                {
                        get
                        {
                                // With no value there is no runtime type to report, so this
                                // returns null; Literal(5) reports System.Int32.
                                if (mObject == null)
                                {
                                        return null;
                                }

                                return mObject.GetType();
                        }
                }

                public string ExprName
                {
                        get
                        {
                                return mExprName;
                        }
                }

        }
}
