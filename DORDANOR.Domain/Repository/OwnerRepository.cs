/*
 * Wraps the Owners set of a shared ExtendedDORDANOREntities context as a queryable and queues adds
 * and deletes on it; nothing is written until that context saves.
 */
using System.Linq;

namespace DORDANOR.Domain.Repository
{
    public class OwnerRepository : IRepository<Owner>
    {
        private readonly ExtendedDORDANOREntities _entities;

        public OwnerRepository(ExtendedDORDANOREntities entities)
        {
            _entities = entities;
        }

        public IQueryable<Owner> Items
        {
            get { return _entities.Owners; }
        }

        public void Add(Owner item)
        {
            _entities.Owners.AddObject(item);
        }

        public void Delete(Owner item)
        {
            _entities.Owners.DeleteObject(item);
        }
    }
}
