/*
 * Holds a second Entity Framework object context, kept apart from the equipment context, whose
 * only set is ChangeLogs, together with the ChangeLog entity it stores. A caller adds ChangeLog
 * objects to ChangeLogs and calls SaveChanges to write them, which UnitOfWork does from its
 * command handler. The set is created on first access and reused for the life of the context.
 * ChangeLog properties report each assignment to the change tracker. The three required string
 * properties reject null as soon as they are assigned, while ChangedBy accepts null.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.EntityClient;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DORDANOR.Domain
{
    /// <summary>
    /// The container name "DbLogger" passed to every base constructor must match the entity
    /// container of the logging model, and "ChangeLogs" must be a set in that container, or
    /// creating the set fails.
    /// </summary>
    public class DbLogger : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new DbLogger object using the connection string found in the 'DbLogger' section of the application configuration file.
        /// </summary>
        public DbLogger() : base("name=DbLogger", "DbLogger")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new DbLogger object.
        /// </summary>
        public DbLogger(string connectionString) : base(connectionString, "DbLogger")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new DbLogger object.
        /// </summary>
        public DbLogger(EntityConnection connection) : base(connection, "DbLogger")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties
    
        /// <summary>
        /// Cached set, created on the first read of ChangeLogs and then returned as is, so all
        /// callers of this context share one ObjectSet instance.
        /// </summary>
        private ObjectSet<ChangeLog> _ChangeLogs;
        public ObjectSet<ChangeLog> ChangeLogs
        {
            get
            {
                if ((_ChangeLogs == null))
                {
                    _ChangeLogs = base.CreateObjectSet<ChangeLog>("ChangeLogs");
                }
                return _ChangeLogs;
            }
        }

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ChangeLogs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToChangeLogs(ChangeLog changeLog)
        {
            // Same effect as ChangeLogs.AddObject: the object is marked Added and is written only
            // on the next SaveChanges.
            base.AddObject("ChangeLogs", changeLog);
        }

        #endregion

    }
    /// <summary>
    /// Maps this class to the ChangeLog type in the DORDANORLogger namespace of the model, so
    /// renaming either side breaks the mapping; IsReference=true makes data contract serialization
    /// keep shared object references as references.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DORDANORLogger", Name="ChangeLog")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ChangeLog : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ChangeLog object.
        /// </summary>
        /// <param name="logID">Initial value of the LogID property.</param>
        /// <param name="tableName">Initial value of the TableName property.</param>
        /// <param name="changeDate">Initial value of the ChangeDate property.</param>
        /// <param name="changeType">Initial value of the ChangeType property.</param>
        /// <param name="changes">Initial value of the Changes property.</param>
        public static ChangeLog CreateChangeLog(global::System.Int64 logID, global::System.String tableName, global::System.DateTime changeDate, global::System.String changeType, global::System.String changes)
        {
            // ChangedBy is not a parameter, so an object built here keeps ChangedBy null until it
            // is set, which the model allows.
            ChangeLog changeLog = new ChangeLog();
            changeLog.LogID = logID;
            changeLog.TableName = tableName;
            changeLog.ChangeDate = changeDate;
            changeLog.ChangeType = changeType;
            changeLog.Changes = changes;
            return changeLog;
        }

        #endregion

        #region Primitive Properties
        private global::System.Int64 _LogID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 LogID
        {
            get
            {
                return _LogID;
            }
            set
            {
                // LogID is the entity key, and unlike the other setters this one skips
                // notification when the value is unchanged; Entity Framework refuses a different
                // key value on an entity the context already tracks.
                if (_LogID != value)
                {
                    ReportPropertyChanging("LogID");
                    _LogID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogID");
                }
            }
        }

        private global::System.String _TableName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TableName
        {
            get
            {
                return _TableName;
            }
            set
            {
                ReportPropertyChanging("TableName");
                // Passing false makes SetValidValue throw a ConstraintException on null, so
                // TableName can never hold null; an empty string is accepted.
                _TableName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TableName");
            }
        }

        private global::System.DateTime _ChangeDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ChangeDate
        {
            get
            {
                return _ChangeDate;
            }
            set
            {
                // Each assignment reports a change, even when the new date equals the old one.
                ReportPropertyChanging("ChangeDate");
                _ChangeDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChangeDate");
            }
        }

        private global::System.String _ChangeType;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ChangeType
        {
            get
            {
                return _ChangeType;
            }
            set
            {
                ReportPropertyChanging("ChangeType");
                _ChangeType = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ChangeType");
            }
        }

        private global::System.String _Changes;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Changes
        {
            get
            {
                return _Changes;
            }
            set
            {
                ReportPropertyChanging("Changes");
                _Changes = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Changes");
            }
        }

        private global::System.String _ChangedBy;
        /// <summary>
        /// The only property marked nullable; SetValidValue(value, true) lets null through, so a
        /// row with no known user can still be saved.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ChangedBy
        {
            get
            {
                return _ChangedBy;
            }
            set
            {
                ReportPropertyChanging("ChangedBy");
                _ChangedBy = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ChangedBy");
            }
        }

        #endregion

    }
}
