#pragma warning disable 1591

namespace DORDANOR.Domain
{
	#region 实体
	
	/// <summary>
	/// EquipmentMaintenanceType
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DORDANORModel", Name="EquipmentMaintenanceType")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public partial class EquipmentMaintenanceType : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
	{

		#region Factory Method
	
		/// <summary>
		/// Create a new EquipmentMaintenanceType object.
		/// </summary>
		/// <param name="typeID">Initial value of the TypeID property.</param>
		public static EquipmentMaintenanceType CreateEquipmentMaintenanceType(global::System.String typeID)
		{
			EquipmentMaintenanceType equipmentMaintenanceType = new EquipmentMaintenanceType();
			equipmentMaintenanceType.TypeID = typeID;
			return equipmentMaintenanceType;
		}

		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// TypeID
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.String TypeID
		{
			get
			{
				return _TypeID;
			}
			set
			{
				if (_TypeID != value)
				{
					OnTypeIDChanging(value);
					ReportPropertyChanging("TypeID");
					_TypeID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("TypeID");
					OnTypeIDChanged();
				}
			}
		}
		private global::System.String _TypeID;
		partial void OnTypeIDChanging(global::System.String value);
		partial void OnTypeIDChanged();
	
		/// <summary>
		/// TypeName
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String TypeName
		{
			get
			{
				return _TypeName;
			}
			set
			{
				OnTypeNameChanging(value);
				ReportPropertyChanging("TypeName");
				_TypeName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("TypeName");
				OnTypeNameChanged();
			}
		}
		private global::System.String _TypeName;
		partial void OnTypeNameChanging(global::System.String value);
		partial void OnTypeNameChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentMaintenances_EquipmentMaintenanceTypes", "EquipmentMaintenances")]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::DORDANOR.Domain.EquipmentMaintenance> EquipmentMaintenances
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DORDANOR.Domain.EquipmentMaintenance>("DORDANORModel.FK_EquipmentMaintenances_EquipmentMaintenanceTypes", "EquipmentMaintenances");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DORDANOR.Domain.EquipmentMaintenance>("DORDANORModel.FK_EquipmentMaintenances_EquipmentMaintenanceTypes", "EquipmentMaintenances", value);
				}
			}
		}

		#endregion
		
	}
	
	#endregion
	

}

#pragma warning restore 1591
