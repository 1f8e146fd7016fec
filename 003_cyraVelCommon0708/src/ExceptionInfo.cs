/*
 * Bundles an exception with the text shown for it. The constructor fills Message and Details from
 * the exception through UtilsErrors. Caption stays empty and ShowDetails and SendEmail stay false
 * until a caller sets them.
 */
using System;

namespace cyraVel.Common0708
{
    public class ExceptionInfo
	{
        private string mMessage = string.Empty;
		private string mCaption = string.Empty;
		private string mDetails = string.Empty;

		private System.Exception mExc;
		public System.Exception Exc
		{
			get {return mExc;}
		}

		private bool mShowDetails = false;
		private bool mSendEmail = false;

        public ExceptionInfo(Exception pExc)
        {
			mExc = pExc;
			// Both texts are computed once here, so later changes to the exception do not reach
			// them, though the setters can overwrite them.
			mMessage = UtilsErrors.GetMessages(pExc);
			mDetails = UtilsErrors.GetAllExceptionInfo(pExc);
        }
        public bool ShowDetails
		{
			get { return mShowDetails;}
			set { mShowDetails = value;}
		}
        public bool SendEmail
		{
			get { return mSendEmail;}
			set { mSendEmail = value;}
		}
        
        public string Message
		{
			get { return mMessage;}
            set { mMessage = value; }
		}
        public string Caption
		{
			get { return mCaption;}
			set { mCaption = value; }
		}
        public string Details
		{
			get { return mDetails;}
			set { mDetails = value; }
		}
	}
}
