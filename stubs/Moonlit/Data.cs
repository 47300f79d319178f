/*
 * Stand-in for the Moonlit framework: the entity contract of Moonlit.Data.
 */
namespace Moonlit.Data
{
    public interface IEntity<TKey>
    {
        TKey Id { get; }
    }
}
