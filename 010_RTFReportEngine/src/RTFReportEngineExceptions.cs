using System;

namespace RTFReportEngine
{
    #region RTFKeyNotFoundException

    /// <summary>
    /// Each exception only passes an optional message to Exception and adds no state.
    /// </summary>
    public class RTFKeyNotFoundException : Exception
    {
        public RTFKeyNotFoundException() { }

        public RTFKeyNotFoundException(string message) : base(message) { }
    }
    #endregion

    #region RTFValueNotProvidedException

    public class RTFValueNotProvidedException : Exception
    {
        public RTFValueNotProvidedException() { }

        public RTFValueNotProvidedException(string message) : base(message) { }
    }

    #endregion
}
