/*
 * Rewrites text containing %Term% placeholders into display words chosen by a vocabulary mode. The
 * single instance, created lazily through Current, builds three token-to-word lists. ReplaceTokens
 * picks one of them by the mode's integer value and applies every pair in turn, and GetToken
 * produces the placeholder form that both sides use.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mongoose.Ews.Server.Data
{
    public class EwsServerVocabManager
    {
        static EwsServerVocabManager() { }

        private EwsServerVocabManager()
        {
            _values = new List<List<Tuple<string, string>>>();
            var forEwsClient = new List<Tuple<string, string>>();
            var forSiemUi = new List<Tuple<string, string>>();
            foreach (EwsServerVocabularyTerm term in Enum.GetValues(typeof(EwsServerVocabularyTerm)))
            {
                forEwsClient.Add(new Tuple<string, string>(GetToken(term), term.ToString()));
                // Same as the client list except for AlternateId, which is shown as "EWS Id".
                forSiemUi.Add(term == EwsServerVocabularyTerm.AlternateId ? new Tuple<string, string>(GetToken(term), "EWS Id") : new Tuple<string, string>(GetToken(term), term.ToString()));
            }
            // Covers only ten terms, so tokens of other terms pass through this mode unchanged;
            // for example, %HistoryItem% becomes Trend here but HistoryItem in the client list.
            var forEwsServerForSegmentationServer = new List<Tuple<string, string>>
            {
                new Tuple<string, string>(GetToken(EwsServerVocabularyTerm.AlarmEvent), "AlarmEvent"),
                new Tuple<string, string>(GetToken(EwsServerVocabularyTerm.AlarmEventType), "AlarmEventType"),
                new Tuple<string, string>(GetToken(EwsServerVocabularyTerm.AlarmItem), "Alarm"),
                new Tuple<string, string>(GetToken(EwsServerVocabularyTerm.AlternateId), "Id"),
                new Tuple<string, string>(GetToken(EwsServerVocabularyTerm.ContainerItem), "Container"),
                new Tuple<string, string>(GetToken(EwsServerVocabularyTerm.EnumItem), "Enum"),
                new Tuple<string, string>(GetToken(EwsServerVocabularyTerm.EwsServer), "EwsServer"),
                new Tuple<string, string>(GetToken(EwsServerVocabularyTerm.HistoryItem), "Trend"),
                new Tuple<string, string>(GetToken(EwsServerVocabularyTerm.HistoryRecord), "TrendSample"),
                new Tuple<string, string>(GetToken(EwsServerVocabularyTerm.ValueItem), "Value")
            };
            // Positions matter: ReplaceTokens indexes _values by (int)mode, so these are entries
            // 0, 1 and 2 in this order, and a mode outside 0–2 throws ArgumentOutOfRangeException.
            _values.Add(forEwsClient);
            _values.Add(forSiemUi);
            _values.Add(forEwsServerForSegmentationServer);
        }

        public static EwsServerVocabManager Current => _instance ?? (_instance = new EwsServerVocabManager());

        /// <summary>
        /// Replacements run one after another on the accumulated string and are ordinal and
        /// case-sensitive, so %alarmitem% is not matched; a null input throws on the first Replace.
        /// </summary>
        public string ReplaceTokens(string withTokens, EwsServerVocabularyMode mode = EwsServerVocabularyMode.Default) => _values[(int) mode].Aggregate(withTokens, (current, tuple) => current.Replace(tuple.Item1, tuple.Item2));

        public static string GetToken(EwsServerVocabularyTerm term) => string.Format("%{0}%", term);

        private volatile List<List<Tuple<string, string>>> _values;
        private static EwsServerVocabManager _instance;
    }
}
