#pragma warning disable 1591

namespace DORDANOR.Domain
{
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DORDANORModel", Name="EquipmentMaintenance")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class EquipmentMaintenance : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EquipmentMaintenance object.
        /// </summary>
        /// <param name="maintenance">Initial value of the Maintenance property.</param>
        /// <param name="equipmentID">Initial value of the EquipmentID property.</param>
        /// <param name="typeID">Initial value of the TypeID property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        /// <param name="lastMaintainDate">Initial value of the LastMaintainDate property.</param>
        /// <param name="nextMaintainDate">Initial value of the NextMaintainDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="daysToExpire">Initial value of the DaysToExpire property.</param>
        /// <param name="daysEarlierToAlert">Initial value of the DaysEarlierToAlert property.</param>
        /// <param name="isExternal">Initial value of the IsExternal property.</param>
        public static EquipmentMaintenance CreateEquipmentMaintenance(global::System.String maintenance, global::System.String equipmentID, global::System.String typeID, global::System.String description, global::System.Boolean isActive, global::System.DateTime lastMaintainDate, global::System.DateTime nextMaintainDate, global::System.String createdBy, global::System.DateTime createdDate, global::System.Int32 daysToExpire, global::System.Int32 daysEarlierToAlert, global::System.Boolean isExternal)
        {
            EquipmentMaintenance equipmentMaintenance = new EquipmentMaintenance();
            equipmentMaintenance.Maintenance = maintenance;
            equipmentMaintenance.EquipmentID = equipmentID;
            equipmentMaintenance.TypeID = typeID;
            equipmentMaintenance.Description = description;
            equipmentMaintenance.IsActive = isActive;
            equipmentMaintenance.LastMaintainDate = lastMaintainDate;
            equipmentMaintenance.NextMaintainDate = nextMaintainDate;
            equipmentMaintenance.CreatedBy = createdBy;
            equipmentMaintenance.CreatedDate = createdDate;
            equipmentMaintenance.DaysToExpire = daysToExpire;
            equipmentMaintenance.DaysEarlierToAlert = daysEarlierToAlert;
            equipmentMaintenance.IsExternal = isExternal;
            return equipmentMaintenance;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Maintenance
        {
            get
            {
                return _Maintenance;
            }
            set
            {
                if (_Maintenance != value)
                {
                    ReportPropertyChanging("Maintenance");
                    _Maintenance = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Maintenance");
                }
            }
        }
        private global::System.String _Maintenance;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EquipmentID
        {
            get
            {
                return _EquipmentID;
            }
            set
            {
                if (_EquipmentID != value)
                {
                    ReportPropertyChanging("EquipmentID");
                    _EquipmentID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EquipmentID");
                }
            }
        }
        private global::System.String _EquipmentID;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TypeID
        {
            get
            {
                return _TypeID;
            }
            set
            {
                ReportPropertyChanging("TypeID");
                _TypeID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TypeID");
            }
        }
        private global::System.String _TypeID;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                ReportPropertyChanging("IsActive");
                _IsActive = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
            }
        }
        private global::System.Boolean _IsActive;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                ReportPropertyChanging("Remarks");
                _Remarks = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remarks");
            }
        }
        private global::System.String _Remarks;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ReminderMessage
        {
            get
            {
                return _ReminderMessage;
            }
            set
            {
                ReportPropertyChanging("ReminderMessage");
                _ReminderMessage = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReminderMessage");
            }
        }
        private global::System.String _ReminderMessage;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastMaintainDate
        {
            get
            {
                return _LastMaintainDate;
            }
            set
            {
                ReportPropertyChanging("LastMaintainDate");
                _LastMaintainDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastMaintainDate");
            }
        }
        private global::System.DateTime _LastMaintainDate;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime NextMaintainDate
        {
            get
            {
                return _NextMaintainDate;
            }
            set
            {
                ReportPropertyChanging("NextMaintainDate");
                _NextMaintainDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NextMaintainDate");
            }
        }
        private global::System.DateTime _NextMaintainDate;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.String _CreatedBy;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ModifiedBy");
            }
        }
        private global::System.String _ModifiedBy;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ModifiedDate
        {
            get
            {
                return _ModifiedDate;
            }
            set
            {
                ReportPropertyChanging("ModifiedDate");
                _ModifiedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ModifiedDate;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DaysToExpire
        {
            get
            {
                return _DaysToExpire;
            }
            set
            {
                ReportPropertyChanging("DaysToExpire");
                _DaysToExpire = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DaysToExpire");
            }
        }
        private global::System.Int32 _DaysToExpire;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DaysEarlierToAlert
        {
            get
            {
                return _DaysEarlierToAlert;
            }
            set
            {
                ReportPropertyChanging("DaysEarlierToAlert");
                _DaysEarlierToAlert = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DaysEarlierToAlert");
            }
        }
        private global::System.Int32 _DaysEarlierToAlert;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsExternal
        {
            get
            {
                return _IsExternal;
            }
            set
            {
                ReportPropertyChanging("IsExternal");
                _IsExternal = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsExternal");
            }
        }
        private global::System.Boolean _IsExternal;

        #endregion
        #region Navigation Properties
        
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenanceHistories_EquipmentMaintenances", "EquipmentMaintenanceHistories")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<EquipmentMaintenanceHistory> EquipmentMaintenanceHistories
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentMaintenanceHistory>("DORDANORModel.FK_EquipmentMaintenanceHistories_EquipmentMaintenances", "EquipmentMaintenanceHistories");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentMaintenanceHistory>("DORDANORModel.FK_EquipmentMaintenanceHistories_EquipmentMaintenances", "EquipmentMaintenanceHistories", value);
                }
            }
        }
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenanceReminders_EquipmentMaintenances", "EquipmentMaintenanceReminders")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<EquipmentMaintenanceReminder> EquipmentMaintenanceReminders
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentMaintenanceReminder>("DORDANORModel.FK_EquipmentMaintenanceReminders_EquipmentMaintenances", "EquipmentMaintenanceReminders");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentMaintenanceReminder>("DORDANORModel.FK_EquipmentMaintenanceReminders_EquipmentMaintenances", "EquipmentMaintenanceReminders", value);
                }
            }
        }
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenances_EquipmentMaintenanceTypes", "EquipmentMaintenanceTypes")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public EquipmentMaintenanceType EquipmentMaintenanceType
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentMaintenanceType>("DORDANORModel.FK_EquipmentMaintenances_EquipmentMaintenanceTypes", "EquipmentMaintenanceTypes").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentMaintenanceType>("DORDANORModel.FK_EquipmentMaintenances_EquipmentMaintenanceTypes", "EquipmentMaintenanceTypes").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<EquipmentMaintenanceType> EquipmentMaintenanceTypeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentMaintenanceType>("DORDANORModel.FK_EquipmentMaintenances_EquipmentMaintenanceTypes", "EquipmentMaintenanceTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EquipmentMaintenanceType>("DORDANORModel.FK_EquipmentMaintenances_EquipmentMaintenanceTypes", "EquipmentMaintenanceTypes", value);
                }
            }
        }
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenances_Equipments", "Equipments")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Equipment Equipment
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("DORDANORModel.FK_EquipmentMaintenances_Equipments", "Equipments").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("DORDANORModel.FK_EquipmentMaintenances_Equipments", "Equipments").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Equipment> EquipmentReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("DORDANORModel.FK_EquipmentMaintenances_Equipments", "Equipments");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Equipment>("DORDANORModel.FK_EquipmentMaintenances_Equipments", "Equipments", value);
                }
            }
        }

        #endregion
    }
}

#pragma warning restore 1591
