/*
 * Groups one IRepository per entity type with Save and Dispose, so callers reach every entity set
 * shown here through a single object.
 */
using DORDANOR.Domain.Repository;

namespace DORDANOR.Domain
{
    public interface IUnitOfWork
    {
        IRepository<Vendor> VendorRepo { get; }
        IRepository<Category> CategoryRepo { get; }
        IRepository<Equipment> EquipmentRepo { get; }
        IRepository<Owner> OwnerRepo { get; }
        IRepository<EquipmentModel> EquipmentModelRepo { get; }
        IRepository<ReminderUser> ReminderUserRepo { get; }
        IRepository<Location> LocationRepo { get; }
        IRepository<Station> StationRepo { get; }
        /// <summary>
        /// EqMntRepo and EqMntTypeRepo serve EquipmentMaintenance and EquipmentMaintenanceType.
        /// </summary>
        IRepository<EquipmentMaintenance> EqMntRepo { get; }
        IRepository<EquipmentMaintenanceType> EqMntTypeRepo { get; }
        IRepository<Document> DocumentRepo { get; }

        void Save();
        void Dispose();
    }
}
