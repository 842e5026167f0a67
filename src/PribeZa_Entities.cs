/*
 * Maps one Entity Framework container to C# objects: a context class with one lazily created
 * ObjectSet per entity set, plus two entity classes that record their own edits. Every constructor
 * ends in Initialize, which turns off proxy creation and hooks ObjectMaterialized. Each row a
 * query loads that implements IObjectWithChangeTracker is then reset to Unchanged, its prior
 * tracking-enabled flag is restored, and its reference key values are stored. Entity setters route
 * through OnPropertyChanged, which moves a lazily created ChangeTracker to Modified and raises
 * PropertyChanged. Deserialization callbacks switch change tracking back on once an entity has
 * been rebuilt.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Runtime.Serialization;

namespace PribeZa
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class FENLEREL_OperationEntities : ObjectContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look up a connection string of that name in the
        /// application configuration file; the parameterless constructor repeats this literal
        /// instead of using the constant, so a rename must change both.
        /// </summary>
        public const string ConnectionString = "name=FENLEREL_OperationEntities";
        /// <summary>
        /// Passed as the default container name by every constructor, so the entity set names given
        /// to CreateObjectSet below are resolved inside this container whatever connection is used.
        /// </summary>
        public const string ContainerName = "FENLEREL_OperationEntities";

        #region Constructors
    
        /// <summary>
        /// Initializes a new FENLEREL_OperationEntities object using the connection string found in the 'FENLEREL_OperationEntities' section of the application configuration file.
        /// </summary>
        public FENLEREL_OperationEntities() : base("name=FENLEREL_OperationEntities", "FENLEREL_OperationEntities")
        {
            // Each constructor must call Initialize, or entities loaded by this context keep
            // whatever state their setters left and reference keys are never stored.
            this.Initialize();
        }
    
        /// <summary>
        /// Initialize a new FENLEREL_OperationEntities object.
        /// </summary>
        public FENLEREL_OperationEntities(string connectionString) : base(connectionString, "FENLEREL_OperationEntities")
        {
            // The string may be a named reference like the one above or a full EntityClient
            // connection string; the container name stays fixed either way.
            this.Initialize();
        }
    
        /// <summary>
        /// Initialize a new FENLEREL_OperationEntities object.
        /// </summary>
        public FENLEREL_OperationEntities(EntityConnection connection) : base(connection, "FENLEREL_OperationEntities")
        {
            // Builds on a connection the caller already made; only the container name is supplied
            // here.
            this.Initialize();
        }
    
        /// <summary>
        /// Runs once per context instance, so the materialization handler is attached exactly once
        /// per context.
        /// </summary>
        private void Initialize()
        {
            // With proxies disabled, queries return instances of the declared entity classes
            // themselves, not runtime-generated subclasses, which keeps the DataContract types
            // below the ones actually loaded.
            this.ContextOptions.ProxyCreationEnabled = false;
            // Fires for every entity this context builds from query results, before the caller
            // sees it.
            this.ObjectMaterialized += new ObjectMaterializedEventHandler(HandleObjectMaterialized);
        }

        /// <summary>
        /// Turns a freshly loaded self-tracking entity into a clean baseline, so only edits made
        /// after the load count as changes.
        /// </summary>
        private void HandleObjectMaterialized(object sender, ObjectMaterializedEventArgs e)
        {
            // Entities that do not implement IObjectWithChangeTracker fall through untouched.
            var changeTracker = e.Entity as IObjectWithChangeTracker;
            if (changeTracker != null)
            {
                // The flag is captured before MarkAsUnchanged so the finally block can put it back
                // exactly as it was, even when the reset throws.
                bool oldChangeTrackingEnabled = changeTracker.ChangeTracker.ChangeTrackingEnabled;
                try
                {
                    // Materialization assigns properties through the setters, and each setter
                    // calls OnPropertyChanged, which can move the state to Modified; resetting
                    // here makes a newly loaded row start as Unchanged instead of looking edited.
                    changeTracker.MarkAsUnchanged();
                }
                finally
                {
                    // Restoring in finally means an exception from MarkAsUnchanged still leaves
                    // the tracking flag as it was found.
                    changeTracker.ChangeTracker.ChangeTrackingEnabled = oldChangeTrackingEnabled;
                }
                // Runs after the state reset and flag restore, and only for entities that passed
                // the type check above.
                SelfTrackingEntitiesContextExtensions.StoreReferenceKeyValues(this, changeTracker);
            }
        }
        #endregion


        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_Variables> EDI_Variables
        {
            // The first read creates the set and caches it in the field; later reads return the
            // same instance. A name not found in the container makes that first read fail.
            get  { return _eDI_Variables  ?? (_eDI_Variables  = CreateObjectSet<EDI_Variables>("EDI_Variables")); }
        }
        /// <summary>
        /// Stays null until the property is first read; each set below follows this same lazy
        /// pattern independently, so reading one never creates another.
        /// </summary>
        private ObjectSet<EDI_Variables> _eDI_Variables;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_STATUS_MAP> EDI_STATUS_MAP
        {
            get  { return _eDI_STATUS_MAP  ?? (_eDI_STATUS_MAP  = CreateObjectSet<EDI_STATUS_MAP>("EDI_STATUS_MAP")); }
        }
        private ObjectSet<EDI_STATUS_MAP> _eDI_STATUS_MAP;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_AAE_ARTICLE> EDI_AAE_ARTICLE
        {
            get  { return _eDI_AAE_ARTICLE  ?? (_eDI_AAE_ARTICLE  = CreateObjectSet<EDI_AAE_ARTICLE>("EDI_AAE_ARTICLE")); }
        }
        private ObjectSet<EDI_AAE_ARTICLE> _eDI_AAE_ARTICLE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_AAE_DETAIL> EDI_AAE_DETAIL
        {
            get  { return _eDI_AAE_DETAIL  ?? (_eDI_AAE_DETAIL  = CreateObjectSet<EDI_AAE_DETAIL>("EDI_AAE_DETAIL")); }
        }
        private ObjectSet<EDI_AAE_DETAIL> _eDI_AAE_DETAIL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_BPI> EDI_BPI
        {
            get  { return _eDI_BPI  ?? (_eDI_BPI  = CreateObjectSet<EDI_BPI>("EDI_BPI")); }
        }
        private ObjectSet<EDI_BPI> _eDI_BPI;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_DHL> EDI_DHL
        {
            get  { return _eDI_DHL  ?? (_eDI_DHL  = CreateObjectSet<EDI_DHL>("EDI_DHL")); }
        }
        private ObjectSet<EDI_DHL> _eDI_DHL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_FASTWAY> EDI_FASTWAY
        {
            get  { return _eDI_FASTWAY  ?? (_eDI_FASTWAY  = CreateObjectSet<EDI_FASTWAY>("EDI_FASTWAY")); }
        }
        private ObjectSet<EDI_FASTWAY> _eDI_FASTWAY;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_PSL> EDI_PSL
        {
            get  { return _eDI_PSL  ?? (_eDI_PSL  = CreateObjectSet<EDI_PSL>("EDI_PSL")); }
        }
        private ObjectSet<EDI_PSL> _eDI_PSL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_STREAMLITE> EDI_STREAMLITE
        {
            get  { return _eDI_STREAMLITE  ?? (_eDI_STREAMLITE  = CreateObjectSet<EDI_STREAMLITE>("EDI_STREAMLITE")); }
        }
        private ObjectSet<EDI_STREAMLITE> _eDI_STREAMLITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_USPS> EDI_USPS
        {
            get  { return _eDI_USPS  ?? (_eDI_USPS  = CreateObjectSet<EDI_USPS>("EDI_USPS")); }
        }
        private ObjectSet<EDI_USPS> _eDI_USPS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_XLOGICS> EDI_XLOGICS
        {
            get  { return _eDI_XLOGICS  ?? (_eDI_XLOGICS  = CreateObjectSet<EDI_XLOGICS>("EDI_XLOGICS")); }
        }
        private ObjectSet<EDI_XLOGICS> _eDI_XLOGICS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_XLOGICS_DETAIL> EDI_XLOGICS_DETAIL
        {
            get  { return _eDI_XLOGICS_DETAIL  ?? (_eDI_XLOGICS_DETAIL  = CreateObjectSet<EDI_XLOGICS_DETAIL>("EDI_XLOGICS_DETAIL")); }
        }
        private ObjectSet<EDI_XLOGICS_DETAIL> _eDI_XLOGICS_DETAIL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_XLOGICS_POD> EDI_XLOGICS_POD
        {
            get  { return _eDI_XLOGICS_POD  ?? (_eDI_XLOGICS_POD  = CreateObjectSet<EDI_XLOGICS_POD>("EDI_XLOGICS_POD")); }
        }
        private ObjectSet<EDI_XLOGICS_POD> _eDI_XLOGICS_POD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_YODEL> EDI_YODEL
        {
            get  { return _eDI_YODEL  ?? (_eDI_YODEL  = CreateObjectSet<EDI_YODEL>("EDI_YODEL")); }
        }
        private ObjectSet<EDI_YODEL> _eDI_YODEL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_QUANTIUM> EDI_QUANTIUM
        {
            get  { return _eDI_QUANTIUM  ?? (_eDI_QUANTIUM  = CreateObjectSet<EDI_QUANTIUM>("EDI_QUANTIUM")); }
        }
        private ObjectSet<EDI_QUANTIUM> _eDI_QUANTIUM;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_SKYNET> EDI_SKYNET
        {
            get  { return _eDI_SKYNET  ?? (_eDI_SKYNET  = CreateObjectSet<EDI_SKYNET>("EDI_SKYNET")); }
        }
        private ObjectSet<EDI_SKYNET> _eDI_SKYNET;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_AUPOST_PARAMETER> EDI_AUPOST_PARAMETER
        {
            // Same lazy creation as above; the string must match the entity set name in the
            // container exactly.
            get  { return _eDI_AUPOST_PARAMETER  ?? (_eDI_AUPOST_PARAMETER  = CreateObjectSet<EDI_AUPOST_PARAMETER>("EDI_AUPOST_PARAMETER")); }
        }
        private ObjectSet<EDI_AUPOST_PARAMETER> _eDI_AUPOST_PARAMETER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_AUPOST> EDI_AUPOST
        {
            get  { return _eDI_AUPOST  ?? (_eDI_AUPOST  = CreateObjectSet<EDI_AUPOST>("EDI_AUPOST")); }
        }
        private ObjectSet<EDI_AUPOST> _eDI_AUPOST;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_AUPOST_ARTICLE> EDI_AUPOST_ARTICLE
        {
            get  { return _eDI_AUPOST_ARTICLE  ?? (_eDI_AUPOST_ARTICLE  = CreateObjectSet<EDI_AUPOST_ARTICLE>("EDI_AUPOST_ARTICLE")); }
        }
        private ObjectSet<EDI_AUPOST_ARTICLE> _eDI_AUPOST_ARTICLE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_UCEXPRESS_SCANTYPE> EDI_UCEXPRESS_SCANTYPE
        {
            get  { return _eDI_UCEXPRESS_SCANTYPE  ?? (_eDI_UCEXPRESS_SCANTYPE  = CreateObjectSet<EDI_UCEXPRESS_SCANTYPE>("EDI_UCEXPRESS_SCANTYPE")); }
        }
        private ObjectSet<EDI_UCEXPRESS_SCANTYPE> _eDI_UCEXPRESS_SCANTYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EDI_UCEXPRESS> EDI_UCEXPRESS
        {
            get  { return _eDI_UCEXPRESS  ?? (_eDI_UCEXPRESS  = CreateObjectSet<EDI_UCEXPRESS>("EDI_UCEXPRESS")); }
        }
        private ObjectSet<EDI_UCEXPRESS> _eDI_UCEXPRESS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<OP_HAWB_TRANS> OP_HAWB_TRANS
        {
            // The last set follows the same pattern; adding a set means adding both the property
            // and its null-initialised backing field.
            get  { return _oP_HAWB_TRANS  ?? (_oP_HAWB_TRANS  = CreateObjectSet<OP_HAWB_TRANS>("OP_HAWB_TRANS")); }
        }
        private ObjectSet<OP_HAWB_TRANS> _oP_HAWB_TRANS;

        #endregion
    }
    #endregion
    
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    public class EDI_XLOGICS : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// DataMember includes the value in DataContract serialization; with IsReference=true on
        /// the class, one instance reached twice in a graph is written once and keeps its identity.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Guid EventGuid
        {
            get
            {
                return _eventGuid;
            }
            set
            {
                // Assigning an equal Guid is a no-op: no key check, no state change, no event.
                if (_eventGuid != value)
                {
                    // A key change passes only when tracking is off or the entity is Added. For
                    // example, a new entity in the Added state can take a fresh Guid, but one
                    // loaded through the context and then deserialized with tracking enabled
                    // throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        // The throw comes before the assignment, so a rejected key change leaves
                        // the old Guid in place.
                        throw new InvalidOperationException("The property 'EventGuid' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _eventGuid = value;
                    // Even a key change goes through OnPropertyChanged, so listeners see it and an
                    // Added entity stays Added.
                    OnPropertyChanged("EventGuid");
                }
            }
        }
        private global::System.Guid _eventGuid;
    
        [DataMemberAttribute()]
        public global::System.String IdentCode
        {
            get
            {
                return _identCode;
            }
            set
            {
                // String != compares by value, so null to "" counts as a change and marks the
                // entity Modified.
                if (_identCode != value)
                {
                    _identCode = value;
                    OnPropertyChanged("IdentCode");
                }
            }
        }
        private global::System.String _identCode;
    
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> EventDateTime
        {
            get
            {
                return _eventDateTime;
            }
            set
            {
                // Nullable comparison treats null and any date as different but two nulls as
                // equal, so clearing an already empty date is a no-op.
                if (_eventDateTime != value)
                {
                    _eventDateTime = value;
                    OnPropertyChanged("EventDateTime");
                }
            }
        }
        private Nullable<global::System.DateTime> _eventDateTime;
    
        [DataMemberAttribute()]
        public global::System.String EventLocation
        {
            get
            {
                return _eventLocation;
            }
            set
            {
                if (_eventLocation != value)
                {
                    _eventLocation = value;
                    OnPropertyChanged("EventLocation");
                }
            }
        }
        private global::System.String _eventLocation;
    
        [DataMemberAttribute()]
        public global::System.String EventStatus
        {
            get
            {
                return _eventStatus;
            }
            set
            {
                if (_eventStatus != value)
                {
                    _eventStatus = value;
                    OnPropertyChanged("EventStatus");
                }
            }
        }
        private global::System.String _eventStatus;
    
        [DataMemberAttribute()]
        public global::System.String OtherInfo
        {
            get
            {
                return _otherInfo;
            }
            set
            {
                if (_otherInfo != value)
                {
                    _otherInfo = value;
                    OnPropertyChanged("OtherInfo");
                }
            }
        }
        private global::System.String _otherInfo;
    
        [DataMemberAttribute()]
        public global::System.String XLStatus
        {
            get
            {
                return _xLStatus;
            }
            set
            {
                if (_xLStatus != value)
                {
                    _xLStatus = value;
                    OnPropertyChanged("XLStatus");
                }
            }
        }
        private global::System.String _xLStatus;
    
        [DataMemberAttribute()]
        public global::System.String FLAG
        {
            get
            {
                return _fLAG;
            }
            set
            {
                // Like every scalar setter here, an unchanged value raises no event and leaves the
                // state alone.
                if (_fLAG != value)
                {
                    _fLAG = value;
                    OnPropertyChanged("FLAG");
                }
            }
        }
        private global::System.String _fLAG;
    
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> TransactionDate
        {
            get
            {
                return _transactionDate;
            }
            set
            {
                if (_transactionDate != value)
                {
                    _transactionDate = value;
                    OnPropertyChanged("TransactionDate");
                }
            }
        }
        private Nullable<global::System.DateTime> _transactionDate;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Moves the entity to Modified on any scalar change unless it is Added or Deleted. For
        /// example, Unchanged becomes Modified, while an Added entity stays Added so it is still
        /// inserted, and a Deleted one stays Deleted.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The null check covers the case where no one has subscribed through
            // INotifyPropertyChanged.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises the event only and never touches the state, so navigation changes alone do not
        /// make the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Handlers can be attached only through an INotifyPropertyChanged reference because the
        /// event is implemented explicitly; they are stored in the private event below.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// The getter never returns null: the first read creates a tracker and subscribes to it, so
        /// every setter that reads ChangeTracker can rely on one existing.
        /// </summary>
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing here lets deletions reach HandleObjectStateChanging for trackers
                    // created on demand.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unsubscribed first so it can no longer call back into this
                // entity; assigning null is allowed, and the next get builds a fresh tracker.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Reacts only to a move into Deleted; every other state change is ignored here.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // Clears navigation properties on deletion; in this class the method body is
                // empty, so the call matters only to subclasses that override it.
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is deserializing.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is deserializing; otherwise, <c>false</c>.
        /// </value>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// The serializer calls this before members are populated, so IsDeserializing is true while
        /// the DataMember setters run.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Called after all members, including ChangeTracker, have been read.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Switching tracking on after deserialization means later edits are recorded and the
            // EventGuid key guard applies from then on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Virtual hook with no body; subclasses that add relationships override it to drop them
        /// when the entity is deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
    
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    public class EDI_YODEL : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Same DataContract and key rules as EDI_XLOGICS.EventGuid: changes are allowed only while
        /// tracking is off or the entity is Added.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Guid EventGuid
        {
            get
            {
                return _eventGuid;
            }
            set
            {
                if (_eventGuid != value)
                {
                    // For example, an entity materialized and then reset to Unchanged throws here
                    // if tracking is enabled, because Unchanged is not Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'EventGuid' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The assignment runs only after the guard passes, then flows through
                    // OnPropertyChanged like any other property.
                    _eventGuid = value;
                    OnPropertyChanged("EventGuid");
                }
            }
        }
        private global::System.Guid _eventGuid;
    
        [DataMemberAttribute()]
        public global::System.String ParcelNo
        {
            get
            {
                return _parcelNo;
            }
            set
            {
                if (_parcelNo != value)
                {
                    _parcelNo = value;
                    // ParcelNo is an ordinary scalar here, not part of the key, so it can change
                    // in any state and marks the entity Modified.
                    OnPropertyChanged("ParcelNo");
                }
            }
        }
        private global::System.String _parcelNo;
    
        [DataMemberAttribute()]
        public global::System.String ActionCode
        {
            get
            {
                return _actionCode;
            }
            set
            {
                if (_actionCode != value)
                {
                    _actionCode = value;
                    OnPropertyChanged("ActionCode");
                }
            }
        }
        private global::System.String _actionCode;
    
        [DataMemberAttribute()]
        public global::System.String Customer_AcctNo
        {
            get
            {
                return _customer_AcctNo;
            }
            set
            {
                if (_customer_AcctNo != value)
                {
                    _customer_AcctNo = value;
                    OnPropertyChanged("Customer_AcctNo");
                }
            }
        }
        private global::System.String _customer_AcctNo;
    
        /// <summary>
        /// ActionDateTime is held as a string rather than a DateTime, so any text is accepted and
        /// compared by exact value.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.String ActionDateTime
        {
            get
            {
                return _actionDateTime;
            }
            set
            {
                if (_actionDateTime != value)
                {
                    // Changing "10:00" to "10:00 " counts as a change because the comparison is on
                    // the exact string.
                    _actionDateTime = value;
                    OnPropertyChanged("ActionDateTime");
                }
            }
        }
        private global::System.String _actionDateTime;
    
        [DataMemberAttribute()]
        public global::System.String ActionDepot
        {
            get
            {
                return _actionDepot;
            }
            set
            {
                if (_actionDepot != value)
                {
                    _actionDepot = value;
                    OnPropertyChanged("ActionDepot");
                }
            }
        }
        private global::System.String _actionDepot;
    
        [DataMemberAttribute()]
        public global::System.String ReasonCode
        {
            get
            {
                return _reasonCode;
            }
            set
            {
                if (_reasonCode != value)
                {
                    _reasonCode = value;
                    OnPropertyChanged("ReasonCode");
                }
            }
        }
        private global::System.String _reasonCode;
    
        [DataMemberAttribute()]
        public global::System.String DriverComments
        {
            get
            {
                return _driverComments;
            }
            set
            {
                if (_driverComments != value)
                {
                    _driverComments = value;
                    OnPropertyChanged("DriverComments");
                }
            }
        }
        private global::System.String _driverComments;
    
        [DataMemberAttribute()]
        public global::System.String CustomerRefNo
        {
            get
            {
                return _customerRefNo;
            }
            set
            {
                if (_customerRefNo != value)
                {
                    _customerRefNo = value;
                    OnPropertyChanged("CustomerRefNo");
                }
            }
        }
        private global::System.String _customerRefNo;
    
        [DataMemberAttribute()]
        public global::System.String FLAG
        {
            get
            {
                return _fLAG;
            }
            set
            {
                if (_fLAG != value)
                {
                    _fLAG = value;
                    OnPropertyChanged("FLAG");
                }
            }
        }
        /// <summary>
        /// FLAG follows the same no-op-on-equal rule as every scalar setter in both classes.
        /// </summary>
        private global::System.String _fLAG;
    
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> TransactionDate
        {
            get
            {
                return _transactionDate;
            }
            set
            {
                // A null stored over null raises nothing; null over a date or the reverse marks
                // the entity Modified.
                if (_transactionDate != value)
                {
                    _transactionDate = value;
                    OnPropertyChanged("TransactionDate");
                }
            }
        }
        private Nullable<global::System.DateTime> _transactionDate;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Same state rule as EDI_XLOGICS: Unchanged or Modified becomes Modified, while Added and
        /// Deleted are kept.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // Listeners receive the property name as it is written in the setter, which must match
            // the property for bindings to refresh.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Leaves the state alone and only notifies listeners.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Lazily created as in EDI_XLOGICS, and also serialized, so a deserialized entity arrives
        /// with the tracker that was sent.
        /// </summary>
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing the old tracker stops it from calling ClearNavigationProperties on
                // this entity once it is replaced.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Only the transition into Deleted triggers the clearing hook.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is deserializing.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is deserializing; otherwise, <c>false</c>.
        /// </value>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// Marks the object as being rebuilt while the serializer fills its members.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// After rebuild, IsDeserializing is reset and tracking is enabled, so later edits,
        /// including attempts to change EventGuid, are checked and recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Empty override point; a subclass with relationships overrides it to drop them on
        /// deletion.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
    
        #endregion
    
    }

    #endregion
    
}
