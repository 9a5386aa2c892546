/*
 * Builds and caches compiled delegates that read or write a public property through plain object
 * parameters, so repeated access avoids reflection calls. GetFastPropertySetter and
 * GetFastPropertyGetter form a cache key from the type and property name; on a miss they compile a
 * LINQ expression through CreateSetPropertyValueAction or CreateGetPropertyValueFunc and store the
 * result. Each dictionary is guarded by locking on itself. A property the type does not have still
 * gets a cached delegate that does nothing or returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq.Expressions;
using System.Reflection;

namespace VeldaBex
{
    /// <summary>
    /// 通过表达式树缓存访问类型（主要是属性）的设值与取值方法。
    /// </summary>
    public static class ObjectExtension
    {
        /// <summary>
        /// 用于缓存属性的设值方法的词典
        /// </summary>
        private static Dictionary<string, Action<object, object>> propertySetters = new Dictionary<string, Action<object, object>>();

        /// <summary>
        /// 用于缓存属性的获取方法的词典
        /// </summary>
        private static Dictionary<string, Func<object, object>> propertyGetters = new Dictionary<string, Func<object, object>>();

        /// <summary>
        /// 获取指定类型的指定属性的设值方法。
        /// </summary>
        /// <param name="component">指定对象或者类型。</param>
        /// <param name="propertyName">指定属性名。</param>
        /// <returns></returns>
        public static Action<object, object> GetFastPropertySetter(this object component, string propertyName)
        {
            // Either a Type or an instance may be passed; an instance is reduced to its runtime
            // type, so the delegate is built for that exact type.
            Type componentType = component is Type ? (component as Type) : component.GetType();
            // The key is the assembly-qualified type name plus the property name, joined by '@'.
            // The namespace and assembly are part of it.
            string key = componentType.AssemblyQualifiedName + '@' + propertyName;
            Action<object, object> setter = null;
            // This lock covers the whole if/else, and the inner lock on the same dictionary
            // re-enters it on the same thread, so the lookup and the add happen as one step.
            lock (propertySetters)
            if (propertySetters.TryGetValue(key, out setter))
                return setter;
            else
            {
                lock (propertySetters)
                {
                    if (propertySetters.TryGetValue(key, out setter))
                        return setter;
                    // Compiling happens inside the lock, so concurrent first requests for one key
                    // compile only once.
                    setter = CreateSetPropertyValueAction(componentType, propertyName);
                    propertySetters.Add(key, setter);
                }
            }
            return setter;
        }

        /// <summary>
        /// 获取指定类型的指定属性的获取方法。
        /// </summary>
        /// <param name="component">指定对象或者类型。</param>
        /// <param name="propertyName">指定属性名。</param>
        /// <returns></returns>
        public static Func<object, object> GetFastPropertyGetter(this object component, string propertyName)
        {
            Type componentType = component is Type ? (component as Type) : component.GetType();
            string key = componentType.AssemblyQualifiedName + '@' + propertyName;
            Func<object, object> getter = null;
            lock (propertyGetters)
            if (propertyGetters.TryGetValue(key, out getter))
                return getter;
            else
            {
                lock (propertyGetters)
                {
                    if (propertyGetters.TryGetValue(key, out getter))
                        return getter;
                    // Getters live in their own dictionary, so a getter and a setter for one
                    // property share the same key without clashing.
                    getter = CreateGetPropertyValueFunc(componentType, propertyName);
                    propertyGetters.Add(key, getter);
                }
            }
            return getter;
        }

        /// <summary>
        /// 创建一个表示获取指定对象类型的指定属性的值的方法。
        /// </summary>
        /// <param name="componentType">指定对象类型。</param>
        /// <param name="propertyName">指定属性名。</param>
        /// <returns></returns>
        private static Func<object, object> CreateGetPropertyValueFunc(Type componentType, string propertyName)
        {
            // Type.GetProperty(string) finds public properties only; any other name takes the else
            // branch.
            PropertyInfo property = componentType.GetProperty(propertyName);
            if (property != null)
            {
                var targetParameter = Expression.Parameter(typeof(object), "target");
                // The target is cast to componentType, so an object of an unrelated type throws
                // InvalidCastException when the delegate runs.
                var instance = Expression.Convert(targetParameter, componentType);//作为instance的表达式
                var propertyExp = Expression.Property(instance, property);
                // Boxes value-type results so one Func<object, object> fits every property type;
                // an int property returns a boxed int.
                var cpy_propertyExp = Expression.Convert(propertyExp, typeof(object));
                return Expression.Lambda<Func<object, object>>(cpy_propertyExp, targetParameter).Compile();
            }
            else
                return delegate(object target)
                {
                    return null;
                };
        }

        /// <summary>
        /// 创建一个表示设置指定对象类型的指定属性的值的方法。
        /// </summary>
        /// <param name="componentType">指定对象类型。</param>
        /// <param name="propertyName">指定属性名。</param>
        /// <returns></returns>
        private static Action<object, object> CreateSetPropertyValueAction(Type componentType, string propertyName)
        {
            PropertyInfo property = componentType.GetProperty(propertyName);
            if (property != null)
            {
                var targetParameter = Expression.Parameter(typeof(object), "target");
                var propertyValue = Expression.Parameter(typeof(object), "propertyValue");
                var instance = Expression.Convert(targetParameter, componentType);//作为instance的表达式
                // The incoming value is cast or unboxed to the property's own type, so it must
                // already be of that type or assignable to it; no conversion such as string to int
                // takes place.
                var val = Expression.Convert(propertyValue, property.PropertyType);
                // Invokes the property's set method directly rather than assigning through the
                // property.
                var propertyExp = Expression.Call(instance, property.GetSetMethod(), val);
                return Expression.Lambda<Action<object, object>>(propertyExp, targetParameter, propertyValue).Compile();
            }
            else
                return delegate(object target, object propertyValue)
                {
                    return;
                };
        }
    }
}
