/*
 * Wraps the EquipmentMaintenanceTypes set of a shared ExtendedDORDANOREntities context as a
 * queryable and queues adds and deletes on it; nothing reaches the database until that context's
 * SaveChanges runs, as in UnitOfWork.Save.
 */
using System.Linq;

namespace DORDANOR.Domain.Repository
{
    public class EqMntTypeRepository : IRepository<EquipmentMaintenanceType>
    {
        private readonly ExtendedDORDANOREntities _entities;

        public EqMntTypeRepository(ExtendedDORDANOREntities entities)
        {
            _entities = entities;
        }

        public IQueryable<EquipmentMaintenanceType> Items
        {
            get { return _entities.EquipmentMaintenanceTypes; }
        }

        public void Add(EquipmentMaintenanceType item)
        {
            _entities.EquipmentMaintenanceTypes.AddObject(item);
        }

        public void Delete(EquipmentMaintenanceType item)
        {
            _entities.EquipmentMaintenanceTypes.DeleteObject(item);
        }
    }
}
