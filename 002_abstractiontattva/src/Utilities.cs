/*
 * Provides static helpers for handling a single object or an array uniformly, comparing two arrays
 * of any rank element by element, and flattening an exception chain into text. It also covers
 * null-argument checks, attribute lookup, LIKE escaping and copying one stream into another. The
 * array comparison walks every index tuple using the private DimensionProperties class as an
 * odometer. That class holds each dimension's bounds and a current index. The array helpers check
 * their arguments with CheckNullArgument, which throws ArgumentNullException.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;

namespace abstraction.tattva
{
    public static class Utilities
    {
        /// <summary>
        /// Buffer size in bytes for each Read call in StreamTransfer.
        /// </summary>
        private const int cStreamTransferSize = 10000;

        #region Methods
        #region Array
        /// <summary>
        /// Returns the element type of the array's type, e.g. int for an int[,].
        /// </summary>
        public static Type ArrayType(Array pArray)
        {
            CheckNullArgument(pArray, "pArray");
            return pArray.GetType().GetElementType();
        }

        /// <summary>
        /// A non-array object yields its own type, so callers get one answer whether they pass a
        /// single value or an array of them.
        /// </summary>
        public static Type ArrayType(object pObject)
        {
            CheckNullArgument(pObject, "pObject");
            Type lObjectType = pObject.GetType();
            if (!lObjectType.IsArray)
            {
                return lObjectType;
            }
            return ArrayType((Array)pObject);
        }

        /// <summary>
        /// Wraps a single object in a one-element array of its runtime type; an array argument is
        /// returned as the same instance.
        /// </summary>
        public static Array ArrayCreate(object pObject)
        {
            CheckNullArgument(pObject, "pObject");
            Type lObjectType = pObject.GetType();
            Array lResult = null;
            if (lObjectType.IsArray)
            {
                lResult = (Array)pObject;
            }
            else
            {
                lResult = Array.CreateInstance(pObject.GetType(), 1);
                lResult.SetValue(pObject, 0);
            }
            return lResult;
        }

        /// <summary>
        /// Tracks one dimension's bounds and a cursor; an array of these, one per dimension, steps
        /// through every index tuple in row-major order.
        /// </summary>
        private class DimensionProperties
        {
            private int mDimension;
            private int mLowerBound;
            private int mUpperBound;
            private int mLength;

            private int mCurrIndex;

            /// <summary>
            /// Advances the last dimension first; a dimension at its upper bound resets to its
            /// lower bound and carries into the one before it. Returns false once every dimension
            /// has reset, i.e. after the final tuple. Example with bounds 0..1 by 0..2: [0,2]
            /// becomes [1,0], while [1,2] resets to [0,0] and returns false.
            /// </summary>
            public static bool Increment(DimensionProperties[] lArrProps)
            {
                bool lHighest = true;
                for (int i=lArrProps.Length-1; lHighest && i>=0; i--)
                {                   
                    DimensionProperties lProp = lArrProps[i];
                    if (lHighest)
                    {
                        if (lProp.CurrIndex < lProp.UpperBound)
                        {
                            lProp.CurrIndex++;
                            lHighest = false;
                        }
                        else
                        {
                            lProp.CurrIndex = lProp.LowerBound;
                        }
                    }
                }
                return !lHighest;
            }

            /// <summary>
            /// Copies the current cursors into a new index array in the form Array.GetValue
            /// expects.
            /// </summary>
            public static int[] Indices(DimensionProperties[] lArrProps) 
            {
                int[] lReturn = new int[lArrProps.Length];
                for (int i = 0; i < lArrProps.Length; i++)
                {
                    lReturn[i] = lArrProps[i].CurrIndex;
                }
                return lReturn;
            }

            /// <summary>
            /// The cursor starts at the lower bound, so arrays that are not zero-based are walked
            /// over their real indices.
            /// </summary>
            public DimensionProperties(Array pArr, int pDim)
            {
                mDimension = pDim;
                mLowerBound = pArr.GetLowerBound(pDim);
                mUpperBound = pArr.GetUpperBound(pDim);
                mLength = pArr.GetLength(pDim);
                
                mCurrIndex = mLowerBound;
            }
            /// <summary>
            /// Two dimensions match only with the same position and identical bounds, so equal
            /// lengths with shifted lower bounds count as different.
            /// </summary>
            public bool Equals(DimensionProperties pArrProp)
            {
                return (mDimension == pArrProp.mDimension &&
                    mUpperBound == pArrProp.mUpperBound &&
                    mLowerBound == pArrProp.mLowerBound &&
                    mLength == pArrProp.mLength);
            }

            public int Dimension
            {
                get
                {
                    return mDimension;
                }
            }
            public int LowerBound
            {
                get
                {
                    return mLowerBound;
                }
            }
            public int UpperBound
            {
                get
                {
                    return mUpperBound;
                }
            }
            public int CurrIndex
            {
                get
                {
                    return mCurrIndex;
                }
                set
                {
                    mCurrIndex = value;
                }
            }
        }

        /// <summary>
        /// Equal means the same element type, the same rank, the same bounds in every dimension and
        /// pairwise elements equal by object.Equals. Two int[2,3] arrays are compared at [0,0],
        /// [0,1], [0,2], [1,0] and so on up to [1,2].
        /// </summary>
        public static bool ArrayEquality(Array pArr1, Array pArr2)
        {
            CheckNullArgument(pArr1, "pArr1");
            CheckNullArgument(pArr2, "pArr2");

            bool lResult = ArrayType(pArr1).Equals(ArrayType(pArr2));
            lResult = lResult && pArr1.Rank == pArr2.Rank;

            // The walk follows pArr1's bounds; building stops at the first dimension whose bounds
            // differ from pArr2's.
            DimensionProperties[] lArrProps = new DimensionProperties[pArr1.Rank];
            for (int i = 0; lResult && i < pArr1.Rank; i++)
            {
                DimensionProperties lProp1 = new DimensionProperties(pArr1, i);
                DimensionProperties lProp2 = new DimensionProperties(pArr2, i);
                lResult = lProp1.Equals(lProp2);
                lArrProps[i] = lProp1;
            }

            bool lIncrement = pArr1.Length > 0;
            // Stops at the first unequal element. An array with an empty dimension has no
            // elements to compare.
            while (lIncrement && lResult != false)
            {
                int[] lIndices = DimensionProperties.Indices(lArrProps);
                lResult = object.Equals(pArr1.GetValue(lIndices), pArr2.GetValue(lIndices));
                lIncrement = DimensionProperties.Increment(lArrProps);
            }
            return lResult;
        }
        #endregion Array

        #region Exception
        /// <summary>
        /// Produces message, type, source and stack trace on separate lines, then the same for each
        /// inner exception, outermost first.
        /// </summary>
        public static string ExceptionInfo(Exception pExc)
        {
            StringBuilder lInfo = new StringBuilder();
            ExceptionInfoAppend(pExc, lInfo);
            return lInfo.ToString();
        }

        /// <summary>
        /// Recurses into InnerException, putting an Inner Exception heading before each nested
        /// level; pExc must not be null.
        /// </summary>
        public static void ExceptionInfoAppend(Exception pExc, StringBuilder pInfo)
        {
            pInfo.Append(pExc.Message);
            pInfo.Append("\n" + pExc.GetType());
            pInfo.Append("\n" + pExc.Source);
            pInfo.Append("\n" + pExc.StackTrace);
            if (pExc.InnerException != null)
            {
                pInfo.Append("\n\nInner Exception:\n\n");
                ExceptionInfoAppend(pExc.InnerException, pInfo);
            }
        }
        #endregion Exception

        public static void CheckNullArgument(Object pNullObject, string pParamName)
        {
            if (pNullObject == null)
            {
                throw new ArgumentNullException(pParamName);
            }
        }

        /// <summary>
        /// With pExact false, returns the first attribute assignable to pExpectedType, so derived
        /// attribute types match too. With pExact true, returns only one whose runtime type is
        /// exactly pExpectedType. Returns null when nothing matches.
        /// </summary>
        public static Attribute AttributeExtract(MemberInfo lMember, Type pExpectedType, bool pExact)
        {
            Attribute[] lArrAttributes = Attribute.GetCustomAttributes(lMember, pExpectedType);
            Attribute result = null;
            if (pExact)
            {
                foreach (Attribute lDataAttr in lArrAttributes)
                {
                    if (pExpectedType.Equals(lDataAttr.GetType()))
                    {
                        result = lDataAttr;
                        break;
                    }
                }
            }
            else
            {
                result = lArrAttributes.Length > 0 ? lArrAttributes[0] : null;
            }
            return result;
        }

        /// <summary>
        /// True for any non-null string of at least one character, whitespace included.
        /// </summary>
        public static bool StringNotEmpty(string pStr)
        {
            return pStr != null && pStr.Length > 0;
        }

        /// <summary>
        /// Escapes the LIKE wildcards and the escape character, so the value matches only itself.
        /// </summary>
        public static string EscapeLike(string pStr)
        {
            // Backslashes are doubled first so the ones added before _ and % are not doubled
            // again; a_b% becomes a\_b\%.
            return pStr == null ? null : pStr.Replace("\\", "\\\\").Replace("_", "\\_").Replace("%", "\\%");
        }

        /// <summary>
        /// Copies src to dst in chunks until Read returns 0, then flushes dst. Each stream is
        /// closed only when its flag is set, and neither is closed if a read or write throws.
        /// </summary>
        public static void StreamTransfer(Stream src, bool pCloseSrc, Stream dst, bool pCloseDst)
        {
            byte[] data = new byte[cStreamTransferSize];
            int len = 0;

            while ((len = src.Read(data, 0, cStreamTransferSize)) != 0)
            {
                dst.Write(data, 0, len);
            }
            dst.Flush();
            if (pCloseSrc)
            {
                src.Close();
            }
            if (pCloseDst)
            {
                dst.Close();
            }
        }
        #endregion Methods
    }
}
