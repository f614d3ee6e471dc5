/*
 * Wraps the Equipments set of a shared ExtendedDORDANOREntities context as a queryable and queues
 * adds and deletes on it; nothing reaches the database until that context saves changes.
 */
using System.Linq;

namespace DORDANOR.Domain.Repository
{
    public class EquipmentRepository : IRepository<Equipment>
    {
        private readonly ExtendedDORDANOREntities _entities;

        public EquipmentRepository(ExtendedDORDANOREntities entities)
        {
            _entities = entities;
        }

        public IQueryable<Equipment> Items
        {
            get { return _entities.Equipments; }
        }

        public void Add(Equipment item)
        {
            _entities.Equipments.AddObject(item);
        }

        public void Delete(Equipment item)
        {
            _entities.Equipments.DeleteObject(item);
        }
    }
}
