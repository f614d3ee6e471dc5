/*
 * Wraps the Locations set of a shared ExtendedDORDANOREntities context as a queryable and queues
 * adds and deletes on it; nothing reaches the database until that context saves.
 */
using System.Linq;

namespace DORDANOR.Domain.Repository
{
    public class LocationRepository : IRepository<Location>
    {
        private readonly ExtendedDORDANOREntities _entities;

        public LocationRepository(ExtendedDORDANOREntities entities)
        {
            _entities = entities;
        }

        public IQueryable<Location> Items
        {
            get { return _entities.Locations; }
        }

        public void Add(Location item)
        {
            _entities.Locations.AddObject(item);
        }

        public void Delete(Location item)
        {
            _entities.Locations.DeleteObject(item);
        }
    }
}
