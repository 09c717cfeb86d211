using System;
using System.ComponentModel;
using System.Linq.Expressions;
using Ixdalin.Operational;

namespace Ixdalin.UserInterfaces.Mvvm
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for a property named by an expression, and
    /// has the dispose pattern of BaseClass.
    /// </summary>
    public abstract class ViewModelBase<T> : BaseClass, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public abstract void BindToModel();

        public abstract void UnbindFromModel();

        /// <summary>
        /// Raises PropertyChanged with the name of the member in the expression; a value type
        /// arrives boxed, wrapped in a conversion.
        /// </summary>
        protected void NotifyPropertyChanged(Expression<Func<T, object>> property)
        {
            Expression body = property.Body;
            UnaryExpression conversion = body as UnaryExpression;
            if (conversion != null)
            {
                body = conversion.Operand;
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(((MemberExpression)body).Member.Name));
        }
    }
}
