/*
 * Wraps the EquipmentMaintenances set of a shared ExtendedDORDANOREntities context as a queryable
 * and queues adds and deletes on it; nothing reaches the database until that context's SaveChanges
 * runs.
 */
using System.Linq;

namespace DORDANOR.Domain.Repository
{
    public class EqMntRepository : IRepository<EquipmentMaintenance>
    {
        private readonly ExtendedDORDANOREntities _entities;

        public EqMntRepository(ExtendedDORDANOREntities entities)
        {
            _entities = entities;
        }

        public IQueryable<EquipmentMaintenance> Items
        {
            get { return _entities.EquipmentMaintenances; }
        }

        public void Add(EquipmentMaintenance item)
        {
            _entities.EquipmentMaintenances.AddObject(item);
        }

        public void Delete(EquipmentMaintenance item)
        {
            _entities.EquipmentMaintenances.DeleteObject(item);
        }
    }
}
