using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Enterprise.Tests.P006
{
    /// <summary>
    /// Plays an interface that the program's caller hands in: answers the named methods (by name,
    /// "get_X" for a property), records every call and gives default values for the rest.
    /// </summary>
    public class Fake<T> : RealProxy
    {
        public readonly Dictionary<string, Func<object[], object>> Answers = new Dictionary<string, Func<object[], object>>();
        public readonly List<string> Calls = new List<string>();

        public Fake() : base(typeof(T)) { }

        public T Object { get { return (T)GetTransparentProxy(); } }

        public override IMessage Invoke(IMessage pMsg)
        {
            IMethodCallMessage lCall = (IMethodCallMessage)pMsg;
            MethodInfo lMethod = (MethodInfo)lCall.MethodBase;
            Calls.Add(lMethod.Name);
            Func<object[], object> lAnswer;
            object lRet = null;
            if (Answers.TryGetValue(lMethod.Name, out lAnswer)) lRet = lAnswer(lCall.Args);
            else if (lMethod.ReturnType.IsValueType && lMethod.ReturnType != typeof(void)) lRet = Activator.CreateInstance(lMethod.ReturnType);
            return new ReturnMessage(lRet, null, 0, lCall.LogicalCallContext, lCall);
        }
    }
}
