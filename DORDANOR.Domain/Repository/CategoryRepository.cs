/*
 * Wraps the Categories set of a shared ExtendedDORDANOREntities context as a queryable and queues
 * adds and deletes on it; nothing reaches the database until that context saves, for example
 * through UnitOfWork.Save.
 */
using System.Linq;

namespace DORDANOR.Domain.Repository
{
    public class CategoryRepository : IRepository<Category>
    {
        private readonly ExtendedDORDANOREntities _entities;

        public CategoryRepository(ExtendedDORDANOREntities entities)
        {
            _entities = entities;
        }

        public IQueryable<Category> Items
        {
            get { return _entities.Categories; }
        }

        public void Add(Category item)
        {
            _entities.Categories.AddObject(item);
        }

        public void Delete(Category item)
        {
            _entities.Categories.DeleteObject(item);
        }
    }
}
