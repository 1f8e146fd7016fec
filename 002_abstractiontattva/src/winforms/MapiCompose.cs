using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace abstraction.tattva.winforms
{
	/// <summary>
	/// Composes an e-mail through Simple MAPI (MAPI32.DLL, Windows only) and opens the mail
	/// client's send dialog with it. Where no Simple MAPI library exists the send throws
	/// DllNotFoundException.
	/// </summary>
	public class MapiCompose
	{
		private const int MAPI_TO = 1;
		private const int MAPI_LOGON_UI = 0x1;
		private const int MAPI_DIALOG = 0x8;

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private class MapiMessage
		{
			public int ulReserved;
			public string lpszSubject;
			public string lpszNoteText;
			public string lpszMessageType;
			public string lpszDateReceived;
			public string lpszConversationID;
			public int flFlags;
			public IntPtr lpOriginator;
			public int nRecipCount;
			public IntPtr lpRecips;
			public int nFileCount;
			public IntPtr lpFiles;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private class MapiRecipDesc
		{
			public int ulReserved;
			public int ulRecipClass;
			public string lpszName;
			public string lpszAddress;
			public int ulEIDSize;
			public IntPtr lpEntryID;
		}

		[DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
		private static extern int MAPISendMail(IntPtr lhSession, IntPtr ulUIParam, MapiMessage lpMessage, int flFlags, int ulReserved);

		private IntPtr mHwnd;
		private List<MapiRecipDesc> mRecipients = new List<MapiRecipDesc>();
		private string mSubject = string.Empty;
		private string mBody = string.Empty;

		/// <summary>
		/// Composes a mail whose dialog is owned by the given window.
		/// </summary>
		/// <param name="pHwnd">Handle of the owner window</param>
		public MapiCompose(IntPtr pHwnd)
		{
			mHwnd = pHwnd;
		}

		public string Subject
		{
			get { return mSubject; }
			set { mSubject = value; }
		}

		public string Body
		{
			get { return mBody; }
			set { mBody = value; }
		}

		/// <summary>
		/// Adds a "To" recipient
		/// </summary>
		public void AddTo(string pName, string pAddress)
		{
			MapiRecipDesc lRecip = new MapiRecipDesc();
			lRecip.ulRecipClass = MAPI_TO;
			lRecip.lpszName = pName;
			lRecip.lpszAddress = "SMTP:" + pAddress;
			mRecipients.Add(lRecip);
		}

		/// <summary>
		/// Opens the mail client's send dialog with the composed mail.
		/// </summary>
		/// <returns>The Simple MAPI result code, 0 on success</returns>
		public int SendDialog()
		{
			int lSize = Marshal.SizeOf(typeof(MapiRecipDesc));
			IntPtr lRecips = Marshal.AllocHGlobal(lSize * Math.Max(1, mRecipients.Count));
			try
			{
				for (int i = 0; i < mRecipients.Count; i++)
					Marshal.StructureToPtr(mRecipients[i], new IntPtr(lRecips.ToInt64() + i * lSize), false);
				MapiMessage lMsg = new MapiMessage();
				lMsg.lpszSubject = mSubject;
				lMsg.lpszNoteText = mBody;
				lMsg.nRecipCount = mRecipients.Count;
				lMsg.lpRecips = lRecips;
				return MAPISendMail(IntPtr.Zero, mHwnd, lMsg, MAPI_LOGON_UI | MAPI_DIALOG, 0);
			}
			finally
			{
				for (int i = 0; i < mRecipients.Count; i++)
					Marshal.DestroyStructure(new IntPtr(lRecips.ToInt64() + i * lSize), typeof(MapiRecipDesc));
				Marshal.FreeHGlobal(lRecips);
			}
		}
	}
}
