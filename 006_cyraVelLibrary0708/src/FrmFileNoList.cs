/*
 * Shows a dialog that lists clients as list-view rows. The user can sort the rows by column,
 * narrow them with a prefix filter on a chosen column, and pick one by double-click or Enter. The
 * constructors load records through the data manager, build one row per client into mAllLviItems,
 * and sort by the first column; filtering and reset refill the visible rows from that master list.
 * A pick sends the row's Tag to SelectedClient or SelectedPrevClient, whose setters ask for the
 * file password when the record has a non-empty RVak. SelectedClient also becomes the client
 * interface's current client once the password matches.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using abstraction.tattva.winforms;

using cyraVel.Library;
using cyraVel.Library0708;
using cyraVel.Common0708;

namespace cyraVel.Library0708
	{
	public class FrmFileNoList : System.Windows.Forms.Form
		{
		#region Variables

		private iClientGuiManager mGuiMngr;
		private iClientDataManager mDataMngr;
		private iClientInterface mClientInterface;

		/// <summary>
		/// When false, both selection setters store the pick without a password prompt, and
		/// SelectedClient leaves CurrentClient untouched.
		/// </summary>
		private bool mSetClient = true;
		private Mst_Cly_Off mSelectedClient;
		private cyraVel.Library.Mst_Cly_Off mSelectedPrevClient;
		private Mst_Cly_Off[] mClients = new Mst_Cly_Off[0];
		private Mst_Cly_Group[] mGroups = new Mst_Cly_Group[0];

		private List<string> lstAoCodes = new List<string>();
		private List<string> lstWardNos = new List<string>();
		/// <summary>
		/// Every row built at load, in load order; filtering and reset copy from here, so rows
		/// hidden by a filter come back.
		/// </summary>
		private List<ListViewItem> mAllLviItems = new List<ListViewItem>();
		/// <summary>
		/// Column of the last ascending sort, -1 before any; clicking that same column again
		/// reverses the rows instead of resorting them.
		/// </summary>
		private int mLastSortedCol = -1;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColumnHeader chStatus;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chFileNo;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.TextBox tbFilter;
		private System.Windows.Forms.ColumnHeader chGName;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.Label lblFilterVal;
		private System.Windows.Forms.ColumnHeader chGroup;
		private System.Windows.Forms.ComboBox cmbFilter;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnResetFilter;

		#endregion

		#region Constructor

		public FrmFileNoList(iClientInterface pClientInterface) : this(pClientInterface,true)
			{
			}

		public FrmFileNoList(iClientInterface pClientInterface, bool pSetClient)
			{
			mSetClient = pSetClient;
			mClientInterface = pClientInterface;
			mGuiMngr = pClientInterface.GuiManager;
			mDataMngr = pClientInterface.DataManager;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// CustomInitialize reads the column headers and RetrieveData fills listView, so both
			// must run after InitializeComponent has created those controls.
			CustomInitialize();
			RetrieveData();
			}

		public FrmFileNoList(iClientInterface pClientInterface, bool pSetClient,
													bool pPreviousClients)
			{
			mSetClient = pSetClient;
			mClientInterface = pClientInterface;
			mGuiMngr = pClientInterface.GuiManager;
			mDataMngr = pClientInterface.DataManager;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			CustomInitialize();
			// This path puts rows only into mAllLviItems and the list view; mClients and mGroups
			// stay empty arrays, so the indexers, Clients, Groups and the derived lists return
			// nothing here.
			RetrieveData(pPreviousClients);
			}

		public Mst_Cly_Off this[string pCustCd]
			{
			get
				{
				Mst_Cly_Off lValue = null;
				// Linear scan that returns the first client whose Cust_Cd equals pCustCd, or null
				// when none does.
				foreach (Mst_Cly_Off client in mClients)
					{
					if (client.Cust_Cd.Equals(pCustCd))
						{
						lValue = client;
						break;
						}
					}
				return lValue;
				}
			}

		public Mst_Cly_Off this[long pCustId]
			{
			get
				{
				Mst_Cly_Off lValue = null;
				foreach (Mst_Cly_Off client in mClients)
					{
					if (client.Cust_Id == pCustId)
						{
						lValue = client;
						break;
						}
					}
				return lValue;
				}
			}

		public Mst_Cly_Off SelectedClient
			{
			get 
				{
				return mSelectedClient;
				}
			private set 
				{
				mSelectedClient = value;
				// Assigning null just clears the selection; the prompt and CurrentClient change
				// happen only for a real client with mSetClient on.
				if (mSetClient && value != null)
					{
					// An empty RVak needs no password; otherwise the dialog's input must equal
					// RVak for the pick to stand.
					bool  lReadyToProceed = (value.RVak.Length == 0);
					if (!lReadyToProceed)
						{
						InputForm inForm = new InputForm();
						inForm.Text = "Enter File Password";
						inForm.TextBox.PasswordChar = '*';
						inForm.ShowDialog();
						lReadyToProceed = inForm.Input.Equals(value.RVak);
						}
					if (lReadyToProceed)
						{
						// CurrentClient changes only after the password check passes; a wrong
						// entry clears mSelectedClient again.
						mClientInterface.CurrentClient = value;
						}
					else	mSelectedClient = null;
					}
				}
			}

		public cyraVel.Library.Mst_Cly_Off SelectedPrevClient
			{
			get 
				{
				return mSelectedPrevClient;
				}
			set 
				{
				if (value!=null)
					{
					// Stored before the password prompt and cleared again when the password does
					// not match.
					mSelectedPrevClient = value;
					if (mSetClient)
						{
						bool  lReadyToProceed = (value.RVak.Length == 0);
						if (!lReadyToProceed)
							{
							InputForm inForm = new InputForm();
							inForm.Text = "Enter File Password";
							inForm.TextBox.PasswordChar = '*';
							inForm.ShowDialog();
							lReadyToProceed = inForm.Input.Equals(value.RVak);
							if (!lReadyToProceed)	mSelectedPrevClient = null;
							}
						}
					}
				else	mSelectedPrevClient = null;
				}
			}

		public Mst_Cly_Off[] Clients
			{
			get	{	return mClients;	}
			}
		public Mst_Cly_Group[] Groups
			{
			get	{	return mGroups;	}
			}
		#endregion

		#region Custom Initialization

		private void CustomInitialize()
			{
			SuspendLayout();
			btnCancel.SendToBack();
			mGuiMngr.SetFormProperties(this,Constants.KlrForm,null,null);
			SetupFiltering();
			ResumeLayout(false);
			}

		private void SetupFiltering()
			{
			List<ListControlItem> lStList = new List<ListControlItem>();
			// Each combo entry carries its ColumnHeader as the value, so TxtChFilter can turn
			// SelectedValue back into a column index.
			foreach (ColumnHeader lCh in listView.Columns) 
				lStList.Add(new ListControlItem(lCh.Text,lCh));
			ListControlItem.AssignListToListControl(cmbFilter,lStList);	
			}

		private void RetrieveData()
			{
			mClients = mDataMngr.ClientsRetrieve();
			mGroups = mDataMngr.GroupsRetrieve().Groups;
			// Group lookup by Grp_Id lets each row show its group; a later group with the same
			// Grp_Id replaces an earlier one.
			Dictionary<long,Mst_Cly_Group> lDicGrp = DicGroups;
			foreach (Mst_Cly_Off lClient in mClients) 
				mAllLviItems.Add(lClient.Lvi(lDicGrp));
			listView.Items.AddRange(mAllLviItems.ToArray());
			// mLastSortedCol is still -1 here, so this is an ascending sort on the first column
			// rather than a reversal.
			SortLviByColumnHeader(0);
			}

		private void RetrieveData(bool pPreviousClients)
			{
			cyraVel.Library.Mst_Cly_Off[] lClients = 	mDataMngr.ClientsRetrieve(pPreviousClients);
			cyraVel.Library.Mst_Cly_Group[] mPreviousGroups = mDataMngr.GroupsRetrieve(pPreviousClients).Groups;
			// Built locally because DicGroups reads mGroups, which this path never fills.
			Dictionary<long,cyraVel.Library.Mst_Cly_Group> lDicGrp = new Dictionary<long,cyraVel.Library.Mst_Cly_Group>();
			foreach (cyraVel.Library.Mst_Cly_Group lGrp in mPreviousGroups) 
				lDicGrp[lGrp.Grp_Id] = lGrp;
			foreach (cyraVel.Library.Mst_Cly_Off lClient in lClients) 
				mAllLviItems.Add(lClient.Lvi(lDicGrp));
			listView.Items.AddRange(mAllLviItems.ToArray());
			SortLviByColumnHeader(0);
			}

		#endregion

		#region Public Methods

		/// <summary>
		/// Each read builds a new dictionary from mGroups, so callers should keep the result rather
		/// than call it inside a loop.
		/// </summary>
		public Dictionary<long,Mst_Cly_Group> DicGroups
			{
			get	
				{
				Dictionary<long,Mst_Cly_Group> lDic = new Dictionary<long,Mst_Cly_Group>();
				foreach (Mst_Cly_Group grp in mGroups)
					lDic[grp.Grp_Id] = grp;
				return lDic;
				}
			}

		public Dictionary<long,Mst_Cly_Off> DicClients
			{
			get	
				{
				Dictionary<long,Mst_Cly_Off> lDic = new Dictionary<long,Mst_Cly_Off>();
				foreach (Mst_Cly_Off cly in mClients)
					lDic[cly.Cust_Id] = cly;
				return lDic;
				}
			}

		public List<string> AoCodes
			{
			get	
				{
				Dictionary<string,string> lDic = new Dictionary<string,string>();
				foreach (Mst_Cly_Off lClient in mClients) 
					{
					string lAoCode = lClient.Ao_Code;
					// Dictionary keys drop duplicates before sorting; for example, codes A2, A1,
					// A2 give [A1, A2].
					if (!lDic.ContainsKey(lAoCode))
						lDic[lAoCode] = lAoCode;
					}
				List<string> lReturnValue = new List<string>(lDic.Keys);
				lReturnValue.Sort();
				return lReturnValue;
				}
			}

		public List<string> WardNos
			{
			get	
				{
				Dictionary<string,string> lDic = new Dictionary<string,string>();
				foreach (Mst_Cly_Off lClient in mClients) 
					{
					string lWardNo = lClient.Ward_No;
					if (!lDic.ContainsKey(lWardNo))
						lDic[lWardNo] = lWardNo;
					}
				List<string> lReturnValue = new List<string>(lDic.Keys);
				lReturnValue.Sort();
				return lReturnValue;
				}
			}

		#endregion

		#region Private Methods

		private void DblClickListView(object sender, System.EventArgs e)
			{
			SelectFileNo();
			}

		private void KeyUpListView(object sender, System.Windows.Forms.KeyEventArgs e)
			{
			// Only a bare Enter picks the row; Handled marks the key as consumed.
			if (e.KeyCode == Keys.Return && e.Modifiers == Keys.None)
				{
				SelectFileNo();
				e.Handled = true;
				}
			}

		private void SelectFileNo()
			{
			if (listView.SelectedItems.Count == 1)
				{
				object lTag = listView.SelectedItems[0].Tag;
				try
					{
					// Exact runtime type test, not an inheritance test: a
					// cyraVel.Library.Mst_Cly_Off Tag goes to SelectedPrevClient, anything else is
					// cast to Mst_Cly_Off, and a failed cast shows its stack trace.
					if (lTag.GetType().Equals(typeof(cyraVel.Library.Mst_Cly_Off)))
						{	SelectedPrevClient = (cyraVel.Library.Mst_Cly_Off)listView.SelectedItems[0].Tag; }
					else
						{	SelectedClient = (Mst_Cly_Off)listView.SelectedItems[0].Tag;	}
					}
				catch (System.InvalidCastException ex)
					{	MessageBox.Show(ex.StackTrace); }
				// Runs even when the password was rejected, so the caller sees a null selection
				// after the dialog closes.
				Close();
				}
			else		MessageBox.Show("Please Select a FILE # to work with  . . .", " Invalid FILE Selection !!",
												MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

		public void ShowDialog(string pCustCd)
			{
			Mst_Cly_Off lClient = null;

			if ( (pCustCd!=null) && (mClients!= null) && (mClients.Length>0) )
				{
				foreach (Mst_Cly_Off cly in mClients)
					{
					if (cly.Cust_Cd.Equals(pCustCd))
						{
						lClient = cly;
						break;
						}
					}
				}
			// Goes through the password-checking setter; the list opens only when no code matched
			// or the pick was rejected.
			SelectedClient = lClient;
			if (SelectedClient==null)	ShowDialog();
			}
	
		private void ClickBtnCancel(object sender, System.EventArgs e)
			{
			Close();
			}

		private void TxtChFilter(object sender, System.EventArgs e)
			{
			if (cmbFilter.SelectedIndex != -1)
				{
				string lDesiredVal = tbFilter.Text;
				// Matching is a case-sensitive prefix test on the chosen column. Because tbFilter
				// upper-cases input, typing "AB" keeps a cell "ABC LTD" but not "Abc Ltd"; an
				// empty box restores every row.
				if (lDesiredVal.Length>0)
					{
					ColumnHeader lColumn = (ColumnHeader)cmbFilter.SelectedValue;
					int lColIndex = listView.Columns.IndexOf(lColumn);
					List<ListViewItem> lFilteredList = new List<ListViewItem>();

					// Each keystroke filters the full master list, not the current view, so
					// deleting characters widens the result again and rows appear in load order.
					foreach (ListViewItem lLvi in mAllLviItems)
						{
						if (lLvi.SubItems[lColIndex].Text.StartsWith(lDesiredVal))
							lFilteredList.Add(lLvi);
						}
					listView.Items.Clear();
					listView.Items.AddRange(lFilteredList.ToArray());
					}
				else	ResetFilter();
				}
			}

		private void ClickBtnResetFilter(object sender, System.EventArgs e)
			{
			ResetFilter();
			}

		private void ResetFilter()
			{
			// Clearing a non-empty box raises TextChanged, which reaches TxtChFilter and calls
			// this method once more; the repeated Clear and AddRange end with the same rows.
			tbFilter.Text = string.Empty;
			listView.Items.Clear();
			listView.Items.AddRange(mAllLviItems.ToArray());
			}

		private void ClickLviCh(object sender, System.Windows.Forms.ColumnClickEventArgs e)
			{
			SortLviByColumnHeader(e.Column);
			}

		private void SortLviByColumnHeader(int lColIndex)
			{
			List<ListViewItem> lSorted = new List<ListViewItem>();
			// Insertion sort by ordinal-free string CompareTo on the column text. Each item is
			// inserted just after the last sorted item it compares greater than; for texts B, A, C
			// the list grows B, then A B, then A B C.
			if (lColIndex != mLastSortedCol)
				{
				while (lSorted.Count<listView.Items.Count)
					{
					int lLowerIndx = lSorted.Count-1;
					ListViewItem lItem = listView.Items[lSorted.Count];
					for ( ; lLowerIndx>=0; lLowerIndx--)
						{
						if ( lItem.SubItems[lColIndex].Text.CompareTo(
							lSorted[lLowerIndx].SubItems[lColIndex].Text) > 0)	break;
						}
					lSorted.Insert(lLowerIndx+1, lItem);
					}
				mLastSortedCol = lColIndex;
				}
			else
				{
				// Inserting each row at the front reverses the current order, so repeated clicks
				// on one column toggle between ascending and descending.
				foreach (ListViewItem lLvi in listView.Items)
					lSorted.Insert(0, lLvi);
				}
			listView.Items.Clear();
			listView.Items.AddRange(lSorted.ToArray());
			}

		#endregion

		#region Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
			}

		private void InitializeComponent()
		{
			this.cmbFilter = new System.Windows.Forms.ComboBox();
			this.chGroup = new System.Windows.Forms.ColumnHeader();
			this.lblFilterVal = new System.Windows.Forms.Label();
			this.listView = new System.Windows.Forms.ListView();
			this.chFileNo = new System.Windows.Forms.ColumnHeader();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chStatus = new System.Windows.Forms.ColumnHeader();
			this.chGName = new System.Windows.Forms.ColumnHeader();
			this.tbFilter = new System.Windows.Forms.TextBox();
			this.lblFilter = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnResetFilter = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cmbFilter
			// 
			this.cmbFilter.BackColor = System.Drawing.SystemColors.Info;
			this.cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFilter.Location = new System.Drawing.Point(101, 407);
			this.cmbFilter.Name = "cmbFilter";
			this.cmbFilter.Size = new System.Drawing.Size(121, 21);
			this.cmbFilter.TabIndex = 4;
			// 
			// chGroup
			// 
			this.chGroup.Text = "Group";
			this.chGroup.Width = 70;
			// 
			// lblFilterVal
			// 
			this.lblFilterVal.AutoSize = true;
			this.lblFilterVal.BackColor = System.Drawing.Color.Transparent;
			this.lblFilterVal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFilterVal.Location = new System.Drawing.Point(267, 410);
			this.lblFilterVal.Name = "lblFilterVal";
			this.lblFilterVal.Size = new System.Drawing.Size(90, 13);
			this.lblFilterVal.TabIndex = 7;
			this.lblFilterVal.Text = "Filter Value :";
			this.lblFilterVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// listView
			// 
			this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listView.BackColor = System.Drawing.SystemColors.Info;
			this.listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFileNo,
            this.chName,
            this.chStatus,
            this.chGroup,
            this.chGName});
			this.listView.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HideSelection = false;
			this.listView.Location = new System.Drawing.Point(15, 12);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(750, 386);
			this.listView.TabIndex = 1;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.DoubleClick += new System.EventHandler(this.DblClickListView);
			this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ClickLviCh);
			this.listView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyUpListView);
			// 
			// chFileNo
			// 
			this.chFileNo.Text = "File #";
			this.chFileNo.Width = 66;
			// 
			// chName
			// 
			this.chName.Text = "N a m e";
			this.chName.Width = 225;
			// 
			// chStatus
			// 
			this.chStatus.Text = "Status";
			this.chStatus.Width = 172;
			// 
			// chGName
			// 
			this.chGName.Text = "Group Name";
			this.chGName.Width = 198;
			// 
			// tbFilter
			// 
			this.tbFilter.BackColor = System.Drawing.Color.White;
			this.tbFilter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbFilter.Location = new System.Drawing.Point(364, 407);
			this.tbFilter.Name = "tbFilter";
			this.tbFilter.Size = new System.Drawing.Size(128, 21);
			this.tbFilter.TabIndex = 5;
			this.tbFilter.TextChanged += new System.EventHandler(this.TxtChFilter);
			// 
			// lblFilter
			// 
			this.lblFilter.BackColor = System.Drawing.Color.Transparent;
			this.lblFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFilter.Location = new System.Drawing.Point(12, 410);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(84, 14);
			this.lblFilter.TabIndex = 6;
			this.lblFilter.Text = "Search On ?";
			this.lblFilter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(680, 367);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "ESCAPE";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.ClickBtnCancel);
			// 
			// btnResetFilter
			// 
			this.btnResetFilter.BackColor = System.Drawing.Color.Tan;
			this.btnResetFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnResetFilter.Location = new System.Drawing.Point(512, 406);
			this.btnResetFilter.Name = "btnResetFilter";
			this.btnResetFilter.Size = new System.Drawing.Size(96, 23);
			this.btnResetFilter.TabIndex = 9;
			this.btnResetFilter.Text = "Reset Filter";
			this.btnResetFilter.UseVisualStyleBackColor = false;
			this.btnResetFilter.Click += new System.EventHandler(this.ClickBtnResetFilter);
			// 
			// FrmFileNoList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(781, 436);
			this.Controls.Add(this.btnResetFilter);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblFilterVal);
			this.Controls.Add(this.lblFilter);
			this.Controls.Add(this.tbFilter);
			this.Controls.Add(this.cmbFilter);
			this.Controls.Add(this.listView);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(787, 468);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(787, 468);
			this.Name = "FrmFileNoList";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " L i s t     F r o m     C l i e n t s     M a s t e r";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		}
	}
