/*
 * Holds one customer's document-number record, three annex-note records and a master notes array,
 * and can stamp a customer id on the record and all three notes and a module name on each note.
 */
using System;

using cyraVel.Common0708;

using cyraVel.Library0708;
using cyraVel.Library;

namespace cyraVel.Library0708 {
	[Serializable]
	public class DocsInfo{
		public Anx_Doc_Nos		DocNos = new Anx_Doc_Nos();
		public Anx_Notes		AnxNoteDoc = new Anx_Notes();
		public Anx_Notes		AnxNoteXmpt = new Anx_Notes();
		public Anx_Notes		AnxNoteSi = new Anx_Notes();
		public Mst_Anx_Notes[]	MasterAnxNotes = new Mst_Anx_Notes[0];

		public void SetDocNo(Anx_Doc_Nos[] pModul) {
			// Only an array of exactly one element replaces DocNos; an empty or longer array
			// leaves it unchanged.
			if (pModul.Length== 1 ) {
				DocNos = pModul[0];
			}
		}

		
		public void SetCustId_Module(long pCustId) {
			// Call this after SetDocNo, because a replacement DocNos keeps whatever Cust_Id it
			// already had.
			this.DocNos.Cust_Id = pCustId;

			this.AnxNoteDoc.Cust_Id = pCustId;
			this.AnxNoteDoc.Module = eModules.LDocA.ToString();

			this.AnxNoteXmpt.Cust_Id = pCustId;
			this.AnxNoteXmpt.Module = eModules.LXmtI.ToString();

			this.AnxNoteSi.Cust_Id = pCustId;
			this.AnxNoteSi.Module = eModules.SofI.ToString();
		}
	}
}
