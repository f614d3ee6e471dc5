#pragma warning disable 1591

namespace DORDANOR.Domain
{
	#region 实体
	
	/// <summary>
	/// EquipmentMaintenanceReminder
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DORDANORModel", Name="EquipmentMaintenanceReminder")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public partial class EquipmentMaintenanceReminder : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
	{

		#region Factory Method
	
		/// <summary>
		/// Create a new EquipmentMaintenanceReminder object.
		/// </summary>
		/// <param name="maintenance">Initial value of the Maintenance property.</param>
		/// <param name="equipmentID">Initial value of the EquipmentID property.</param>
		/// <param name="userID">Initial value of the UserID property.</param>
		/// <param name="createdBy">Initial value of the CreatedBy property.</param>
		/// <param name="createdDate">Initial value of the CreatedDate property.</param>
		public static EquipmentMaintenanceReminder CreateEquipmentMaintenanceReminder(global::System.String maintenance, global::System.String equipmentID, global::System.String userID, global::System.String createdBy, global::System.DateTime createdDate)
		{
			EquipmentMaintenanceReminder equipmentMaintenanceReminder = new EquipmentMaintenanceReminder();
			equipmentMaintenanceReminder.Maintenance = maintenance;
			equipmentMaintenanceReminder.EquipmentID = equipmentID;
			equipmentMaintenanceReminder.UserID = userID;
			equipmentMaintenanceReminder.CreatedBy = createdBy;
			equipmentMaintenanceReminder.CreatedDate = createdDate;
			return equipmentMaintenanceReminder;
		}

		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// Maintenance
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
					OnMaintenanceChanging(value);
					ReportPropertyChanging("Maintenance");
					_Maintenance = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("Maintenance");
					OnMaintenanceChanged();
				}
			}
		}
		private global::System.String _Maintenance;
		partial void OnMaintenanceChanging(global::System.String value);
		partial void OnMaintenanceChanged();
	
		/// <summary>
		/// EquipmentID
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
					OnEquipmentIDChanging(value);
					ReportPropertyChanging("EquipmentID");
					_EquipmentID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("EquipmentID");
					OnEquipmentIDChanged();
				}
			}
		}
		private global::System.String _EquipmentID;
		partial void OnEquipmentIDChanging(global::System.String value);
		partial void OnEquipmentIDChanged();
	
		/// <summary>
		/// UserID
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.String UserID
		{
			get
			{
				return _UserID;
			}
			set
			{
				if (_UserID != value)
				{
					OnUserIDChanging(value);
					ReportPropertyChanging("UserID");
					_UserID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("UserID");
					OnUserIDChanged();
				}
			}
		}
		private global::System.String _UserID;
		partial void OnUserIDChanging(global::System.String value);
		partial void OnUserIDChanged();
	
		/// <summary>
		/// CreatedBy
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.String CreatedBy
		{
			get
			{
				return _CreatedBy;
			}
			set
			{
				OnCreatedByChanging(value);
				ReportPropertyChanging("CreatedBy");
				_CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("CreatedBy");
				OnCreatedByChanged();
			}
		}
		private global::System.String _CreatedBy;
		partial void OnCreatedByChanging(global::System.String value);
		partial void OnCreatedByChanged();
	
		/// <summary>
		/// CreatedDate
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.DateTime CreatedDate
		{
			get
			{
				return _CreatedDate;
			}
			set
			{
				OnCreatedDateChanging(value);
				ReportPropertyChanging("CreatedDate");
				_CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("CreatedDate");
				OnCreatedDateChanged();
			}
		}
		private global::System.DateTime _CreatedDate;
		partial void OnCreatedDateChanging(global::System.DateTime value);
		partial void OnCreatedDateChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenanceReminders_EquipmentMaintenances", "EquipmentMaintenances")]
		public global::DORDANOR.Domain.EquipmentMaintenance EquipmentMaintenance
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.EquipmentMaintenance>("DORDANORModel.FK_EquipmentMaintenanceReminders_EquipmentMaintenances", "EquipmentMaintenances").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.EquipmentMaintenance>("DORDANORModel.FK_EquipmentMaintenanceReminders_EquipmentMaintenances", "EquipmentMaintenances").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::DORDANOR.Domain.EquipmentMaintenance> EquipmentMaintenanceReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.EquipmentMaintenance>("DORDANORModel.FK_EquipmentMaintenanceReminders_EquipmentMaintenances", "EquipmentMaintenances");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DORDANOR.Domain.EquipmentMaintenance>("DORDANORModel.FK_EquipmentMaintenanceReminders_EquipmentMaintenances", "EquipmentMaintenances", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenanceReminders_ReminderUsers", "ReminderUsers")]
		public global::DORDANOR.Domain.ReminderUser ReminderUser
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.ReminderUser>("DORDANORModel.FK_EquipmentMaintenanceReminders_ReminderUsers", "ReminderUsers").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.ReminderUser>("DORDANORModel.FK_EquipmentMaintenanceReminders_ReminderUsers", "ReminderUsers").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::DORDANOR.Domain.ReminderUser> ReminderUserReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.ReminderUser>("DORDANORModel.FK_EquipmentMaintenanceReminders_ReminderUsers", "ReminderUsers");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DORDANOR.Domain.ReminderUser>("DORDANORModel.FK_EquipmentMaintenanceReminders_ReminderUsers", "ReminderUsers", value);
				}
			}
		}

		#endregion
	
	}
	
	#endregion
	

}

#pragma warning restore 1591
