#pragma warning disable 1591

namespace DORDANOR.Domain
{
	#region 实体
	
	/// <summary>
	/// EquipmentModelDocument
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DORDANORModel", Name="EquipmentModelDocument")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public partial class EquipmentModelDocument : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
	{

		#region Factory Method
	
		/// <summary>
		/// Create a new EquipmentModelDocument object.
		/// </summary>
		/// <param name="modelNo">Initial value of the ModelNo property.</param>
		/// <param name="docID">Initial value of the DocID property.</param>
		/// <param name="createdBy">Initial value of the CreatedBy property.</param>
		/// <param name="createdDate">Initial value of the CreatedDate property.</param>
		public static EquipmentModelDocument CreateEquipmentModelDocument(global::System.String modelNo, global::System.Int32 docID, global::System.String createdBy, global::System.DateTime createdDate)
		{
			EquipmentModelDocument equipmentModelDocument = new EquipmentModelDocument();
			equipmentModelDocument.ModelNo = modelNo;
			equipmentModelDocument.DocID = docID;
			equipmentModelDocument.CreatedBy = createdBy;
			equipmentModelDocument.CreatedDate = createdDate;
			return equipmentModelDocument;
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
		/// DocID
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Int32 DocID
		{
			get
			{
				return _DocID;
			}
			set
			{
				if (_DocID != value)
				{
					OnDocIDChanging(value);
					ReportPropertyChanging("DocID");
					_DocID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("DocID");
					OnDocIDChanged();
				}
			}
		}
		private global::System.Int32 _DocID;
		partial void OnDocIDChanging(global::System.Int32 value);
		partial void OnDocIDChanged();
	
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
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentModelDocuments_Documents", "Documents")]
		public global::DORDANOR.Domain.Document Document
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.Document>("DORDANORModel.FK_EquipmentModelDocuments_Documents", "Documents").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.Document>("DORDANORModel.FK_EquipmentModelDocuments_Documents", "Documents").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::DORDANOR.Domain.Document> DocumentReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.Document>("DORDANORModel.FK_EquipmentModelDocuments_Documents", "Documents");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DORDANOR.Domain.Document>("DORDANORModel.FK_EquipmentModelDocuments_Documents", "Documents", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DORDANORModel", "FK_EquipmentModelDocuments_EquipmentModels", "EquipmentModels")]
		public global::DORDANOR.Domain.EquipmentModel EquipmentModel
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.EquipmentModel>("DORDANORModel.FK_EquipmentModelDocuments_EquipmentModels", "EquipmentModels").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.EquipmentModel>("DORDANORModel.FK_EquipmentModelDocuments_EquipmentModels", "EquipmentModels").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::DORDANOR.Domain.EquipmentModel> EquipmentModelReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DORDANOR.Domain.EquipmentModel>("DORDANORModel.FK_EquipmentModelDocuments_EquipmentModels", "EquipmentModels");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DORDANOR.Domain.EquipmentModel>("DORDANORModel.FK_EquipmentModelDocuments_EquipmentModels", "EquipmentModels", value);
				}
			}
		}

		#endregion
	
	}
	
	#endregion
	

}

#pragma warning restore 1591
