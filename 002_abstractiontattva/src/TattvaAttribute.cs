/*
 * Serializable attribute base with a settable Comment string, inherited by the reporting
 * attributes.
 */
using System;

namespace abstraction.tattva {
    [Serializable]
    public class TattvaAttribute : System.Attribute {
            private string mComment;
            public string Comment {
                    get { return mComment;  }
                    set { mComment = value; }
            }

    }
}
