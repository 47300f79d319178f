/*
 * Stand-in for the Moonlit framework: the attribute that gives a class a stable alias.
 */
using System;

namespace Moonlit
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TypeAliasAttribute : Attribute
    {
        public TypeAliasAttribute(string alias) { }
    }
}
