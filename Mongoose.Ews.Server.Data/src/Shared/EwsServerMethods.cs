/*
 * Holds one boolean switch for each of 22 web service operations, each marking whether that
 * operation is enabled, and counts how many are on. Callers set the switches as properties and can
 * call Count at any time, since it only reads them and the class keeps no other state. One switch,
 * GetWebServiceInformation, cannot be turned off, so a count of zero never occurs.
 */
namespace Mongoose.Ews.Server.Data.Shared {
    using System.Collections.Concurrent;
    using System.ComponentModel.DataAnnotations;
    using Mongoose.Ews.Server.Data.Resources;
    using SxL.Common;

    /// <summary>
    /// Every switch is a plain auto-property except GetWebServiceInformation, so a new instance
    /// starts with 21 switches false and that one true.
    /// </summary>
    public class EwsServerMethods : ITraversable {
        #region Properties
        #region AcknowledgeAlarmEvents

        /// <summary>
        /// A non-nullable bool always has a value, so this Required check passes for both true and
        /// false; it never forces a switch on.
        /// </summary>
        [Required]
        public bool AcknowledgeAlarmEvents { get; set; }
        #endregion

        #region ForceValues

        [Required]
        public bool ForceValues { get; set; }
        #endregion

        #region GetAlarmEvents

        [Required]
        public bool GetAlarmEvents { get; set; }
        #endregion

        #region GetAlarmEventTypes

        [Required]
        public bool GetAlarmEventTypes { get; set; }
        #endregion

        #region GetAlarmHistory

        [Required]
        public bool GetAlarmHistory { get; set; }
        #endregion

        #region GetContainerItems

        [Required]
        public bool GetContainerItems { get; set; }
        #endregion

        #region GetEnums

        [Required]
        public bool GetEnums { get; set; }
        #endregion

        #region GetHierarchicalInformation

        [Required]
        public bool GetHierarchicalInformation { get; set; }
        #endregion

        #region GetHistoricalDataAggregation

        [Required]
        public bool GetHistoricalDataAggregation { get; set; }
        #endregion

        #region GetHistory

        [Required]
        public bool GetHistory { get; set; }
        #endregion

        #region GetItems

        [Required]
        public bool GetItems { get; set; }
        #endregion

        #region GetNotification

        [Required]
        public bool GetNotification { get; set; }
        #endregion

        #region GetSystemEvents

        [Required]
        public bool GetSystemEvents { get; set; }
        #endregion

        #region GetSystemEventTypes

        [Required]
        public bool GetSystemEventTypes { get; set; }
        #endregion

        #region GetUpdatedAlarmEvents

        [Required]
        public bool GetUpdatedAlarmEvents { get; set; }
        #endregion

        #region GetValues

        [Required]
        public bool GetValues { get; set; }
        #endregion

        #region GetWebServiceInformation

        /// <summary>
        /// The getter returns the constant true and the setter only overwrites its own value
        /// parameter, so assigning false has no effect and reads stay true.
        /// </summary>
        [Required]
        public bool GetWebServiceInformation { get { return true; } set { value = true; } }
        #endregion

        #region Renew

        [Required]
        public bool Renew { get; set; }
        #endregion

        #region SetValues

        [Required]
        public bool SetValues { get; set; }
        #endregion

        #region Subscribe

        [Required]
        public bool Subscribe { get; set; }
        #endregion

        #region UnforceValues

        [Required]
        public bool UnforceValues { get; set; }
        #endregion

        #region Unsubscribe

        /// <summary>
        /// Unsubscribe is the last of the 22 switches and has its own check at the end of Count.
        /// </summary>
        [Required]
        public bool Unsubscribe { get; set; }
        #endregion
        #endregion

        /// <summary>
        /// Adds one for each switch that reads true, checking all 22 in the same order as the
        /// properties are declared; the result therefore lies between 1 and 22.
        /// </summary>
        public int Count() {
            // Starts at zero and grows by one per enabled switch; with at most 22 steps it cannot
            // overflow.
            int count = 0;

            if (AcknowledgeAlarmEvents) {
                count += 1;
            }
            if (ForceValues) {
                count += 1;
            }
            if (GetAlarmEvents) {
                count += 1;
            }
            if (GetAlarmEventTypes) {
                count += 1;
            }
            if (GetAlarmHistory) {
                count += 1;
            }
            if (GetContainerItems) {
                count += 1;
            }
            if (GetEnums) {
                count += 1;
            }
            if (GetHierarchicalInformation) {
                count += 1;
            }
            if (GetHistoricalDataAggregation) {
                count += 1;
            }
            if (GetHistory) {
                count += 1;
            }
            if (GetItems) {
                count += 1;
            }
            if (GetNotification) {
                count += 1;
            }
            if (GetSystemEvents) {
                count += 1;
            }
            if (GetSystemEventTypes) {
                count += 1;
            }
            if (GetUpdatedAlarmEvents) {
                count += 1;
            }
            if (GetValues) {
                count += 1;
            }
            // Always true, so this branch always adds one, and this switch is the reason the total
            // is never below one.
            if (GetWebServiceInformation) {
                count += 1;
            }
            if (Renew) {
                count += 1;
            }
            if (SetValues) {
                count += 1;
            }
            if (Subscribe) {
                count += 1;
            }
            if (UnforceValues) {
                count += 1;
            }
            // A switch added later to the class is left out of the total unless it also gets a
            // check here.
            if (Unsubscribe) {
                count += 1;
            }

            // Example: with only GetValues and SetValues set, Count returns 3, because
            // GetWebServiceInformation always adds one more.
            return count;
        }        
    }
}
