/*
 * Stand-in for the Moonlit framework: the domain base classes of Moonlit.Domain. An Enumeration
 * is a class whose instances are its public static fields, each with an Id and a Name.
 */
using System.Linq;
using System.Reflection;

namespace Moonlit.Domain
{
    public abstract class DomainEntity
    {
    }

    public abstract class Enumeration
    {
        protected Enumeration(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; }

        /// <summary>
        /// The instance of T, among the public static fields of T and its base classes, whose Id
        /// is the given one; null when there is none.
        /// </summary>
        public static T FromId<T>(int id) where T : Enumeration
        {
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                .Select(field => field.GetValue(null))
                .OfType<T>()
                .FirstOrDefault(item => item.Id == id);
        }
    }
}
