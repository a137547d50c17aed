/*
 * Declares two plain enumerations, one of vocabulary modes and one of vocabulary terms naming
 * server data kinds.
 */
namespace Mongoose.Ews.Server.Data {
    public enum EwsServerVocabularyMode {
        /// <summary>
        /// Default is the first member and so has value zero, which an unset field of this enum
        /// holds.
        /// </summary>
        Default,
        Poral,
        RestVocabulary
    }

    public enum EwsServerVocabularyTerm {
        AlarmEvent,
        AlarmEventType,
        AlarmItem,
        AlternateId,
        ContainerItem,
        EnumItem,
        EwsServer,
        HistoryItem,
        HistoryRecord,
        ValueItem
    }
}
