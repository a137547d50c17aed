namespace Mongoose.Ews.Server.Data {
    /// <summary>
    /// Used for data elements that have an ID assigned for their reference.
    /// </summary>
    public interface IEwsCommonDataModelItem {
        #region Properties
        #region AlternateId

        /// <summary>
        /// Identifier by which the element is referenced, separate from its storage key.
        /// </summary>
        string AlternateId { get; set; }
        #endregion
        #endregion
    }

    /// <summary>
    /// Used for data elements that have an ID assigned for their reference.
    /// </summary>
    public interface INamedEwsCommonDataModelItem : IEwsCommonDataModelItem {
        #region Properties
        #region Name

        /// <summary>
        /// Display name of the element, used alongside AlternateId.
        /// </summary>
        string Name { get; set; }
        #endregion
        #endregion
    }

    /// <summary>
    /// Used for server level items that need to reference back to the EwsServer
    /// </summary>
    public interface IEwsServerItem {
        #region Properties
        #region Server

        /// <summary>
        /// Server that owns this item. Implementers reach server-level data through it.
        /// </summary>
        EwsServer EwsServer { get; set; }
        #endregion
        #endregion
    }

    /// <summary>
    /// Used for data elements that have a data adapter
    /// </summary>
    public interface IHasDataAdapter {
        #region Properties
        #region DataAdapter

        /// <summary>
        /// Adapter attached to the element.
        /// </summary>
        EwsServerDataAdapter DataAdapter { get; set; }
        #endregion
        #endregion
    }

    /// <summary>
    /// Gives a data element a free-text description.
    /// </summary>
    public interface IDescription {
        string Description { get; set; }
    }
}
