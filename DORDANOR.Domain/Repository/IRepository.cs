/*
 * Repository contract: queryable Items plus Add and Delete, for reference types.
 */
using System.Linq;

namespace DORDANOR.Domain.Repository
{
    public interface IRepository<T> where T :class
    {
        IQueryable<T> Items { get; }
        void Add(T item);
        void Delete(T item);
    }
}
