using Castle.DynamicProxy;

namespace SysaLix.Authority.DynamicProxy
{
    /// <summary>
    /// Base of the interceptors given to Authority.CreateProxyForm. An interceptor lets the call
    /// go on by calling invocation.Proceed().
    /// </summary>
    public abstract class BaseProxyInterceptor : IInterceptor
    {
        public abstract void Intercept(IInvocation invocation);
    }
}
