/*
 * Adapts an Action<T> to RelayCommand by casting the object parameter to T when executed; a
 * parameter of another type throws on the cast.
 */
using System;
using SyteVia.Commands;

namespace SyteVia.Framework
{
    /// <summary>
    /// 带类型参数的命令对象类
    /// </summary>
    public class DelegateCommand<T> : RelayCommand
    {
        public DelegateCommand(Action<T> execute)
            : base(parameter => execute((T)parameter))
        {
        }
    }
}
