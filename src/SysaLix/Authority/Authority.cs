using Castle.DynamicProxy;
using SysaLix.Authority.DynamicProxy;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SysaLix.Authority
{
    public static class Authority
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();
        private static readonly ProxyGenerationOptions Options = new ProxyGenerationOptions(new OwnMembersHook());

        /// <summary>
        /// Creates the form as a Castle DynamicProxy subclass of T (through T's parameterless
        /// constructor). Calls of the virtual members T declares itself pass the interceptors in
        /// order; members inherited from Form and its bases are not intercepted.
        /// </summary>
        public static T CreateProxyForm<T>(BaseProxyInterceptor[] interceptors) where T : Form
        {
            return (T)Generator.CreateClassProxy(typeof(T), Options, interceptors);
        }

        private class OwnMembersHook : IProxyGenerationHook
        {
            public bool ShouldInterceptMethod(Type type, MethodInfo methodInfo) => methodInfo.DeclaringType == type;

            public void MethodsInspected()
            {
            }

            public void NonProxyableMemberNotification(Type type, MemberInfo memberInfo)
            {
            }

            // Proxy types are cached per options, so hooks must compare equal.
            public override bool Equals(object obj) => obj is OwnMembersHook;

            public override int GetHashCode() => typeof(OwnMembersHook).GetHashCode();
        }
    }
}
