/*
 * FluentValidation base whose constructor calls the virtual PostInitialize, which runs before any
 * subclass constructor body and cannot rely on its fields.
 */
using FluentValidation;

namespace RALVAVEX.DTO.Validators
{
    /// <summary>
    /// 检测服务类基类
    /// </summary>
    public abstract class BaseValidator<T> : AbstractValidator<T> where T : class
    {
        /// <summary>
        /// 构造实例
        /// </summary>
        protected BaseValidator()
        {
            PostInitialize();
        }

        protected virtual void PostInitialize()
        {
        }
    }
}
