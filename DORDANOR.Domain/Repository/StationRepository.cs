/*
 * Wraps the Stations set of a shared ExtendedDORDANOREntities context as a queryable and queues
 * adds and deletes on it; nothing reaches the database until that context saves.
 */
using System.Linq;

namespace DORDANOR.Domain.Repository
{
    public class StationRepository : IRepository<Station>
    {
        private readonly ExtendedDORDANOREntities _entities;

        public StationRepository(ExtendedDORDANOREntities entities)
        {
            _entities = entities;
        }

        public IQueryable<Station> Items
        {
            get { return _entities.Stations; }
        }

        public void Add(Station item)
        {
            _entities.Stations.AddObject(item);
        }

        public void Delete(Station item)
        {
            _entities.Stations.DeleteObject(item);
        }
    }
}
