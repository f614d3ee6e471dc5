#pragma warning disable 1591

namespace DORDANOR.Domain
{
	#region 实体
	
	/// <summary>
	/// EquipmentModel
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DORDANORModel", Name="EquipmentModel")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public partial class EquipmentModel : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
	{

		#region Factory Method
	
		/// <summary>
		/// Create a new EquipmentModel object.
		/// </summary>
		/// <param name="modelNo">Initial value of the ModelNo property.</param>
		/// <param name="manufacturerID">Initial value of the ManufacturerID property.</param>
		/// <param name="createdBy">Initial value of the CreatedBy property.</param>
		/// <param name="createdDate">Initial value of the CreatedDate property.</param>
		public static EquipmentModel CreateEquipmentModel(global::System.String modelNo, global::System.Int32 manufacturerID, global::System.String createdBy, global::System.DateTime createdDate)
		{
			EquipmentModel equipmentModel = new EquipmentModel();
			equipmentModel.ModelNo = modelNo;
			equipmentModel.ManufacturerID = manufacturerID;
			equipmentModel.CreatedBy = createdBy;
			equipmentModel.CreatedDate = createdDate;
			return equipmentModel;
		}

		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// ModelNo
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.String ModelNo
		{
			get
			{
				return _ModelNo;
			}
			set
			{
				if (_ModelNo != value)
				{
					OnModelNoChanging(value);
					ReportPropertyChanging("ModelNo");
					_ModelNo = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("ModelNo");
					OnModelNoChanged();
				}
			}
		}
		private global::System.String _ModelNo;
		partial void OnModelNoChanging(global::System.String value);
		partial void OnModelNoChanged();
	
		/// <summary>
		/// ModelName
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String ModelName
		{
			get
			{
				return _ModelName;
			}
			set
			{
				OnModelNameChanging(value);
				ReportPropertyChanging("ModelName");
				_ModelName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("ModelName");
				OnModelNameChanged();
			}
		}
		private global::System.String _ModelName;
		partial void OnModelNameChanging(global::System.String value);
		partial void OnModelNameChanged();
	
		/// <summary>
		/// ManufacturerID
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 ManufacturerID
		{
			get
			{
				return _ManufacturerID;
			}
			set
			{
				OnManufacturerIDChanging(value);
				ReportPropertyChanging("ManufacturerID");
				_ManufacturerID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ManufacturerID");
				OnManufacturerIDChanged();
			}
		}
		private global::System.Int32 _ManufacturerID;
		partial void OnManufacturerIDChanging(global::System.Int32 value);
		partial void OnManufacturerIDChanged();
	
		/// <summary>
		/// Remarks
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Remarks
		{
			get
			{
				return _Remarks;
			}
			set
			{
				OnRemarksChanging(value);
				ReportPropertyChanging("Remarks");
				_Remarks = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Remarks");
				OnRemarksChanged();
			}
		}
		private global::System.String _Remarks;
		partial void OnRemarksChanging(global::System.String value);
		partial void OnRemarksChanged();
	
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
	
		/// <summary>
		/// ModifiedBy
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String ModifiedBy
		{
			get
			{
				return _ModifiedBy;
			}
			set
			{
				OnModifiedByChanging(value);
				ReportPropertyChanging("ModifiedBy");
				_ModifiedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("ModifiedBy");
				OnModifiedByChanged();
			}
		}
		private global::System.String _ModifiedBy;
		partial void OnModifiedByChanging(global::System.String value);
		partial void OnModifiedByChanged();
	
		/// <summary>
		/// ModifiedDate
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.DateTime> ModifiedDate
		{
			get
			{
				return _ModifiedDate;
			}
			set
			{
				OnModifiedDateChanging(value);
				ReportPropertyChanging("ModifiedDate");
				_ModifiedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ModifiedDate");
				OnModifiedDateChanged();
			}
		}
		private global::System.Nullable<global::System.DateTime> _ModifiedDate;
		partial void OnModifiedDateChanging(global::System.Nullable<global::System.DateTime> value);
		partial void OnModifiedDateChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentModelDocuments_EquipmentModels", "EquipmentModelDocuments")]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::DORDANOR.Domain.EquipmentModelDocument> EquipmentModelDocuments
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DORDANOR.Domain.EquipmentModelDocument>("DORDANORModel.FK_EquipmentModelDocuments_EquipmentModels", "EquipmentModelDocuments");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DORDANOR.Domain.EquipmentModelDocument>("DORDANORModel.FK_EquipmentModelDocuments_EquipmentModels", "EquipmentModelDocuments", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentModels_Vendors", "Vendors")]
		public global::DORDANOR.Domain.Vendor Vendor
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.Vendor>("DORDANORModel.FK_EquipmentModels_Vendors", "Vendors").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.Vendor>("DORDANORModel.FK_EquipmentModels_Vendors", "Vendors").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::DORDANOR.Domain.Vendor> VendorReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.Vendor>("DORDANORModel.FK_EquipmentModels_Vendors", "Vendors");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DORDANOR.Domain.Vendor>("DORDANORModel.FK_EquipmentModels_Vendors", "Vendors", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_Equipments_EquipmentModels", "Equipments")]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::DORDANOR.Domain.Equipment> Equipments
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DORDANOR.Domain.Equipment>("DORDANORModel.FK_Equipments_EquipmentModels", "Equipments");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DORDANOR.Domain.Equipment>("DORDANORModel.FK_Equipments_EquipmentModels", "Equipments", value);
				}
			}
		}

		#endregion
	
	}
	
	#endregion
	

}

#pragma warning restore 1591
