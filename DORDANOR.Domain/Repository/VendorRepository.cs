/*
 * Wraps the Vendors set of a shared ExtendedDORDANOREntities context as a queryable and queues
 * adds and deletes on it; nothing reaches the database until that context saves.
 */
using System.Linq;

namespace DORDANOR.Domain.Repository
{
    public class VendorRepository : IRepository<Vendor>
    {
        private readonly ExtendedDORDANOREntities _entities;

        public VendorRepository(ExtendedDORDANOREntities entities)
        {
            _entities = entities;
        }

        public IQueryable<Vendor> Items
        {
            get { return _entities.Vendors; }
        }

        public void Add(Vendor item)
        {
            _entities.Vendors.AddObject(item);
        }

        public void Delete(Vendor item)
        {
            _entities.Vendors.DeleteObject(item);
        }
    }
}
