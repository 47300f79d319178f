/*
 * Describes how the properties of a type are shown. A TypeDescriptor is built for a type by
 * calling that type's public static CreateTypeDescriptor(ITypeDescriptorBuilder<T>) where it has
 * one; Format then gives a property of an instance as text, through the property's formatter.
 */
using Moonlit.Domain;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace Sysato.TypeDescription
{
    public interface ITypeDescriptorBuilder<T>
    {
        PropertyDescriptor Property<TProperty>(Expression<Func<T, TProperty>> property);
    }

    public class PropertyDescriptor
    {
        /// <summary>
        /// Turns the property's value into text; the value's own text until a formatter is added.
        /// </summary>
        public Func<object, string> Formatter { get; private set; } = Convert.ToString;

        /// <summary>
        /// Shows the value as the Name of the TEnumeration instance whose Id it is, or as the
        /// value itself when no instance has that Id.
        /// </summary>
        public PropertyDescriptor AddEnumerationFormatter<TEnumeration>() where TEnumeration : Enumeration
        {
            Formatter = value => Enumeration.FromId<TEnumeration>(Convert.ToInt32(value))?.Name ?? Convert.ToString(value);
            return this;
        }
    }

    public class TypeDescriptor<T> : ITypeDescriptorBuilder<T>
    {
        private readonly Dictionary<string, PropertyDescriptor> _properties = new();

        public TypeDescriptor()
        {
            typeof(T).GetMethod("CreateTypeDescriptor", BindingFlags.Public | BindingFlags.Static, new[] { typeof(ITypeDescriptorBuilder<T>) })
                ?.Invoke(null, new object[] { this });
        }

        public PropertyDescriptor Property<TProperty>(Expression<Func<T, TProperty>> property)
        {
            string name = ((MemberExpression)property.Body).Member.Name;
            if (!_properties.TryGetValue(name, out PropertyDescriptor descriptor))
            {
                _properties[name] = descriptor = new PropertyDescriptor();
            }
            return descriptor;
        }

        /// <summary>
        /// The named property of the instance as text, through the formatter its descriptor has.
        /// </summary>
        public string Format(T instance, string propertyName)
        {
            object value = typeof(T).GetProperty(propertyName).GetValue(instance);
            return _properties.TryGetValue(propertyName, out PropertyDescriptor descriptor)
                ? descriptor.Formatter(value)
                : Convert.ToString(value);
        }
    }
}
