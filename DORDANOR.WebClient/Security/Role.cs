/*
 * Lists the roles that an authentication service can return for an employee.
 */
namespace DORDANOR.WebClient.Security
{
    public enum Role
    {
        Admin = 1,
        /// <summary>
        /// The explicit numbers decide which member an integer converts to, so renumbering changes
        /// that mapping.
        /// </summary>
        ConfigureSettings = 451,
        PrintEquipmentIDLabels = 452,
        CreateEquipments = 453,
        InactiveDisposeEquipments = 454,
        TransferEquipments = 455,
        MaintainEquipments = 456,
        PrintMaintenanceLabel = 457,
    }
}
