/*
 * Wraps the EquipmentModels set of a shared ExtendedDORDANOREntities context as a queryable and
 * queues adds and deletes on it; nothing reaches the database until that context's SaveChanges
 * runs.
 */
using System.Linq;

namespace DORDANOR.Domain.Repository
{
    public class EquipmentModelRepository : IRepository<EquipmentModel>
    {
        private readonly ExtendedDORDANOREntities _entities;

        public EquipmentModelRepository(ExtendedDORDANOREntities entities)
        {
            _entities = entities;
        }

        public IQueryable<EquipmentModel> Items
        {
            get { return _entities.EquipmentModels; }
        }

        public void Add(EquipmentModel item)
        {
            _entities.EquipmentModels.AddObject(item);
        }

        public void Delete(EquipmentModel item)
        {
            _entities.EquipmentModels.DeleteObject(item);
        }
    }
}
