/*
 * Holds the XComponent passed at construction and exposes it read-only through OoDoc.
 */
using unoidl.com.sun.star.lang;

namespace abstraction.tattva.oo
{
  public class OoDocument
  {
    private XComponent mOoDoc;

    public OoDocument(XComponent pOoDoc)
    {
      mOoDoc = pOoDoc;
    }

    public XComponent OoDoc
    {
      get { return mOoDoc; }
    }
  }
}
