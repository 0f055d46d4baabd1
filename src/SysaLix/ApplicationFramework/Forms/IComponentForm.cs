/*
 * Lets a form hand out its component container to other code.
 */
using System.ComponentModel;

namespace SysaLix.ApplicationFramework.Forms
{
    public interface IComponentForm
    {
        IContainer GetContainer();
    }
}
