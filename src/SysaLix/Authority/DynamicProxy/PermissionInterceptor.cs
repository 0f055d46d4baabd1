using Castle.DynamicProxy;

namespace SysaLix.Authority.DynamicProxy
{
    /// <summary>
    /// The permission check of the main window's calls. The program has no users or
    /// permissions yet, so every call proceeds.
    /// </summary>
    public class PermissionInterceptor : BaseProxyInterceptor
    {
        public override void Intercept(IInvocation invocation)
        {
            invocation.Proceed();
        }
    }
}
