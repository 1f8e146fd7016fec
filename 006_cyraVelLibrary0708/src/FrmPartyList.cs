/*
 * Lists every party from the data manager and lets the user pick one, by double-click or Enter,
 * into SelectedParty before the form closes. RetrieveData fills mPartys and builds one
 * ListViewItem per party into mAllLviItems. That is the full list from which the prefix filter and
 * Reset Filter rebuild the view, while column sorting reorders only the rows currently shown. The
 * managers are assigned before InitializeComponent, CustomInitialize and RetrieveData run, because
 * those steps use them.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

using cyraVel.Common0708;

namespace cyraVel.Library0708
{
	public partial class FrmPartyList : Form
	{
		#region Fields

		private iClientGuiManager mGuiMngr;

		private iClientDataManager mDataMngr;

		private iClientInterface mClientInterface;

		private Tds_MstParty mSelectedParty;

		private bool mSetClient = true;

		private Tds_MstParty[] mPartys = new Tds_MstParty[0];
		/// <summary>
		/// Built once by RetrieveData. Filtering and reset copy from it, so rows hidden by a filter
		/// are not lost.
		/// </summary>
		private List<ListViewItem> mAllLviItems = new List<ListViewItem>();

		#endregion Fields

		#region Construct

		public FrmPartyList(iClientInterface pClientInterface) : this(pClientInterface, true)
		{
		}

		public FrmPartyList(iClientInterface pClientInterface, bool pSetClient)
		{
			mSetClient = pSetClient;

			mClientInterface = pClientInterface;
			mGuiMngr = pClientInterface.GuiManager;
			mDataMngr = pClientInterface.DataManager;
			InitializeComponent();
			CustomInitialize();
			RetrieveData();
		}

		#endregion

		#region Properties

		public Tds_MstParty this[string pPtyCd]
		{
			get
			{
				Tds_MstParty result = null;

				foreach (Tds_MstParty gObj in mPartys)
				{
					if (gObj.Party_Cd.Equals(pPtyCd))
					{
						result = gObj;
						break;
					}
				}

				return result;
			}
		}

		public Tds_MstParty SelectedParty
		{
			get
			{
				return mSelectedParty;
			}
			private set
			{
				mSelectedParty = value;
			}
		}

		public Tds_MstParty[] Clients
		{
			get
			{
				return mPartys;
			}
		}

		#endregion Properties

		#region DataMembers
		/// <summary>
		/// -1 means no column has been sorted yet, so the RetrieveData call that sorts column 0
		/// sorts ascending instead of reversing.
		/// </summary>
		private int mLastSortedCol = -1;

		#endregion DataMembers

		#region CustomInitialize

		private void CustomInitialize()
		{
			SuspendLayout();

			btnCancel.SendToBack();

			mGuiMngr.SetFormProperties(this, Constants.KlrForm, null, null);

			SetupFiltering();

			ResumeLayout(false);
		}

		private void SetupFiltering()
		{
			List<ListControlItem> lItems = new List<ListControlItem>();

			foreach (ColumnHeader gColHdr in listView.Columns)
			{
				lItems.Add(new ListControlItem(gColHdr.Text, gColHdr));
			}

			ListControlItem.AssignListToListControl(cmbFilter, lItems);
		}

		#endregion

		#region RetrieveData

		private void RetrieveData()
		{
			mPartys = mDataMngr.TdsMstPartyRetrieve();
			foreach (Tds_MstParty gObj in mPartys)
			{
				mAllLviItems.Add(gObj.Lvi());
			}
			listView.Items.AddRange(mAllLviItems.ToArray());
			SortLviByColumnHeader(0);
		}

		#endregion RetrieveData

		#region UiEvents

		private void DblClickListView(object sender, EventArgs e)
		{
			SelectFileNo();
		}

		private void KeyUpListView(object sender, KeyEventArgs e)
		{
			Keys lKeys = e.KeyCode;
			switch (lKeys)
			{
				case Keys.Return:
					if (e.Modifiers == Keys.None)
					{
						SelectFileNo();
						e.Handled = true;
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Needs exactly one selected row; its Tag becomes SelectedParty and the form closes. A Tag
		/// that is not a Tds_MstParty shows the stack trace and the form still closes. With no
		/// selection a message is shown and the form stays open.
		/// </summary>
		private void SelectFileNo()
		{
			if (listView.SelectedItems.Count == 1)
			{
				Object lObj = listView.SelectedItems[0].Tag;
				try
				{
					SelectedParty = (Tds_MstParty)listView.SelectedItems[0].Tag;
				}
				catch (InvalidCastException gEx)
				{
					MessageBox.Show(gEx.StackTrace);
				}

				Close();
				return;
			}
			else
			{
				MessageBox.Show("Please Select a FILE # to work with  . . .",
					" Invalid FILE Selection !!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		#endregion

		#region ShowDialog

		/// <summary>
		/// Stores the party matching pCustCd, or null, in SelectedParty. The modal dialog opens
		/// only when nothing matched, so callers read SelectedParty either way. A null code always
		/// opens the dialog.
		/// </summary>
		public void ShowDialog(string pCustCd)
		{
			Tds_MstParty lParty = null;
			if (pCustCd != null && mPartys != null && mPartys.Length > 0)
			{
				foreach (Tds_MstParty gObj in mPartys)
				{
					if (gObj.Party_Cd.Equals(pCustCd))
					{
						lParty = gObj;
						break;
					}
				}
			}
			this.SelectedParty = lParty;
			if (this.SelectedParty == null)
			{
				base.ShowDialog();
			}
		}


		#endregion

		#region ClickBtnCancel

		private void ClickBtnCancel(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

		#region Dictionaries

		/// <summary>
		/// Builds a new dictionary on each access, keyed by Cust_Id. A later party with the same id
		/// replaces the earlier one.
		/// </summary>
		public Dictionary<long, Tds_MstParty> DicClients
		{
			get
			{
				Dictionary<long, Tds_MstParty> lDic = new Dictionary<long, Tds_MstParty>();

				foreach (Tds_MstParty gObj in mPartys)
				{
					lDic[gObj.Cust_Id] = gObj;
				}

				return lDic;
			}
		}

		#endregion

		#region TxtChFilter

		/// <summary>
		/// Does nothing until a filter column is chosen. Keeps the master rows whose cell in that
		/// column starts with the text, compared case-sensitively. Because tbFilter upper-cases
		/// input, lower-case cells never match. Empty text restores all rows.
		/// </summary>
		private void TxtChFilter(object sender, EventArgs e)
		{
			if (cmbFilter.SelectedIndex != -1)
			{
				string lFilterVal = tbFilter.Text;
				if (lFilterVal.Length > 0)
				{
					ColumnHeader lColHdr = (ColumnHeader)cmbFilter.SelectedValue;
					int lColIdx = listView.Columns.IndexOf(lColHdr);

					List<ListViewItem> lLvs = new List<ListViewItem>();

					foreach (ListViewItem gObj in mAllLviItems)
					{
						if (gObj.SubItems[lColIdx].Text.StartsWith(lFilterVal))
						{
							lLvs.Add(gObj);
						}
					}

					listView.Items.Clear();
					listView.Items.AddRange(lLvs.ToArray());
				}
				else
				{
					ResetFilter();
				}
			}
		}

		#endregion

		#region BtnReset

		private void ClickBtnResetFilter(object sender, EventArgs e)
		{
			ResetFilter();
		}

		/// <summary>
		/// Restores the rows in retrieval order, so any earlier column sort is lost.
		/// </summary>
		private void ResetFilter()
		{
			tbFilter.Text = string.Empty;
			listView.Items.Clear();
			listView.Items.AddRange(mAllLviItems.ToArray());
		}

		#endregion

		#region LviSorting

		private void ClickLviCh(object sender, ColumnClickEventArgs e)
		{
			SortLviByColumnHeader(e.Column);
		}

		/// <summary>
		/// A new column gets an ascending insertion sort by cell text using string.CompareTo. Each
		/// row is inserted after the last sorted row it exceeds, scanning from the end. Example
		/// with B, A, C: [B]; A is not greater than B, so [A, B]; C exceeds B, so [A, B, C]. Rows
		/// with equal text end up in reverse of their previous order. Clicking the same column
		/// again reverses the current order and leaves mLastSortedCol set, so further clicks keep
		/// toggling.
		/// </summary>
		private void SortLviByColumnHeader(int lColIndex)
		{
			List<ListViewItem> lLvis = new List<ListViewItem>();
			if (lColIndex != mLastSortedCol)
			{
				while (lLvis.Count < listView.Items.Count)
				{
					int lIdx = lLvis.Count - 1;
					ListViewItem lLi = listView.Items[lLvis.Count];
					for (; lIdx >= 0; lIdx--)
					{
						if (lLi.SubItems[lColIndex].Text.CompareTo(lLvis[lIdx].SubItems[lColIndex].Text) > 0)
							break;
					}
					lLvis.Insert(lIdx + 1, lLi);
				}

				mLastSortedCol = lColIndex;
			}
			else
			{
				foreach (ListViewItem gObj in listView.Items)
				{
					lLvis.Insert(0, gObj);
				}
			}

			listView.Items.Clear();
			listView.Items.AddRange(lLvis.ToArray());
		}

		#endregion

	}
}
