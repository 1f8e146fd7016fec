/*
 * A list of ParamSlab items with lookup helpers. The string indexer builds a new collection of the
 * slabs whose category code starts with a prefix, and GetSlabTable keys that subset by tax code.
 * The other members find slabs by category counter and sort by it.
 */
namespace cyraVel.Library0708 {
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Summary description for ParamSlabCollection.
	/// </summary>
public class ParamSlabCollection : List<ParamSlab> 
{	
	/// <summary>
	/// Matching follows string.StartsWith, so an empty prefix returns every slab.
	/// </summary>
	public ParamSlabCollection this [string pPrefix]
	{
		get
		{
			ParamSlabCollection lRet = new ParamSlabCollection();
			foreach (ParamSlab lSlab in this)
			{
				if (lSlab.Catgory_Code.StartsWith(pPrefix))
				{
					lRet.Add(lSlab);
				}
			}
			return lRet;
		}
	}
	/// <summary>
	/// A linear scan that returns the first slab with the given counter, or null if none matches.
	/// </summary>
	public ParamSlab FindByCategoryCounter(int pCtrValue)
	{
		ParamSlab lRet = null;
		foreach (ParamSlab lParamSlab in this)
		{
			if (lParamSlab.Catgory_Ctr == pCtrValue)
			{
				lRet = lParamSlab;
				break;
			}
		}
		return lRet;
	}
	public Dictionary<string, ParamSlab> GetSlabTable(string pPrefix)
	{
		Dictionary<string, ParamSlab> lRet = new Dictionary<string, ParamSlab>();
		foreach (ParamSlab lSlab in this[pPrefix])
		{
			// When tax codes repeat, the later slab replaces the earlier one in the table.
			lRet[lSlab.Tax_Code] = lSlab;
		}
		return lRet;
	}

	public void SortByCategoryCounter()
	{
		Sort(new Comparison<ParamSlab>(CompareCategoryCtr));
	}

	private int CompareCategoryCtr(ParamSlab lFirst, ParamSlab lSecond)
	{
		// The difference of the two counters gives ascending order by counter.
		return lFirst.Catgory_Ctr - lSecond.Catgory_Ctr;
	}
}
}
